/*
 * Extends IBaseService for hsg_01A_DSNS_dt with int keys: a read by idref, add-or-update of one
 * entity or many, and deletes by string id, idref or int list.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihsg_01A_DSNS_dtService : IBaseService<hsg_01A_DSNS_dt, int>
    {
        List<hsg_01A_DSNS_dt> GetAllByIdref(int idref);
        void AddOrUpdate(hsg_01A_DSNS_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool AddOrUpdate(IEnumerable<hsg_01A_DSNS_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
