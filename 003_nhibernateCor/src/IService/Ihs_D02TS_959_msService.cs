/*
 * Declares add, update, lookup and delete for hs_D02TS_959_ms, matching the 595 master interface
 * except that GetAll returns IList.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using NHibernate;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_D02TS_959_msService : IBaseService<hs_D02TS_959_ms, int>
    {
        void Add_D02TS959(hs_D02TS_959_ms hs);

        void Update_D02TS959(hs_D02TS_959_ms hs);

        IList<hs_D02TS_959_ms> GetAll_D02TS959_ByIDRef(int Idref);

        void Delete_D02TS959(int Idref);
        hs_D02TS_959_ms Get(string idRef);
        /// <summary>
        /// thang and nam are strings, while Idref is an int.
        /// </summary>
        hs_D02TS_959_ms GetDot(string thang, string nam, int Idref);
        hs_D02TS_959_ms Update(hs_D02TS_959_ms entity);
        /// <summary>
        /// The caller passes the IStatelessSession, so this delete can run in the same session as
        /// other session-bound calls.
        /// </summary>
        bool DeleteAll(IStatelessSession session, int idRef);
    }
}
