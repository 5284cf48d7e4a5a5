/*
 * Lists every dm_vungLTT row with an unfiltered HQL query. The query runs on a new session from
 * the shared factory, stored in mySession, and the results are copied into a list before disposal.
 */
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class dm_vungLTTService : nhibernateDa.BaseService<dm_vungLTT, int>, Idm_vungLTTService
    {
        private ISession mySession = null;
        public dm_vungLTTService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public System.Collections.Generic.IList<dm_vungLTT> Get_All()
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // There is no order by clause, so rows come back in database order.
                var listValue = session.CreateQuery("from dm_vungLTT").List<dm_vungLTT>();
                return listValue.ToList();
            }
        }
    }
}
