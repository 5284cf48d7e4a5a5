/*
 * Service contract for dm_thon: InsertDB over a List, and SearchThon filtered by the string maXa.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_thonService : IBaseService<dm_thon, int>
    {
        bool InsertDB(List<dm_thon> listthon);
        List<dm_thon> SearchThon(string maXa);
    }
}
