/*
 * Declares list reads, single and bulk adds, bulk update and deletes for hs_D01dTS_dt rows.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D01dTS_dtService : IBaseService<hs_D01dTS_dt, int>
    {
        List<hs_D01dTS_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_D01dTS_dt> list);
        /// <summary>
        /// One entity returns an int; the sequence overload returns bool.
        /// </summary>
        int Add(hs_D01dTS_dt hs);
        bool Update(IEnumerable<hs_D01dTS_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
