/*
 * Service contract for ns_tongiao keyed by int, adding Get_All, id lookup and bool-returning batch
 * writes and deletes to IBaseService.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_tongiaoService : IBaseService<ns_tongiao, int>
    {
        IList<ns_tongiao> Get_All();
        List<ns_tongiao> Get_ByID(int ID);
        bool Add(IEnumerable<ns_tongiao> list);
        bool Update(IEnumerable<ns_tongiao> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
