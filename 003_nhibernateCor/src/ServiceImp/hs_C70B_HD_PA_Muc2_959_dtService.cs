/*
 * Manages the section 2 detail rows (hs_C70B_HD_PA_Muc2_959_dt), which are tied to a main record
 * through IdRef. Every method opens a fresh session into the shared _mySession field and disposes
 * it at the end of its using block. Writes finish with the base CommitChanges followed by Flush.
 * Bulk HQL deletes target a single ID, a whole IdRef or a HoTen value. AddUpdateDelete merges a
 * caller's edited list in one NHibernate transaction: first the listed ids are deleted, then each
 * item is updated or inserted.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using System.Transactions;
using nhibernateDa;
using sdenum;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_C70B_HD_PA_Muc2_959_dtService : BaseService<hs_C70B_HD_PA_Muc2_959_dt, int>, Ihs_C70B_HD_PA_Muc2_959_dtService
    {
        private NHibernate.ISession _mySession;
        public hs_C70B_HD_PA_Muc2_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
            
        }
        /// <summary>
        /// Gives back an empty list, not null, when the main record has no section 2 rows. This
        /// differs from GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef.
        /// </summary>
        public List<hs_C70B_HD_PA_Muc2_959_dt> Load_hs_C70B_HD_PA_Muc2_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var _tmp = _mySession.CreateQuery("from hs_C70B_HD_PA_Muc2_959_dt where IdRef = :id").SetInt32("id", idRef).List<hs_C70B_HD_PA_Muc2_959_dt>();
                if (_tmp.Count > 0)
                {
                    return _tmp.ToList();
                }
                else
                {
                    return new List<hs_C70B_HD_PA_Muc2_959_dt>();
                }
            }
        }

        /// <summary>
        /// Removes every section 2 row whose HoTen equals the argument, across all main records.
        /// Returns true even when nothing matched.
        /// </summary>
        public bool DeleteByMa(string ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery q = _mySession.CreateQuery("delete hs_C70B_HD_PA_Muc2_959_dt where HoTen=:ma");
                q.SetParameter("ma", ma);
                q.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Hands each item to the base CreateNew in sequence. The commit and flush happen once,
        /// after the loop has finished.
        /// </summary>
        public void Add_hs_C70B_HD_PA_Muc2_959_dt(IEnumerable<hs_C70B_HD_PA_Muc2_959_dt> listHsC70b_Pa_Muc2_959_dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_C70B_HD_PA_Muc2_959_dt item in listHsC70b_Pa_Muc2_959_dt)
                {
                    var t = CreateNew(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Every item is attached to this session with Update. The changes are committed and
        /// flushed together at the end.
        /// </summary>
        public void Update_hs_C70B_HD_PA_Muc2_959_dt(IEnumerable<hs_C70B_HD_PA_Muc2_959_dt> listHsC70b_Pa_Muc2_959_dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (object item in listHsC70b_Pa_Muc2_959_dt)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Sends a separate delete statement for each id. Ids that match no row are skipped
        /// silently because ExecuteUpdate simply affects zero rows.
        /// </summary>
        public void Delete_hs_C70B_HD_PA_Muc2_959_dt(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in listId)
                {
                    IQuery q = _mySession.CreateQuery("delete hs_C70B_HD_PA_Muc2_959_dt where ID=:id");
                    q.SetInt32("id", item); 
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Clears all section 2 rows of one main record with one statement.
        /// </summary>
        public void DeleteAll_hs_C70B_HD_PA_Muc2_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery q = _mySession.CreateQuery("delete hs_C70B_HD_PA_Muc2_959_dt where IdRef=:idRef");
                q.SetInt32("idRef", idRef);
                q.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Runs the same query as Load_hs_C70B_HD_PA_Muc2_959_dt, but yields null when nothing
        /// matches.
        /// </summary>
        public List<hs_C70B_HD_PA_Muc2_959_dt> GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var _tmp = _mySession.CreateQuery("from hs_C70B_HD_PA_Muc2_959_dt where IdRef = :id").SetInt32("id", idRef).List<hs_C70B_HD_PA_Muc2_959_dt>();
                if (_tmp.Count > 0)
                {
                    return _tmp.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Deleting first means an id present in listId is removed before any item is written. For
        /// example, listId {8} with items of ID 2 and ID 0 deletes row 8, updates row 2 and inserts
        /// the new item.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_C70B_HD_PA_Muc2_959_dt> list, IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                //xóa những thằng ko có id trong list thêm dô
                foreach (int item in listId)
                {
                    IQuery q = _mySession.CreateQuery("delete hs_C70B_HD_PA_Muc2_959_dt where ID=:id");
                    q.SetInt32("id", item);
                    
                    q.ExecuteUpdate();

                }
                foreach (hs_C70B_HD_PA_Muc2_959_dt item in list)
                {
                    // A positive ID marks an existing row to update. Zero or a negative value is
                    // saved as a new row.
                    if (item.ID > 0)
                    {
                        _mySession.Update(item);
                    }
                    else {
                        _mySession.Save(item);
                    }
                }
                // CommitChanges runs first, then Flush pushes the queued Update and Save calls,
                // and then tx.Commit ends the transaction. An exception before the commit leaves
                // the transaction uncommitted, and disposing it rolls it back.
                CommitChanges();
                _mySession.Flush();
                tx.Commit();
            }
            return true;
        }

        /// <summary>
        /// Does the same as DeleteAll_hs_C70B_HD_PA_Muc2_959_dt, but binds the value with
        /// SetParameter.
        /// </summary>
        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete hs_C70B_HD_PA_Muc2_959_dt where IdRef=:idRef").SetParameter("idRef", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }
    }
}
