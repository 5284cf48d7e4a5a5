/*
 * Declares reading all dm_tinh_v2 rows, reading by code, and a list insert that reports a bool.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Idm_tinh_v2Service : nhibernateDa.IBaseService<dm_tinh_v2, int>
    {
        List<dm_tinh_v2> Get_All();
        /// <summary>
        /// Returns a list even though it takes a single code.
        /// </summary>
        List<dm_tinh_v2> GetTinhByMaTinh(string Ma);
        bool InsertBD(List<dm_tinh_v2> listTinh);
    }
}
