/*
 * Lists hs_03QT rows by string reference, adds, updates or deletes whole collections, and clears
 * everything under an Int32 reference.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_03QTService : IBaseService<hs_03QT, int>
    {
        List<hs_03QT> GetList(string idRef);
        bool Add(IEnumerable<hs_03QT> list);
        bool Update(IEnumerable<hs_03QT> list);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
