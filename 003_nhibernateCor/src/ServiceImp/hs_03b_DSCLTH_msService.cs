/*
 * Looks up and deletes hs_03b_DSCLTH_ms records by DSCLTH_ID. Each method opens its own NHibernate
 * session from NHibernateSession.SessionFactory and disposes it when done. Get returns a single
 * record, and DeleteAll removes every match.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_03b_DSCLTH_msService : BaseService<hs_03b_DSCLTH_ms, int>, Ihs_03b_DSCLTH_msService
    {
        ISession _mySession;
        public hs_03b_DSCLTH_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public hs_03b_DSCLTH_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_03b_DSCLTH_ms> list = _mySession.CreateQuery("from hs_03b_DSCLTH_ms as a where a.DSCLTH_ID=:Id").
                    SetParameter("Id", idRef).List<hs_03b_DSCLTH_ms>();
                if (list.Count > 0)
                {
                    // With several matches only the first is returned. The query has no order by
                    // clause, so which row comes first is not fixed.
                    return list[0];
                }
                // No match yields a new, default-constructed object rather than null.
                return new hs_03b_DSCLTH_ms();
            }
        }

        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("delete from hs_03b_DSCLTH_ms as a where a.DSCLTH_ID=:Id");
                query.SetParameter("Id", idRef);
                // Deletes every row with this DSCLTH_ID in one statement before CommitChanges and
                // Flush run.
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
                return true;
            }
        }
    }
}
