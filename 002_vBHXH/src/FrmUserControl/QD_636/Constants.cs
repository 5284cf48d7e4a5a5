namespace vBHXH.FrmUserControl.QD_636
{
    // Codes, names and texts that the Decision 636 screens read; written from their names and callers.

    /// <summary>States that a save writes to the declaration period (kykekhai.TrangThai).</summary>
    public static class Enums
    {
        public static class EnumThamGia
        {
            public const int THANHCONG = 1;
            public const int TAMLUU = 2;
        }
    }

    /// <summary>Claim types (kykekhai.Loai) whose sample file the FileMau link opens.</summary>
    public enum HSBHXHEnum
    {
        HS_TRO_CAP_TU_QUY_SK_KHONG_RO_TAT_NGUYEN_TNGIA = 6301,
        HS_TRO_CAP_ROI_QUY_SUC_KHOE = 6302,
        HS_NGHI_DUONG_PHUC_HOI_SUC_KHOE = 6303,
        HS_DE_CON_TU_QUY_SK = 6306
    }

    /// <summary>Embedded sample files, their folder and the files saved beside them.</summary>
    public static class FilesName
    {
        public const string HS_TRO_CAP_TU_QUY_SK_KHONG_RO_TAT_NGUYEN_TNGIA = "HS_TRO_CAP_TU_QUY_SK_KHONG_RO_TAT_NGUYEN_TNGIA";
        public const string HS_TRO_CAP_ROI_QUY_SUC_KHOE = "HS_TRO_CAP_ROI_QUY_SUC_KHOE";
        public const string HS_NGHI_DUONG_PHUC_HOI_SUC_KHOE = "HS_NGHI_DUONG_PHUC_HOI_SUC_KHOE";
        public const string HS_DE_CON_TU_QUY_SK = "HS_DE_CON_TU_QUY_SK";
        public const string ThuMucMau = "vBHXH.Template.";
        public static readonly string[] Thuvien = null;
    }

    /// <summary>Extension of the sample files.</summary>
    public static class UrlConstant
    {
        public const string SerialKey = ".xls";
    }

    /// <summary>Sheet names of the claim workbook.</summary>
    public static class TableName
    {
        public const string C70A_636_dt = "C70A_636_dt";
        public const string BV_QD_636_dt = "BV_QD_636_dt";
        public const string GCN_QD_636_dt = "GCN_QD_636_dt";
    }

    /// <summary>Period caption parts.</summary>
    public static class ResxEn_Vn
    {
        public const string Label_Dot = "Năm ";
        public const string Label_Quy = " - Quý ";
        public const string Label_Lan = " - Đợt ";
    }

    /// <summary>Name of the hidden check column (IdVang) that a loaded row starts unticked.</summary>
    public static class DomainConstant
    {
        public const string TEXTBOX_KEY_COLUMN = "Id";
        public const string TEMP = "Vang";
    }

    /// <summary>Column that marks an adjustment row as arrears.</summary>
    public static class ConstDatabase
    {
        public const string BHXHDieuChinh_TruyThu_column = "PhatSinh_DieuChinh";
    }

    /// <summary>Value written to the adjustment column of a loaded row: a code of the column's own list (lstDieuChinh_PhatSinh), as new rows start with.</summary>
    public static class LocalDataResxEnVn
    {
        public const int Key_3 = 1;
    }

    /// <summary>Period kinds (kykekhai.Loai) of claims made outside the province.</summary>
    public static class MLSPLoaiKyKeKhaiDTNgoaiTinh
    {
        public const int KyHienTai = 0;
        public const int MaTruocNam = 1;
        public const int MaNamTruoc = 2;
    }

    /// <summary>Declaration rounds (kykekhai.Loai) that name the exported file.</summary>
    public enum eKyKeKhai
    {
        KeKhaiLan1 = 1,
        KeKhaiDieuChinh = 2,
        KeKhaiBoSung = 3
    }

    /// <summary>First declaration (kykekhai.Loai), whose copied rows keep their detail flag.</summary>
    public enum LoaiDaoTao
    {
        LANDAU = 1
    }

    /// <summary>Participant group (kykekhai.Loai) whose names are not rewritten.</summary>
    public enum EnumNhomDoiTuong
    {
        Khac = 0
    }

    /// <summary>Report kinds (kykekhai.Loai) that change which documents a claim row flags.</summary>
    public static class LoaiBaoCao
    {
        public const int AutoDelete_24_Thang = 24;
        public const int BaoCaoBenhHiemNgheo_Thang01_Nam2019 = 201901;
        public const int BaoCaoBenhHiemNgheo_Thang06_Nam2019 = 201906;
    }

    /// <summary>Columns of the claim row that an evidence row copies.</summary>
    public static class C70_DT
    {
        public const string wcIdC70A = "IdC70A";
        public const string wcHSNS_Ma = "MaNhanVien";
        public const string wcHSNS_SoDinhDanh = "SoCMND";
        public const string wcHSNS_Ten = "HoTen";
        public const string wcTuNgay = "TuNgayDonViDeNghi";
        public const string wcDenNgay = "DenNgayDonViDeNghi";
    }

    /// <summary>Text lengths of the grid columns.</summary>
    public static class PropertyMaxLength
    {
        public const int Length10 = 10;
        public const int Length50 = 50;
        public const int Length100 = 100;
        public const int Length1000 = 1000;
    }

    /// <summary>Digit counts of the number columns.</summary>
    public static class TypeExtension
    {
        public const int MaxLength2 = 2;
        public const int MaxLength4 = 4;
    }

    /// <summary>Date format of the grid columns.</summary>
    public static class ConstFormat
    {
        public const string FORMAT_SHORT_DATE = "dd/MM/yyyy";
    }

    /// <summary>Row-number column of the grids.</summary>
    public static class ConstKey
    {
        public const string NAME_COLUMN_STT = "STT";
    }

    /// <summary>Numbers of the card-view layout.</summary>
    public static class ConstValue
    {
        public const int NUMBER_ZERO = 0;
        public const int NUMBER_ONE = 1;
        public const int NUMBER_TWO = 2;
        public const int NUMBER_TWO_HUNDRED_EIGHTY = 280;
    }

    public partial class C70A_636
    {
        /// <summary>Claim kinds (kykekhai.Loai) that pick the sheets of the import workbook.</summary>
        public enum Loai
        {
            HoSoKeHoach = 6301,
            HoSoVayVonVaoAnSinhXaHoi = 6302,
            HoSoGiamDinhVaChuaDu7NgayLam = 6303,
            HoSoGiamDinhDuSangElbevoCoSoKCBKhac = 6305
        }

        private const string vEJSIdPhatSinh = "{0:00000}";
        private const string vEJSThongBaoNo = "1";
    }
}
