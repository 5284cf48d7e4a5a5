/*
 * Reads, saves, updates and deletes hs_01DCNT_chitiet rows in batches. Each call opens its own
 * NHibernate session from the shared session factory and keeps it in _mySession until its using
 * block ends. Every write follows one order: it queues or runs the work, calls the base
 * CommitChanges, then flushes the session before it is disposed. Deletes are HQL bulk statements
 * run straight against the database, either per Id or for every row sharing the parent key IdDt.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Service for hs_01DCNT_chitiet rows, grouped by their parent row IdDt rather than IdRef.
    /// </summary>
    public class hs_01DCNT_chitietService : BaseService<hs_01DCNT_chitiet, int>, Ihs_01DCNT_chitietService
    {
        /// <summary>
        /// Every method reassigns this to the session it opens, so once that method returns it
        /// refers to a disposed session.
        /// </summary>
        private ISession _mySession;

        public hs_01DCNT_chitietService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public List<hs_01DCNT_chitiet> GetList(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_01DCNT_chitiet> res = _mySession.CreateQuery("from hs_01DCNT_chitiet model where model.IdDt=:idparent").SetParameter("idparent", idParent).List<hs_01DCNT_chitiet>();
                if (res.Count > 0)
                {
                    return res.ToList();
                }
                // An empty result gives null, not an empty list, so callers must check for null
                // before iterating.
                return null;
            }
        }
        /// <summary>
        /// Returns true whenever it returns, because a failing Save, commit or flush throws
        /// instead. An empty list still commits and flushes.
        /// </summary>
        public bool Add(IEnumerable<hs_01DCNT_chitiet> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var t in list)
                {
                    _mySession.Save(t);
                }
                CommitChanges();
                // Flush pushes the queued saves to the database before the using block disposes
                // the session.
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<hs_01DCNT_chitiet> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var t in list)
                {
                    _mySession.Update(t);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    // Each id runs its own delete. An id with no row, or a repeated id, deletes
                    // nothing and raises no error.
                    var q= _mySession.CreateQuery("delete from hs_01DCNT_chitiet where ID=:Id");
                    q.SetInt32("Id",id);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ExecuteUpdate runs the delete at once, outside the session cache, and zero
                // matching rows is not an error.
                _mySession.CreateQuery("delete from hs_01DCNT_chitiet where IdDt=:IdParent").SetParameter("IdParent", idParent).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
