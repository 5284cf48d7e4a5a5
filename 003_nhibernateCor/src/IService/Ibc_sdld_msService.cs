/*
 * Service contract for bc_sdld_ms keyed by int, adding nothing to IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ibc_sdld_msService : IBaseService<bc_sdld_ms, int>
    {
    }
}
