/*
 * A service for hsg_02A_dt detail rows grouped by IdRef, in which only rows with Act set count as
 * present. Each delete method opens a session, issues HQL updates that clear Act, then calls the
 * inherited CommitChanges and flushes that session. Saving goes one of two ways. The single-row
 * path uses a normal session and its own transaction and rethrows failures, while the batch path
 * uses a stateless session and turns any failure into false.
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
    /// Detail rows are soft-deleted by clearing Act, which the read skips.
    /// </summary>
    public class hsg_02A_dtService : BaseService<hsg_02A_dt, int>, Ihsg_02A_dtService
    {
        private ISession _mySession;

        public hsg_02A_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Rows soft-deleted by any of the delete methods below drop out of this list.
        /// </summary>
        public List<hsg_02A_dt> GetAllByIdref(int idref)
        {
            return Query.Where(x => x.IdRef == idref && x.Act).ToList();
        }

        public int DeleteById(string id)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse runs before the update, so a non-numeric id throws FormatException and
                // changes nothing. The result is the count of rows updated.
                int number = _mySession.CreateQuery("Update from hsg_02A_dt m set m.Act=FALSE where m.Id = :id")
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
                // Soft-deletes every row of the parent in one statement and returns the count
                // reported by ExecuteUpdate.
                int number = _mySession.CreateQuery("Update from hsg_02A_dt m set m.Act=FALSE where m.IdRef = :idref")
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
                foreach (var id in listId)
                {
                    // Each ID is its own update statement. IDs that match nothing are skipped
                    // without error, and the result is still true.
                    var query = _mySession.CreateQuery("Update from hsg_02A_dt m set m.Act=FALSE where m.Id = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }      
                
                CommitChanges();
                _mySession.Flush();

            }
            return true;
        }

        /// <summary>
        /// A failed save is rolled back and rethrown. A nonzero Id means
        /// update.
        /// </summary>
        public void AddOrUpdate(hsg_02A_dt hs)
        {
            using (var session = base.NHibernateSession.SessionFactory.OpenSession())
            {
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
                        // The commit belongs to the transaction begun on this session;
                        // CommitChanges is not used here.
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

        public bool AddOrUpdate(IEnumerable<hsg_02A_dt> list)
        {
            // The stateless session sends each Insert or Update straight to the database, with no
            // first-level cache.
            using (var session = base.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (var hs in list)
                        {
                            // An Id of zero inserts and any other Id updates, matching the
                            // single-row overload.
                            if (hs.Id != 0)
                            {
                                session.Update(hs);
                            }
                            else
                            {
                                session.Insert(hs);
                            }
                        }

                        // One transaction covers the whole list, so a failure partway through
                        // rolls back the rows already written. An empty list commits and returns
                        // true.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Unlike the single-row overload, the exception is not rethrown, and
                        // control falls through to return false.
                        transaction.Rollback();
                    }
                }
            }
            return false;
        }
    }
}
