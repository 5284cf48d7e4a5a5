/*
 * Service contract for dm_NganHang that adds only InsertDB, a List in and a bool out.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_NganHangService : IBaseService<dm_NganHang, int>
    {
        bool InsertDB(List<dm_NganHang> listxa);
    }
}
