/*
 * Service contract for ns_trinhdo keyed by int, adding Get_All, id lookup and bool-returning batch
 * writes and deletes to IBaseService.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_trinhdoService : IBaseService<ns_trinhdo, int>
    {
        IList<ns_trinhdo> Get_All();
        List<ns_trinhdo> Get_ByID(int ID);
        bool Add(IEnumerable<ns_trinhdo> list);
        bool Update(IEnumerable<ns_trinhdo> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
