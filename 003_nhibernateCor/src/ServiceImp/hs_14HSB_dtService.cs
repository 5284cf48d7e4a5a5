/*
 * Reads, inserts, updates and deletes hs_14HSB_dt rows through NHibernate, opening and disposing a
 * session from NHibernateSession.SessionFactory in every method. HQL and parameter names come from
 * GOZuFrNRq1XKEntOOO.RKjsGMCY9. Each write applies its changes, calls CommitChanges from
 * BaseService, and flushes before the using block ends.
 */
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System.Collections.Generic;
using System.Linq;
using shukHIH51G8MGYO6l6;
using tEmJcLITC8aeWAqhPA;


namespace nhibernateCor.ServiceImp
{

    public class hs_14HSB_dtService : BaseService<hs_14HSB_dt, int>, Ihs_14HSB_dtService
    {
        /// <summary>
        /// Assigned anew in each method. It never holds a live session between calls.
        /// </summary>
        private ISession _mySession;

        public hs_14HSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }

        public List<hs_14HSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as a string. List fetches every match before the session is
                // disposed.
                IList<hs_14HSB_dt> result = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(24250)).SetParameter<string>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(248), idRef).List<hs_14HSB_dt>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // Callers get an empty list, never null, when nothing matches.
                return new List<hs_14HSB_dt>();
            }
        }

        public bool Add(IEnumerable<hs_14HSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_14HSB_dt item in list)
                {
                    // Each Save queues an insert that reaches the database only at Flush.
                    _mySession.Save(item);
                }
                CommitChanges();
                // Flushing inside the using block is required. Once the session is disposed,
                // pending inserts are gone.
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_14HSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Update reattaches each item. A second distinct instance with an
                    // already-attached id throws NonUniqueObjectException.
                    _mySession.Update(item);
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
                foreach (var item in listId)
                {
                    IQuery query = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(24346));
                    query.SetInt32(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), item);
                    // ExecuteUpdate runs each per-id statement at once, and its row count is
                    // ignored.
                    query.ExecuteUpdate();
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
                // Deletes every match in one statement, with idRef bound as an int under key 664.
                _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(24434)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            // Always true. Failures propagate as exceptions instead.
            return true;
        }
    }
}
