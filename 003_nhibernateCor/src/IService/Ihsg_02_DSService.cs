/*
 * Extends IBaseService for hsg_02_DS with int keys: a list read by IdRef, deletes by idref or int
 * ids, and add-or-update of one entity or many.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihsg_02_DSService : IBaseService<hsg_02_DS, int>
    {
        List<hsg_02_DS> GetAllByIdref(int IdRef);
        int DeleteByIdRef(int idref);
        bool Delete(IEnumerable<int> listId);
        void AddOrUpdate(hsg_02_DS hs);
        bool AddOrUpdate(IEnumerable<hsg_02_DS> list);
    }
}
