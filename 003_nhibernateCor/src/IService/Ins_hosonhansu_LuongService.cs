/*
 * Service contract for ns_hosonhansu_Luong keyed by int, extending IBaseService with lookups,
 * separate Add_Luong and Update_Luong calls and deletes by id, int MaNV, string Ma or a list of
 * codes.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansu_LuongService : IBaseService<ns_hosonhansu_Luong, int>
    {
        List<ns_hosonhansu_Luong> Get_All();
        List<ns_hosonhansu_Luong> Get_ByID(int ID);
        List<ns_hosonhansu_Luong> Get_ByIDNhanVien(int Id_NV);
        bool Add(IEnumerable<ns_hosonhansu_Luong> list);
        bool Update(IEnumerable<ns_hosonhansu_Luong> list);
        void AddOrUpdate(ns_hosonhansu_Luong hs);
        /// <summary>
        /// One call receives records to write and a list of int ids to delete, and returns void.
        /// </summary>
        void AddUpdateDelete(List<ns_hosonhansu_Luong> listNsHosonhansuLuongs, List<int> Iddelete);
        bool Delete(int Id);
        /// <summary>
        /// DeleteByMaNV takes an int while DeleteMa below takes a string.
        /// </summary>
        bool DeleteByMaNV(int MaNV);
        bool DeleteMa(string Ma);
        bool DeleteAll();
        bool DeleteAllByMa(IList<string> lstMa);
        void Add_Luong(ns_hosonhansu_Luong hs);
        void Update_Luong(ns_hosonhansu_Luong hs);
        List<ns_hosonhansu_Luong> Get_ByMaNhanVien(string Ma_NV);
    }
}
