/*
 * Service contract for dm_vungLTT that adds only a parameterless Get_All.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_vungLTTService : IBaseService<dm_vungLTT, int>
    {
        IList<dm_vungLTT> Get_All();
    }
}
