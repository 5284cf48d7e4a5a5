/*
 * Contract for hs_M01_HSB_166_ms records on IBaseService with int keys. It gives one record or a
 * list by reference id, deletes by reference, and has a single-record AddUpdateDelete.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_M01_HSB_166_msService : IBaseService<hs_M01_HSB_166_ms, int>
    {
        hs_M01_HSB_166_ms GetByIDRef(int idref);
        int DeleteByIdRef(int idref);
        bool AddUpdateDelete(hs_M01_HSB_166_ms hs);
        IList<hs_M01_HSB_166_ms> GetAll_ByIDRef(int idref);
    }
}
