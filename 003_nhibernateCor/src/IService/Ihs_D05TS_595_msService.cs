/*
 * Contract for hs_D05TS_595_ms records on IBaseService with int keys, shaped like the D03TS 595
 * header contract and working by parent reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D05TS_595_msService : IBaseService<hs_D05TS_595_ms, int>
    {
        IList<hs_D05TS_595_ms> GetAllByIDRef(int IdRef);
        void AddOrUpdate(hs_D05TS_595_ms hs);
        void DeleteByIdRef(int IdRef);
        hs_D05TS_595_ms Get(string idRef);
        bool DeleteAll(int idRef);
    }
}
