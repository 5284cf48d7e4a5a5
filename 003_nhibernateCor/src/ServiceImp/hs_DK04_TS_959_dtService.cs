/*
 * Handles NHibernate data access for hs_DK04_TS_959_dt rows: reads by IdRef or ID, single and
 * batch inserts and updates, and HQL deletes by ID, IdRef, a list of IDs, or by HoTen on a
 * caller-supplied stateless session. Single-row writes and deletes each open a regular session in
 * a using block, call the inherited CommitChanges and flush before disposal. Batch writes use a
 * stateless session holding one transaction, which is rolled back as a whole on any exception.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    class hs_DK04_TS_959_dtService : BaseService<hs_DK04_TS_959_dt, int>, Ihs_DK04_TS_959_dtService
    {
        /// <summary>
        /// Reassigned by each method that opens a regular session; after each call it points at a
        /// session already disposed by the using block.
        /// </summary>
        private ISession mySession;

        #region Constructors

        public hs_DK04_TS_959_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        #endregion

        public IList<hs_DK04_TS_959_dt> GetAll_hs_DK04_TS_959_dt()
        {
            // Returns every row from the inherited GetAll, with no filter.
            var lst = GetAll();
            return lst;
        }

        /// <summary>
        /// Rows belonging to parent IdRef; empty list when the parent has none.
        /// </summary>
        public IList<hs_DK04_TS_959_dt> GetAll_hs_DK04_TS_959_dt_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // With idref 5, only rows whose IdRef is 5 come back; the list is fully loaded
                // before the session closes, so it can be read after return.
                var obj = mySession
                                  .CreateQuery("select prod from hs_DK04_TS_959_dt prod  where prod.IdRef= :p_idref")
                                  .SetParameter("p_idref", idref).List<hs_DK04_TS_959_dt>();
                return obj;
            }
        }

        /// <summary>
        /// Runs on the caller's stateless session and neither commits nor disposes it, so the
        /// delete belongs to whatever transaction the caller has open.
        /// </summary>
        public void DeleteByMa(IStatelessSession session, string ma)
        {
            string hql="DELETE FROM hs_DK04_TS_959_dt  WHERE HoTen = :p_ma";
            var query = session.CreateQuery(hql);
            query.SetParameter("p_ma",ma);
            query.ExecuteUpdate();
        }
        
        public void Update_hs_DK04_TS_959_dt(hs_DK04_TS_959_dt hs)
        {
            hs_DK04_TS_959_dt hssv = new hs_DK04_TS_959_dt();
            hssv = hs;

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update issues an UPDATE keyed by the object's ID, so hs must already carry the
                // ID of a stored row rather than a new one.
                mySession.Update(hssv);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_DK04_TS_959_dt(hs_DK04_TS_959_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Inserts every item in one transaction; the first exception rolls back all earlier
        /// inserts and the method returns false, so the batch is stored entirely or not at all. An
        /// empty list returns true.
        /// </summary>
        public bool Add(IEnumerable<hs_DK04_TS_959_dt> list)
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
        /// Uses the same all-or-nothing transaction as Add; one failing item undoes the updates
        /// already sent for the others.
        /// </summary>
        public bool Update(IEnumerable<hs_DK04_TS_959_dt> list)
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
                // int.Parse converts the text key, so "15" deletes ID 15 and a non-numeric string
                // throws before the query runs. The returned count is 0 when no row had that ID.
                var obj = mySession.CreateQuery("DELETE FROM hs_DK04_TS_959_dt  WHERE ID = :p_id")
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
                // Returns how many rows shared that IdRef, for example 4 for a parent with four
                // rows.
                var obj = mySession.CreateQuery("DELETE FROM hs_DK04_TS_959_dt  WHERE IdRef = :p_idref")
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
                // Issues a separate DELETE for each id in the same session; ids with no row simply
                // delete nothing, and an empty sequence runs no query and still returns true.
                foreach (var id in listId)
                {
                    var query = mySession.CreateQuery("DELETE FROM hs_DK04_TS_959_dt  WHERE ID = :p_id");
                    query.SetInt32("p_id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }

            return true;
        }

        public hs_DK04_TS_959_dt Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var item = new hs_DK04_TS_959_dt();
                // Passes the string to the ID parameter without parsing it; when nothing matches,
                // the new empty instance created above is returned instead of null.
                var list = mySession.CreateQuery("SELECT prod FROM hs_DK04_TS_959_dt prod WHERE prod.ID =:idref")
                                      .SetParameter("idref", idRef)
                                      .List<hs_DK04_TS_959_dt>();
                if (list.Count > 0)
                {
                    item = list[0];
                }

                return item; ;
            }
        }
    }
}
