/*
 * Declares add, update, lookup and delete for hs_D02TS_595_ms, including a lookup by thang, nam
 * and reference id.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.IService
{
    public interface Ihs_D02TS_595_msService : IBaseService<hs_D02TS_595_ms, int>
    {
        void Add_D02TS595(hs_D02TS_595_ms hs);

        void Update_D02TS595(hs_D02TS_595_ms hs);

        List<hs_D02TS_595_ms> GetAll_D02TS595_ByIDRef(int Idref);

        void Delete_D02TS595(int Idref);
        hs_D02TS_595_ms Get(string idRef);
        /// <summary>
        /// thang and nam are strings, while Idref is an int.
        /// </summary>
        hs_D02TS_595_ms GetDot(string thang, string nam, int Idref);
        hs_D02TS_595_ms Update(hs_D02TS_595_ms entity);
        /// <summary>
        /// Runs in an IStatelessSession the caller supplies, so it can share that session with
        /// other calls.
        /// </summary>
        bool DeleteAll(IStatelessSession session, int idRef);

    }
}
