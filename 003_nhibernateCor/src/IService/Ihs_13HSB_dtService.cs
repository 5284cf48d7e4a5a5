/*
 * Lists hs_13HSB_dt rows by string reference; collections are added, updated or deleted as
 * batches, and an Int32 reference clears them.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_13HSB_dtService : IBaseService<hs_13HSB_dt, int>
    {
        List<hs_13HSB_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_13HSB_dt> list);
        bool Update(IEnumerable<hs_13HSB_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
