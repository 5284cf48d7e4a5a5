/*
 * Reads, adds, updates and deletes hs_DK04_959_ms records through NHibernate, building on
 * BaseService. Each method opens its own session from NHibernateSession.SessionFactory inside a
 * using block and stores it in _mySession, so that session lasts only for that call. Lookups
 * filter by IdRef, either with _doiTuong or with _thang and _nam, and keep the first match. Load
 * and Get return a new empty object when nothing matches, while GetDot returns null. Writes go
 * through the inherited CreateNew, the session's Update or an HQL bulk DELETE, followed by
 * CommitChanges and a flush.
 */
using System.Collections.Generic;
using NHibernate;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_DK04_959_msService : BaseService<hs_DK04_959_ms, int>, Ihs_DK04_959_msService
    {
        /// <summary>
        /// Each method reassigns this to the session it opens, and it points to a disposed session
        /// once that method's using block ends.
        /// </summary>
        private ISession _mySession;
        public hs_DK04_959_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Finds the record for one IdRef and _doiTuong pair. If several rows match, the first in
        /// the query's result order is returned. If none match, a newly constructed hs_DK04_959_ms
        /// is returned instead of null, so a null check cannot detect absence.
        /// </summary>
        public hs_DK04_959_ms Load_hs_DK04_959_ms(string idRef, int doiTuong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_DK04_959_ms myhsDK04Ms = new hs_DK04_959_ms();
                IList<hs_DK04_959_ms> listhsDK04Ms = _mySession.CreateQuery("FROM hs_DK04_959_ms i WHERE i.IdRef = :idRef and i._doiTuong = :doiTuong ")
                            .SetParameter("idRef", idRef).SetInt32("doiTuong", doiTuong).List<hs_DK04_959_ms>();
                if (listhsDK04Ms.Count > 0)
                {
                    myhsDK04Ms = listhsDK04Ms[0];
                }
                return myhsDK04Ms;
            }
        }
        /// <summary>
        /// Works like Load_hs_DK04_959_ms but filters by IdRef alone, so when an IdRef has rows for
        /// several _doiTuong values, whichever row comes first is returned.
        /// </summary>
        public hs_DK04_959_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_DK04_959_ms myhs = new hs_DK04_959_ms();
                IList<hs_DK04_959_ms> lisths = _mySession.CreateQuery("From hs_DK04_959_ms i where  i.IdRef = :idRef")
                    .SetParameter("idRef", idRef).List<hs_DK04_959_ms>();
                if (lisths.Count > 0)
                {
                    myhs = lisths[0];
                }
                return myhs;
            }
        }
        /// <summary>
        /// The insert is handed to the inherited CreateNew, which is not given the session opened
        /// here; that session is only flushed after CommitChanges.
        /// </summary>
        public void Add_hs_DK04_959_ms(hs_DK04_959_ms hsDK04Ms)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                CreateNew(hsDK04Ms);
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void Update_hs_DK04_959_ms(hs_DK04_959_ms hsDK04Ms)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hsDK04Ms);
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// ExecuteUpdate runs the HQL DELETE directly in the database without loading entities, so
        /// no per-entity cascades or events fire for the removed rows.
        /// </summary>
        public void Delete_hs_DK04_959_ms(int idRef, int doiTuong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("DELETE FROM hs_DK04_959_ms where IdRef = :idRef and _doiTuong = :doiTuong");
                query.SetInt32("idRef", idRef);
                query.SetInt32("doiTuong", doiTuong);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Removes every row with this IdRef, whatever its _doiTuong.
        /// </summary>
        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("DELETE FROM hs_DK04_959_ms where IdRef = :idRef");
                query.SetInt32("idRef", idRef);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Matches on _thang, _nam and IdRef together and, unlike Get, returns null when nothing
        /// matches.
        /// </summary>
        public hs_DK04_959_ms GetDot(string thang, string nam, int Idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_DK04_959_ms> lisths = _mySession.CreateQuery("FROM hs_DK04_959_ms ms where ms._thang = :thang and ms._nam = :nam and ms.IdRef = :id ")
                   .SetParameter("thang", thang)
                   .SetParameter("nam", nam)
                   .SetParameter("id", Idref)
                   .List<hs_DK04_959_ms>();
                if (lisths.Count > 0)
                {
                    return lisths[0];
                }
                return null;
            }
        }
    }
}
