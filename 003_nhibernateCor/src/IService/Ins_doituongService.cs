/*
 * Service contract for ns_doituong keyed by int: it adds to IBaseService one lookup that returns a
 * single entity and batch writes that each report a bool.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_doituongService : IBaseService<ns_doituong, int>
    {
        ns_doituong Get_ByID(int ID);
        bool Add(IEnumerable<ns_doituong> list);
        bool Update(IEnumerable<ns_doituong> list);
        bool Delete(IEnumerable<int> listId);
        bool SaveOrUpdate(IEnumerable<ns_doituong> list);
        bool DeleteAll();
    }
}
