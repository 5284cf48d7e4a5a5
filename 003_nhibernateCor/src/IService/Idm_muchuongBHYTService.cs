/*
 * Service contract for dm_muchuongBHYT that adds only a parameterless Get_All returning an IList.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_muchuongBHYTService : IBaseService<dm_muchuongBHYT, int>
    {
        IList<dm_muchuongBHYT> Get_All();
    }
}
