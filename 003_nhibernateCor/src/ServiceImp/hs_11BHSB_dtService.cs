/*
 * Handles hs_11BHSB_dt rows through NHibernate: list by reference, insert or update a batch,
 * delete by ids or all at once. Each method opens its own session from
 * NHibernateSession.SessionFactory and disposes it on return. HQL strings come from
 * GOZuFrNRq1XKEntOOO.RKjsGMCY9. Writes finish with the inherited CommitChanges followed by Flush.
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
    public class hs_11BHSB_dtService : BaseService<hs_11BHSB_dt, int>, Ihs_11BHSB_dtService
    {
        /// <summary>
        /// Overwritten at the start of every method, so it never carries a session across calls.
        /// </summary>
        private ISession _mySession;

        public hs_11BHSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }

        public List<hs_11BHSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The string idRef is bound as a string parameter. The results are fully loaded
                // before the session closes.
                IList<hs_11BHSB_dt> result = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23404)).SetParameter<string>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(248), idRef).List<hs_11BHSB_dt>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // Returns a fresh empty list, not null, when there are no rows.
                return new List<hs_11BHSB_dt>();
            }
        }

        public bool Add(IEnumerable<hs_11BHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_11BHSB_dt item in list)
                {
                    // Each Save only schedules an insert. The Flush at the end is what writes
                    // them.
                    _mySession.Save(item);
                }
                CommitChanges();
                // Must run inside the using block: a disposed session cannot flush, and unflushed
                // inserts are lost.
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_11BHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Update reattaches detached items. A second distinct instance with an id
                    // already attached throws NonUniqueObjectException.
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
                    IQuery query = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23502));
                    query.SetInt32(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), item);
                    // One statement per id, executed immediately by ExecuteUpdate rather than
                    // queued for Flush.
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
                // Removes every match in one statement, with idRef bound as an int under parameter
                // key 664.
                _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23592)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            // Always true. Errors surface only as exceptions.
            return true;
        }
    }

}
