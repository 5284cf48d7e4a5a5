/*
 * Reads, saves, updates and deletes hs_09aHSB_dt rows through NHibernate. Each method opens its
 * own session from NHibernateSession.SessionFactory inside a using block and keeps it in
 * _mySession while the call runs. GetList and DeleteAll act on a whole idReference group, and the
 * other methods act on entities or IDs one at a time. Every write runs the inherited CommitChanges
 * and then flushes the session before disposing it.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class hs_09aHSB_dtService : BaseService<hs_09aHSB_dt, int>, Ihs_09aHSB_dtService
    {

        /// <summary>
        /// Reassigned by every method and disposed at the end of each call, so it is only valid
        /// mid-call.
        /// </summary>
        ISession _mySession;
        public hs_09aHSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

      

        #region CacMedthod mới dùng
        public List<hs_09aHSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as a string, whereas DeleteAll binds an int to the same
                // parameter.
                var q = _mySession.CreateQuery("from hs_09aHSB_dt c where c.idReference=:idhs").SetParameter("idhs", idRef);
                IList<hs_09aHSB_dt> list = q.List<hs_09aHSB_dt>();

                // An empty result gives a fresh empty list, never null; otherwise ToList copies
                // the results.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else return new List<hs_09aHSB_dt>();
            }
        }

        /// <summary>
        /// Saves each entity in sequence, then commits and flushes once for the whole batch.
        /// Returns true unless an exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_09aHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_09aHSB_dt hs in list)
                {
                    _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Returns the new identifier from Save as an int. The cast throws InvalidCastException if
        /// the identifier is not an int.
        /// </summary>
        public int Add(hs_09aHSB_dt hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int dd = (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return dd;
            }
        }


        /// <summary>
        /// Each entity is attached with Update so its state is written at the flush. Returns true
        /// for any non-throwing run.
        /// </summary>
        public bool Update(IEnumerable<hs_09aHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_09aHSB_dt hs in list)
                {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Executes one bulk delete per ID, each bypassing entities held in a session. An ID with
        /// no row deletes nothing.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int ID in listId)
                {
                    var q = _mySession.CreateQuery("delete from hs_09aHSB_dt c where c.ID=:idhs");
                    q.SetInt32("idhs", ID);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Removes the entire idReference group with one statement and ignores the row count.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("delete from hs_09aHSB_dt c where c.idReference=:idhs");
                q.SetParameter("idhs", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }


        #endregion

 
    }
}
