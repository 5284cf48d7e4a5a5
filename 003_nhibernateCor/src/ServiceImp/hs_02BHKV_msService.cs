/*
 * Provides the persistence operations for hs_02BHKV_ms rows: listing by IdRef, inserting one or
 * many, updating many, and deleting by ID or by IdRef. Every method opens its own NHibernate
 * session from NHibernateSession.SessionFactory into _mySession, does its work, calls the
 * inherited CommitChanges and then flushes the session, and the using block disposes the session
 * on exit.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;

namespace nhibernateCor.ServiceImp
{
    public class hs_02BHKV_msService :BaseService<hs_02BHKV_ms,int>, Ihs_02BHKV_msService {
        /// <summary>
        /// Reassigned by each method's using block and disposed when that block ends, so it holds
        /// no usable session between calls.
        /// </summary>
        private ISession _mySession;
        public hs_02BHKV_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public List<hs_02BHKV_ms> GetList(string idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                // IdRef is bound as a named parameter rather than concatenated into the HQL text.
                IList<hs_02BHKV_ms> blist = _mySession.CreateQuery("from hs_02BHKV_ms where IdRef = :IDRef")
                    .SetParameter("IDRef", idRef).List<hs_02BHKV_ms>();
                // An empty result yields a fresh empty list, so callers never receive null.
                if (blist.Count > 0) {
                    return blist.ToList();
                }
                return new List<hs_02BHKV_ms>();
            }
        }

        public int Add(hs_02BHKV_ms hs) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                // Save returns the generated identifier as object; the cast to int expects the
                // mapping to produce an Int32 key.
                var ret=(int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return ret;
          
            }
        }
        /// <summary>
        /// An empty sequence saves nothing but still commits and flushes; true is returned whenever
        /// no exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_02BHKV_ms> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                foreach (var hs in list) {
                    _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_02BHKV_ms> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                foreach (var hs in list) {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }

            return true;
        }

        public bool Delete(IEnumerable<int> listId) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                foreach (var i in listId) {
                    // Each ID runs its own HQL bulk delete, which goes straight to the database;
                    // an ID matching no row deletes nothing and raises no error.
                    var q = _mySession.CreateQuery("delete from hs_02BHKV_ms where ID=:id");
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
                // One statement removes every row sharing this IdRef.
                _mySession.CreateQuery("delete from hs_02BHKV_ms where IdRef=:RefId").SetParameter("RefId", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true; 
        }
    }
}
