/*
 * Extends IBaseService for hsg_01A_DSNS_ms with int keys, reading one record or a list by idref
 * and deleting by idref.
 */
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihsg_01A_DSNS_msService : IBaseService<hsg_01A_DSNS_ms, int>
    {
        hsg_01A_DSNS_ms GetByIdref(int idref);
        bool DeleteByIdRef(int idref);
        List<hsg_01A_DSNS_ms> GetAllByIdref(int idref);
    }
}
