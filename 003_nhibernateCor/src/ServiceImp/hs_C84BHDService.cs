/*
 * Reads and writes hs_C84BHD rows through NHibernate, grouped by their IdRef value. Every method
 * opens its own session from the base class's session factory and stores it in _mySession for the
 * length of a using block. The session is disposed before the method returns, so no session
 * survives between calls. Writes run in that session, then the base CommitChanges runs, then the
 * session is flushed. Deletes go straight to the database as HQL DELETE statements, one per id,
 * instead of loading entities first.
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
    public class hs_C84BHDService : nhibernateDa.BaseService<hs_C84BHD, int>, nhibernateCor.IService.Ihs_C84BHDService
    {
        /// <summary>
        /// Holds only the session opened by the call in progress; the using block disposes it, so
        /// it is not meant to be read outside a method.
        /// </summary>
        private ISession _mySession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C84BHDService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_C84BHD> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_C84BHD> ils = _mySession.CreateQuery("From hs_C84BHD WHERE IdRef = :IDRef")
                        .SetParameter("IDRef", idRef)
                        .List<hs_C84BHD>();
                // An empty result becomes null rather than an empty list, so callers must check
                // for null before iterating.
                if (ils.Count > 0)
                {
                    return ils.ToList();
                }
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_C84BHD> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_C84BHD item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(hs_C84BHD hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save returns the generated identifier as object; the unboxing cast throws
                // InvalidCastException unless the mapped id type is int.
                int id = (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_C84BHD> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_C84BHD item in list)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOrUpdate(hs_C84BHD hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An ID above zero is taken as an existing row: ID 17 goes to Update in this
                // session, while ID 0 or a negative ID is passed to the base CreateNew instead of
                // this session.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    CreateNew(hs);

                CommitChanges();
                _mySession.Flush();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in listId)
                {
                    // ExecuteUpdate sends each DELETE at once, so an empty listId runs no
                    // statement but still commits and returns true.
                    IQuery remove = _mySession.CreateQuery("DELETE FROM hs_C84BHD WHERE ID = :ID");
                    remove.SetInt32("ID", item);
                    remove.ExecuteUpdate();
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
                _mySession.CreateQuery("DELETE FROM hs_C84BHD WHERE IdRef = :IDRef")
                    .SetParameter("IDRef", idRef)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
