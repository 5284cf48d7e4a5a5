/*
 * Loads, saves, updates and deletes hs_C65HD_dt rows. Each method opens its own session from
 * NHibernateSession.SessionFactory into _mySession and disposes it on exit. GetList reads the rows
 * for one IdRef ordered by ID. The write methods attach entities or run HQL bulk deletes, then
 * call the inherited CommitChanges followed by a Flush of the local session.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Mapping;
using System.Linq;
using System.Runtime.CompilerServices;
using NHibernate.Transform;
using NHibernate.Util;
namespace nhibernateCor.ServiceImp
{    
	public class hs_C65HD_dtService : BaseService<hs_C65HD_dt, int>, Ihs_C65HD_dtService
    {
        private ISession _mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C65HD_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_C65HD_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The string idRef is bound as is to IdRef, and ordering by ID gives callers a
                // stable row order.
                var query = _mySession.CreateQuery("From hs_C65HD_dt where IdRef =:idVal Order By ID").SetParameter("idVal", idRef).List<hs_C65HD_dt>();
                // No rows gives a fresh empty List rather than null, so callers can iterate
                // without a null check. Otherwise ToList copies the NHibernate result into a List.
                return query.Count > 0 ? query.ToList() : new List<hs_C65HD_dt>();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_C65HD_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in list)
                {
                    // All entities go through one session before the single commit and flush
                    // below.
                    _mySession.Save(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_C65HD_dt> list)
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
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A separate bulk delete runs for each id. An empty sequence executes no delete
                // but still commits and flushes.
                foreach (var f in listId)
                {
                    var q = _mySession.CreateQuery("Delete From hs_C65HD_dt where ID =:idList");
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
                // This removes every row with this IdRef in one statement. The affected count is
                // discarded, so the result is true even when no row matched.
                _mySession.CreateQuery("Delete From hs_C65HD_dt where IdRef =:idVal").SetParameter("idVal", idRef)
                .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
