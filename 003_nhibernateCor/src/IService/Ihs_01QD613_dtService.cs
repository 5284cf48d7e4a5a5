/*
 * Service contract for hs_01QD613_dt. It has the same members as Ihs_01QD52_dtService apart from
 * the single-entity Add.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_01QD613_dtService : IBaseService<hs_01QD613_dt, int>
    {
        /// <summary>
        /// GetList takes idRef as a string, while DeleteAll takes an int.
        /// </summary>
        List<hs_01QD613_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_01QD613_dt> list);
        bool Update(IEnumerable<hs_01QD613_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool AddUpdateDelete(IEnumerable<hs_01QD613_dt> list, IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
