/*
 * Extends IBaseService for ns_dantoc with int keys: full and by-ID reads, batch add, update and
 * delete, and a parameterless DeleteAll.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ins_dantocService : IBaseService<ns_dantoc, int>
    {
        IList<ns_dantoc> Get_All();
        List<ns_dantoc> Get_ByID(int ID);
        bool Add(IEnumerable<ns_dantoc> list);
        bool Update(IEnumerable<ns_dantoc> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
