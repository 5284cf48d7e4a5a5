/*
 * Reads hs_A03TS_po rows either under an int parent id or under an int reference. Batch writes
 * return bool, and DeleteAll works by parent id.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_A03TS_poService : IBaseService<hs_A03TS_po, int>
    {
        List<hs_A03TS_po> GetList_ByParent(int idParent);
        List<hs_A03TS_po> GetList_ByIDRef(int IdRef);
        bool Add(IEnumerable<hs_A03TS_po> list);
        bool Update(IEnumerable<hs_A03TS_po> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idParent);
    }
}
