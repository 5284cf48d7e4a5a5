/*
 * Persists hs_BienBanTraTheBHYT_ms summary lines through NHibernate: it lists them by IdRef,
 * fetches the first one, adds, updates and deletes them by IdRef. Each method opens a fresh
 * session into mySession inside a using block and disposes it on return. Writes call the base
 * CommitChanges and then Flush that session. Inserts go through the base CreateNew rather than the
 * opened session. Update overrides the base version with the same session-scoped pattern.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using System.Collections.Generic;
    using System.Linq;
    using NHibernate;
    using NHibernate.SqlCommand;
    using NHibernate.Criterion;

    /// <summary>
    /// Data access for card-return report summary lines, grouped by IdRef.
    /// </summary>
    public class hs_BienBanTraTheBHYT_msService : BaseService<hs_BienBanTraTheBHYT_ms, Int32>, Ihs_BienBanTraTheBHYT_msService
    {
        private ISession mySession;

        public hs_BienBanTraTheBHYT_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns one parent's summary lines ordered by ID, or an empty list when the IdRef has
        /// none.
        /// </summary>
        public IList<hs_BienBanTraTheBHYT_ms> GetAll_BienBanTraTheBHYT_ByIDRef(int Idref)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_BienBanTraTheBHYT_ms> list =
                      mySession.CreateQuery("from hs_BienBanTraTheBHYT_ms where IdRef = :id order by ID")
                      .SetParameter("id", Idref).List<hs_BienBanTraTheBHYT_ms>();
                return list;
            }
        }
        public void Add_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_ms hs)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Insertion goes through the base CreateNew, not through mySession; the session
                // opened here is only flushed afterwards.
                hs_BienBanTraTheBHYT_ms hs_new = CreateNew(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        public void Update_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_ms hs)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Deletes all summary lines of one parent with a single bulk statement, and the caller
        /// gets no count back; DeleteAll performs the same deletion and returns true.
        /// </summary>
        public void Delete_BienBanTraTheBHYT(int Idref)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int Id = mySession.CreateQuery("Delete from hs_BienBanTraTheBHYT_ms where IdRef = :id")
                   .SetParameter("id", Idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Here the IdRef is bound as a string, unlike the int parameter in the list query. The
        /// method returns the lowest-ID line, or a new blank instance when the parent has none.
        /// Callers therefore never receive null but must tell a blank result from a loaded one.
        /// </summary>
        public hs_BienBanTraTheBHYT_ms Get(string idRef)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_BienBanTraTheBHYT_ms> List = mySession.CreateQuery("from hs_BienBanTraTheBHYT_ms where IdRef = :id order by ID")
                     .SetParameter("id", idRef).List<hs_BienBanTraTheBHYT_ms>();

                if (List.Count > 0)
                {
                    return List[0];
                }
                else
                {
                    return new hs_BienBanTraTheBHYT_ms();
                }

            }

        }
        /// <summary>
        /// Attaches the caller's entity to a fresh session, commits and flushes, then returns that
        /// same instance.
        /// </summary>
        public override hs_BienBanTraTheBHYT_ms Update(hs_BienBanTraTheBHYT_ms entity)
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
        /// Returns true whenever the bulk delete finishes, whether zero or many rows matched; rs
        /// holds the count only locally.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            int rs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                rs = mySession.CreateQuery("Delete from hs_BienBanTraTheBHYT_ms where IdRef = :id")
                   .SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }



    }
}
