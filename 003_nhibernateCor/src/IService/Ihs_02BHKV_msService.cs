/*
 * Lists hs_02BHKV_ms rows by string reference. Add is overloaded: the batch form returns bool and
 * the single-row form returns an int.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_02BHKV_msService : IBaseService<hs_02BHKV_ms, int>
    {
        List<hs_02BHKV_ms> GetList(string idRef);
        bool Add(IEnumerable<hs_02BHKV_ms> list);
        int Add(hs_02BHKV_ms hs);
        bool Update(IEnumerable<hs_02BHKV_ms> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
