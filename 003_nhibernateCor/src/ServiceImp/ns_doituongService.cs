/*
 * Reads and writes ns_doituong rows through NHibernate. Get_ByID uses a regular session, while
 * every write opens a stateless session with its own explicit transaction, so inserts, updates and
 * deletes go straight to the database without first-level caching. Each write method commits and
 * returns true when the whole list succeeds; on any exception it rolls the transaction back and
 * returns false, so a batch is applied entirely or not at all. SaveOrUpdate also calls the base
 * CommitChanges after its transaction commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class ns_doituongService : nhibernateDa.BaseService<ns_doituong, int>, Ins_doituongService
    {
        /// <summary>
        /// Set only by Get_ByID's using block; the write methods use local stateless sessions
        /// instead.
        /// </summary>
        private ISession _mySession;
        #region Constructors
        public ns_doituongService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion

        public ns_doituong Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<ns_doituong> LList = _mySession.CreateQuery("from ns_doituong where ID =:id")
                    .SetParameter("id", ID).List<ns_doituong>();
                // FirstOrDefault turns an empty result into null, so callers get a single entity
                // or null rather than a list.
                if (LList != null)
                    return LList.FirstOrDefault();
            }
            return null;
        }

        public bool Add(IEnumerable<ns_doituong> list)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (NHibernate.ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_doituong item in list)
                        {
                            // Insert on a stateless session writes immediately with no cascading
                            // or dirty checking, so each item must be complete on its own.
                            session.Insert(item);
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // A failure on any item undoes the items already inserted in this call;
                        // the exception is swallowed, and only the false result reports it.
                        transaction.Rollback();
                        return false;
                    }
                }                
            }            
        }
        
        #region update
        public bool Update(IEnumerable<ns_doituong> list)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (NHibernate.ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_doituong item in list)
                        {
                            // Every item is written inside the one transaction, so the list is
                            // updated as a unit.
                            session.Update(item);
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }
        #endregion
        public bool Delete(IEnumerable<int> listId)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (NHibernate.ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (int id in listId)
                        {
                            // Each ID gets its own bulk HQL delete, all within the same
                            // transaction; an empty listId commits nothing and still returns true.
                            IQuery query = session.CreateQuery("delete from ns_doituong where ID= :id");
                            query.SetInt32("id", id);
                            query.ExecuteUpdate();
                        }

                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                       return false;
                    }
                }
            }
        }

        public bool DeleteAll()
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (NHibernate.ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // One bulk statement clears the table; if it fails, the rollback leaves
                        // all rows in place.
                        session.CreateQuery("delete from ns_doituong ").ExecuteUpdate();
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }            
        }
        #region update SaveOrUpdate
        public bool SaveOrUpdate(IEnumerable<ns_doituong> list)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (NHibernate.ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_doituong item in list)
                        {
                            // ID 0 marks a new object to insert; e.g. an item with ID 0 inserts a
                            // row, while one with ID 15 updates row 15.
                            if (item.ID == 0)
                            {
                                session.Insert(item);
                            }
                            else
                            {
                                session.Update(item);
                            }
                        }
                        transaction.Commit();
                        // CommitChanges from the base service runs only after the stateless
                        // transaction has committed, so the rows are already written when it is
                        // called.
                        CommitChanges();
                        return true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }
        #endregion
    }
}
