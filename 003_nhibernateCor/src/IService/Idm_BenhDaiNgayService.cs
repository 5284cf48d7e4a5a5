/*
 * Service contract for dm_BenhDaiNgay that adds only InsertDB, which takes a List and returns a
 * bool.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_BenhDaiNgayService : IBaseService<dm_BenhDaiNgay, int>
    {
        bool InsertDB(List<dm_BenhDaiNgay> list);
    }
}
