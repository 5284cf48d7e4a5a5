/*
 * Lists, bulk-inserts, bulk-updates and deletes hs_02XNTHE_dt rows belonging to an IDRef. Every
 * method opens its own session from NHibernateSession.SessionFactory, keeps it in _mySession, runs
 * its statements, then calls the inherited CommitChanges and flushes the session before the using
 * block disposes it.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_02XNTHE_dtService: BaseService<hs_02XNTHE_dt,int>,Ihs_02XNTHE_dtService
    {
        /// <summary>
        /// Overwritten by every call and disposed at the end of that call, so it holds no open
        /// session between calls.
        /// </summary>
        private ISession _mySession;
        public hs_02XNTHE_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public List<hs_02XNTHE_dt> GetList(string idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) { 
                // The string argument is bound to the IDRef parameter; DeleteAll uses the same
                // column with an int.
                var blist = _mySession.CreateQuery("from hs_02XNTHE_dt where IDRef = :IDRef").SetParameter("IDRef", idRef).List<hs_02XNTHE_dt>();
                // A query with no rows returns a new empty list, so callers never receive null.
                if (blist.Count > 0) {
                    return blist.ToList();
                }
                return new List<hs_02XNTHE_dt>();
            }
        }
      
        /// <summary>
        /// An empty sequence saves nothing yet still commits and flushes; the method returns true
        /// unless an exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_02XNTHE_dt> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                    foreach (var hs in list) {
                        _mySession.Save(hs);
                    }
                    CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_02XNTHE_dt> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                    foreach (var hs in list) {
                        // Each entity is attached to this session and written when the session
                        // flushes.
                        _mySession.Update(hs);
                    }
                    CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                    foreach (var i in listId) {
                        // A separate bulk delete runs for every ID; an ID with no matching row
                        // changes nothing and raises no error.
                        var q = _mySession.CreateQuery("delete from hs_02XNTHE_dt where ID=:id");
                        q.SetInt32("id", i);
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
                // One statement removes every row sharing this IDRef.
                _mySession.CreateQuery("delete from hs_02XNTHE_dt where IDRef=:RefId").SetParameter("RefId", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true; 
        }
    }
}
