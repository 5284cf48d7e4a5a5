/*
 * Lists, batch-inserts, batch-updates and deletes hs_13HSB_dt rows via NHibernate, each method in
 * its own session from NHibernateSession.SessionFactory. HQL strings and parameter names are
 * obtained through GOZuFrNRq1XKEntOOO.RKjsGMCY9. Write methods apply their changes, call the
 * inherited CommitChanges, then Flush, all before the session is disposed.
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
    public class hs_13HSB_dtService : BaseService<hs_13HSB_dt, int>, Ihs_13HSB_dtService
    {
        /// <summary>
        /// Refers to whichever session the latest call opened. It is disposed by the time that call
        /// returns.
        /// </summary>
        private ISession _mySession;

        public hs_13HSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }

       

        public List<hs_13HSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef goes in as a string parameter. List loads all matches while the session is
                // open.
                IList<hs_13HSB_dt> result = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23972)).SetParameter<string>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(248), idRef).List<hs_13HSB_dt>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // An empty result yields a new empty list rather than null.
                return new List<hs_13HSB_dt>();
            }
        }

        public bool Add(IEnumerable<hs_13HSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_13HSB_dt item in list)
                {
                    // Save only schedules an insert per item. An empty list still goes through
                    // CommitChanges and Flush.
                    _mySession.Save(item);
                }
                CommitChanges();
                // Flush writes the scheduled inserts. Skipping it would lose them when the session
                // is disposed.
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_13HSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Distinct instances sharing one id in the same list cause
                    // NonUniqueObjectException from Update.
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
                    IQuery query = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(24068));
                    query.SetInt32(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), item);
                    // Each id issues its own statement immediately, so n ids mean n round trips.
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
                // A single bulk delete, with idRef bound as an int under the same key, 664, as
                // Delete.
                _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(24156)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
