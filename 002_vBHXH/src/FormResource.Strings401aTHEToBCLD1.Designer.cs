namespace vBHXH {
    internal partial class FormResource {
        
        internal static string _401aTHE_TenDv {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401aTHE_TenDv", resourceCulture);
            }
        }

        internal static string _401bTHE_Bhxh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_Bhxh", resourceCulture);
            }
        }

        internal static string _401bTHE_NDN_DenNgay {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NDN_DenNgay", resourceCulture);
            }
        }

        internal static string _401bTHE_NDN_DiaChi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NDN_DiaChi", resourceCulture);
            }
        }

        internal static string _401bTHE_NDN_HoTen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NDN_HoTen", resourceCulture);
            }
        }

        internal static string _401bTHE_NDN_LyDo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NDN_LyDo", resourceCulture);
            }
        }

        internal static string _401bTHE_NDN_MaTheBHYT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NDN_MaTheBHYT", resourceCulture);
            }
        }

        internal static string _401bTHE_NDN_TuNgay {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NDN_TuNgay", resourceCulture);
            }
        }

        internal static string _401bTHE_NL_GioiTinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NL_GioiTinh", resourceCulture);
            }
        }

        internal static string _401bTHE_NL_HoTen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NL_HoTen", resourceCulture);
            }
        }

        internal static string _401bTHE_NL_NamSinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NL_NamSinh", resourceCulture);
            }
        }

        internal static string _401bTHE_NL_QuanHe {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_NL_QuanHe", resourceCulture);
            }
        }

        internal static string _401bTHE_Stt {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("401bTHE_Stt", resourceCulture);
            }
        }

        internal static string _5B_HSB_Dv {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_Dv", resourceCulture);
            }
        }

        internal static string _5B_HSB_GiayXN {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_GiayXN", resourceCulture);
            }
        }

        internal static string _5B_HSB_GioiTinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_GioiTinh", resourceCulture);
            }
        }

        internal static string _5B_HSB_HoTen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_HoTen", resourceCulture);
            }
        }

        internal static string _5B_HSB_HoTenCon {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_HoTenCon", resourceCulture);
            }
        }

        internal static string _5B_HSB_NgaySinhCon {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_NgaySinhCon", resourceCulture);
            }
        }

        internal static string _5B_HSB_NgayXN {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_NgayXN", resourceCulture);
            }
        }

        internal static string _5B_HSB_NgheNghiep {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_NgheNghiep", resourceCulture);
            }
        }

        internal static string _5B_HSB_NghiDenNgay {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_NghiDenNgay", resourceCulture);
            }
        }

        internal static string _5B_HSB_SoBHXH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_SoBHXH", resourceCulture);
            }
        }

        internal static string _5B_HSB_SoNgayNghi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_SoNgayNghi", resourceCulture);
            }
        }

        internal static string _5B_HSB_Stt {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("5B_HSB_Stt", resourceCulture);
            }
        }

        internal static string A02TS_6thang {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_6thang", resourceCulture);
            }
        }

        internal static string A02TS_ChuaThamGiaBHXH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_ChuaThamGiaBHXH", resourceCulture);
            }
        }

        internal static string A02TS_ChuaThamGiaBHYT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_ChuaThamGiaBHYT", resourceCulture);
            }
        }

        internal static string A02TS_DanToc {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_DanToc", resourceCulture);
            }
        }

        internal static string A02TS_DaThamGiaBHXH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_DaThamGiaBHXH", resourceCulture);
            }
        }

        internal static string A02TS_DaThamGiaBHYT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_DaThamGiaBHYT", resourceCulture);
            }
        }

        internal static string A02TS_DiaChi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_DiaChi", resourceCulture);
            }
        }

        internal static string A02TS_DiDong {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_DiDong", resourceCulture);
            }
        }

        internal static string A02TS_DienThoai {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_DienThoai", resourceCulture);
            }
        }

        internal static string A02TS_HangQuy {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_HangQuy", resourceCulture);
            }
        }

        internal static string A02TS_HangThang {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_HangThang", resourceCulture);
            }
        }

        internal static string A02TS_Hinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_Hinh", resourceCulture);
            }
        }

        internal static string A02TS_HKTT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_HKTT", resourceCulture);
            }
        }

        internal static string A02TS_HoTen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_HoTen", resourceCulture);
            }
        }

        internal static string A02TS_ID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_ID", resourceCulture);
            }
        }

        internal static string A02TS_MaSo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_MaSo", resourceCulture);
            }
        }

        internal static string A02TS_MucThuNhap {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_MucThuNhap", resourceCulture);
            }
        }

        internal static string A02TS_NgayCap {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_NgayCap", resourceCulture);
            }
        }

        internal static string A02TS_NgaySinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_NgaySinh", resourceCulture);
            }
        }

        internal static string A02TS_NoiCap {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_NoiCap", resourceCulture);
            }
        }

        internal static string A02TS_Nu {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_Nu", resourceCulture);
            }
        }

        internal static string A02TS_PhuongThucDong {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_PhuongThucDong", resourceCulture);
            }
        }

        internal static string A02TS_QuocTich {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_QuocTich", resourceCulture);
            }
        }

        internal static string A02TS_SoCMND {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_SoCMND", resourceCulture);
            }
        }

        internal static string A02TS_STT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_STT", resourceCulture);
            }
        }

        internal static string A02TS_ThamGiaBHXHBatBuoc {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_ThamGiaBHXHBatBuoc", resourceCulture);
            }
        }

        internal static string A02TS_ThamGiaBHYT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A02TS_ThamGiaBHYT", resourceCulture);
            }
        }

        internal static string A03_TS_CMT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_CMT", resourceCulture);
            }
        }

        internal static string A03_TS_DanhSach {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_DanhSach", resourceCulture);
            }
        }

        internal static string A03_TS_DanToc {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_DanToc", resourceCulture);
            }
        }

        internal static string A03_TS_DiaChi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_DiaChi", resourceCulture);
            }
        }

        internal static string A03_TS_DTCoDinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_DTCoDinh", resourceCulture);
            }
        }

        internal static string A03_TS_DTDiDong {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_DTDiDong", resourceCulture);
            }
        }

        internal static string A03_TS_GioiTinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_GioiTinh", resourceCulture);
            }
        }

        internal static string A03_TS_HoKhau {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_HoKhau", resourceCulture);
            }
        }

        internal static string A03_TS_HoTen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_HoTen", resourceCulture);
            }
        }

        internal static string A03_TS_MaSo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_MaSo", resourceCulture);
            }
        }

        internal static string A03_TS_NgayCap {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_NgayCap", resourceCulture);
            }
        }

        internal static string A03_TS_NgaySinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_NgaySinh", resourceCulture);
            }
        }

        internal static string A03_TS_NoiCap {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_NoiCap", resourceCulture);
            }
        }

        internal static string A03_TS_NoiDangKyKCB {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_NoiDangKyKCB", resourceCulture);
            }
        }

        internal static string A03_TS_QuocTich {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_QuocTich", resourceCulture);
            }
        }

        internal static string A03_TS_SoNguoiThamGia {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_SoNguoiThamGia", resourceCulture);
            }
        }

        internal static string A03_TS_STT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_STT", resourceCulture);
            }
        }

        internal static string A03_TS_BraverixTru {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_BraverixTru", resourceCulture);
            }
        }

        internal static string A03_TS_ThamGiaBHXH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_ThamGiaBHXH", resourceCulture);
            }
        }

        internal static string A03_TS_ThamGiaBHYT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("A03_TS_ThamGiaBHYT", resourceCulture);
            }
        }

        internal static string BCLD1_DiaChi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_DiaChi", resourceCulture);
            }
        }

        internal static string BCLD1_GhiChu {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_GhiChu", resourceCulture);
            }
        }

        internal static string BCLD1_HDLD_D1Nam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_HDLD_D1Nam", resourceCulture);
            }
        }

        internal static string BCLD1_HDLD_KTH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_HDLD_KTH", resourceCulture);
            }
        }

        internal static string BCLD1_HDLD_XD3Nam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_HDLD_XD3Nam", resourceCulture);
            }
        }

        internal static string BCLD1_HoTen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_HoTen", resourceCulture);
            }
        }

        internal static string BCLD1_LDQH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_LDQH", resourceCulture);
            }
        }

        internal static string BCLD1_LDT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_LDT", resourceCulture);
            }
        }

        internal static string BCLD1_NgayKyHDLD {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_NgayKyHDLD", resourceCulture);
            }
        }

        internal static string BCLD1_NgaySinh {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_NgaySinh", resourceCulture);
            }
        }

        internal static string BCLD1_Nu {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_Nu", resourceCulture);
            }
        }

        internal static string BCLD1_STT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_STT", resourceCulture);
            }
        }

        internal static string BCLD1_TienLuong {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BCLD1_TienLuong", resourceCulture);
            }
        }
    }
}
