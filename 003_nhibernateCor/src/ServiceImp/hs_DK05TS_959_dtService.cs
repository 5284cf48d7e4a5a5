/*
 * Manages the hs_DK05TS_959_dt detail rows that share an IdRef. Reads use a regular session that
 * is opened for each call and held in _mySession. Batch inserts, updates and deletes open an
 * IStatelessSession with one explicit transaction, so a failure partway through rolls back the
 * whole batch. AddUpdateDelete combines all three: it deletes the listed IDs, then updates or
 * inserts each item depending on whether its ID is positive, and reports the outcome as a bool
 * instead of throwing. Deletes of a whole IdRef use an HQL bulk DELETE followed by the base
 * CommitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_DK05TS_959_dtService : BaseService<hs_DK05TS_959_dt, int>, Ihs_DK05TS_959_dtService
    {
        private ISession _mySession;
        public hs_DK05TS_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Returns a List copy of the matches, or an empty list, never null, when nothing matches.
        /// </summary>
        public List<hs_DK05TS_959_dt> Load_hs_dk05ts_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_DK05TS_959_dt> listHsDK05Ts959Dt = _mySession.CreateQuery("FROM hs_DK05TS_959_dt where IdRef = :idRef ")
                    .SetInt32("idRef", idRef).List<hs_DK05TS_959_dt>();
                if (listHsDK05Ts959Dt.Count > 0)
                {
                    return listHsDK05Ts959Dt.ToList();
                }
                return new List<hs_DK05TS_959_dt>();
            }
        }
        /// <summary>
        /// Each item is inserted separately through the stateless session, which has no first-level
        /// cache and does not cascade. All inserts share one transaction, so the batch is stored
        /// completely or not at all.
        /// </summary>
        public void Add_hs_dk05ts_959_dt(IEnumerable<hs_DK05TS_959_dt> listHsDK05Ts959Dt)
        {
            using (IStatelessSession ss = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    ss.BeginTransaction();
                    foreach (hs_DK05TS_959_dt hsDK05Ts959Dt in listHsDK05Ts959Dt)
                    {
                        ss.Insert(hsDK05Ts959Dt);
                    }
                    ss.Transaction.Commit();
                }
                catch (Exception e)
                {
                    // Undoes every insert made so far in this batch, then `throw;` rethrows the
                    // original exception with its stack trace intact.
                    ss.Transaction.Rollback();
                    throw;
                }
            }
        }
        /// <summary>
        /// The stateless Update writes each item as given, without dirty checking, and every write
        /// runs inside the single transaction below.
        /// </summary>
        public void Update_hs_dk05ts_959_dt(IEnumerable<hs_DK05TS_959_dt> listHsDK05Ts959Dt)
        {
            using (IStatelessSession ss = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    ss.BeginTransaction();
                    foreach (hs_DK05TS_959_dt hsDK05Ts959Dt in listHsDK05Ts959Dt)
                    {
                        ss.Update(hsDK05Ts959Dt);
                    }
                    ss.Transaction.Commit();
                }
                catch (Exception e)
                {
                    ss.Transaction.Rollback();
                    throw;
                }
            }
        }
        /// <summary>
        /// Runs one bulk HQL DELETE per ID inside a single transaction. An ID with no row affects
        /// zero rows without error, and an empty listId simply commits an empty transaction.
        /// </summary>
        public void Delete_hs_dk05ts_959_dt(IEnumerable<int> listId)
        {
            using (IStatelessSession ss = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    ss.BeginTransaction();
                    foreach (int id in listId)
                    {
                        var query = ss.CreateQuery("DELETE FROM hs_DK05TS_959_dt where ID = :id");
                        query.SetInt32("id", id);
                        query.ExecuteUpdate();
                    }
                    ss.Transaction.Commit();
                }
                catch (Exception e)
                {
                    ss.Transaction.Rollback();
                    throw;
                }
            }
        }
        /// <summary>
        /// Removes all detail rows for the IdRef through a regular session rather than a stateless
        /// one. ExecuteUpdate runs the DELETE before CommitChanges is called.
        /// </summary>
        public void DeleteAll_hs_dk05ts_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("DELETE FROM hs_DK05TS_959_dt where IdRef = :idRef");
                query.SetInt32("idRef", idRef);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Runs the same query as Load_hs_dk05ts_959_dt and likewise returns an empty list, not
        /// null, when nothing matches.
        /// </summary>
        public List<hs_DK05TS_959_dt> GetAll_hs_DK05TS959dt_ByIDRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var listHs = _mySession.CreateQuery("FROM hs_DK05TS_959_dt where IdRef = :idRef ")
                    .SetInt32("idRef", idRef).List<hs_DK05TS_959_dt>();
                if (listHs.Count > 0)
                {
                    return listHs.ToList();
                }
                return new List<hs_DK05TS_959_dt>();
            }
        }
        /// <summary>
        /// Returns NHibernate's own IList without copying it. SetParameter infers the parameter
        /// type from the int argument.
        /// </summary>
        public IList<hs_DK05TS_959_dt> GetAllList_hs_DK05_959_dt_ByIDRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var lisths = _mySession.CreateQuery("FROM hs_DK05TS_959_dt where IdRef = :idRef").SetParameter("idRef", idref).List<hs_DK05TS_959_dt>();
                return lisths;
            }
        }
        /// <summary>
        /// Deletions by ID run first, then each item is updated if its ID is positive or inserted
        /// otherwise, all in one transaction. For example, items with IDs 7 and 0 together with
        /// listId {3} delete row 3, update row 7 and insert the new item.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_DK05TS_959_dt> list, IEnumerable<int> listId)
        {
            using (IStatelessSession ss = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    ss.BeginTransaction();

                    foreach (int id in listId)
                    {
                        var query = ss.CreateQuery("DELETE FROM hs_DK05TS_959_dt where ID = :id");
                        query.SetInt32("id", id);
                        query.ExecuteUpdate();
                    }
                    foreach (hs_DK05TS_959_dt item in list)
                    {
                        // A positive ID marks a row that is already stored, while 0 or a negative
                        // ID marks a new row to insert.
                        if (item.ID > 0)
                        {
                            ss.Update(item);
                        }
                        else
                        {
                            ss.Insert(item);
                        }
                    }
                    ss.Transaction.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    // Any exception rolls back the whole batch and is not rethrown. The caller
                    // only receives false and never sees the exception itself.
                    ss.Transaction.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// Has the same effect as DeleteAll_hs_dk05ts_959_dt but binds idRef through SetParameter.
        /// </summary>
        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("DELETE FROM hs_DK05TS_959_dt WHERE IdRef = :id");
                query.SetParameter("id", idRef);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Returns the first detail row for the IdRef, or a new empty hs_DK05TS_959_dt when none
        /// exists. Here idRef is bound as a string.
        /// </summary>
        public hs_DK05TS_959_dt Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_DK05TS_959_dt myhs = new hs_DK05TS_959_dt();
                IList<hs_DK05TS_959_dt> lisths = _mySession.CreateQuery("FROM hs_DK05TS_959_dt where IdRef = :idRef ")
                    .SetParameter("idRef", idRef).List<hs_DK05TS_959_dt>();
                if (lisths.Count > 0)
                {
                    myhs = lisths[0];
                }
                return myhs;
            }
        }
        /// <summary>
        /// Runs the same query as GetAll_hs_DK05TS959dt_ByIDRef but returns null instead of an
        /// empty list when nothing matches, so callers must check for null.
        /// </summary>
        public List<hs_DK05TS_959_dt>GetAll_hs_DK05TS959dt_ByIDSaochep(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var listHs = _mySession.CreateQuery("FROM hs_DK05TS_959_dt where IdRef = :idRef ")
                    .SetInt32("idRef", idRef).List<hs_DK05TS_959_dt>();
                if (listHs.Count > 0)
                {
                    return listHs.ToList();
                }
                return null;
            }
        }

    }
}
