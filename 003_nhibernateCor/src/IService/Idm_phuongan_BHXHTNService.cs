/*
 * Service contract for dm_phuongan_BHXHTN that adds only a parameterless Get_All list read.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_phuongan_BHXHTNService : IBaseService<dm_phuongan_BHXHTN, int>
    {
        IList<dm_phuongan_BHXHTN> Get_All();
    }
}
