/*
 * Extends IBaseService for ns_bophan with int keys: full and by-ID reads, batch Add, Update and
 * SaveOrUpdate, int-list Delete and parameterless DeleteAll, each batch form returning bool.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ins_bophanService : IBaseService<ns_bophan, int>
    {
        IList<ns_bophan> GetAll_BP();
        List<ns_bophan> Get_ByID(int ID);
        bool Add(IEnumerable<ns_bophan> list);
        bool Update(IEnumerable<ns_bophan> list);
        bool SaveOrUpdate(IEnumerable<ns_bophan> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll();
    }
}
