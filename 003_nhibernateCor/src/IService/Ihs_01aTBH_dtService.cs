/*
 * Declares the int-keyed service for hs_01aTBH_dt rows, which are read by a string reference and
 * written or deleted in batches that return bool.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_01aTBH_dtService : IBaseService<hs_01aTBH_dt, int>
    {
        List<hs_01aTBH_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_01aTBH_dt> list);
        bool Update(IEnumerable<hs_01aTBH_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
