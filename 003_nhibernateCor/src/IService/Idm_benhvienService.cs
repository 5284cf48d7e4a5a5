/*
 * Service contract for dm_benhvien. Single reads, updates and deletes go through the string ma_bv.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_benhvienService : IBaseService<dm_benhvien, int>
    {
        IList<dm_benhvien> Get_All();
        dm_benhvien Get_dm_Benhvien_ID(string ma_bv);
        /// <summary>
        /// Returns a concrete List filtered by ma_tinh.
        /// </summary>
        List<dm_benhvien> Get_dm_benhvien_ma_tinh(string ma_tinh);
        void Add_dm_benhvien(dm_benhvien dm_benhvien);
        /// <summary>
        /// Returns dm_tinh records, not dm_benhvien, for a given ma_bv.
        /// </summary>
        IList<dm_tinh> GetIdTinh_TheoMaBv(string ma_bv);        
        void Update_dm_benhvien(dm_benhvien dm_benhvien);
        void Delete_dm_benhvien_ma_bv(string ma_bv);
        /// <summary>
        /// Takes matinh and ma_bv and returns strings rather than entities.
        /// </summary>
        IList<string> GetNameByID(string matinh, string ma_bv);
        /// <summary>
        /// Takes a whole List and reports with a bool.
        /// </summary>
        bool InsertDB(List<dm_benhvien> listbenhvien);
    }
}
