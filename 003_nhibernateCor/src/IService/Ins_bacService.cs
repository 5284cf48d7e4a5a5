/*
 * Extends IBaseService for ns_bac with int keys: a full list, Get_ByID returning a List for one
 * int ID, batch writes and deletes, and a parameterless DeleteAll.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ins_bacService : IBaseService<ns_bac, int>
    {
        IList<ns_bac> Get_All();
        List<ns_bac> Get_ByID(int ID);
        bool Add(IEnumerable<ns_bac> list);
        bool Update(IEnumerable<ns_bac> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
