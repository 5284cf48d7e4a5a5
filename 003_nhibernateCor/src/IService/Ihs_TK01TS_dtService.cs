/*
 * Extends IBaseService for hs_TK01TS_dt with int keys: a string-keyed list read, batch add, update
 * and delete, and deletes by ma or idRef.
 */
using nhibernateDa;
using nhibernateCor.Domain;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_TK01TS_dtService : IBaseService<hs_TK01TS_dt, int>
    {
        List<hs_TK01TS_dt> GetList(string idRef);
        /// <summary>
        /// Overload resolution picks this bool form for a List or other IEnumerable argument and
        /// the int-returning form for a single entity.
        /// </summary>
        bool Add(IEnumerable<hs_TK01TS_dt> list);
        int Add(hs_TK01TS_dt hs);
        bool Update(IEnumerable<hs_TK01TS_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteByMa(string ma);
        bool DeleteAll(int idRef);
    }
}
