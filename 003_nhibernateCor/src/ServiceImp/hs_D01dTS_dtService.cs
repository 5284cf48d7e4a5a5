/*
 * Loads, saves, updates and deletes hs_D01dTS_dt rows grouped under an IdRef value. Each method
 * opens a new session from the base factory into _mySession within a using block and disposes it
 * before returning. Writers then call the base CommitChanges and flush the session, in that order.
 * Deletes are HQL statements executed immediately rather than loads followed by removals.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

// ReSharper disable once CheckNamespace
namespace nhibernateCor.ServiceImp
{
    public class hs_D01dTS_dtService : nhibernateDa.BaseService<hs_D01dTS_dt, int>, nhibernateCor.IService.Ihs_D01dTS_dtService
    {
        private ISession _mySession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_D01dTS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath

)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_D01dTS_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_D01dTS_dt> ils = _mySession.CreateQuery("From hs_D01dTS_dt WHERE IdRef = :IDRef")
                    .SetParameter("IDRef", idRef)
                    .List<hs_D01dTS_dt>();
                // No match yields a new empty list, never null, so callers may iterate the result
                // directly; ToList copies the query result into a List<T>.
                if (ils.Count > 0)
                {
                    return ils.ToList();
                }
                return new List<hs_D01dTS_dt>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_D01dTS_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_D01dTS_dt item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(hs_D01dTS_dt hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The identifier Save returns is unboxed to int, which throws InvalidCastException
                // if the mapping generates another id type; it is returned after the commit and
                // flush.
                int id = (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_D01dTS_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_D01dTS_dt item in list)
                {
                    // Update reattaches each detached item to this session, so each needs the ID
                    // of a stored row.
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
                    // Each id runs its own DELETE at once; an empty listId runs none, yet the
                    // method still commits and returns true.
                    _mySession.CreateQuery("DELETE FROM hs_D01dTS_dt WHERE ID = :ID")
                        .SetParameter("ID", item)
                        .ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Filters on IdRef, so every row belonging to the given parent is removed.
                _mySession.CreateQuery("DELETE FROM hs_D01dTS_dt WHERE IdRef = :IDRef")
                    .SetParameter("IDRef", idRef)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            // True is returned whether zero or many rows were deleted; only an exception signals
            // failure.
            return true;
        }
    }
}
