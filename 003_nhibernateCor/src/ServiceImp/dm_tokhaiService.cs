/*
 * Reads every dm_tokhai row via a per-call NHibernate session, adding this one query to the
 * generic int-keyed BaseService.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class dm_tokhaiService : BaseService<dm_tokhai, int>, Idm_tokhaiService
    {
        public dm_tokhaiService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public IList<dm_tokhai> Get_All()
        {
            // The session is assigned to the mySession field and disposed in finally, after ToList
            // has copied the results into a new List.
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_tokhai j")
                    .List<dm_tokhai>();
                return results.ToList();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
    }
}
