/*
 * Extends IBaseService for hsg_16HSB_ms with int keys, reading one record or a list by idref and
 * deleting by idref with a bool result.
 */
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihsg_16HSB_msService : IBaseService<hsg_16HSB_ms, int>
    {
        hsg_16HSB_ms GetByIdRef(int idref);
        bool DeleteByIdRef(int idref);
        IList<hsg_16HSB_ms> GetAll_ByIDRef(int idref);
    }
}
