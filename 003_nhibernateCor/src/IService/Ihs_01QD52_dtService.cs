/*
 * Service contract for hs_01QD52_dt, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_01QD52_dtService : IBaseService<hs_01QD52_dt, int>
    {
        /// <summary>
        /// GetList takes idRef as a string, while DeleteAll takes an int.
        /// </summary>
        List<hs_01QD52_dt> GetList(string idRef);
        /// <summary>
        /// Add is overloaded: a sequence returns a bool, and a single entity returns an int.
        /// </summary>
        bool Add(IEnumerable<hs_01QD52_dt> list);
        int Add(hs_01QD52_dt hs);
        bool Update(IEnumerable<hs_01QD52_dt> list);
        bool Delete(IEnumerable<int> listId);
        /// <summary>
        /// Takes a sequence of entities and a sequence of int ids in one call and returns a bool.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_01QD52_dt> list, IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
