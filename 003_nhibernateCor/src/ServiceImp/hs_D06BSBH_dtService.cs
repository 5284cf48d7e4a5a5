/*
 * Gives hs_D06BSBH_dt the generic BaseService behaviour, configured through the session factory
 * config path, with no members of its own.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_D06BSBH_dtService : BaseService<hs_D06BSBH_dt, int>, Ihs_D06BSBH_dtService
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_D06BSBH_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
    }
}
