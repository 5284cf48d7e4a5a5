/*
 * Reads and writes hs_401bTHE_dt rows grouped by IdRef. Each method opens its own NHibernate
 * session from NHibernateSession.SessionFactory inside a using block, so the session is disposed
 * when the method ends. The session is also stored in _mySession, which every call overwrites.
 * Writes queue or execute their work on that session, call the base class CommitChanges, then
 * Flush. The bool methods return true whenever they finish, so failures show up only as
 * exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_401bTHE_dtService : BaseService<hs_401bTHE_dt, int>, Ihs_401bTHE_dtService
    {
        /// <summary>
        /// Reassigned by every method, so after a call returns it points to that call's disposed
        /// session.
        /// </summary>
        private ISession _mySession;

        public hs_401bTHE_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_401bTHE_dt> GetList(string idRef)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // The string idRef is bound to IdRef as given; when nothing matches, a new empty
                // List is returned rather than null.
                IList<hs_401bTHE_dt> lst = _mySession.CreateQuery("FROM hs_401bTHE_dt t where t.IdRef = :idRef")
                                                     .SetParameter("idRef", idRef).List<hs_401bTHE_dt>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                else
                    return new List<hs_401bTHE_dt>();
            }
        }

        public bool Add(IEnumerable<hs_401bTHE_dt> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An empty list saves nothing but still runs CommitChanges and Flush once.
                foreach (var item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_401bTHE_dt> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    // Each id runs its own HQL bulk DELETE, which goes straight to the database
                    // rather than through the session's tracked entities; ids that match no row
                    // change nothing.
                    var query = _mySession.CreateQuery("DELETE FROM hs_401bTHE_dt t WHERE t.ID = :id");
                    query.SetInt32("id", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll(int idRef)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row with this IdRef in one statement; the affected-row count is
                // discarded and the method still returns true.
                var query = _mySession.CreateQuery("DELETE FROM hs_401bTHE_dt t WHERE t.IdRef = :id")
                                      .SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

    }
}
