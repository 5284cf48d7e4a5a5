using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TS_959
    {
        // The procedure the hosting screen runs this list for.
        public D02TS959Enum_ThuTuc thutuc { get; set; }

        // A changed TK01 row as _959_HN_BaoTang hands it over; the copy into the matching rows is ChangeDataToTK01's.
        public void GetDataRow(UltraGridRow row, Dictionary<string, string> map) => ChangeDataToTK01(row);

        // Grid column keys that D02TS_959 reads by name: the insurance and ID card numbers are the TK01 and D02 columns SoDinhDanh and CMND; the others are the columns' own names.
        public static class Column
        {
            public const string BHXH_SO = "SoDinhDanh", SO_CMND = "CMND", MA_SO_BHXH = "MA_SO_BHXH", HO_TEN_NGUOI_SINH = "HO_TEN_NGUOI_SINH";
            public const string SO_THU_TU_KHAI_SINH = "SO_THU_TU_KHAI_SINH", NAM_SINH = "NAM_SINH", GIOI_TINH = "GIOI_TINH";
            public const string DIEU_KIEN_HUONG_BHXH = "DIEU_KIEN_HUONG_BHXH", QUYEN_LOI_PHU_SAN_PHU_KHOA = "QUYEN_LOI_PHU_SAN_PHU_KHOA";
            public const string BENH_DUOC_QLBH = "BENH_DUOC_QLBH", MA_BENH = "MA_BENH", HINH_THOI_DIEU_TRI = "HINH_THOI_DIEU_TRI", SO_THAI_CHET_NON = "SO_THAI_CHET_NON";
            public const string NGAY_THANG_VIEC_GUI_HS_DE_NGHI_GQ = "NGAY_THANG_VIEC_GUI_HS_DE_NGHI_GQ", THOI_GIAN_NGHI_THUC_TE = "THOI_GIAN_NGHI_THUC_TE";
            public const string THOI_GIAN_NGHI_HUONG_THEO_QD = "THOI_GIAN_NGHI_HUONG_THEO_QD", MUC_LUONG_THUC_TE_2_THANG = "MUC_LUONG_THUC_TE_2_THANG";
            public const string SO_TO_SO_BIEN_BAN_XAC_NHAN_BQ_CONG_DOAN = "SO_TO_SO_BIEN_BAN_XAC_NHAN_BQ_CONG_DOAN";
            public const string MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL = "MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL", MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM = "MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM";
        }

        // The row-kind code (D02TS959Enum: 111 increase line, 199 increase total, 211 decrease line...) sits in STT.
        private static class UltraGridColumnKey
        {
            public const string TypeOption = "STT";
        }

        // Keys of the rows the delete command reads: the row kind, the saved row's id, and the cell the cursor returns to.
        private static class CnstColGr3_959
        {
            public const string COT_TasKCloud_LoaiNghiViec = "STT", COT_TasKCloud_IdDel = "ID", COT_TT_37_MaBHXH = "SoDinhDanh";
        }
    }
}
