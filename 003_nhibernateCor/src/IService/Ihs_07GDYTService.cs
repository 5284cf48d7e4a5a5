/*
 * Supports both batch and single-row writes for hs_07GDYT. A single Add returns an int, while
 * AddOrUpdate takes one row and returns nothing.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using System.Collections;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_07GDYTService : IBaseService<hs_07GDYT, int>
    {
        List<hs_07GDYT> GetList(string idRef);
        bool Add(IEnumerable<hs_07GDYT> list);
        int Add(hs_07GDYT hs);
        bool Update(IEnumerable<hs_07GDYT> list);
        void AddOrUpdate(hs_07GDYT hs);
        bool Delete(IEnumerable<Int32> listId);
        bool DeleteAll(Int32 idRef);
    }
}
