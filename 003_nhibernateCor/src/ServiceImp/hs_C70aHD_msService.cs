/*
 * Looks up, updates and deletes hs_C70aHD_ms rows keyed by IdRef. Get reads the first match,
 * Update overrides the inherited Update with a version that uses its own session, and DeleteAll
 * removes rows by IdRef. Each method opens a session from NHibernateSession.SessionFactory into
 * _mySession, which is disposed when its using block ends.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Mapping;
using System.Runtime.CompilerServices;
using NHibernate.Transform;
using NHibernate.Util;

namespace nhibernateCor.ServiceImp
{
    public class hs_C70aHD_msService : BaseService<hs_C70aHD_ms, int>, Ihs_C70aHD_msService
    {
        private ISession _mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C70aHD_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C70aHD_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery("From hs_C70aHD_ms where IdRef =:idVal").SetParameter("idVal", idRef).List<hs_C70aHD_ms>();
                // With no match, a new blank hs_C70aHD_ms is returned instead of null. With
                // several matches, the first in result order is returned.
                return query.Count > 0 ? query[0] : new hs_C70aHD_ms();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override hs_C70aHD_ms Update(hs_C70aHD_ms entity)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(entity);
                CommitChanges();
                _mySession.Flush();
            }
            // The same instance passed in is returned, after the inherited CommitChanges and a
            // Flush of this session.
            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // This bulk-deletes every row with this IdRef, and true is returned whether or not
                // any row matched.
                _mySession.CreateQuery("Delete From hs_C70aHD_ms where IdRef =:idVal").SetParameter("idVal", idRef)
                .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
