/*
 * Service contract for ns_donvi keyed by int, adding nothing to IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ins_donviService : IBaseService<ns_donvi, int>
    {
    }
}
