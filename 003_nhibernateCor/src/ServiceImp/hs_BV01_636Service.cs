/*
 * Gives access to hs_BV01_636 rows by IdRef through three paths: a LINQ read through the base
 * class Query, a bulk delete by IdRef, and a combined save that deletes, updates and inserts in
 * one transaction. DeleteByIdRef follows the session-per-call pattern with CommitChanges and
 * Flush. AddUpdateDelete instead uses a stateless session and its own transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate.Linq;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_BV01_636Service : BaseService<hs_BV01_636, int>, Ihs_BV01_636Service
    {
        /// <summary>
        /// Only DeleteByIdRef uses this field, and it is reassigned there on each call.
        /// </summary>
        private ISession _mySession;

        public hs_BV01_636Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        /// <summary>
        /// Get list data.
        /// </summary>
        /// <param name="idref">Id reference.</param>
        public IList<hs_BV01_636> GetAll_ByIDRef(int idref)
        {
            try
            {
                return base.Query.Where(w => w.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int DeleteByIdRef(int idref)
        {
            // Returns the number of rows the DELETE removed, for example 0 when no row has that
            // IdRef.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int rowAffected = _mySession.CreateQuery("DELETE FROM hs_BV01_636 t WHERE t.IdRef = :IdRef")
                        .SetParameter("IdRef", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return rowAffected;
            }
        }

        public bool AddUpdateDelete(IEnumerable<hs_BV01_636> list, IEnumerable<int> listId)
        {
            bool success = true;
            // A stateless session keeps no tracked entities, so each DELETE, Update and Insert
            // goes to the database as issued, inside the transaction begun below.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // All deletes run before any update or insert, and both steps share the one
                    // transaction.
                    foreach (var item in listId)
                    {
                        var query = session.CreateQuery("DELETE FROM hs_BV01_636 t WHERE t.ID = :id");
                        query.SetInt32("id", item);
                        query.ExecuteUpdate();
                    }

                    if (list.Count() > 0)
                    {
                        foreach (var item in list)
                        {
                            // ID decides the operation: an item with ID 7 is updated, while one
                            // with ID 0 or less is inserted.
                            if (item.ID > 0)
                            {
                                session.Update(item);
                            }
                            else
                            {
                                session.Insert(item);
                            }
                           
                        }
                    }

                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    success = false;
                    // Any failure rolls back the deletes and writes already issued and then
                    // rethrows, so a normal return always yields true.
                    session.Transaction.Rollback();
                    throw ex;
                }

            }

            return success;
        }
       
    }
}
