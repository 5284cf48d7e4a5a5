/*
 * Lists every danhmuc_cqquanlyBHXHHN row with an unfiltered HQL query. The query runs on a fresh
 * session from the shared factory, and the result is copied into a list before the session closes.
 */
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class danhmuc_cqquanlyBHXHHNService : nhibernateDa.BaseService<danhmuc_cqquanlyBHXHHN, int>, Idanhmuc_cqquanlyBHXHHNService
    {
        private ISession mySession = null;
        public danhmuc_cqquanlyBHXHHNService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public System.Collections.Generic.IList<danhmuc_cqquanlyBHXHHN> Get_All()
        {
            using (ISession session = NHibernateSession.SessionFactory.OpenSession())
            {
                // There is no order by clause, so rows come back in whatever order the database
                // returns.
                var list = session.CreateQuery("from danhmuc_cqquanlyBHXHHN p ").List<danhmuc_cqquanlyBHXHHN>();
                return list.ToList();
            }
        }

    }
}
