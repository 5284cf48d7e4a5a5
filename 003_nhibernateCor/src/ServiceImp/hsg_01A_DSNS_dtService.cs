/*
 * A service for detail rows tied to a parent by IdRef, which reads only active rows and marks rows
 * inactive instead of removing them. Each delete method opens a session, runs HQL bulk updates
 * that set Act to false, then calls the inherited CommitChanges and flushes. The two AddOrUpdate
 * overloads manage their own transactions. One saves a single row through a normal session and
 * rethrows failures, and the other writes a batch through a stateless session and reports failure
 * as false.
 */
using System;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Detail rows are soft-deleted: the delete methods clear Act rather than removing the row,
    /// and the read skips rows with Act cleared.
    /// </summary>
    public class hsg_01A_DSNS_dtService : BaseService<hsg_01A_DSNS_dt, int>, Ihsg_01A_DSNS_dtService
    {
        private ISession _mySession;

        public hsg_01A_DSNS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public List<hsg_01A_DSNS_dt> GetAllByIdref(int idref)
        {
            return Query.Where(x => x.IdRef == idref && x.Act).ToList();
        }

        /// <summary>
        /// id must parse as an int. A non-numeric string throws FormatException and null throws
        /// ArgumentNullException before any update runs. The result is the row count reported by
        /// ExecuteUpdate, 0 when no row has that Id.
        /// </summary>
        public int DeleteById(string id)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int number = _mySession.CreateQuery("Update from hsg_01A_DSNS_dt m set m.Act=FALSE where m.Id = :id")
                    .SetParameter("id", int.Parse(id)).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return number;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Clears Act on every row of the parent in one statement and returns the reported
                // count.
                int number = _mySession.CreateQuery("Update from hsg_01A_DSNS_dt m set m.Act=FALSE where m.IdRef = :idref")
                    .SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return number;
            }
        }
        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs one update statement per ID. The method returns true whether or not any ID
                // matched.
                foreach (var id in listId)
                {
                    var query = _mySession.CreateQuery("Update from hsg_01A_DSNS_dt m set m.Act=FALSE where m.Id = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }      
                
                CommitChanges();
                _mySession.Flush();

            }
            return true;
        }

        /// <summary>
        /// Any exception is rethrown to the caller after the rollback. A nonzero Id, including a
        /// negative one, is treated as existing.
        /// </summary>
        public void AddOrUpdate(hsg_01A_DSNS_dt hs)
        {
            using (var session = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // This overload commits through its own transaction on the session opened here,
                // not through CommitChanges.
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        if (hs.Id != 0)
                        {
                            session.Update(hs);
                        }
                        else
                        {
                            session.Save(hs);
                        }
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        public bool AddOrUpdate(IEnumerable<hsg_01A_DSNS_dt> list)
        {
            // A stateless session writes each entity directly with Insert or Update, without the
            // session cache of a normal session.
            using (var session = base.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (var hs in list)
                        {
                            if (hs.Id != 0)
                            {
                                session.Update(hs);
                            }
                            else
                            {
                                session.Insert(hs);
                            }
                        }

                        // All writes share one transaction, so if the third of three rows fails,
                        // the rollback undoes the first two as well. An empty list commits nothing
                        // and returns true.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // The exception is not rethrown, so the caller only sees false.
                        transaction.Rollback();
                    }
                }
            }
            return false;
        }
    }
}
