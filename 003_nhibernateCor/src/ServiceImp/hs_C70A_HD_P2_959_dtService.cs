/*
 * Reads and writes hs_C70A_HD_P2_959_dt rows through NHibernate, selected by ID, by the IdRef
 * shared with a parent record, or by HoTen, in the same way as the part 1 detail service. Each
 * method opens a session from NHibernateSession.SessionFactory and runs HQL or Update on it. It
 * then calls the inherited CommitChanges, flushes and disposes the session. Only AddUpdateDelete
 * works inside an explicit transaction, deleting, then updating or inserting a batch as one unit.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using sdenum;

namespace nhibernateCor.ServiceImp
{
    public class hs_C70A_HD_P2_959_dtService : BaseService<hs_C70A_HD_P2_959_dt, int>, Ihs_C70A_HD_P2_959_dtService
    {
        /// <summary>
        /// Overwritten with a new session by each method and disposed on return, so it keeps no
        /// state between calls.
        /// </summary>
        private NHibernate.ISession _mySession;
        public hs_C70A_HD_P2_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns the matches copied into a new List, or an empty List rather than null when no
        /// row has this IdRef.
        /// </summary>
        public List<hs_C70A_HD_P2_959_dt> Load_hs_C70A_HD_P2_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery("from hs_C70A_HD_P2_959_dt e where e.IdRef = :IDRef")
                           .SetInt32("IDRef", idRef)
                           .List<hs_C70A_HD_P2_959_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else return new List<hs_C70A_HD_P2_959_dt>();
            }
        }

        public void Add_hs_C70A_HD_P2_959_dt(IEnumerable<hs_C70A_HD_P2_959_dt> listHsC70AHdP2959Dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var hsInfodt in listHsC70AHdP2959Dt)
                {
                    CreateNew(hsInfodt);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void Update_hs_C70A_HD_P2_959_dt(IEnumerable<hs_C70A_HD_P2_959_dt> listHsC70AHdP2959Dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var hsInfodt in listHsC70AHdP2959Dt)
                {
                    // Attaches each detached row to this session; the UPDATE statements are
                    // written at the Flush below, before disposal.
                    _mySession.Update(hsInfodt);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void Delete_hs_C70A_HD_P2_959_dt(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    // Runs one delete statement per id. Ids without a row are skipped silently,
                    // and an empty list deletes nothing yet still calls CommitChanges and Flush.
                    IQuery hql = _mySession.CreateQuery("delete from hs_C70A_HD_P2_959_dt a where a.ID = :id");
                    hql.SetInt32("id", id);
                    hql.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void DeleteAll_hs_C70A_HD_P2_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes every row with this IdRef in one statement, with the same effect as
                // DeleteAll further down.
                IQuery hql = _mySession.CreateQuery("delete from hs_C70A_HD_P2_959_dt a where a.IdRef = :idRef");
                hql.SetInt32("idRef", idRef);
                hql.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Unlike Load_hs_C70A_HD_P2_dt, returns null when nothing matches, so callers must test
        /// for null before iterating.
        /// </summary>
        public List<hs_C70A_HD_P2_959_dt> GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery("from hs_C70A_HD_P2_959_dt e where e.IdRef = :IDRef")
                    .SetInt32("IDRef", idRef).List<hs_C70A_HD_P2_959_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        public bool AddUpdateDelete(IEnumerable<hs_C70A_HD_P2_959_dt> list, IEnumerable<int> listId)
        {
            // An exception in any delete, save or flush skips tx.Commit. Disposing the uncommitted
            // transaction then rolls back the whole batch, deletions included.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                // Deletions run first, before any row of list is saved.
                foreach (var id in listId)
                {
                    IQuery hql = _mySession.CreateQuery("delete from hs_C70A_HD_P2_959_dt a where a.ID = :id");
                    hql.SetInt32("id", id);
                    hql.ExecuteUpdate();
                }
                foreach (var item in list)
                {
                    // Each text field is trimmed and null becomes "", so " x " is stored as "x".
                    // Only the seven fields assigned here are normalised.
                    item.HoTen = !string.IsNullOrEmpty(item.HoTen) ? item.HoTen.Trim() : "";
                    item.SoSoBHXH = !string.IsNullOrEmpty(item.SoSoBHXH) ? item.SoSoBHXH.Trim() : "";
                    item.GhiChu = !string.IsNullOrEmpty(item.GhiChu) ? item.GhiChu.Trim() : "";
                    item.LyDoDieuChinh = !string.IsNullOrEmpty(item.LyDoDieuChinh) ? item.LyDoDieuChinh.Trim() : "";
                    item.NoiDungDieuChinh = !string.IsNullOrEmpty(item.NoiDungDieuChinh) ? item.NoiDungDieuChinh.Trim() : "";
                    item.HinhThucTroCap = !string.IsNullOrEmpty(item.HinhThucTroCap) ? item.HinhThucTroCap.Trim() : "";
                    item.DotGiaiQuyet = !string.IsNullOrEmpty(item.DotGiaiQuyet) ? item.DotGiaiQuyet.Trim() : "";
                    // An ID above 0 means an existing row to update. An ID of 0 or below means a
                    // new row, inserted by Save, which assigns its identifier.
                    if (item.ID > 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
                }
                CommitChanges();
                // Flush sends the pending inserts and updates inside the open transaction, so
                // tx.Commit commits them along with the deletes.
                _mySession.Flush();
                tx.Commit();
            }
            // Reached only when nothing threw, so every returning call yields true; failures
            // surface as exceptions.
            return true;
        }

        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete from hs_C70A_HD_P2_959_dt a where a.IdRef = :id")
                           .SetParameter("id", idRef)
                           .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Deletes every part 2 row whose HoTen holds the given staff code, as the part 1 service does.
        /// </summary>
        public bool DeleteByMa(string ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches HoTen exactly and runs directly at ExecuteUpdate. Since AddUpdateDelete
                // stores HoTen trimmed, a code with surrounding spaces deletes nothing.
                var hql = "delete from hs_C70A_HD_P2_959_dt h where h.HoTen = :ma";
                var q = _mySession.CreateQuery(hql);
                q.SetParameter("ma", ma);
                q.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

    }
}
