/*
 * Lists, fetches by ID, adds, adds-or-updates and deletes ns_tongiao rows through a new NHibernate
 * session per call. Each call keeps its session in _mySession, and the using block disposes it
 * when the method returns. Writes hand the entities to the session, then call the inherited
 * CommitChanges, then Flush. Reads give null rather than an empty list when nothing is found.
 * Writes return true on completion, and failures propagate as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using NHibernate;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class ns_tongiaoService: BaseService<ns_tongiao, int>, Ins_tongiaoService
    {
        private ISession _mySession;
        public ns_tongiaoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public IList<ns_tongiao> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<ns_tongiao> _25_khtutuc = _mySession.CreateQuery("from ns_tongiao").List<ns_tongiao>();
                // An empty result skips the return, so the method yields null after the session is
                // closed.
                if (_25_khtutuc.Count > 0) return _25_khtutuc.ToList();
            }
            return null;
        }
        public List<ns_tongiao> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ID is bound as a named parameter; zero matches return null, otherwise all
                // matches in a new List.
                IList<ns_tongiao> _25_khtutuc = _mySession.CreateQuery("from ns_tongiao where ID=:ID").SetParameter("ID", ID).List<ns_tongiao>();
                if (_25_khtutuc.Count > 0) return _25_khtutuc.ToList();
            }
            return null;
        }
        public bool Add(IEnumerable<ns_tongiao> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Every item is saved as new, whatever its ID; Update is the method that chooses
                // between update and insert.
                foreach (var phonglyhop in list)
                {
                    _mySession.Save(phonglyhop);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<ns_tongiao> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var phonglyhop in list)
                {
                    // ID 0 means not yet stored and is inserted; any other ID updates the existing
                    // row.
                    if (phonglyhop.ID != 0) _mySession.Update(phonglyhop);
                    else _mySession.Save(phonglyhop);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Delete(IEnumerable<Int32> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var Id in listId)
                {
                    // Each ID gets its own bulk delete executed immediately; missing IDs are
                    // ignored, and an empty list still commits and flushes.
                    var query = _mySession.CreateQuery("delete ns_tongiao where ID=:ID");
                    query.SetInt32("ID", Id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes all ns_tongiao rows in a single HQL statement.
                _mySession.CreateQuery("delete ns_tongiao ").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
