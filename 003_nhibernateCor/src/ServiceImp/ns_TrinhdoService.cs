/*
 * Lists, fetches by ID, adds, adds-or-updates and deletes ns_trinhdo rows, one fresh NHibernate
 * session per call. Each call stores its session in _mySession, and the using block disposes it on
 * exit. Write methods pass their work to the session, call the inherited CommitChanges and then
 * Flush, in that order. Reads return null instead of an empty list. Writes return true once they
 * finish; errors reach the caller as exceptions.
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
    public class ns_trinhdoService: BaseService<ns_trinhdo, int>, Ins_trinhdoService
    {
        private ISession _mySession;
        public ns_trinhdoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public IList<ns_trinhdo> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<ns_trinhdo> _25_khtutuc = _mySession.CreateQuery("from ns_trinhdo").List<ns_trinhdo>();
                // ToList copies the results into a new List; an empty result falls through to
                // null, so callers must check for null rather than Count.
                if (_25_khtutuc.Count > 0) return _25_khtutuc.ToList();
            }
            return null;
        }
        /// <summary>
        /// Returns every row with this ID as a list, or null when none match.
        /// </summary>
        public List<ns_trinhdo> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<ns_trinhdo> _25_khtutuc = _mySession.CreateQuery("from ns_trinhdo where ID=:ID").SetParameter("ID", ID).List<ns_trinhdo>();
                if (_25_khtutuc.Count > 0) return _25_khtutuc.ToList();
            }
            return null;
        }
        public bool Add(IEnumerable<ns_trinhdo> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var phonglyhop in list)
                {
                    // A null or empty Ma is filled from the local clock as a 14-digit
                    // year-to-second string; items handled within the same second receive the same
                    // value.
                    if(string.IsNullOrEmpty(phonglyhop.Ma)) phonglyhop.Ma=DateTime.Now.ToString("yyyyMMddHHmmss").ToString();
                    _mySession.Save(phonglyhop);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<ns_trinhdo> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var phonglyhop in list)
                {
                    // A nonzero ID updates and zero inserts, so this method also accepts new
                    // items; Add saves regardless of ID.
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
                    // Runs one HQL bulk delete per ID, each executed at once; an ID with no row
                    // changes nothing, and an empty list still reaches CommitChanges and Flush.
                    var query = _mySession.CreateQuery("delete ns_trinhdo where ID=:ID");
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
                // Deletes the whole ns_trinhdo table in one statement, without loading entities.
                _mySession.CreateQuery("delete ns_trinhdo ").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
