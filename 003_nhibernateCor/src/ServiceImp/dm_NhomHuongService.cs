/*
 * Binds dm_NhomHuong to the generic int-keyed BaseService, forwarding the session-factory config
 * path to the base constructor; nothing else is added.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class dm_NhomHuongService : BaseService<dm_NhomHuong, int>, Idm_NhomHuongService
    {
        public dm_NhomHuongService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {  }
        ISession mySession;
    }
}
