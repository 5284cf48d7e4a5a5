/*
 * Service contract for dm_cqqlmap: InsertDB over a List, and a single read by the string macu.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_cqqlmapService : IBaseService<dm_cqqlmap, int>
    {
        bool InsertDB(List<dm_cqqlmap> listthon);
        dm_cqqlmap GetCQQLByMaCu(string macu);
    }
}
