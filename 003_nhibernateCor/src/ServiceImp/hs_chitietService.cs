/*
 * Reads and writes hs_chitiet detail rows belonging to a parent identified by IdMas. Writes go
 * into the method's own session, then the base CommitChanges runs, then the session is flushed.
 * Disposal closes the session before the method returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Data service for hs_chitiet rows keyed by their parent IdMas; each call uses a fresh session.
    /// </summary>
    public class hs_chitietService : nhibernateDa.BaseService<hs_chitiet, int>, nhibernateCor.IService.Ihs_chitietService
    {
        /// <summary>
        /// Reassigned by every call and disposed at the end of it, so it holds no session between
        /// calls.
        /// </summary>
        private ISession _mySession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_chitietService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_chitiet> GetList(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_chitiet> ils = _mySession.CreateQuery("From hs_chitiet WHERE IdMas = :ID_Parent")
                    .SetParameter("ID_Parent", idParent)
                    .List<hs_chitiet>();
                // When parent 5 has no details the result is an empty list, never null.
                if (ils.Count > 0)
                {
                    return ils.ToList();
                }
                return new List<hs_chitiet>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_chitiet> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_chitiet item in list)
                {
                    // An empty list saves nothing but still commits and returns true.
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_chitiet> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_chitiet item in list)
                {
                    // Update reattaches each item, so every one must carry the ID of a stored row.
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in listId)
                {
                    // SetInt32 binds the id as an integer; each DELETE runs immediately on the
                    // database, and hs_chitiet objects callers already hold are left as they are.
                    IQuery remove = _mySession.CreateQuery("DELETE FROM hs_chitiet WHERE ID = :ID");
                    remove.SetInt32("ID", item);
                    remove.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteAll(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every detail row of idParent in a single statement; true is returned
                // even when none matched.
                _mySession.CreateQuery("DELETE FROM hs_chitiet WHERE IdMas = :ID_Parent")
                    .SetParameter("ID_Parent", idParent)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
