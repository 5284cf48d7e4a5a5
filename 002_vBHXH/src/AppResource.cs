namespace vBHXH
{
    /// <summary>
    /// Texts of the staff-record screen: the names of its lookup combos (which the cascade in
    /// loadlistbyNameCbb switches on), the columns of the hamlet combo, and the lookup messages.
    /// </summary>
    internal static partial class AppResource
    {
        internal const string SearchCbbTinhKhaiSinh = "ucTinhKS";
        internal const string CbbHuyenKhaiSinh = "ucHuyenKS";
        internal const string CbbPhuongXaKhaiSinh = "ucXaKS";
        internal const string CbbtinhHKQuan = "ucHoKhauTinhThanh";
        internal const string CbbQuanTinh = "ucHoKhauQuanHuyen";
        internal const string CbbPhuongXaHK = "ucHoKhauPhuongXa";
        internal const string CbbTinhDiaChiHT = "ucDiaChiTinhThanh";
        internal const string CbbQuanDiaChiHT = "ucDiaChiQuanHuyen";
        internal const string CbbPhuognDiaChiHT = "ucDiaChiPhuongXa";
        internal const string SearchCbbbenhvien = "ucNoiKhamChuaBenhTinhThanh";
        internal const string CbbMaBenhVien = "ucNoiKhamChuaBenh";
        internal const string cbbTinh_PhuongXa_ChuHo = "cbbDiaChiTinh_Chuho";
        internal const string cbbPhuong_PhuongXa_ChuHo = "cbbDiaChiHuyen_ChuHo";
        internal const string cbbXa_PhuongXa_ChuHo = "cbbDiaChiXa_ChuHo";
        internal const string CbbChucVu = "ucChucVu";
        internal const string CbbMaCongViec = "ucbbChucDanh";

        /// <summary>Display and value columns of the hamlet combo (dm_thon).</summary>
        internal const string SearchCbbTenLable = "TenThon";
        internal const string SearchCbbCode = "MaThon";

        internal const string MsgErrorNotExistCity = "Tỉnh/thành phố không tồn tại";
        internal const string MsgErrorNotExistDistrict = "Quận/huyện không tồn tại";
        internal const string MsgErrorNotExistWard = "Phường/xã không tồn tại";
        internal const string MsgErrorNotExistedHospitalCode = "Mã bệnh viện không tồn tại";
        internal const string MsgErrorNotExistedChucVu = "Chức vụ không tồn tại";
        internal const string MsgErrorNotExistedNCongViec = "Công việc không tồn tại";
    }
}
