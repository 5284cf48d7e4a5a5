/*
 * Loads and stores hs_C83HD records looked up by IdRef, and each method opens a separate
 * NHibernate session from the shared factory. Writes use Session.Save, Session.Update or a bulk
 * HQL delete, followed by the base CommitChanges and a Flush of the local session. Load_TTCty
 * reads a thongtincongty row instead and copies its TenCongTy into a new hs_C83HD that is never
 * saved.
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
        public class hs_C83HDService : BaseService<hs_C83HD, int>, Ihs_C83HDService
        {
            /// <summary>
            /// Each method reassigns this field to the session it opens, so it keeps no state
            /// between calls.
            /// </summary>
            private ISession mySession;

            public hs_C83HDService(string sessionFactoryConfigPath)
                : base(sessionFactoryConfigPath)
            {
            }

            /// <summary>
            /// Returns the first row found under IdRef, or a new empty hs_C83HD when none match,
            /// never null.
            /// </summary>
            public hs_C83HD Load_C83HD(int IdRef)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    hs_C83HD aq = new hs_C83HD();
                    IList<hs_C83HD> lstq = mySession.CreateQuery("from hs_C83HD where IdRef =:v").SetParameter("v", IdRef).List<hs_C83HD>();
                    if (lstq.Count > 0)
                    {
                        aq = lstq[0];
                    }
                    return aq;
                }
            }


            public void Update_C83HD(hs_C83HD hs)
            {
                hs_C83HD h = new hs_C83HD();
                h = hs;

                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    mySession.Update(hs);
                    CommitChanges();
                    mySession.Flush();
                }
            }


            /// <summary>
            /// Save queues an insert, and the row is written by the Flush below.
            /// </summary>
            public void Add_C83HD(hs_C83HD hs)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    mySession.Save(hs);
                    CommitChanges();
                    mySession.Flush();
                }
            }
            /// <summary>
            /// The value is matched against IdRef.
            /// </summary>
            public void Delete_C83HD_ByIDRef(int IdRef)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // A single bulk statement removes every row under that IdRef, whatever their
                    // count.
                    int n = mySession.CreateQuery("delete from hs_C83HD where IdRef =:a").SetParameter("a", IdRef).ExecuteUpdate();
                    CommitChanges();
                    mySession.Flush();
                }
            }

            /// <summary>
            /// ID is bound as a string against thongtincongty.ID. The result has only TenDV filled
            /// and is not persisted.
            /// </summary>
            public hs_C83HD Load_TTCty(String ID)
            {

                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    hs_C83HD hs = new hs_C83HD();
                    thongtincongty ttct = new thongtincongty();

                    IList<thongtincongty> lis = mySession.CreateQuery("from thongtincongty where ID=:idtc").SetParameter("idtc", ID).List<thongtincongty>();

                    // With no matching row the list is empty, and indexing lis[0] throws
                    // ArgumentOutOfRangeException.
                    ttct = lis[0];

                    hs.TenDV = ttct.TenCongTy;
                    return hs;
                }
            }
        }
}
