/*
 * Provides a service for ns_donvi entities under Ins_donviService with no members of its own; all
 * behaviour comes from the generic base service.
 */
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class ns_donviService : nhibernateDa.BaseService<ns_donvi, int>, Ins_donviService
    {
        #region Constructors
        public ns_donviService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion
    }
}
