/*
 * Service contract for dm_NhomHuong keyed by int, adding nothing to IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Idm_NhomHuongService : IBaseService<dm_NhomHuong, int>
    {
    }
}
