/*
 * Service contract for ns_ngoaingu keyed by int, adding Get_All, id lookup and bool-returning
 * batch writes and deletes to IBaseService.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_ngoainguService : IBaseService<ns_ngoaingu, int>
    {
        IList<ns_ngoaingu> Get_All();
        List<ns_ngoaingu> Get_ByID(int ID);
        bool Add(IEnumerable<ns_ngoaingu> list);
        bool Update(IEnumerable<ns_ngoaingu> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
