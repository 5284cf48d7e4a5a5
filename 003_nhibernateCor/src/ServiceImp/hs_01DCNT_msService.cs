/*
 * Looks up, updates and bulk-deletes hs_01DCNT_ms rows by IdRef. The lookup never returns null,
 * and the update overrides the base version to run in a session of its own. Each method opens its
 * own session into _mySession, and writes call the base CommitChanges before flushing.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_01DCNT_msService : BaseService<hs_01DCNT_ms, int>, Ihs_01DCNT_msService
    {
        private ISession _mySession;

        public hs_01DCNT_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public hs_01DCNT_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_01DCNT_ms> res = _mySession.CreateQuery("from hs_01DCNT_ms model where model.IdRef=:idref").SetParameter("idref", idRef).List<hs_01DCNT_ms>();
                if (res.Count > 0)
                {
                    // When several rows match, only the first in query order is returned.
                    return res[0];
                }
                // No match yields a fresh default object rather than null, so callers can tell it
                // apart only by its field values.
                return new hs_01DCNT_ms();
            }
        }
        public override hs_01DCNT_ms Update(hs_01DCNT_ms entity)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(entity);
                CommitChanges();
                _mySession.Flush();
            }
            // Returns the same instance it was given, after the flush.
            return entity;
        }
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs at once against the database, so zero matching rows still returns true.
                _mySession.CreateQuery("delete from hs_01DCNT_ms where IdRef=:IdRef").SetParameter("IdRef", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
