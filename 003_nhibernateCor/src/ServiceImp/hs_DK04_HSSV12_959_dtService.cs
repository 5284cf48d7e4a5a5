/*
 * Handles NHibernate data access for hs_DK04_HSSV12_959_dt rows: reads by IdRef or ID, single and
 * batch inserts and updates, and HQL bulk deletes by ID, IdRef or HoTen. Most methods open a fresh
 * session from the inherited NHibernateSession factory in a using block. Each runs one query or
 * save, calls the inherited CommitChanges and then flushes before the session is disposed. Batch
 * Add and Update use a stateless session with their own transaction instead. DeleteByMa runs on a
 * stateless session the caller supplies, so it can share the caller's transaction.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    class hs_DK04_HSSV12_959_dtService : BaseService<hs_DK04_HSSV12_959_dt, int>, Ihs_DK04_HSSV12_959_dtService
    {
        /// <summary>
        /// Reassigned by every method that opens a regular session; between calls it refers to a
        /// session the using block has already disposed, so it carries no usable state from one
        /// call to the next.
        /// </summary>
        private ISession mySession;

        #region Constructors

        public hs_DK04_HSSV12_959_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        #endregion

        public IList<hs_DK04_HSSV12_959_dt> GetAll_hs_DK04_HSSV12_959_dt()
        {
            return GetAll();
        }

        /// <summary>
        /// Returns every row whose IdRef equals idref; an empty list when none match. The session is
        /// disposed on return, so lazy members are not loadable afterwards.
        /// </summary>
        public IList<hs_DK04_HSSV12_959_dt> GetAll_hs_DK04_HSSV12_959_dt_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // List reads all results into memory before the using block disposes the session,
                // so the returned list itself stays readable.
                var obj = mySession
                                  .CreateQuery("select prod from hs_DK04_HSSV12_959_dt prod  where prod.IdRef= :p_idref")
                                  .SetParameter("p_idref", idref).List<hs_DK04_HSSV12_959_dt>();
                return obj;
            }
        }

        /// <summary>
        /// Bulk HQL delete of every row whose HoTen equals ma; zero matches still returns true, as
        /// the result is never read.
        /// </summary>
        public bool DeleteByMahsns(string ma)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string sql = "DELETE FROM hs_DK04_HSSV12_959_dt  WHERE HoTen = :p_ma";
                var query = mySession.CreateQuery(sql);
                query.SetParameter("p_ma", ma);
                // An HQL DELETE acts on the table directly without loading any entities into the
                // session.
                query.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Works on the caller's stateless session and neither begins, commits nor disposes
        /// anything, so the caller owns the transaction and decides when the delete takes effect.
        /// </summary>
        public void DeleteByMa(IStatelessSession session, string ma)
        {
            string hql="DELETE FROM hs_DK04_HSSV12_959_dt  WHERE HoTen = :p_ma";
            var query = session.CreateQuery(hql);
            query.SetParameter("p_ma",ma);
            query.ExecuteUpdate();
        }
        
        public void Update_hs_DK04_HSSV12_959_dt(hs_DK04_HSSV12_959_dt hs)
        {
            hs_DK04_HSSV12_959_dt hssv = new hs_DK04_HSSV12_959_dt();
            hssv = hs;

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update schedules an UPDATE keyed by the object's ID rather than an insert, so hs
                // should carry the ID of an existing row.
                mySession.Update(hssv);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_DK04_HSSV12_959_dt(hs_DK04_HSSV12_959_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Inserts all items in one stateless transaction; if any insert throws, the whole batch is
        /// rolled back and false is returned, so no partial set is stored. An empty list commits
        /// nothing and returns true.
        /// </summary>
        public bool Add(IEnumerable<hs_DK04_HSSV12_959_dt> list)
        {
            var isValid = true;
            using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (var item in list)
                    {
                        session.Insert(item);
                    }
                    session.Transaction.Commit();
                }
                catch (System.Exception)
                {
                    isValid = false;
                    session.Transaction.Rollback();
                }
            }

            return isValid;
        }

        /// <summary>
        /// Follows the same all-or-nothing pattern as Add, with one UPDATE per item; a failure on
        /// any item also undoes the updates before it.
        /// </summary>
        public bool Update(IEnumerable<hs_DK04_HSSV12_959_dt> list)
        {
            var isValid = true;
            using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (var item in list)
                    {
                        session.Update(item);
                    }
                    session.Transaction.Commit();
                }
                catch (System.Exception)
                {
                    isValid = false;
                    session.Transaction.Rollback();
                }
            }

            return isValid;
        }

        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse turns the string into the key, so "42" becomes 42, while an empty or
                // non-numeric string throws FormatException before any query runs. ExecuteUpdate
                // returns the number of deleted rows, which is 0 when the ID is absent.
                int obj = mySession
                                .CreateQuery("DELETE FROM hs_DK04_HSSV12_959_dt  WHERE ID = :p_id")
                                .SetParameter("p_id", int.Parse(id)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return obj;
            }
        }

        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns the affected row count, so a parent with three rows under its IdRef
                // yields 3.
                int obj = mySession
                                .CreateQuery("DELETE FROM hs_DK04_HSSV12_959_dt  WHERE IdRef = :p_idref")
                                .SetParameter("p_idref", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return obj;
            }
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs one DELETE per id inside the same session; a repeated id deletes nothing
                // the second time, and an empty sequence runs no query but still returns true.
                foreach (var id in listId)
                {
                    var query = mySession.CreateQuery("DELETE FROM hs_DK04_HSSV12_959_dt WHERE ID = :p_id");
                    query.SetInt32("p_id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }

            return true;
        }

        public hs_DK04_HSSV12_959_dt Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var item = new hs_DK04_HSSV12_959_dt();
                // Binds the string unparsed against ID; on a miss the freshly constructed empty
                // instance is returned instead of null, so a null check cannot detect a missing
                // row.
                var list = mySession.CreateQuery("SELECT prod FROM hs_DK04_HSSV12_959_dt prod WHERE prod.ID =:idref")
                                      .SetParameter("idref", idRef)
                                      .List<hs_DK04_HSSV12_959_dt>();
                if (list.Count > 0)
                {
                    item = list[0];
                }

                return item; ;
            }
        }
    }
}
