/*
 * Loads and writes hs_01DCNT_dt rows keyed by IdRef through short-lived NHibernate sessions. Each
 * call opens one from the shared factory and holds it in _mySession until the using block ends.
 * Every write saves, updates or bulk-deletes, then calls the base CommitChanges and flushes the
 * session before disposal. Inserts come in a single form and a batch form, and the single form
 * returns the identifier NHibernate produced for the row.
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
    public class hs_01DCNT_dtService : BaseService<hs_01DCNT_dt, int>, Ihs_01DCNT_dtService
    {
        private ISession _mySession;

        public hs_01DCNT_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public List<hs_01DCNT_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_01DCNT_dt> res = _mySession.CreateQuery("from hs_01DCNT_dt model where model.IdRef=:idRef").SetParameter("idRef", idRef).List<hs_01DCNT_dt>();
                if (res.Count > 0)
                {
                    return res.ToList();
                }
                // Unlike the chitiet service, an empty match returns an empty list, so callers can
                // iterate without a null check.
                return new List<hs_01DCNT_dt>();
            }
        }
        public int Add(hs_01DCNT_dt hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {              
                // Save returns the identifier as object. The cast expects the mapping to yield an
                // int key and throws InvalidCastException otherwise.
                int result = (int)_mySession.Save(hs);                
                CommitChanges();
                _mySession.Flush();
                return result;
            }
        }
        /// <summary>
        /// Returns true whenever it returns: any session error propagates, and an empty list still
        /// commits and flushes.
        /// </summary>
        public bool Add(IEnumerable<hs_01DCNT_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var t in list)
                {
                    _mySession.Save(t);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Update attaches each detached row to this session, and the later flush writes the
        /// changes. Returns true whenever it returns.
        /// </summary>
        public bool Update(IEnumerable<hs_01DCNT_dt> list)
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
                    // One HQL delete runs immediately for each id, so ids without a row delete
                    // nothing.
                    var q = _mySession.CreateQuery("delete from hs_01DCNT_dt where ID=:Id");
                    q.SetInt32("Id",id);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row sharing this IdRef in a single statement, and the count that
                // ExecuteUpdate returns is discarded.
                _mySession.CreateQuery("delete from hs_01DCNT_dt where IdRef=:IdRef").SetParameter("IdRef", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
