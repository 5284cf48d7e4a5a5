/*
 * Declares dm_xa_v2 reads: all rows, rows by ma tinh and rows by ma xa, each returned as a list,
 * plus a list insert that reports a bool.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Idm_xa_v2Service : nhibernateDa.IBaseService<dm_xa_v2, int>
    {
        List<dm_xa_v2> Get_All();
        List<dm_xa_v2> GetListXaByMaTinh(string maTinh);
        List<dm_xa_v2> GetListXaByMaXa(string maXa);
        bool InsertBD(List<dm_xa_v2> listXa);
    }
}
