/*
 * Contract for hs_D05TS_595_dt rows on IBaseService with int keys, with the same shape as the
 * D03TS 595 row contract: reference-scoped reads and deletes, plus single or batch add-or-update.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D05TS_595_dtService : IBaseService<hs_D05TS_595_dt, int>
    {
        IList<hs_D05TS_595_dt> GetAllByIDRef(int idref);
        void AddOrUpdate(hs_D05TS_595_dt hs);
        int DeleteById(string id);
        int DeleteByIdRef(int idref);
        bool AddOrUpdate(IEnumerable<hs_D05TS_595_dt> list);
        bool Delete(IEnumerable<int> listId);
    }
}
