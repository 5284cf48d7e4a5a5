/*
 * Reads and writes ns_bophan entities through NHibernate, opening a new session from the shared
 * factory in every method and disposing it when the using block closes. GetAll_BP and Get_ByID
 * return a List copy of the HQL results, or null when none match. Add always inserts, Update
 * always updates, and SaveOrUpdate picks between them by ID. Each write calls the inherited
 * CommitChanges and then Flush, and returns true once it completes without throwing.
 */
using nhibernateCor.Domain;

using nhibernateDa;

using NHibernate;

using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
	public class ns_bophanService : BaseService<ns_bophan, int>, IService.Ins_bophanService
	{
		/// <summary>
		/// Overwritten by every method, so it holds whichever session was opened last, already
		/// disposed by the time the method returns.
		/// </summary>
		private ISession _mySession;
        public ns_bophanService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
		/// <summary>
		/// Returns null, not an empty list, when the table is empty.
		/// </summary>
		public IList<ns_bophan> GetAll_BP()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_bophan").List<ns_bophan>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_bophan>();
                }
                return null;
            }
        }
		public List<ns_bophan> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_bophan where ID=:id").SetParameter("id", ID).List<ns_bophan>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_bophan>();
                }
                return null;
            }
        }
        public bool Add(IEnumerable<ns_bophan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each item is saved in input order; an empty sequence still runs CommitChanges
                // and Flush.
                foreach (ns_bophan item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<ns_bophan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_bophan item in list)
                {
                    // Every item is passed to Update whatever its ID, so an item with ID 0 goes
                    // through Update here; SaveOrUpdate is the method that inserts such items.
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool SaveOrUpdate(IEnumerable<ns_bophan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_bophan item in list)
                {
                    // ID 0 means not yet stored, so the item is inserted; e.g. ID 0 is saved, ID
                    // 12 updates row 12.
                    if (item.ID == 0)
                    {
                        _mySession.Save(item);
                    }
                    else
                    {
                        _mySession.Update(item);
                    }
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
                foreach (int id in listId)
                {
                    // A separate bulk delete runs for each id; ids absent from the table delete
                    // nothing and raise no error.
                    IQuery objQuery = _mySession.CreateQuery("delete from ns_bophan where ID=:id");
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
                // Deletes every ns_bophan row in one HQL statement without loading the entities.
                _mySession.CreateQuery("delete from ns_bophan").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
	}
}
