/*
 * Adds to the generic int-keyed BaseService a Get_All that reads every dm_phuongan_BHXHTN row
 * through a session opened and disposed within the call.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class dm_phuongan_BHXHTNService : BaseService<dm_phuongan_BHXHTN, int>, Idm_phuongan_BHXHTNService
    {
        public dm_phuongan_BHXHTNService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {}
        ISession mySession;
        public IList<dm_phuongan_BHXHTN> Get_All()
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_phuongan_BHXHTN j")
                    .List<dm_phuongan_BHXHTN>();
                // ToList builds the returned List while the session is still open; an empty table
                // returns an empty list rather than null.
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
