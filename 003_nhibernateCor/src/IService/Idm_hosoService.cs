/*
 * Service contract for dm_hoso that adds only a parameterless Get_All.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_hosoService : IBaseService<dm_hoso, int>
    {
        IList<dm_hoso> Get_All();
    }
}
