/*
 * Reads and writes hs_A01aTS_dt rows through NHibernate on top of the generic BaseService with an
 * int key, offering single-row, bulk-delete and batch variants. Every method opens a fresh session
 * from NHibernateSession.SessionFactory into mySession and disposes it in finally, so nothing is
 * held between calls. Lookups and deletes all key on IdRef rather than on the entity's own id, so
 * one call can touch many rows. Write paths call the inherited CommitChanges and then Flush the
 * local session.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_A01aTS_dtService : BaseService<hs_A01aTS_dt, int>, Ihs_A01aTS_dtService
    {
        #region Private members
        /// <summary>
        /// Each method replaces this with a new session and disposes it before returning.
        /// </summary>
        private ISession mySession;

        #endregion



        #region Constructor
        public hs_A01aTS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion

        /// <summary>
        /// Delegates to the inherited GetAll; mySession is not touched.
        /// </summary>
        public IList<hs_A01aTS_dt> layTatCahs_01adt()
        {
            var list = GetAll();
            return (list);
        }

        public IList<hs_A01aTS_dt> GetAll_hs_A01aTS_dt_ByIDRef(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // List loads all matching rows immediately, so the returned IList stays usable
                // after the session is disposed; it is empty when no row has that IdRef.
                var hsRekeyData = mySession.CreateQuery("FROM hs_A01aTS_dt t WHERE t.IdRef = :id ")
                                                 .SetParameter("id", Idref)
                                                 .List<hs_A01aTS_dt>();
                return hsRekeyData;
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
                // No filter: removes every row in the mapped table, and the return value is the
                // number deleted.
                var record = mySession.CreateQuery("DELETE FROM hs_A01aTS_dt t ").ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return record;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public void Update_hs_01adt(hs_A01aTS_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }

        }

        public bool Add_hs_01adt(hs_A01aTS_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Returns true on every normal exit; a failure shows up as an exception, never as
                // false.
                mySession.Save(hs);
                mySession.Flush();
                return true;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public int Delete_hs_01adt(string ID)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // ID is text parsed to int, so a null or non-numeric value throws before any
                // delete; otherwise the count of rows with that IdRef is returned.
                var record = mySession.CreateQuery("DELETE FROM hs_A01aTS_dt t WHERE t.IdRef = :ID ")
                                                 .SetParameter("ID", int.Parse(ID))
                                                 .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return record;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public void DeleteAll(int idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Removes every row whose IdRef equals idref; the count from ExecuteUpdate is
                // discarded.
                var record = mySession.CreateQuery("DELETE FROM hs_A01aTS_dt t WHERE t.IdRef = :id ").SetParameter("id", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        /// <summary>
        /// Saves each element in one session, then calls CommitChanges and Flush once for the whole
        /// batch. An empty list still runs both calls and returns true. A null list throws
        /// NullReferenceException at the foreach.
        /// </summary>
        public bool Add(IEnumerable<hs_A01aTS_dt> list)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hs in list)
                {
                    mySession.Save(hs);
                }

                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Attaches each element with Update, then commits and flushes once; returns true unless an
        /// exception is thrown.
        /// </summary>
        public bool Update(IEnumerable<hs_A01aTS_dt> list)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hs in list)
                {
                    mySession.Update(hs);
                }

                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Runs one bulk DELETE per value in listId, matched on IdRef, so {5, 7} issues two
        /// statements, each possibly removing several rows. A repeated id simply deletes nothing
        /// the second time, and an empty list issues no DELETE yet still returns true.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hsId in listId)
                {
                    var iq = mySession.CreateQuery("DELETE FROM hs_A01aTS_dt t WHERE t.IdRef = :id ");
                    iq.SetInt32("id", hsId);
                    iq.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
            return true;
        }
    }
}
