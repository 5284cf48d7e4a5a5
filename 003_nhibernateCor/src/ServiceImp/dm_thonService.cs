/*
 * Extends the generic int-keyed BaseService for dm_thon with two operations. One is a full-table
 * reload run as one transaction on a stateless session, and the other returns every dm_thon whose
 * MA_XA equals a given code.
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
    class dm_thonService : BaseService<dm_thon, int>, Idm_thonService
    {
        public dm_thonService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public bool InsertDB(List<dm_thon> listthon)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // Deleting all rows and inserting the new list share this transaction. On any
                    // exception it is rolled back if one is active, and false is returned.
                    session.BeginTransaction();
                    const string query = " delete from dm_thon";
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
                    if (session.Transaction != null && session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }
        public List<dm_thon> SearchThon(string maXa)
        {
            // Null is returned only when the query throws. A code with no matching rows gives an
            // empty list, so callers can tell a failure from an empty result.
            try
            {
                var listThon = new List<dm_thon>();
                using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
                {
                    listThon = mySession.CreateQuery("from dm_thon j where j.MA_XA = :ma_xa")
                        .SetParameter("ma_xa", maXa)
                        .List<dm_thon>().ToList();
                }
                return listThon;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
    }
}
