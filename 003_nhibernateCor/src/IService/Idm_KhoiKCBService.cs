/*
 * Service contract for dm_KhoiKCB that adds only InsertDB, a List in and a bool out.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_KhoiKCBService : IBaseService<dm_KhoiKCB, int>
    {
        bool InsertDB(List<dm_KhoiKCB> listthon);
    }
}
