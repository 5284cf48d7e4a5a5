/*
 * Contract for hs_DNHDKCB records on IBaseService with int keys: read and delete by reference id,
 * plus a bool-returning add-or-update.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_DNHDKCBService : IBaseService<hs_DNHDKCB, int>
    {
        IList<hs_DNHDKCB> GetAll_ByIDRef(int idref);
        bool AddOrUpdate(hs_DNHDKCB data);
        int DeleteByIdRef(int idref);
    }
}
