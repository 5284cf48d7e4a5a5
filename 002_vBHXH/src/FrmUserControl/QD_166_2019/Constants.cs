namespace vBHXH.FrmUserControl.QD_166_2019
{
    // Codes, names and texts that the Decision 166 (M01) screens read; written from their names and callers.

    /// <summary>M01 appendix types (kykekhai.Loai): A holds all three lists, B sickness, C maternity, D recovery.</summary>
    public enum E_PhucLuc_SoHoa
    {
        M01A_166 = 1661,
        M01B_166 = 1662,
        M01C_166 = 1663,
        M01D_166 = 1664,
        M01B_166_9 = 89619,
        M01C_166_9 = 89620,
        M01D_166_9 = 89621
    }

    /// <summary>Decision 166 declaration types (kykekhai.Loai) whose sample file FileMau opens.</summary>
    public enum ELoaiHSKhamChuaBenhBHYT
    {
        QD166_M01 = 1661,
        QD166_M02_BIEN = 16602,
        QD166_M02_KBQ = 16603,
        QD166_M03 = 16604,
        QD166_M03_BIEN = 16605,
        QD166_M04 = 16606,
        QD166_M04_BIEN = 16607
    }

    /// <summary>The three lists of an M01 declaration: the GetTable kind of each grid.</summary>
    public static class QD595_HS
    {
        public const string DuongThai = "hs_hsdata_166_omdau_dt";
        public const string NghiHuongCheDoOm = "hs_hsdata_166_thaisan_dt";
        public const string NghiDuongSan = "hs_hsdata_166_duongsuc_dt";
    }

    /// <summary>Tab keys, sheet names and import templates of the three lists.</summary>
    public static class tabName
    {
        public const string hs_hsdata_166_omdau_dt = QD595_HS.DuongThai;
        public const string hs_hsdata_166_thaisan_dt = QD595_HS.NghiHuongCheDoOm;
        public const string hs_hsdata_166_duongsuc_dt = QD595_HS.NghiDuongSan;
        public const string HSB_166_OmDau = "HSB_166_OmDau";
        public const string HSB_166_ThaiSan = "HSB_166_ThaiSan";
        public const string HSB_166_DuongSuc = "HSB_166_DuongSuc";
        public const string StringToConst68 = "M01A_166";
        public const string StringToConst69 = "M01B_166";
        public const string StringToConst70 = "M01C_166";
        public const string StringToConst71 = "M01D_166";
    }

    /// <summary>Unit columns that lead every list.</summary>
    public static class QD_166
    {
        public const string ma_don_vi = "ma_don_vi";
        public const string ms_bhxh_dv = "ms_bhxh_dv";
    }

    /// <summary>The row's delete mark, a column outside the entity.</summary>
    public static class HoSoV2
    {
        public const string CheckHide = "CheckHide";
    }

    /// <summary>Claim forms, each named by the part its grid's name carries.</summary>
    public enum FormDanhMuc
    {
        M01_Thai_san,
        M01_Nghi_NuuDuong,
        M01_Nghi_Giam_dinh_suc_khoe
    }

    public static class DanhMuc
    {
        public static string GetIDFormDanhMuc(FormDanhMuc form)
        {
            return form == FormDanhMuc.M01_Thai_san ? CommonName.G01 : form == FormDanhMuc.M01_Nghi_NuuDuong ? CommonName.G02 : CommonName.G04;
        }
    }

    /// <summary>Name parts of the sickness, maternity and recovery grids, and status columns.</summary>
    public static class CommonName
    {
        public const string G01 = "OmDau";
        public const string G02 = "ThaiSan";
        public const string G04 = "DuongSuc";

        public static class DataBase
        {
            public static class hs_M01_HSB_166_dt
            {
                public const string Status_Ld = "Status_Ld";
                public const string Status_NLd = "Status_NLd";
            }
        }
    }

    /// <summary>Grid names, unit codes and messages of the list checks.</summary>
    public static class ViewResource
    {
        public const string ChamSocConOm = "ugDanhSachOmDau";
        public const string HTDNSC_S_120 = "120";
        public const string HTDNSC_S_132 = "132";
        public const string Thongbao_22 = "Mã ngân hàng không có trong danh mục";
        public const string Waring_B3 = "Tuổi thai phải <= 45";
    }

    /// <summary>Units whose start date may stay empty on the maternity grid.</summary>
    public static class csd
    {
        public const string ValteZo = ViewResource.HTDNSC_S_120;
        public const string MivaZo = ViewResource.HTDNSC_S_132;
        public const string SelnoDor = "78";
    }

    /// <summary>Name and code columns of the paper-attachment list.</summary>
    public static class ChiTieu
    {
        public const string LoaiChiTieu = "Ten_QuanHe";
        public const string MaChiTieu = "Ma_QuanHe";
    }

    /// <summary>Text of the detail button cell of a new or loaded row.</summary>
    public static class ResultString
    {
        public const string RHNgay = "1";
    }

    public static class ConstantsVxml
    {
        public const string Kykekhai_States = ResultString.RHNgay;
    }

    /// <summary>Second-level benefit groups, by the first-level code that contains them.</summary>
    public static class AppFrm001
    {
        public const string NhomDS_QD595_1 = "01";
        public const string NhomDS_QD595_2 = "02";
        public const string NhomDS_QD595_3 = "03";
    }

    /// <summary>Text of the temporary-save wait form.</summary>
    public static class AppFrm052
    {
        public const string LUUTAMDULIEU = "Đang lưu tạm dữ liệu...";
    }

    public partial class M01_HSB_166
    {
        private const string ResultDelete = HoSoV2.CheckHide;
    }

    public partial class M01HSB166_Detail
    {
        private const string tbHocSinh = "ugDanhSachOmDau";
        private const string tbTuThai = "ugDanhSachThaiSan";
        private const string loaiHsTuoiThai = "82";
    }
}
