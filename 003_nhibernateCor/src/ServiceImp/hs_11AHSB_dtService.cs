/*
 * Lists, batch-inserts, batch-updates and deletes hs_11AHSB_dt rows through NHibernate, with a
 * short-lived session per method from NHibernateSession.SessionFactory. Query strings and
 * parameter names are looked up with GOZuFrNRq1XKEntOOO.RKjsGMCY9. Each write follows one order:
 * apply the changes, call the inherited CommitChanges, then Flush before the session is disposed.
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
    public class hs_11AHSB_dtService : BaseService<hs_11AHSB_dt, int>, Ihs_11AHSB_dtService
    {
        /// <summary>
        /// Holds only the session of the call in progress. Once that call's using block ends, the
        /// field refers to a disposed session.
        /// </summary>
        private ISession _mySession;

        public hs_11AHSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }

        public List<hs_11AHSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as a string here, while DeleteAll binds its idRef as an int.
                IList<hs_11AHSB_dt> result = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23120)).SetParameter<string>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(248), idRef).List<hs_11AHSB_dt>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // No match gives a new empty list, so callers can iterate without a null check.
                return new List<hs_11AHSB_dt>();
            }
        }

        public bool Add(IEnumerable<hs_11AHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_11AHSB_dt item in list)
                {
                    // Save queues an insert per item. Nothing reaches the database until the Flush
                    // below.
                    _mySession.Save(item);
                }
                CommitChanges();
                // Without this Flush, disposal would drop the queued inserts.
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_11AHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Two separate instances that share an id in one list make Update throw
                    // NonUniqueObjectException.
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
                    IQuery query = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23218));
                    query.SetInt32(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), item);
                    // Each id runs its own statement immediately, and the affected-row count from
                    // ExecuteUpdate is discarded.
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
                // Bulk HQL statement run at once. The parameter key 664 is the one Delete uses for
                // its id.
                _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23308)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
