/*
 * Reads and writes hs_A01TS_ms rows through NHibernate, extending the generic BaseService for that
 * entity with an int key. Each method opens its own session from NHibernateSession.SessionFactory,
 * stores it in mySession, and runs an HQL query, a bulk DELETE, or a Save or Update. It disposes
 * that session in finally, so no session outlives a call. Write methods pair the local session
 * with the inherited CommitChanges, while GetAll_hs_a01tsms goes entirely through the inherited
 * GetAll.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_A01TS_msService : BaseService<hs_A01TS_ms, int>, Ihs_A01TS_msService
    {
        #region Private members

        /// <summary>
        /// Every method overwrites this with a newly opened session and disposes it before
        /// returning, so it carries nothing from one call to the next; all calls on one instance
        /// write to this same field.
        /// </summary>
        private ISession mySession;

        #endregion

        #region Constructor

        public hs_A01TS_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        #endregion

        /// <summary>
        /// Filters on IdRef. The result is never null: it is an empty list when nothing matches.
        /// </summary>
        public List<hs_A01TS_ms> GetList(string idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // List runs the query at once and returns a fully loaded IList, so the entities
                // are already in memory when the session is disposed in finally.
                var hsRekeyData = mySession.CreateQuery("FROM hs_A01TS_ms t WHERE t.IdRef = :idref ")
                        .SetParameter("idref", idRef)
                        .List<hs_A01TS_ms>();
                if (hsRekeyData.Count > 0)
                {
                    // ToList copies the IList into a concrete List, which is the declared return
                    // type.
                    return hsRekeyData.ToList();
                }

                return new List<hs_A01TS_ms>();
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        /// <summary>
        /// Passes straight through to the inherited GetAll without opening mySession.
        /// </summary>
        public IList<hs_A01TS_ms> GetAll_hs_a01tsms()
        {
            var list = GetAll();
            return (list);
        }

        public IList<hs_A01TS_ms> GetAll_hs_A01TS_ms_ByIDRef(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Filters on IdRef, like GetList.
                var hsRekeyData = mySession.CreateQuery("FROM hs_A01TS_ms t WHERE t.IdRef = :id ")
                                   .SetParameter("id", Idref)
                                   .List<hs_A01TS_ms>();
                // Unlike GetList, this returns the query's IList as it is; NHibernate gives an
                // empty list, not null, when no row has that IdRef.
                return hsRekeyData;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public void Update_hs_a01tsms(hs_A01TS_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Update attaches the given entity to the new session and schedules an UPDATE; the
                // SQL is sent when Flush runs.
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        /// <summary>
        /// Save registers the entity and Flush sends pending SQL; the method returns true on every
        /// normal exit, so failures surface only as exceptions.
        /// </summary>
        public bool Add_hs_a01tsms(hs_A01TS_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                mySession.Save(hs);
                mySession.Flush();
                return true;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public int Delete_hs_a01tsms(string ID)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // ID is matched against IdRef, not the entity key. int.Parse throws on null or
                // text such as "abc" before any delete runs. ExecuteUpdate deletes in the database
                // directly and returns the affected count, e.g. 3 when three rows share that
                // IdRef.
                var record = mySession.CreateQuery("DELETE FROM hs_A01TS_ms t WHERE t.IdRef = :ID ")
                                   .SetParameter("ID", int.Parse(ID))
                                   .ExecuteUpdate();
                CommitChanges();
                // A bulk DELETE does not update entities already held by the session, so Clear
                // evicts them.
                mySession.Clear();
                return record;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public int XoaTatCa()
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // No WHERE clause, so every row of the mapped table is deleted and the count is
                // returned.
                var record = mySession.CreateQuery("DELETE FROM hs_A01TS_ms t ").ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return record;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        /// <summary>
        /// Same DELETE as Delete_hs_a01tsms, but it takes an int and discards the affected-row
        /// count.
        /// </summary>
        public void Delete_IDref(int IDref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var record = mySession.CreateQuery("DELETE FROM hs_A01TS_ms t WHERE t.IdRef = :id ").SetParameter("id", IDref).ExecuteUpdate();
                CommitChanges();
                mySession.Clear();
            }
            finally
            {
                mySession?.Dispose();
            }
        }
    }
}
