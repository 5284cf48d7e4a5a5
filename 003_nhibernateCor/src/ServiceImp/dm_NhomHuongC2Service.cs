/*
 * Binds dm_NhomHuongC2 to the generic BaseService with an int key, passing the session-factory
 * config path to the base constructor.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class dm_NhomHuongC2Service : BaseService<dm_NhomHuongC2, int>, Idm_NhomHuongC2Service
    {
        public dm_NhomHuongC2Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession session;
    }
}
