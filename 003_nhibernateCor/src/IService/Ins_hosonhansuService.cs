/*
 * Service contract for ns_hosonhansu keyed by int, the widest here. Its lookups take an id, a code
 * string, a company id string or a list of maPhongBan strings. It also has single and batch
 * writes, deletes by id or code, update routines taking at most one string, bool checks and a
 * paged query.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ins_hosonhansuService : IBaseService<ns_hosonhansu, int>
    {
        /// <summary>
        /// includeSubPhongBan is a separate switch, so the same phongBanID may yield different
        /// results depending on the flag.
        /// </summary>
        List<ns_hosonhansu> GetNhanSuByIDPhongBan(int phongBanID, bool includeSubPhongBan);
        IList<ns_hosonhansu> Get_Alls(string Contyid);
        List<ns_hosonhansu> GetNVbyMa(string Ma);
        IList<ns_hosonhansu> Get_Empl_Accident(string CongTyId);
        IList<ns_hosonhansu> Get_All();
        List<ns_hosonhansu> Get_ByID(int ID);
        /// <summary>
        /// maPhongBan defaults to an empty string, so callers may pass only gioiTinh.
        /// </summary>
        List<ns_hosonhansu> Get_ByGioiTinh(string gioiTinh, string maPhongBan = "");
        List<ns_hosonhansu> Get_ByDaThoiViec(string MaPhongBan);
        List<ns_hosonhansu> Get_ByMaPhongBanTS(List<string> maPhongBan);
        List<ns_hosonhansu> Get_ByIDPhongBanTS(int ID);
        List<ns_hosonhansu> Get_ByMaPhongBanNghiOm(List<string> maPhongBan);
        List<ns_hosonhansu> Get_ByTNLD(List<string> maPhongBan);
        List<ns_hosonhansu> Get_ByTangMoi();
        List<ns_hosonhansu> Get_ByNamSinh(List<string> maPhongBan, string thangSinh);
        List<ns_hosonhansu> Search_ByDetail(ns_hosonhansu hs, string congTyId);
        List<ns_hosonhansu> GetList(string maPhongBan);
        List<ns_hosonhansu> GetList(List<string> maPhongBan);
        List<ns_hosonhansu> GetThaiSan(string maNhanVien);
        List<ns_hosonhansu> Get_ByIDPhong(int ID, string CongTyId);
        ns_hosonhansu GetNSByMaSoBHXH(string Contyid, string masoBHXH);
        List<ns_hosonhansu> Get_ByphongbanID(string pbID);
        List<ns_hosonhansu> Get_ByNamSinhNhat(string maphongban, string thangsinh);
        bool Add(IEnumerable<ns_hosonhansu> list);
        /// <summary>
        /// The list is passed by ref, so after the call the caller's variable may point to a
        /// different sequence than the one passed in.
        /// </summary>
        bool AddNew(ref IEnumerable<ns_hosonhansu> list);
        bool Update(IEnumerable<ns_hosonhansu> list);
        /// <summary>
        /// This overload returns an int, the list overload returns bool and AddOrUpdateMa returns a
        /// string, so callers pick by the result they need.
        /// </summary>
        int AddOrUpdate(ns_hosonhansu hs);
        bool AddOrUpdate(List<ns_hosonhansu> listHS);
        bool AddNew(ns_hosonhansu hs);
        string AddOrUpdateMa(ns_hosonhansu hs);
        bool DeleteByID(int id);
        bool DeleteByMa(string Ma);
        bool DeleteAll();
        List<string> GetListMaSoBHXH();
        bool DeleteAllByMa(List<string> lstMa);
        IList<ns_hosonhansu> GetNhanVienNghiOm_ByID(string p1, int p2);
        List<ns_hosonhansu> GetListNS_ChuaCoHD(List<int> dsPhongBan);
        /// <summary>
        /// This method and Get_BySapNghiHuu_Nu share one parameter list: department codes, an int
        /// thangCanhBao, a DateTime denNgay and an int soTuoi.
        /// </summary>
        List<ns_hosonhansu> Get_BySapNghiHuu_Nam(List<string> maPhongBan, int thangCanhBao, System.DateTime denNgay, int soTuoi);
        List<ns_hosonhansu> Get_BySapNghiHuu_Nu(List<string> maPhongBan, int thangCanhBao, System.DateTime denNgay, int soTuoi);
        ns_hosonhansu GetbySoSoBHXH(string soSoBHYT);
        ns_hosonhansu GetbySoTheBHYT(string soTheBHYT);
        void UpdateCongtyId(string congtyId);
        bool updateChucvu();
        bool updateMaNhanVienLuongAndHDLD(string congtyID);
        bool updateHovaTenNV();
        bool updateMaNhanVienLuongAndHDLDRestore(string congtyID);
        bool updateMaPhongBan(string congtyID);
        bool IsExistNV(string maNV, string maPhongBan);
        List<string> GetListID(string Contyid);
        bool ChuyenPhongBan(string maPBNhan, IList<string> lstMaNV, string tenPB);
        /// <summary>
        /// total is passed by ref, so the implementation can write a value into it besides
        /// returning the page, and maPhongBan defaults to empty.
        /// </summary>
        List<ns_hosonhansu> GetListPaging(string congTyID, ref int total, int pageIndex, int pageSize, string str_timkiem, string maPhongBan = "");
        /// <summary>
        /// These three checks each take the value to test plus maNV and congTyID and return bool.
        /// </summary>
        bool CheckSoSoBHXH(string sosoBHXH, string maNV, string congTyID);
        bool CheckMaSoBHXH(string MaSoBHXH, string maNV, string congTyID);
        bool CheckCMND(string cmnd, string maNV, string congTyID);
        ns_hosonhansu GetNSBySoSoBHXH(string Contyid, string sosoBHXH);
        ns_hosonhansu GetNSByCMT(string congTyID, string CMT);
        bool SaveOrUpdate(IList<ns_hosonhansu> list);
        List<ns_hosonhansu> GetNSByMaPhongBan(string MaPhongBan);
        List<ns_hosonhansu> Get_ByMaPhongBanTS(string MaPhongBan);
        /// <summary>
        /// Receives a company id and five related lists in one call, with a single bool for the
        /// outcome.
        /// </summary>
        bool AddHoSoNhanVien(string congTyId,
            List<ns_phongban> ns_Phongbans,
            List<ns_hosonhansu> ns_Hosonhansus,
            List<ns_hosonhansu_GiaDinh> ns_Hosonhansu_GiaDinhs,
            List<ns_hosonhansu_Luong> ns_Hosonhansu_Luongs,
            List<ns_hosonhansu_HDLD> ns_Hosonhansu_HDLDs);
        void UnbindSession(List<ns_hosonhansu> list);
    }
}
