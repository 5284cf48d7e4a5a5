/*
 * Reads and writes ns_chucdanh entities through NHibernate, each method opening a fresh session
 * from the shared factory and disposing it at the end of its using block. Reads return a List copy
 * of HQL results, or null when nothing matches. Writes queue saves, updates or bulk deletes, call
 * the inherited CommitChanges and then Flush, and return true when they complete without throwing.
 */
using nhibernateCor.Domain;

using nhibernateDa;

using NHibernate;

using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
	public class ns_chucdanhService : BaseService<ns_chucdanh, int>, IService.Ins_chucdanhService
	{
		/// <summary>
		/// Reassigned by every method, so after a call it refers to a disposed session.
		/// </summary>
		private ISession _mySession;
        public ns_chucdanhService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
		/// <summary>
		/// An empty table yields null, so callers must check before iterating.
		/// </summary>
		public IList<ns_chucdanh> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_chucdanh").List<ns_chucdanh>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_chucdanh>();
                }
                return null;
            }
        }
		/// <summary>
		/// Filters on ID and returns null when no row matches.
		/// </summary>
		public List<ns_chucdanh> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_chucdanh where ID=:id").SetParameter("id", ID).List<ns_chucdanh>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_chucdanh>();
                }
                return null;
            }
        }
        public bool Add(IEnumerable<ns_chucdanh> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Items are saved in input order within one session; an empty sequence still
                // reaches CommitChanges and Flush.
                foreach (ns_chucdanh item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<ns_chucdanh> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_chucdanh item in list)
                {
                    // ID 0 marks a new entity and is inserted; any other ID is updated, e.g. ID 4
                    // updates row 4.
                    if (item.ID != 0)
                        _mySession.Update(item);
                    else _mySession.Save(item);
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
                // One bulk HQL delete per id, so three ids issue three statements; a missing id
                // deletes nothing.
                foreach (int id in listId)
                {
                    IQuery objQuery = _mySession.CreateQuery("delete from ns_chucdanh where ID=:id");
                    objQuery.SetInt32("id", id);
                    objQuery.ExecuteUpdate();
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
                // Removes every ns_chucdanh row in a single HQL statement.
                _mySession.CreateQuery("delete from ns_chucdanh").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
	}
}
