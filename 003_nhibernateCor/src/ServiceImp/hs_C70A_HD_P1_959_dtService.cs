/*
 * Reads and writes hs_C70A_HD_P1_959_dt rows through NHibernate, selected by their own ID, by the
 * IdRef they share with a parent record, or by HoTen. Each method opens its own session from
 * NHibernateSession.SessionFactory and runs HQL or Update on it. It then calls the inherited
 * CommitChanges, flushes, and disposes the session at the end of its using block. Only
 * AddUpdateDelete opens an explicit transaction, so only it applies a mixed batch of deletes,
 * updates and inserts as one unit.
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
    public class hs_C70A_HD_P1_959_dtService : BaseService<hs_C70A_HD_P1_959_dt, int>, Ihs_C70A_HD_P1_959_dtService
    {
        /// <summary>
        /// Each method overwrites this with a fresh session and disposes it on return, so no state
        /// is carried between calls.
        /// </summary>
        private NHibernate.ISession _mySession;
        public hs_C70A_HD_P1_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Copies the query result into a new List, and returns an empty List rather than null when
        /// no row has this IdRef.
        /// </summary>
        public System.Collections.Generic.List<hs_C70A_HD_P1_959_dt> Load_hs_C70A_HD_P1_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery("from hs_C70A_HD_P1_959_dt m where m.IdRef = :IDRef").SetInt32("IDRef", idRef).List<hs_C70A_HD_P1_959_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else return new List<hs_C70A_HD_P1_959_dt>();
            }
        }

        /// <summary>
        /// Deletes every part 1 row whose HoTen holds the given staff code. Returns true whether or not any row matched.
        /// </summary>
        public bool DeleteByMa(string ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A bulk HQL delete runs directly in the database at ExecuteUpdate and compares
                // HoTen exactly. AddUpdateDelete trims HoTen on save, so a code with surrounding
                // spaces matches nothing.
                var q = _mySession.CreateQuery("delete from hs_C70A_HD_P1_959_dt h where h.HoTen = :ma");
                q.SetParameter("ma", ma);
                q.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        public void Add_hs_C70A_HD_P1_959_dt(IEnumerable<hs_C70A_HD_P1_959_dt> listHsC70aP1959_dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var hsrow in listHsC70aP1959_dt)
                {
                    CreateNew(hsrow);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void Update_hs_C70A_HD_P1_959_dt(IEnumerable<hs_C70A_HD_P1_959_dt> listHsC70aP1959Dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var hsrow in listHsC70aP1959Dt)
                {
                    // Update only attaches each detached row to this session; the UPDATE
                    // statements are written at the Flush below, before the session is disposed.
                    _mySession.Update(hsrow);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void Delete_hs_C70A_HD_P1_959_dt(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs one delete statement per id. An id with no row is skipped silently, and an
                // empty list deletes nothing but still reaches CommitChanges and Flush.
                foreach (var id in listId)
                {
                    IQuery hql = _mySession.CreateQuery("delete from hs_C70A_HD_P1_959_dt a where a.ID = :id");
                    hql.SetInt32("id", id);
                    hql.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void DeleteAll_hs_C70A_HD_P1_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery hql = _mySession.CreateQuery("delete from hs_C70A_HD_P1_959_dt a where a.IdRef = :idRef");
                hql.SetInt32("idRef", idRef);
                hql.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Runs the same query as Load_hs_C70A_HD_P1_959_dt but returns null instead of an empty
        /// list when nothing matches, so callers must check for null.
        /// </summary>
        public List<hs_C70A_HD_P1_959_dt> GetAll_hs_C70A_HD_P1_959_dt_ByIDRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery("from hs_C70A_HD_P1_959_dt m where m.IdRef = :IDRef")
                    .SetInt32("IDRef", idRef).List<hs_C70A_HD_P1_959_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        public bool AddUpdateDelete(IEnumerable<hs_C70A_HD_P1_959_dt> list, IEnumerable<int> listId)
        {
            // If any delete, save or flush throws, tx.Commit is never reached. Disposing the
            // uncommitted transaction then rolls the batch back, so no deletion is kept without
            // the saves.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                foreach (var id in listId)
                {
                    IQuery hql = _mySession.CreateQuery("delete from hs_C70A_HD_P1_959_dt a where a.ID = :id");
                    hql.SetInt32("id", id);
                    hql.ExecuteUpdate();
                }
                foreach (var item in list)
                {
                    // Trims each text field and turns null into "". For example, "  abc " is
                    // stored as "abc", and a value of only spaces as "".
                    item.HoTen = !string.IsNullOrEmpty(item.HoTen) ? item.HoTen.Trim() : "";
                    item.SoSoBHXH = !string.IsNullOrEmpty(item.SoSoBHXH) ? item.SoSoBHXH.Trim() : "";
                    item.GhiChu = !string.IsNullOrEmpty(item.GhiChu) ? item.GhiChu.Trim() : "";
                    item.HinhThuc = !string.IsNullOrEmpty(item.HinhThuc) ? item.HinhThuc.Trim() : "";
                    item.ThoiDiem = !string.IsNullOrEmpty(item.ThoiDiem) ? item.ThoiDiem.Trim() : "";
                    item.TinhTrang = !string.IsNullOrEmpty(item.TinhTrang) ? item.TinhTrang.Trim() : "";
                    // A positive ID is taken as an existing row and updated. An ID of 0 or below
                    // marks a new row, which Save inserts and assigns an identifier.
                    if (item.ID > 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
                }
                CommitChanges();
                // Flushing while the transaction is open sends the inserts and updates inside it,
                // so tx.Commit makes them permanent together with the deletes.
                _mySession.Flush();
                tx.Commit();
            }
            return true;
        }

        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete from hs_C70A_HD_P1_959_dt a where a.IdRef = :id")
                           .SetParameter("id", idRef)
                           .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
    }
}
