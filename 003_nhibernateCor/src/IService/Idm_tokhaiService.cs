/*
 * Service contract for dm_tokhai that adds only a parameterless Get_All.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_tokhaiService : IBaseService<dm_tokhai, int>
    {
        IList<dm_tokhai> Get_All();
    }
}
