/*
 * Service contract for hs_D06BSBH_dt keyed by int, adding nothing to IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D06BSBH_dtService : IBaseService<hs_D06BSBH_dt, int>
    {
    }
}
