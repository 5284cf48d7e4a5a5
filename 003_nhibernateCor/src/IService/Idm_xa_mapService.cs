/*
 * Declares reading all dm_xa_map rows, a list insert, and MapXa, which takes an old code and
 * returns a string.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Idm_xa_mapService : nhibernateDa.IBaseService<dm_xa_map, int>
    {
        List<dm_xa_map> Get_All();
        string MapXa(string maCu);
        bool InsertBD(List<dm_xa_map> listXa);
    }
}
