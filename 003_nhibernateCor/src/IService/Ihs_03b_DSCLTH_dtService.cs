/*
 * Lists hs_03b_DSCLTH_dt rows by string reference and changes them in bool-returning batches. Rows
 * can be deleted either by an Int32 reference or by a string code.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_03b_DSCLTH_dtService : IBaseService<hs_03b_DSCLTH_dt, int>
    {
        List<hs_03b_DSCLTH_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_03b_DSCLTH_dt> list);
        bool Update(IEnumerable<hs_03b_DSCLTH_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteByMa(string ma);
        bool DeleteAll(Int32 idRef);
    }
}
