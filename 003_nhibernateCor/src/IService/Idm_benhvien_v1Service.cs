/*
 * Declares dm_benhvien_v1 reads: all rows, one by ma_bv, a list by ma_tinh, and names by both
 * codes, plus a list insert.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface Idm_benhvien_v1Service : nhibernateDa.IBaseService<dm_benhvien_v1, int>
    {
        IList<dm_benhvien_v1> Get_All();
        dm_benhvien_v1 Get_dm_Benhvien_ID(string ma_bv);
        List<dm_benhvien_v1> Get_dm_benhvien_ma_tinh(string ma_tinh);
        /// <summary>
        /// Takes both codes and returns a list of strings, not a single name.
        /// </summary>
        IList<string> GetNameByID(string matinh, string ma_bv);
        bool InsertDB(List<dm_benhvien_v1> listbenhvien);
    }
}
