/*
 * Reads and writes hs_C70B_HD_PA_959_ms records through NHibernate. Lookups match on IdRef and
 * deletes match on ID. Each method opens its own session from NHibernateSession.SessionFactory and
 * stores it in the shared mySession field. It then runs its query or update, calls the base class
 * CommitChanges and flushes, and the session is disposed when the using block ends.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Cfg;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.ServiceImp
{
    public class hs_C70B_HD_PA_959_msService : BaseService<hs_C70B_HD_PA_959_ms, int>, Ihs_C70B_HD_PA_959_msService
    {
        public hs_C70B_HD_PA_959_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        private ISession mySession;
        /// <summary>
        /// Returns every row whose IdRef matches. The list is filled before the session is
        /// disposed, and an unmatched id gives an empty list rather than null.
        /// </summary>
        public IList<hs_C70B_HD_PA_959_ms> GetAll_C70B_959_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_C70B_HD_PA_959_ms> list = mySession.CreateQuery("from hs_C70B_HD_PA_959_ms where IdRef=:id").SetParameter("id", Idref).List<hs_C70B_HD_PA_959_ms>();
                return list;
            }
        }
        /// <summary>
        /// The entity goes straight to the base CreateNew. The session opened here is used only for
        /// the Flush that follows CommitChanges.
        /// </summary>
        public void Add_C70B_959(hs_C70B_HD_PA_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var t = CreateNew(hs);
                CommitChanges();
                mySession.Flush();
            }

        }
        public void Update_C70B_959(hs_C70B_HD_PA_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// The HQL filters on ID, so the Idref argument is matched against the primary key and
        /// removes at most one row. The affected-row count held in result is not passed back.
        /// </summary>
        public void Delete_C70B_959(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("delete  hs_C70B_HD_PA_959_ms where ID=:id").SetParameter("id", Idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Matches IdRef against a string parameter and returns the first hit. When nothing matches
        /// it returns a newly constructed, unsaved entity, so callers never receive null.
        /// </summary>
        public hs_C70B_HD_PA_959_ms Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_C70B_HD_PA_959_ms> hsC70B_PA_search1 = mySession.CreateQuery("from hs_C70B_HD_PA_959_ms where IdRef=:item").SetParameter("item", idRef).List<hs_C70B_HD_PA_959_ms>();
                if (hsC70B_PA_search1.Count > 0)
                {
                    return hsC70B_PA_search1[0];
                }
                else
                {
                    hs_C70B_HD_PA_959_ms hs = new hs_C70B_HD_PA_959_ms();
                    return hs;
                }
            }
        }
        /// <summary>
        /// Overrides the base Update. The entity is attached to a fresh session, committed and
        /// flushed, and then returned as it was passed in.
        /// </summary>
        public override hs_C70B_HD_PA_959_ms Update(hs_C70B_HD_PA_959_ms entity)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(entity);
                CommitChanges();
                mySession.Flush();
            }
            return entity;
        }

        /// <summary>
        /// Removes the row whose ID equals idRef with a bulk HQL delete. It returns true whenever
        /// no exception is thrown, even if no row matched.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.CreateQuery("delete  hs_C70B_HD_PA_959_ms where ID=:id").SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }
}
