namespace vBHXH
{
    internal partial class FormResource {

        internal static string _02QD52_NoiNhanLuong {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_NoiNhanLuong", resourceCulture);
            }
        }
        
        internal static string _02QD52_QHNgHuongHuuTri {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_QHNgHuongHuuTri", resourceCulture);
            }
        }
        
        internal static string _02QD52_SoCMND {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_SoCMND", resourceCulture);
            }
        }
        
        internal static string _02QD52_SoDT {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_SoDT", resourceCulture);
            }
        }
        
        internal static string _02QD52_SoTaiKhoan {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_SoTaiKhoan", resourceCulture);
            }
        }
        
        internal static string _02QD52_STT {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_STT", resourceCulture);
            }
        }
        
        internal static string _02QD52_TuTranNgay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD52_TuTranNgay", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct01 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct01", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct02 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct02", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct03 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct03", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct04 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct04", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct05 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct05", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct06 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct06", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct07 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct07", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct08 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct08", resourceCulture);
            }
        }
        
        internal static string _02QD613_ct09 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_ct09", resourceCulture);
            }
        }
        
        internal static string _02QD613_DiaChi {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_02QD613_DiaChi", resourceCulture);
            }
        }
        
        internal static string _03bDS_DenNgay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_DenNgay", resourceCulture);
            }
        }
        
        internal static string _03bDS_GhiChu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_GhiChu", resourceCulture);
            }
        }
        
        internal static string _03bDS_GioiTinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_GioiTinh", resourceCulture);
            }
        }
        
        internal static string _03bDS_HoTen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_HoTen", resourceCulture);
            }
        }

        internal static string _03bDS_MaBv {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_MaBv", resourceCulture);
            }
        }
        
        internal static string _03bDS_MaThe {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_MaThe", resourceCulture);
            }
        }
        
        internal static string _03bDS_NgaySinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_NgaySinh", resourceCulture);
            }
        }
        
        internal static string _03bDS_SoSo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_SoSo", resourceCulture);
            }
        }
        
        internal static string _03bDS_Stt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_Stt", resourceCulture);
            }
        }
        
        internal static string _03bDS_TenBv {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_TenBv", resourceCulture);
            }
        }
        
        internal static string _03bDS_Tinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_Tinh", resourceCulture);
            }
        }
        
        internal static string _03bDS_TuNgay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_03bDS_TuNgay", resourceCulture);
            }
        }
        
        internal static string _04SBH_TS_GhiChu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_04SBH_TS_GhiChu", resourceCulture);
            }
        }
        
        internal static string _04SBH_TS_GioiTinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_04SBH_TS_GioiTinh", resourceCulture);
            }
        }
        
        internal static string _04SBH_TS_HoVaTen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_04SBH_TS_HoVaTen", resourceCulture);
            }
        }
        
        internal static string _04SBH_TS_NgaySinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_04SBH_TS_NgaySinh", resourceCulture);
            }
        }
        
        internal static string _04SBH_TS_NoiCuTru {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_04SBH_TS_NoiCuTru", resourceCulture);
            }
        }
        
        internal static string _04SBH_TS_Stt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_04SBH_TS_Stt", resourceCulture);
            }
        }
        
        internal static string _05AHSB_ChiNhanh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_ChiNhanh", resourceCulture);
            }
        }
        
        internal static string _05AHSB_ChuTK {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_ChuTK", resourceCulture);
            }
        }
        
        internal static string _05AHSB_DiaChi {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_DiaChi", resourceCulture);
            }
        }
        
        internal static string _05AHSB_DonVi {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_DonVi", resourceCulture);
            }
        }
        
        internal static string _05AHSB_GhiChu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_GhiChu", resourceCulture);
            }
        }
        
        internal static string _05AHSB_HoTen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_HoTen", resourceCulture);
            }
        }
        
        internal static string _05AHSB_LanBiTNLD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_LanBiTNLD", resourceCulture);
            }
        }
        
        internal static string _05AHSB_NganHang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_NganHang", resourceCulture);
            }
        }
        
        internal static string _05AHSB_NgayCap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_NgayCap", resourceCulture);
            }
        }
        
        internal static string _05AHSB_NgheNghiep {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_NgheNghiep", resourceCulture);
            }
        }
        
        internal static string _05AHSB_NhiemVu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_NhiemVu", resourceCulture);
            }
        }
        
        internal static string _05AHSB_NoiCap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_NoiCap", resourceCulture);
            }
        }
        
        internal static string _05AHSB_SoCMND {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_SoCMND", resourceCulture);
            }
        }
        
        internal static string _05AHSB_SoCongVan {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_SoCongVan", resourceCulture);
            }
        }
        
        internal static string _05AHSB_SoSoBHXH {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_SoSoBHXH", resourceCulture);
            }
        }
        
        internal static string _05AHSB_SoTK {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_SoTK", resourceCulture);
            }
        }
        
        internal static string _05AHSB_TomTat {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_05AHSB_TomTat", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_BHTN_DenNam {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHTN_DenNam", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_BHTN_DenThang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHTN_DenThang", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_BHTN_TongNam {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHTN_TongNam", resourceCulture);
            }
        }

        internal static string _06b_SBH_BHTN_TongThang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHTN_TongThang", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_BHXH_DenNam {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHXH_DenNam", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_BHXH_DenThang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHXH_DenThang", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_BHXH_TongNam {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHXH_TongNam", resourceCulture);
            }
        }

        internal static string _06b_SBH_BHXH_TongThang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_BHXH_TongThang", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_CMND {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_CMND", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_DanToc {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_DanToc", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_Emal {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_Emal", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_GioiTinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_GioiTinh", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_HoVaTen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_HoVaTen", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_NganHang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_NganHang", resourceCulture);
            }
        }

        internal static string _06b_SBH_NgayCap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_NgayCap", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_NgaySinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_NgaySinh", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_NguyenQuan {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_NguyenQuan", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_NoiCap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_NoiCap", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_NoiCuTru {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_NoiCuTru", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_QuaTrinh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_QuaTrinh", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_QuyenLoiKham {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_QuyenLoiKham", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_Sdt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_Sdt", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_SoSo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_SoSo", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_SoTaiKhoan {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_SoTaiKhoan", resourceCulture);
            }
        }

        internal static string _06b_SBH_SoTheBHYT {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_SoTheBHYT", resourceCulture);
            }
        }
        
        internal static string _06b_SBH_Stt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_06b_SBH_Stt", resourceCulture);
            }
        }
        
        internal static string _07_SBH_MaSo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07_SBH_MaSo", resourceCulture);
            }
        }
        
        internal static string _07SHB_CMND {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07SHB_CMND", resourceCulture);
            }
        }
        
        internal static string _07SHB_DanToc {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07SHB_DanToc", resourceCulture);
            }
        }
        
        internal static string _07SHB_DenNam_BHTN {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07SHB_DenNam_BHTN", resourceCulture);
            }
        }

        internal static string _07SHB_DenNam_HuuTri {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07SHB_DenNam_HuuTri", resourceCulture);
            }
        }
        
        internal static string _07SHB_DenThang_BHTN {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07SHB_DenThang_BHTN", resourceCulture);
            }
        }
        
        internal static string _07SHB_DenThang_HuuTri {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("_07SHB_DenThang_HuuTri", resourceCulture);
            }
        }
    }
}
