/*
 * Reads, inserts, updates and deletes hs_09aHSB_po rows through NHibernate. Each method opens a
 * new session from NHibernateSession.SessionFactory and disposes it when the method returns, so
 * entities handed out are detached. HQL text and parameter names come from
 * GOZuFrNRq1XKEntOOO.RKjsGMCY9. Every write method does its work, then calls CommitChanges
 * inherited from BaseService, then flushes the session before the using block ends.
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

    public class hs_09aHSB_poService : BaseService<hs_09aHSB_po, int>, Ihs_09aHSB_poService
    {
        /// <summary>
        /// Every method reassigns this field to the session it opens. Between calls it points at
        /// the last session, which is already disposed, so no state carries from one call to the
        /// next.
        /// </summary>
        private ISession _mySession;

        public hs_09aHSB_poService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }

        public List<hs_09aHSB_po> GetList(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // List runs the query to completion while the session is still open, so the
                // results stay usable after the using block disposes it.
                IList<hs_09aHSB_po> result = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(22648)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(15228), idParent).List<hs_09aHSB_po>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // When nothing matches, this overload returns a new empty list, never null.
                return new List<hs_09aHSB_po>();
            }
        }

        public List<hs_09aHSB_po> GetList(int IdRef, string BHXHtype)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_09aHSB_po> result = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(22746)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(22900), IdRef).SetString(GOZuFrNRq1XKEntOOO.RKjsGMCY9(22914), BHXHtype).List<hs_09aHSB_po>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // Unlike the one-argument overload, no match returns null here, so callers must
                // check for null before iterating.
                return null;
            }
        }

        public bool Add(IEnumerable<hs_09aHSB_po> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save queues one insert per item. An empty list queues nothing but still reaches
                // CommitChanges and Flush and returns true.
                foreach (hs_09aHSB_po item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                // Flush sends the queued inserts to the database. Disposing the session without
                // flushing would discard them.
                _mySession.Flush();
            }
            // Always true. A failure shows up as an exception from Save, CommitChanges or Flush,
            // never as false.
            return true;
        }

        public bool Update(IEnumerable<hs_09aHSB_po> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Update attaches each detached item to this session. Two distinct objects
                    // with the same id in one list make NHibernate throw NonUniqueObjectException.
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
                    // The query is built and run once per id, so three ids cost three statements.
                    // ExecuteUpdate runs each one at once instead of queuing it for Flush.
                    IQuery query = _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(22934));
                    query.SetInt32(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // One bulk statement covers every row. It binds idParent under the same parameter
                // name, key 664, that Delete uses for single ids.
                _mySession.CreateQuery(GOZuFrNRq1XKEntOOO.RKjsGMCY9(23024)).SetParameter<int>(GOZuFrNRq1XKEntOOO.RKjsGMCY9(664), idParent).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
