/*
 * Offers the shared list-by-reference and batch operations for hs_03a_DSCLTH_dt rows, and also
 * allows deleting by a string code.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_03a_DSCLTH_dtService : IBaseService<hs_03a_DSCLTH_dt, int>
    {
        List<hs_03a_DSCLTH_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_03a_DSCLTH_dt> list);
        bool Update(IEnumerable<hs_03a_DSCLTH_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
        bool DeleteByMa(string ma);
        /// <summary>
        /// Overload of GetList that narrows the reference lookup with a second string, BHXHType.
        /// </summary>
        List<hs_03a_DSCLTH_dt> GetList(string idRef, string BHXHType);
    }
}
