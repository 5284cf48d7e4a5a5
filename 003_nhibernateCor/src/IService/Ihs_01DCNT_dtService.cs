/*
 * Service contract for hs_01DCNT_dt, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_01DCNT_dtService : IBaseService<hs_01DCNT_dt, int>
    {
        /// <summary>
        /// GetList takes idRef as a string, while DeleteAll takes it as an int.
        /// </summary>
        List<hs_01DCNT_dt> GetList(string idRef);
        /// <summary>
        /// Add is overloaded: a single entity returns an int, and a sequence returns a bool.
        /// </summary>
        int Add(hs_01DCNT_dt hs);
        bool Add(IEnumerable<hs_01DCNT_dt> list);
        bool Update(IEnumerable<hs_01DCNT_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
