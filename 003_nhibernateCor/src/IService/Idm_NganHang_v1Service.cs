/*
 * Declares reading every dm_NganHang_v1 row and inserting a list of them, beyond the int-keyed
 * base service.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Idm_NganHang_v1Service : nhibernateDa.IBaseService<dm_NganHang_v1, int>
    {
        List<dm_NganHang_v1> Get_All();
        bool InsertDB(List<dm_NganHang_v1> listxa);
    }
}
