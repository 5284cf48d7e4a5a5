/*
 * Service contract for ns_hopdong keyed by int, adding lookups and bool-returning batch writes to
 * IBaseService. Get_All returns an IList while Get_ByID returns a List.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hopdongService : IBaseService<ns_hopdong, int>
    {
        IList<ns_hopdong> Get_All();
        List<ns_hopdong> Get_ByID(int ID);
        bool Add(IEnumerable<ns_hopdong> list);
        bool Update(IEnumerable<ns_hopdong> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
        bool SaveOrUpdate(IEnumerable<ns_hopdong> list);
    }
}
