/*
 * Service contract for dm_NhomHuongC2 keyed by int, adding nothing to IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Idm_NhomHuongC2Service : IBaseService<dm_NhomHuongC2, int>
    {
    }
}
