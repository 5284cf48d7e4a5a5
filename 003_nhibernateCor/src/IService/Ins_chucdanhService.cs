/*
 * Extends IBaseService for ns_chucdanh with int keys: full and by-ID reads, batch add, update and
 * delete, and a parameterless DeleteAll.
 */
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ins_chucdanhService : IBaseService<ns_chucdanh, int>
    {
        IList<ns_chucdanh> Get_All();
        List<ns_chucdanh> Get_ByID(int ID);
        bool Add(IEnumerable<ns_chucdanh> list);
        bool Update(IEnumerable<ns_chucdanh> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
