/*
 * Handles hs_A03TS_dt rows tied to an IdRef: listing them, adding in bulk or singly, updating, and
 * deleting by ID or by IdRef. Every method opens its own session from
 * NHibernateSession.SessionFactory, keeps it in _mySession and disposes it when its using block
 * ends. Write methods issue their work, call the base CommitChanges and then Flush. Only the
 * single-entity Add returns a value produced on the persistence side: the generated identifier.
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
    public class hs_A03TS_dtService : BaseService<hs_A03TS_dt, int>, Ihs_A03TS_dtService
    {
        /// <summary>
        /// Holds whichever session the latest call opened; it is already disposed by the time that
        /// call returns.
        /// </summary>
        private ISession _mySession;
        public hs_A03TS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_A03TS_dt> GetList(string idRef)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // idRef is a string bound to IdRef; no match returns a new empty List, never null.
                IList<hs_A03TS_dt> lst = _mySession.CreateQuery("FROM hs_A03TS_dt t where t.IdRef = :idRef")
                                                     .SetParameter("idRef", idRef).List<hs_A03TS_dt>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                else
                    return new List<hs_A03TS_dt>();
            }
        }

        public bool Add(IEnumerable<hs_A03TS_dt> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public int Add(hs_A03TS_dt hs)
        {
            int ID = 0;
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save returns the assigned identifier as an object; the cast expects an int, so a
                // new row given 42 returns 42, and any other identifier type throws
                // InvalidCastException.
                ID = (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
            return ID;
        }

        public bool Update(IEnumerable<hs_A03TS_dt> list)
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
                    // Ids are deleted one statement at a time; an empty listId runs no DELETE but
                    // still commits and flushes.
                    var query = _mySession.CreateQuery("DELETE FROM hs_A03TS_dt t WHERE t.ID = :id");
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
                // One statement clears every row with this IdRef; the row count is not returned.
                var query = _mySession.CreateQuery("DELETE FROM hs_A03TS_dt t WHERE t.IdRef = :id")
                                      .SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

    }
}
