/*
 * Exposes hs_02BHKV_dt rows by two int keys, a parent id and a reference id. Each key has its own
 * list and delete-all, and batch writes return bool.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_02BHKV_dtService : IBaseService<hs_02BHKV_dt, int>
    {
        List<hs_02BHKV_dt> GetList(int idParent);
        List<hs_02BHKV_dt> GetListIdRef(int idRef);
        bool Add(IEnumerable<hs_02BHKV_dt> list);
        bool Update(IEnumerable<hs_02BHKV_dt> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idParent);
        bool DeleteAllIdRef(int idRef);
    }
}
