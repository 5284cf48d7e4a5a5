/*
 * Handles persistence of hs_02QD52_dt rows keyed to an IDRef: listing them, inserting one or many,
 * updating many, and deleting by ID or by IDRef. Each method opens its own session from
 * NHibernateSession.SessionFactory into _mySession, performs its statements, then calls the
 * inherited CommitChanges before flushing, and the using block disposes the session.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_02QD52_dtService: BaseService<hs_02QD52_dt,int>, Ihs_02QD52_dtService {
        private ISession _mySession;
        public hs_02QD52_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public List<hs_02QD52_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    // IDRef is bound as a named parameter from the string argument.
                    var blist = _mySession.CreateQuery("from hs_02QD52_dt where IDRef = :IDRef").SetParameter("IDRef", idRef).List<hs_02QD52_dt>();
                    // A query with no rows returns a new empty list rather than null.
                    if (blist.Count > 0) {
                        return blist.ToList();
                    }
                return new List<hs_02QD52_dt>();
            }
        }
        /// <summary>
        /// An empty sequence still triggers the commit and flush; true is returned whenever no
        /// exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_02QD52_dt> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    foreach (var hs in list) {
                        _mySession.Save(hs);
                    }
                    CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public int Add(hs_02QD52_dt hs) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                // Save hands back the generated identifier as object; the cast expects an Int32
                // key from the mapping.
                var ret=(int)_mySession.Save(hs);
                    CommitChanges();
                _mySession.Flush();
                return ret;
            }
         
        }
        public bool Update(IEnumerable<hs_02QD52_dt> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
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
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    foreach (var i in listId) {
                        // Each ID issues its own bulk delete, so three IDs produce three
                        // statements; an unknown ID simply affects no row.
                        var q = _mySession.CreateQuery("delete from hs_02QD52_dt where ID=:id");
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
                // A single statement deletes every row sharing this IDRef.
                _mySession.CreateQuery("delete from hs_02QD52_dt where IDRef=:RefId").SetParameter("RefId", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
