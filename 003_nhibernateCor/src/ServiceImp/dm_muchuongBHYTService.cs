/*
 * Lists every dm_muchuongBHYT row ordered by nam. The query runs on a new session from the shared
 * factory, stored in mySession, and the results are copied into a list before that session closes.
 */
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class dm_muchuongBHYTService : nhibernateDa.BaseService<Domain.dm_muchuongBHYT, int>, Idm_muchuongBHYTService
    {
        private ISession mySession = null;
        public dm_muchuongBHYTService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public System.Collections.Generic.IList<dm_muchuongBHYT> Get_All()
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // With no direction given, HQL sorts ascending, so the earliest nam comes first.
                var listValue = session.CreateQuery("from dm_muchuongBHYT p order by p.nam").List<dm_muchuongBHYT>();
                return listValue.ToList();
            }
        }
    }
}
