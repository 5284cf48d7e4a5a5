/*
 * Extends IBaseService for hsg_09A_HSB_dt2 with int keys: a read by idref, add-or-update of one
 * entity or many, and deletes by string id, idref or int list.
 */
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihsg_09A_HSB_dt2Service : IBaseService<hsg_09A_HSB_dt2, int>
    {
        List<hsg_09A_HSB_dt2> GetAllByIdref(int idref);
        void AddOrUpdate(hsg_09A_HSB_dt2 hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool AddOrUpdate(IEnumerable<hsg_09A_HSB_dt2> list);
        bool Delete(IEnumerable<int> listId);
    }
}
