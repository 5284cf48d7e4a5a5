/*
 * Extends IBaseService for hsg_02A_dt with int keys: a read by idref, add-or-update of one entity
 * or many, and deletes by string id, idref or int list.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ihsg_02A_dtService : IBaseService<hsg_02A_dt, int>
    {
        List<hsg_02A_dt> GetAllByIdref(int idref);
        void AddOrUpdate(hsg_02A_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool AddOrUpdate(IEnumerable<hsg_02A_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
