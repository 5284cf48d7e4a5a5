/*
 * Manages hs_NNC_636 records grouped by IdRef: listing a group, bulk-deleting a group, and
 * applying one batch of deletes and saves. AddUpdateDelete does the whole batch on one stateless
 * session in one transaction, so its deletes and saves commit or roll back together. DeleteByIdRef
 * opens its own session into _mySession and disposes it before returning.
 */
using NHibernate;
using nhibernateCor.IService;
using NHibernate.Linq;
using nhibernateDa;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.Linq.Expressions;

namespace nhibernateCor.ServiceImp
{
    public class hs_NNC_636Service : BaseService<hs_NNC_636, int>, Ihs_NNC_636Service
    {
        public hs_NNC_636Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Replaced on each DeleteByIdRef call and disposed in its finally block.
        /// </summary>
        ISession _mySession;
        public IList<hs_NNC_636> GetAll_ByIDRef(int idref)
        {
            try
            {
                return Query.Where(x => x.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Returns the number of rows removed; an IdRef with no rows gives 0.
                var total = _mySession.CreateQuery("DELETE FROM hs_NNC_636 WHERE IdRef = :IdRef")
                    .SetParameter("IdRef", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return total;
            }
            finally
            {
                _mySession.Dispose();
            }
        }
        public bool AddUpdateDelete(IEnumerable<hs_NNC_636> list, IEnumerable<int> listId)
        {
            Boolean done = true;
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // All deletes run before any save, one HQL statement per ID; an ID with no row
                    // affects nothing and raises no error.
                    foreach (var id in listId)
                    {
                        var query = session.CreateQuery("DELETE FROM hs_NNC_636 WHERE ID = :ID");
                        query.SetInt32("ID", id);
                        query.ExecuteUpdate();
                    }
                    // An empty list skips the save loop, leaving only the deletes to commit.
                    if (list.Count() > 0)
                        foreach (var b in list)
                        {
                            // ID decides the operation: a positive ID updates, 0 or negative
                            // inserts a new row.
                            if (b.ID > 0)
                            {
                                session.Update(b);
                            }
                            else
                            {
                                session.Insert(b);
                            }
                        }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback also undoes the deletes already run; the exception is rethrown, so
                    // the method returns true or throws.
                    done = false;
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return done;
        }
    }
}
