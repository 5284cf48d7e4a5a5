/*
 * Declares reading all dm_tinh_map rows, a list insert, and MapTinh, which takes an old code and
 * returns a string.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Idm_tinh_mapService : nhibernateDa.IBaseService<dm_tinh_map, int>
    {
        List<dm_tinh_map> Get_All();
        string MapTinh(string maCu);
        bool InsertBD(List<dm_tinh_map> listTinh);
    }
}
