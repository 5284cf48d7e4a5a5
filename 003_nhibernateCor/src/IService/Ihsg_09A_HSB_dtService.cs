/*
 * Extends IBaseService for hsg_09A_HSB_dt with int keys: a read by idref, add-or-update of one
 * entity or many, and deletes by string id, idref or int list.
 */
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihsg_09A_HSB_dtService : IBaseService<hsg_09A_HSB_dt, int>
    {
        List<hsg_09A_HSB_dt> GetAllByIdref(int idref);
        void AddOrUpdate(hsg_09A_HSB_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool AddOrUpdate(IEnumerable<hsg_09A_HSB_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
