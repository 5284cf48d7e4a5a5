/*
 * Reads, inserts, updates and deletes hs_DK04_TS_959_ms rows through HQL, on top of the inherited
 * BaseService. Each method opens its own session from NHibernateSession.SessionFactory, does its
 * work and disposes it in a finally block, so no session outlives a call; only
 * Load_hs_DK04_TS_959_ms uses a stateless session, inside a using block. Writes go through the
 * inherited CreateNew or the session's Update, then CommitChanges, then Flush, in that order.
 * Lookups differ when nothing matches: Load_hs_DK04_TS_959_ms and Get return a new empty object,
 * while GetDot returns null.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Transform;

namespace nhibernateCor.ServiceImp
{
    internal class hs_DK04_TS_959_msService : BaseService<hs_DK04_TS_959_ms, int>, Ihs_DK04_TS_959_msService
    {
        /// <summary>
        /// Holds the session opened by the call in progress; every method except
        /// Load_hs_DK04_TS_959_ms assigns it on entry and disposes it in its finally block.
        /// </summary>
        private ISession _mySession;

        public hs_DK04_TS_959_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Get data from hs_DK04_TS_959_ms by reference id and object type
        /// </summary>
        /// <param name="idRef">reference id</param>
        /// <param name="doiTuong">object type</param>
        /// <returns>Class Domain</returns>
        public hs_DK04_TS_959_ms Load_hs_DK04_TS_959_ms(string idRef, int doiTuong)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // This is the default result, so when no row matches the caller gets this fresh,
                // unsaved instance rather than null.
                var rvl = new hs_DK04_TS_959_ms();

                // Both conditions must hold: for idRef "5" and doiTuong 2, a row with IdRef 5 but
                // DoiTuongThamGia 1 is not returned.
                var query =
                     session.CreateQuery(@"SELECT DISTINCT a
										   FROM   hs_DK04_TS_959_ms a
										   WHERE  a.IdRef = :sid and a.DoiTuongThamGia = :nDoitg")
						  .SetParameter("sid", idRef)
                          .SetInt32("nDoitg", doiTuong)
						  .List<hs_DK04_TS_959_ms>();

                // If several rows match, only the first in list order is returned, and no ORDER BY
                // fixes which one that is.
                if (query.Count > 0)
                {
                    rvl = query[0];
                }
                return rvl;
            }
        }

       

        /// <summary>
        /// Get data from hs_DK04_TS_959_ms by reference id
        /// </summary>
        /// <param name="idRef">reference id</param>
        /// <returns>Class Domain</returns>
        public hs_DK04_TS_959_ms Get(string idRef)
        {

            _mySession = NHibernateSession.SessionFactory.OpenSession();

            try
            {

                var rvl = new hs_DK04_TS_959_ms();

                // Unlike Load_hs_DK04_TS_959_ms, this matches on IdRef alone, so rows with any
                // DoiTuongThamGia qualify.
                var query =
               _mySession.CreateQuery(@"SELECT DISTINCT a
										   FROM   hs_DK04_TS_959_ms a
										   WHERE  a.IdRef = :sid ")
					   .SetParameter("sid", idRef).List<hs_DK04_TS_959_ms>();

                if (query.Count > 0)
                {
                    rvl = query[0];
                }

                return rvl;
            }
            finally
            {
                if (_mySession != null)
                    _mySession.Dispose();
            }
        }
        /// <summary>
        /// Add data to hs_DK04_TS_959_ms
        /// </summary>
        /// <param name="hsDK04Ms">hs_DK04_TS_959_ms domain object</param>
        public void Add_hs_DK04_TS_959_ms(hs_DK04_TS_959_ms hsDK04Ms)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The insert goes through the inherited CreateNew and CommitChanges; the session
                // opened above is then flushed and disposed.
                CreateNew(hsDK04Ms);
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                if (_mySession != null) _mySession.Dispose();
            }

        }

        /// <summary>
        /// Update data to hs_DK04_TS_959_ms table
        /// </summary>
        /// <param name="hsDK04Ms">hs_DK04_TS_959_ms domain object</param>
        public void Update_hs_DK04_TS_959_ms(hs_DK04_TS_959_ms hsDK04Ms)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Update attaches the passed object to this session as a persistent instance
                // before CommitChanges and Flush run.
                _mySession.Update(hsDK04Ms);
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                if (_mySession != null) _mySession.Dispose();
            }

        }

        /// <summary>
        /// Delete data from hs_DK04_TS_959_ms table by reference id and object type
        /// </summary>
        /// <param name="idRef">reference id</param>
        /// <param name="doiTuong">object type</param>
        public void Delete_hs_DK04_TS_959_ms(int idRef, int doiTuong)

        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // This is a bulk HQL delete: ExecuteUpdate runs it against the database without
                // loading the matching objects first.
                var du = _mySession.CreateQuery("DELETE FROM hs_DK04_TS_959_ms WHERE IdRef  = :Idcha and DoiTuongThamGia= :Dtg");
                du.SetInt32("Idcha", idRef);
                du.SetInt32("Dtg", doiTuong);
                du.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                if (_mySession != null) _mySession.Dispose();
            }

        }

        /// <summary>
        /// Removes every row with the given IdRef whatever its DoiTuongThamGia, unlike
        /// Delete_hs_DK04_TS_959_ms, which also filters on that value.
        /// </summary>
        public void DeleteAll(int idRef)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var du = _mySession.CreateQuery("DELETE FROM hs_DK04_TS_959_ms WHERE IdRef  = :Idcha ");
                du.SetInt32("Idcha", idRef);
                du.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                if (_mySession != null) _mySession.Dispose();
            }
        }



        /// <summary>
        /// Lấy dot
        /// </summary>
        public hs_DK04_TS_959_ms GetDot(string thang, string nam, int Idref)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Month and year are bound as strings.
                const string sHql = @"SELECT DISTINCT tt
									  FROM hs_DK04_TS_959_ms tt 
									  WHERE tt.Thang = :nThang
									  and tt.Nam= :nNam
									  and tt.IdRef = :nIdchitiet
									  ";
                // Month, year and IdRef must all match, and the first matching row is returned.
                var rvl = _mySession.CreateQuery(sHql)
                                    .SetParameter("nThang", thang)
                                    .SetParameter("nNam", nam)
                                    .SetParameter("nIdchitiet", Idref)
                                    .List<hs_DK04_TS_959_ms>();
                if (rvl.Count > 0)
                {
                    return rvl[0];
                }
                // A miss yields null here, so callers must check for it, unlike Get and
                // Load_hs_DK04_TS_959_ms, which return an empty object.
                return null;
            }
            finally
            {
                if (_mySession != null)
                    _mySession.Dispose();
            }
        }

        
    }
}
