/*
 * Lists hs_A03TS_dt rows by string reference and writes them in bool-returning batches. A separate
 * single-row Add returns an int.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_A03TS_dtService : IBaseService<hs_A03TS_dt, int>
    {
        List<hs_A03TS_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_A03TS_dt> list);
        int Add(hs_A03TS_dt hs);
        bool Update(IEnumerable<hs_A03TS_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
