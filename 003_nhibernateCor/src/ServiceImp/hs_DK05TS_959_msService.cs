/*
 * Reads and writes hs_DK05TS_959_ms header records through NHibernate, building on BaseService.
 * Every method opens a fresh session from NHibernateSession.SessionFactory inside a using block
 * and keeps it in _mySession for that call only. Lookups filter by IdRef with _doiTuong, by IdRef
 * alone, or by _thang and _nam with or without IdRef, and keep the first match. Load and Get fall
 * back to a new empty object, while both GetDot overloads return null. Deletes use an HQL bulk
 * DELETE, and each write ends with the base CommitChanges and a session flush.
 */
using System.Collections.Generic;
using NHibernate;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_DK05TS_959_msService : BaseService<hs_DK05TS_959_ms, int>, Ihs_DK05TS_959_msService
    {
        /// <summary>
        /// Each method overwrites this with the session it opens, and the session is disposed when
        /// that method returns.
        /// </summary>
        private ISession _mySession;
        public hs_DK05TS_959_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Fetches the record for an IdRef and _doiTuong pair. The first row wins if several match,
        /// and a new blank hs_DK05TS_959_ms is returned if none do.
        /// </summary>
        public hs_DK05TS_959_ms Load_hs_DK05TS_959_ms(string idRef,int doiTuong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_DK05TS_959_ms myhs = new hs_DK05TS_959_ms();
                IList<hs_DK05TS_959_ms> listHs = _mySession.CreateQuery("FROM hs_DK05TS_959_ms i WHERE i.IdRef = :idRef and i._doiTuong = :doiTuong ")
                            .SetParameter("idRef", idRef).SetInt32("doiTuong",doiTuong).List<hs_DK05TS_959_ms>();
                if (listHs.Count > 0)
                {
                    myhs = listHs[0];
                }
                return myhs;
            }
        }
        /// <summary>
        /// Ignores _doiTuong, so when several rows share one IdRef the result is whichever row the
        /// database returns first.
        /// </summary>
        public hs_DK05TS_959_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_DK05TS_959_ms myhs = new hs_DK05TS_959_ms();
                IList<hs_DK05TS_959_ms> lisths = _mySession.CreateQuery("From hs_DK05TS_959_ms i where  i.IdRef = :idRef")
                    .SetParameter("idRef", idRef).List<hs_DK05TS_959_ms>();
                if (lisths.Count > 0)
                {
                    myhs = lisths[0];
                }
                return myhs;
            }
        }
        /// <summary>
        /// Insertion is handed to the inherited CreateNew, and the session opened here is flushed
        /// only after CommitChanges.
        /// </summary>
        public void Add_hs_DK05TS_959_ms(hs_DK05TS_959_ms hsDK05Ms)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                CreateNew(hsDK05Ms);
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Update reattaches the detached object to this new session so that it is written back as
        /// an UPDATE.
        /// </summary>
        public void Update_hs_DK05TS_959_ms(hs_DK05TS_959_ms hsDK05Ms)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hsDK05Ms);
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// A bulk DELETE removes only the rows for this IdRef and _doiTuong pair, without loading
        /// the entities or running cascades.
        /// </summary>
        public void Delete_hs_DK05TS_959_ms(int idRef, int doiTuong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("DELETE FROM hs_DK05TS_959_ms where IdRef = :idRef and _doiTuong = :doiTuong");
                query.SetInt32("idRef", idRef);
                query.SetInt32("doiTuong", doiTuong);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Removes every record for the IdRef, whatever its _doiTuong.
        /// </summary>
        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("DELETE FROM hs_DK05TS_959_ms where IdRef = :idRef");
                query.SetInt32("idRef", idRef);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Matches on _thang and _nam across all IdRef values and has no ORDER BY, so when several
        /// IdRefs share the period, the row returned depends on the database's row order.
        /// </summary>
        public hs_DK05TS_959_ms GetDot(string thang, string nam)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_DK05TS_959_ms> lisths = _mySession.CreateQuery("FROM hs_DK05TS_959_ms ms where ms._thang = :thang and ms._nam = :nam")
                   .SetParameter("thang", thang)
                   .SetParameter("nam", nam)
                   .List<hs_DK05TS_959_ms>();
                if (lisths.Count > 0)
                {
                    return lisths[0];
                }
                return null;
            }
        }
        /// <summary>
        /// Narrows the previous overload to a single IdRef and still returns null when no row
        /// matches.
        /// </summary>
        public hs_DK05TS_959_ms GetDot(string thang, string nam, int Idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_DK05TS_959_ms> lisths = _mySession.CreateQuery("FROM hs_DK05TS_959_ms ms where ms._thang = :thang and ms._nam = :nam and ms.IdRef = :id ")
                   .SetParameter("thang", thang)
                   .SetParameter("nam", nam)
                   .SetParameter("id", Idref)
                   .List<hs_DK05TS_959_ms>();
                if (lisths.Count > 0)
                {
                    return lisths[0];
                }
                return null;
            }
        }
    }
}
