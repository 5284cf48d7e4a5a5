/*
 * Reads, saves, updates and deletes hs_07GDYT rows through NHibernate. Each method opens its own
 * session from NHibernateSession.SessionFactory in a using block and stores it in _mySession for
 * that call. Rows are fetched or purged by idReference, inserted singly or in bulk, and updated in
 * bulk or chosen between insert and update by ID. Writes call the inherited CommitChanges and then
 * flush the call's session. Unlike the sibling services, GetList here returns null when nothing
 * matches.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate;
using System.Linq;


namespace nhibernateCor.ServiceImp
{
    public class hs_07GDYTService : BaseService<hs_07GDYT, int>, Ihs_07GDYTService
    {
       
        /// <summary>
        /// Holds only the session of the running call; every method overwrites it.
        /// </summary>
        ISession _mySession;
        public hs_07GDYTService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

      

        #region CacMedthod mới dùng
        public List<hs_07GDYT> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("from hs_07GDYT c where c.idReference=:idhs").SetParameter("idhs", idRef);
                IList<hs_07GDYT> list = q.List<hs_07GDYT>();

                // No match returns null, not an empty list, so callers must check for null before
                // iterating.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else return null;
            }
        }

        /// <summary>
        /// Saves each entity, commits through the base service, then flushes. Returns true whenever
        /// no exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_07GDYT> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_07GDYT hs in list)
                {
                    _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }
        /// <summary>
        /// Returns the identifier from Save cast to int. The cast throws InvalidCastException if
        /// the mapped identifier is not an int.
        /// </summary>
        public int Add(hs_07GDYT hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int dd =  (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return dd;
            }
        }

        /// <summary>
        /// Attaches each entity with Update so the flush writes its state. Returns true for any run
        /// that does not throw.
        /// </summary>
        public bool Update(IEnumerable<hs_07GDYT> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_07GDYT hs in list)
                {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// An ID above zero is treated as an existing row and updated in this session. An ID of 0
        /// or less goes to the base CreateNew instead.
        /// </summary>
        public void AddOrUpdate(hs_07GDYT hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    CreateNew(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// One bulk delete per ID, each a separate statement that bypasses session-cached entities.
        /// IDs with no row are skipped silently.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int ID in listId)
                {
                    var q = _mySession.CreateQuery("delete from hs_07GDYT c where c.ID=:idhs");
                    q.SetInt32("idhs", ID);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Deletes every row sharing idReference in one statement. The count from ExecuteUpdate is
        /// discarded.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("delete from hs_07GDYT c where c.idReference=:idhs");
                q.SetParameter("idhs", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }


        #endregion

 
    }
}
