namespace vBHXH {
    internal partial class FormResource {
        
        internal static string _07SHB_DienThoai {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989706), resourceCulture);
            }
        }
        
        internal static string _07SHB_Email {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989742), resourceCulture);
            }
        }
        
        internal static string _07SHB_Group_BHTN {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989770), resourceCulture);
            }
        }
        
        internal static string _07SHB_Group_HuuTri {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989808), resourceCulture);
            }
        }
        
        internal static string _07SHB_HDLDSo {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989850), resourceCulture);
            }
        }
        
        internal static string _07SHB_HoTen {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989880), resourceCulture);
            }
        }
        
        internal static string _07SHB_ID {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989908), resourceCulture);
            }
        }
        
        internal static string _07SHB_LoaiHD {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989930), resourceCulture);
            }
        }
        
        internal static string _07SHB_NgayCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989960), resourceCulture);
            }
        }
        
        internal static string _07SHB_NgaySinh {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(989992), resourceCulture);
            }
        }
        
        internal static string _07SHB_NguyenQuan {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990026), resourceCulture);
            }
        }
        
        internal static string _07SHB_NoiCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990064), resourceCulture);
            }
        }
        
        internal static string _07SHB_NoiCuTru {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990094), resourceCulture);
            }
        }
        
        internal static string _07SHB_Nu {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990128), resourceCulture);
            }
        }
        
        internal static string _07SHB_QuaTrinhDongBH {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990150), resourceCulture);
            }
        }
        
        internal static string _07SHB_QuyenLoi {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990196), resourceCulture);
            }
        }
        
        internal static string _07SHB_SoSo {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990230), resourceCulture);
            }
        }
        
        internal static string _07SHB_SoTheBHYT {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990256), resourceCulture);
            }
        }
        
        internal static string _07SHB_SoTKCaNhan {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990292), resourceCulture);
            }
        }
        
        internal static string _07SHB_STT {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990330), resourceCulture);
            }
        }
        
        internal static string _07SHB_TaiNganHang {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990354), resourceCulture);
            }
        }

        internal static string _07SHB_TongNam_BHTN {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990394), resourceCulture);
            }
        }
        
        internal static string _07SHB_TongNam_HuuTri {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990436), resourceCulture);
            }
        }

        internal static string _07SHB_TongThang_BHTN {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990482), resourceCulture);
            }
        }
        
        internal static string _07SHB_TongThang_HuuTri {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990528), resourceCulture);
            }
        }

        internal static string _09aHSB_ChetNgay {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990578), resourceCulture);
            }
        }
        
        internal static string _09aHSB_DSNhanThan {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990614), resourceCulture);
            }
        }
        
        internal static string _09aHSB_HoTenNguoiChet {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990654), resourceCulture);
            }
        }
        
        internal static string _09aHSB_HoTenNguoiKhai {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990702), resourceCulture);
            }
        }
        
        internal static string _09aHSB_NgayCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990750), resourceCulture);
            }
        }
        
        internal static string _09aHSB_NgaySinhNguoiKhai {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990784), resourceCulture);
            }
        }
        
        internal static string _09aHSB_NoiCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990838), resourceCulture);
            }
        }
        
        internal static string _09aHSB_NoiCuTruNguoiKhai {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990870), resourceCulture);
            }
        }
        
        internal static string _09aHSB_NoiHuongLuong {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990924), resourceCulture);
            }
        }
        
        internal static string _09aHSB_QuanHeVoiNgChet {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(990970), resourceCulture);
            }
        }
        
        internal static string _09aHSB_SoCMNDNguoiKhai {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991020), resourceCulture);
            }
        }
        
        internal static string _09aHSB_SoSoBHXH {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991070), resourceCulture);
            }
        }
        
        internal static string _09aHSB_STT {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991106), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_CapBv {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991132), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_DenNgay {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991164), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_Dv {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991200), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_HoVaTen {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991226), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_LyDo {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991262), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_MaDv {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991292), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_NgayKCB {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991322), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_NgaySinh {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991358), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_NguoiKCB {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991396), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_QuyenSo {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991434), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_So {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991470), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_SoKCB {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991496), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_SoNgay {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991528), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_SoNgayThucNghi {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991562), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_SoSo {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991612), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_Stt {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991642), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_TenCoSo {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991670), resourceCulture);
            }
        }
        
        internal static string _11A_HSB_TuNgay {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991706), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_ChuTK {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991740), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_CMND_NgayCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991772), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_CMND_NoiCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991818), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_CMND_So {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991862), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_HoTen {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991898), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_NgayLamDon {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991930), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_NgaySinhCon {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(991972), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_NoiCuTru {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992016), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_Sdt {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992054), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_SoBHXH {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992082), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_SoNamDong {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992116), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_SoThangDong {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992156), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_SoTK {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992200), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_Stt {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992230), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_ThangNghiViec {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992258), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_TKChiNhanh {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992306), resourceCulture);
            }
        }
        
        internal static string _11B_HSB_TKNganHang {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992348), resourceCulture);
            }
        }
        
        internal static string _12_HSB_ChiNhanh {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992390), resourceCulture);
            }
        }
        
        internal static string _12_HSB_Chutk {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992426), resourceCulture);
            }
        }
        
        internal static string _12_HSB_DiaChi {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992456), resourceCulture);
            }
        }
        
        internal static string _12_HSB_HoTen {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992488), resourceCulture);
            }
        }
        
        internal static string _12_HSB_MaSoBHXH {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992518), resourceCulture);
            }
        }
        
        internal static string _12_HSB_NganHang {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992554), resourceCulture);
            }
        }
        
        internal static string _12_HSB_Ngaycap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992590), resourceCulture);
            }
        }
        
        internal static string _12_HSB_NgayDangKy {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992624), resourceCulture);
            }
        }
        
        internal static string _12_HSB_NgaySinh {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992664), resourceCulture);
            }
        }
        
        internal static string _12_HSB_NguyenNhan {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992700), resourceCulture);
            }
        }
        
        internal static string _12_HSB_NoiCap {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992740), resourceCulture);
            }
        }
        
        internal static string _12_HSB_NoiCuTru {
            get {
                return ResourceManager.GetString(EncodedStrings.Table.Decode(992772), resourceCulture);
            }
        }
    }
}
