/*
 * Reads and writes ns_bac entities through NHibernate. Each method opens a fresh session from the
 * shared NHibernateSession factory and disposes it when its using block ends. Reads run HQL
 * queries and return a List copy, or null when nothing matches. Writes queue saves, updates or
 * bulk deletes, then call the inherited CommitChanges followed by Flush, and return true whenever
 * they finish without throwing.
 */
using nhibernateCor.Domain;

using nhibernateDa;

using NHibernate;

using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
	public class ns_bacService : BaseService<ns_bac, int>, IService.Ins_bacService
	{
		/// <summary>
		/// Reassigned by each method's using statement, so between calls it refers to the last
		/// session opened, which is already disposed.
		/// </summary>
		private ISession _mySession;

        public ns_bacService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

		/// <summary>
		/// An empty table yields null rather than an empty list, so callers must test for null.
		/// </summary>
		public IList<ns_bac> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_bac").List<ns_bac>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_bac>();
                }
                return null;
            }
        }
		/// <summary>
		/// Matches on ID and returns a list; the result is null when no row has that ID.
		/// </summary>
		public List<ns_bac> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_bac where ID=:id").SetParameter("id",ID).List<ns_bac>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_bac>();
                }
                return null;
            }
        }
        public bool Add(IEnumerable<ns_bac> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Items are saved in input order within one session; an empty sequence still
                // reaches CommitChanges and Flush.
                foreach (ns_bac item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<ns_bac> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_bac item in list)
                {
                    // ID 0 marks an entity not yet stored, so it is inserted with Save; any other
                    // value is updated, e.g. ID 5 updates row 5.
                    if(item.ID != 0)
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
                // One HQL bulk delete runs per id, so ids 3 and 7 issue two statements; an id with
                // no row deletes nothing and raises no error.
                foreach (int id in listId)
                {
                    IQuery objQuery = _mySession.CreateQuery("delete from ns_bac where ID=:id");
                    objQuery.SetInt32("id", id);
                    objQuery.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
		public bool Delete(int Id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery objQuery = _mySession.CreateQuery("delete from ns_bac where ID=:id");
                objQuery.SetParameter("id", Id);
                objQuery.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A single HQL delete removes every ns_bac row without loading the entities.
                _mySession.CreateQuery("delete from ns_bac").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
	}
}
