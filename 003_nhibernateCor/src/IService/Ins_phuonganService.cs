/*
 * Service contract for ns_phuongan keyed by int, adding Get_All, id lookup and bool-returning
 * batch writes and deletes to IBaseService.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_phuonganService : IBaseService<ns_phuongan, int>
    {
        IList<ns_phuongan> Get_All();
        List<ns_phuongan> Get_ByID(int ID);
        bool Add(IEnumerable<ns_phuongan> list);
        bool Update(IEnumerable<ns_phuongan> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
