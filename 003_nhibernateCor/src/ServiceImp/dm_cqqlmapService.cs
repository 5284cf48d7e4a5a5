/*
 * Adds two operations to the generic int-keyed BaseService for dm_cqqlmap. One replaces every row
 * with a supplied list in one transaction on a stateless session, and the other finds the row
 * whose MA_CQ_QUANLY_CU equals a given code.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    class dm_cqqlmapService : BaseService<dm_cqqlmap, int>, Idm_cqqlmapService
    {
        public dm_cqqlmapService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public bool InsertDB(List<dm_cqqlmap> listthon)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // The delete and all inserts commit together. If any of them throws, the
                    // transaction is rolled back and false is returned, so the old rows remain.
                    session.BeginTransaction();
                    const string query = " delete from dm_cqqlmap";
                    IQuery myQuery = session.CreateQuery(query);
                    myQuery.ExecuteUpdate();
                    foreach (var hoso in listthon)
                    {
                        session.Insert(hoso);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception eMain)
                {
                    if (session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }

        public dm_cqqlmap GetCQQLByMaCu(string ma)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // A null or empty code skips the query and returns null; the session opened above
                // is still disposed in the finally block.
                if (!string.IsNullOrEmpty(ma))
                {
                    var results = mySession.CreateQuery("from dm_cqqlmap j where j.MA_CQ_QUANLY_CU=:ma")
                        .SetParameter("ma", ma)
                        .List<dm_cqqlmap>();
                    // Only the first matching row is returned, even when several share the same
                    // MA_CQ_QUANLY_CU; no match also yields null.
                    if (results.Count > 0)
                    {
                        return results[0];
                    }
                }
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            return null;
        }
    }
}
