/*
 * Lists every dm_phuongan row ordered by id. The query runs on a new session from the shared
 * factory, kept in mySession, and the results are copied into a list before the session is
 * disposed.
 */
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class dm_phuonganService : nhibernateDa.BaseService<dm_phuongan, int>, Idm_phuonganService
    {
        private ISession mySession = null;
        public dm_phuonganService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public System.Collections.Generic.IList<dm_phuongan> Get_All()
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // HQL property names are case-sensitive, so id here has to match the mapped
                // property name exactly.
                var listValue = session.CreateQuery("from dm_phuongan p order by p.id").List<dm_phuongan>();
                return listValue.ToList();
            }
        }
    }
}
