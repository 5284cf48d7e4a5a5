/*
 * Handles hs_C70B_HD_PC_959_ms records tied to a parent by IdRef, and each method opens and
 * disposes its own NHibernate session from the shared factory. Reads filter by IdRef. Writes pair
 * a session operation or a bulk HQL delete with the base CommitChanges and then a Flush of the
 * local session. Get hides the base Get, so only calls made through this type reach it. Update
 * overrides the base member and is used whatever the reference type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Data.SqlClient;

namespace nhibernateCor.ServiceImp
{
        public class hs_C70B_HD_PC_959_msService : BaseService<hs_C70B_HD_PC_959_ms, int>, Ihs_C70B_HD_PC_959_msService
        {
            /// <summary>
            /// Each method reassigns this field to the session it opens, so it holds no state
            /// between calls.
            /// </summary>
            private ISession mySession;

            public hs_C70B_HD_PC_959_msService(string sessionFactoryConfigPath)
                : base(sessionFactoryConfigPath)
            {
            }

            /// <summary>
            /// Returns NHibernate's list directly, empty when no row has that IdRef. The filter
            /// names IdRef without the declared alias V.
            /// </summary>
            public IList<hs_C70B_HD_PC_959_ms> GetAll_C70B_959_ByIDRef(Int32 Idref)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {

                    IList<hs_C70B_HD_PC_959_ms> HS = mySession.CreateQuery("From hs_C70B_HD_PC_959_ms V where IdRef=:a ").SetParameter("a", Idref).List<hs_C70B_HD_PC_959_ms>();
                    return HS;
                }
            }
            /// <summary>
            /// Delegates the insert to the base CreateNew rather than to the session opened here.
            /// </summary>
            public void Add_C70B_959(hs_C70B_HD_PC_959_ms hs)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    hs_C70B_HD_PC_959_ms s = CreateNew(hs);
                    CommitChanges();
                    mySession.Flush();
                }
            }
            public void Update_C70B_959(hs_C70B_HD_PC_959_ms hs)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    mySession.Update(hs);
                    CommitChanges();
                    mySession.Flush();
                }
            }
            /// <summary>
            /// The argument is matched against ID, not IdRef, and the row count n is not returned
            /// to the caller.
            /// </summary>
            public void Delete_C70B_959(Int32 Idref)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    int n = mySession.CreateQuery("delete from hs_C70B_HD_PC_959_ms where ID = :a").SetParameter("a", Idref).ExecuteUpdate();
                    CommitChanges();
                    mySession.Flush();

                }
            }
            /// <summary>
            /// Hides the base Get and looks the record up by IdRef. With several
            /// matches only the first is returned; with none a new empty entity comes back, never
            /// null.
            /// </summary>
            public new hs_C70B_HD_PC_959_ms Get(string idRef)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    var q = mySession.CreateQuery("from hs_C70B_HD_PC_959_ms where IdRef=:idRef").SetParameter("idRef", idRef);
                    IList<hs_C70B_HD_PC_959_ms> list = q.List<hs_C70B_HD_PC_959_ms>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }

                    return new hs_C70B_HD_PC_959_ms();
                }
            }

            /// <summary>
            /// Reattaches the entity, commits and flushes, then hands back the same instance it was
            /// given rather than a freshly loaded copy.
            /// </summary>
            public override hs_C70B_HD_PC_959_ms Update(hs_C70B_HD_PC_959_ms entity)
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
            /// Deletes every row under IdRef, and it returns true even when none matched.
            /// </summary>
            public bool DeleteAll(int idRef)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {

                    // One statement removes every row under the parent; ExecuteUpdate's count is
                    // dropped.
                    mySession.CreateQuery("delete from hs_C70B_HD_PC_959_ms where IdRef = :a").SetParameter("a", idRef).ExecuteUpdate();
                    CommitChanges();
                    mySession.Flush();
                }
                return true;
            }
        }
}
