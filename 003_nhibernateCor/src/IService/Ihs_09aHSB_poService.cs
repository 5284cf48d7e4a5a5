/*
 * Lists hs_09aHSB_po rows either by an int parent id or by an int reference plus a BHXHtype
 * string. DeleteAll is scoped by parent id.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_09aHSB_poService : IBaseService<hs_09aHSB_po, int>
    {
        
        List<hs_09aHSB_po> GetList(int idParent);
        List<hs_09aHSB_po> GetList(int IdRef, string BHXHtype);
        bool Add(IEnumerable<hs_09aHSB_po> list);
        bool Update(IEnumerable<hs_09aHSB_po> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idParent);
    }
}
