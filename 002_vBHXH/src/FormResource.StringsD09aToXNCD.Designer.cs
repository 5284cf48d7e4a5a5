namespace vBHXH {
    internal partial class FormResource {
        
        internal static string D09a_Ts_NgaySinh {
            get {
                return ResourceManager.GetString("D09a_Ts_NgaySinh", resourceCulture);
            }
        }

        internal static string D09a_Ts_SL_BiaSo {
            get {
                return ResourceManager.GetString("D09a_Ts_SL_BiaSo", resourceCulture);
            }
        }

        internal static string D09a_Ts_SL_ToRoi {
            get {
                return ResourceManager.GetString("D09a_Ts_SL_ToRoi", resourceCulture);
            }
        }

        internal static string D09a_Ts_Stt {
            get {
                return ResourceManager.GetString("D09a_Ts_Stt", resourceCulture);
            }
        }

        internal static string ExcelProcess_GetSheet_2003_ {
            get {
                return ResourceManager.GetString("ExcelProcess_GetSheet_2003_", resourceCulture);
            }
        }

        internal static string ExcelProcess_GetSheet_2003_Thông_báo {
            get {
                return ResourceManager.GetString("ExcelProcess_GetSheet_2003_Thông báo", resourceCulture);
            }
        }

        internal static string FrmChiTiet02BHKV_ChucVu {
            get {
                return ResourceManager.GetString("FrmChiTiet02BHKV_ChucVu", resourceCulture);
            }
        }

        internal static string FrmChiTiet02BHKV_DenThang {
            get {
                return ResourceManager.GetString("FrmChiTiet02BHKV_DenThang", resourceCulture);
            }
        }

        internal static string FrmChiTiet02BHKV_DonVi {
            get {
                return ResourceManager.GetString("FrmChiTiet02BHKV_DonVi", resourceCulture);
            }
        }

        internal static string FrmChiTiet02BHKV_GhiChu {
            get {
                return ResourceManager.GetString("FrmChiTiet02BHKV_GhiChu", resourceCulture);
            }
        }

        internal static string FrmChiTiet02BHKV_SoThang {
            get {
                return ResourceManager.GetString("FrmChiTiet02BHKV_SoThang", resourceCulture);
            }
        }

        internal static string FrmChiTiet02BHKV_TuThang {
            get {
                return ResourceManager.GetString("FrmChiTiet02BHKV_TuThang", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_DiaChi {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_DiaChi", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_HoTen {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_HoTen", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_MucThuNhap {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_MucThuNhap", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_NgaySinh {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_NgaySinh", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_NgheNghiep {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_NgheNghiep", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_NguonThuNhap {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_NguonThuNhap", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang1_QHVNgChet {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang1_QHVNgChet", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang2_DiaChi {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang2_DiaChi", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang2_GhiChu {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang2_GhiChu", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang2_HoTen {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang2_HoTen", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang2_SoCMND {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang2_SoCMND", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang3_HoTenNguoiNhan {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang3_HoTenNguoiNhan", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang3_HoTenThanNhan {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang3_HoTenThanNhan", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang3_MoiQuanHe {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang3_MoiQuanHe", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_Bang3_SoCMND {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_Bang3_SoCMND", resourceCulture);
            }
        }

        internal static string FrmChiTiet09AHSB_STT {
            get {
                return ResourceManager.GetString("FrmChiTiet09AHSB_STT", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_BenhVien {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_BenhVien", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_CMT {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_CMT", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_DenThang {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_DenThang", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_DiaChiElbevoTru {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_DiaChiElbevoTru", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_GhiChu {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_GhiChu", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_GioiTinh {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_GioiTinh", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_HoTen {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_HoTen", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_MaSo {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_MaSo", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_NgaySinh {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_NgaySinh", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_QuanHe {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_QuanHe", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_STT {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_STT", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_BraverixTru {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_BraverixTru", resourceCulture);
            }
        }

        internal static string FrmChiTietA03TS_TuThang {
            get {
                return ResourceManager.GetString("FrmChiTietA03TS_TuThang", resourceCulture);
            }
        }

        internal static string FrmReadExcel_btnLoadData_Click_Bạn_chưa_chọn_file_để_tải_dữ_liệu {
            get {
                return ResourceManager.GetString("FrmReadExcel_btnLoadData_Click_Bạn_chưa_chọn_file_để_tải_dữ_liệu", resourceCulture);
            }
        }

        internal static string FrmReadExcel_btnLoadData_Click_Thông_báo {
            get {
                return ResourceManager.GetString("FrmReadExcel_btnLoadData_Click_Thông báo", resourceCulture);
            }
        }

        internal static string FrmReadExcel_TepTinExcelKhongHopLe {
            get {
                return ResourceManager.GetString("FrmReadExcel_TepTinExcelKhongHopLe", resourceCulture);
            }
        }

        internal static string FrmReadExcel_ThongBao {
            get {
                return ResourceManager.GetString("FrmReadExcel_ThongBao", resourceCulture);
            }
        }

        internal static string txt507 {
            get {
                return ResourceManager.GetString("txt507", resourceCulture);
            }
        }

        internal static string txt621 {
            get {
                return ResourceManager.GetString("txt621", resourceCulture);
            }
        }

        internal static string txtc65bhd {
            get {
                return ResourceManager.GetString("txtc65bhd", resourceCulture);
            }
        }

        internal static string XNCD_CMND {
            get {
                return ResourceManager.GetString("XNCD_CMND", resourceCulture);
            }
        }

        internal static string XNCD_DonVi {
            get {
                return ResourceManager.GetString("XNCD_DonVi", resourceCulture);
            }
        }

        internal static string XNCD_GIOITINH {
            get {
                return ResourceManager.GetString("XNCD_GIOITINH", resourceCulture);
            }
        }

        internal static string XNCD_HOTEN {
            get {
                return ResourceManager.GetString("XNCD_HOTEN", resourceCulture);
            }
        }

        internal static string XNCD_LyDo {
            get {
                return ResourceManager.GetString("XNCD_LyDo", resourceCulture);
            }
        }

        internal static string XNCD_NGAYCAP {
            get {
                return ResourceManager.GetString("XNCD_NGAYCAP", resourceCulture);
            }
        }

        internal static string XNCD_NGAYSINH {
            get {
                return ResourceManager.GetString("XNCD_NGAYSINH", resourceCulture);
            }
        }

        internal static string XNCD_NOICAP {
            get {
                return ResourceManager.GetString("XNCD_NOICAP", resourceCulture);
            }
        }

        internal static string XNCD_NOICUTRU {
            get {
                return ResourceManager.GetString("XNCD_NOICUTRU", resourceCulture);
            }
        }

        internal static string XNCD_SDT {
            get {
                return ResourceManager.GetString("XNCD_SDT", resourceCulture);
            }
        }

        internal static string XNCD_SoSoBHXH {
            get {
                return ResourceManager.GetString("XNCD_SoSoBHXH", resourceCulture);
            }
        }

        internal static string XNCD_STT {
            get {
                return ResourceManager.GetString("XNCD_STT", resourceCulture);
            }
        }
    }
}
