using System.Data;

namespace vBHXH
{
    public partial class D02TS_595
    {
        private static class D02TSFileds
        {
            public const string HoTen = "HoTen";
        }

        // Name under which the sample file is offered for saving.
        private static class Path
        {
            public const string TepMau = "File_Mau_595.xlsx";
        }

        // The row kind being matched and the Excel sheet being read.
        private sealed partial class RowKindContext
        {
            public D02TS595Enum dsTsEnum;
            public ExcelSheet excelSheet;
        }

        private sealed class ExcelSheet
        {
            public DataTable dtExcel;
        }

        // Texts the transfer into the staff records compares and writes: the D02-TS case codes (column PA), the code of
        // the root department, the bracket a name read from a staff record carries in HoTen, and the date-of-birth formats.
        private static class TextConstants
        {
            public const string PA_D02_1 = "CD", PA_D02_2 = "GH", PA_D02_3 = "DC", PA_D02_4 = "KL", PA_D02_5 = "DH", PA_D02_6 = "TD";
            public const string PA_D02_7 = "MB", PA_D02_8 = "TU", PA_D02_9 = "AD", PA_D02_10 = "TS", PA_D02_11 = "GC";
            public const string MAPHONGBANGOC = "PBGOC", Leftbracket = "(";
            public const string DinhDangNgaySinhNam = "{0}", DinhDangNgaySinhThang = "{0:00}/{1}", TextShortDate = "dd/MM/yyyy";
        }
    }
}
