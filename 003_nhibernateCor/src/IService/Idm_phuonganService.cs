/*
 * Service contract for dm_phuongan that adds only a parameterless Get_All.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_phuonganService : IBaseService<dm_phuongan, int>
    {
        IList<dm_phuongan> Get_All();
    }
}
