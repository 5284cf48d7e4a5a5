/*
 * Loads every dm_hoso row through a session opened for the call and disposed afterwards, extending
 * the generic BaseService keyed by int.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class dm_hosoService : BaseService<dm_hoso, int>, Idm_hosoService
    {
        public dm_hosoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public IList<dm_hoso> Get_All()
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_hoso j")
                    .List<dm_hoso>();
                // The rows are copied into a new List before the finally block closes the session,
                // and an empty table gives an empty list.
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
