/*
 * Extends IBaseService for hs_401aTHE_dt rows: listing takes a string reference, batch writes
 * return bool, and delete-all takes an Int32 reference.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_401aTHE_dtService : IBaseService<hs_401aTHE_dt, int>
    {
        List<hs_401aTHE_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_401aTHE_dt> list);
        bool Update(IEnumerable<hs_401aTHE_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
