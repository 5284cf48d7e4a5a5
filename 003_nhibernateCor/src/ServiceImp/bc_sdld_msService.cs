/*
 * Exposes bc_sdld_ms data access only through inherited BaseService members. The class itself adds
 * nothing beyond passing the configuration path to the base constructor.
 */
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Runtime.CompilerServices;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class bc_sdld_msService : BaseService<bc_sdld_ms, int>, Ibc_sdld_msService
    {
        public bc_sdld_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }
    }
}
