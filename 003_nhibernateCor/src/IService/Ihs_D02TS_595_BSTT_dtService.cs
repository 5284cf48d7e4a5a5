/*
 * Declares operations on hs_D02TS_595_BSTT_dt rows keyed by idref. AddOrUpdate has a void
 * single-row overload and a bool batch overload, and IsHasData reports whether any rows exist for
 * an idRef.
 */
using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D02TS_595_BSTT_dtService : IBaseService<hs_D02TS_595_BSTT_dt, int>
    {
        IList<hs_D02TS_595_BSTT_dt> GetAllByIDRef(int idref);

        void AddOrUpdate(hs_D02TS_595_BSTT_dt hs);

        int DeleteById(string id);
        int DeleteByIdRef(int idref);

        bool AddOrUpdate(IEnumerable<hs_D02TS_595_BSTT_dt> list);
        bool Delete(IEnumerable<int> listId);

        bool IsHasData(int idRef);
    }
}
