/*
 * Persists hs_C66HD rows through NHibernate, with each method opening a session from
 * NHibernateSession.SessionFactory into _mySession that its using block disposes. GetList reads by
 * IdRef, the Add overloads save, Update and AddOrUpdate attach changes, and the deletes run HQL
 * bulk statements. Every write then calls the inherited CommitChanges and flushes the local
 * session. AddOrUpdate uses the entity's ID to choose between Update on the local session and the
 * inherited CreateNew.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Linq;
using System.Linq;
using System.Runtime.CompilerServices;
namespace nhibernateCor.ServiceImp
{    
	public class hs_C66HDService : BaseService<hs_C66HD, int>, Ihs_C66HDService
    {
        private ISession _mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C66HDService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_C66HD> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery("From hs_C66HD where IdRef =:idVal").SetParameter("idVal", idRef).List<hs_C66HD>();
                // Unlike hs_C65HD_dtService.GetList, this returns null rather than an empty list
                // when IdRef matches nothing, so callers must check for null.
                return query.Count > 0 ? query.ToList() : null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_C66HD> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in list)
                {
                    _mySession.Save(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(hs_C66HD hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save returns the generated identifier as an object. The cast expects an int and
                // throws InvalidCastException otherwise.
                int id = (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                // The id is returned after commit and flush; for example, a new row assigned 42
                // returns 42.
                return id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_C66HD> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in list)
                {
                    _mySession.Update(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOrUpdate(hs_C66HD hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An ID above zero counts as an existing row and is updated on this session. An ID
                // of 0 or -1 goes to the inherited CreateNew instead.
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
                foreach (var f in listId)
                {
                    // Each id gets its own bulk delete, so a duplicate id reruns and deletes 0
                    // rows.
                    var q = _mySession.CreateQuery("Delete From hs_C66HD where ID =:idList");
                    q.SetInt32("idList", f);
                    q.ExecuteUpdate();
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
                // This clears all rows with this IdRef at once. The count is ignored, so true is
                // returned even if none matched.
                _mySession.CreateQuery("Delete From hs_C66HD where IdRef =:idVal").SetParameter("idVal", idRef)
                .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
