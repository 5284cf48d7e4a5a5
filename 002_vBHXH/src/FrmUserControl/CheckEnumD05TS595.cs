/*
 * Classifies rows of the D05TS_595 grid by the D05TS595Enum value held in their STT column.
 * IsColumnEditColor and both IsColumnEdit overloads return true only for the four labour rows:
 * GiamLaoDong, TangLaoDong and their MucDong variants. GetLoai turns a row's STT into a type ID;
 * heading and total rows give 0.
 */
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
    }

    public static class CheckEnumD05TS595
    {
        public static bool IsColumnEditColor(object objectRow)
        {
            // objectRow must be an UltraGridRow whose STT cell holds a value castable to
            // D05TS595Enum.
            var row = objectRow as UltraGridRow;
            var stt = (D05TS595Enum)row.Cells["STT"].Value;
            if (stt == D05TS595Enum.GiamLaoDong || 
                stt == D05TS595Enum.TangLaoDong ||
                stt == D05TS595Enum.GiamLaoDongMucDong || 
                stt == D05TS595Enum.TangLaoDongMucDong)
                return true;
            return false;
        }
        public static bool IsColumnEdit(object objectRow)
        {
            // Starts at TangTieuDe, a heading row, so an empty STT or an object of another type
            // yields false.
            var sttFormatRow = D05TS595Enum.TangTieuDe;
            var rowUltraGrid = objectRow as UltraGridRow;
            var rowDataRow = objectRow as DataRow;
            // STT is read from whichever row type was passed; an empty STT keeps the default.
            if (rowDataRow != null && !string.IsNullOrEmpty(rowDataRow["STT"].ToString()))
                sttFormatRow = (D05TS595Enum)rowDataRow["STT"];
            else if (rowUltraGrid != null && !string.IsNullOrEmpty(rowUltraGrid.Cells["STT"].Value.ToString()))
                sttFormatRow = (D05TS595Enum)rowUltraGrid.Cells["STT"].Value;
            if (sttFormatRow == D05TS595Enum.GiamLaoDong ||
                sttFormatRow == D05TS595Enum.TangLaoDong ||
                sttFormatRow == D05TS595Enum.GiamLaoDongMucDong ||
                sttFormatRow == D05TS595Enum.TangLaoDongMucDong)
                return true;
            return false;
        }
        /// <summary>
        /// Same test as the row overloads, for callers that already hold the enum value.
        /// </summary>
        public static bool IsColumnEdit(D05TS595Enum stt)
        {
            if (stt == D05TS595Enum.GiamLaoDong ||
                stt == D05TS595Enum.TangLaoDong ||
                stt == D05TS595Enum.GiamLaoDongMucDong ||
                stt == D05TS595Enum.TangLaoDongMucDong)
                return true;
            return false;
        }

        public static int GetLoai(D05TS595Enum stt)
        {
            switch (stt)
            {
                // Heading and total rows carry no type.
                case D05TS595Enum.TangTieuDe:
                case D05TS595Enum.TangTieuDeLaoDong:
                case D05TS595Enum.TangTieuDeMucDong:
                case D05TS595Enum.CongTang:
                case D05TS595Enum.GiamTieuDe:
                case D05TS595Enum.GiamTieuDeLaoDong:
                case D05TS595Enum.GiamTieuDeMucDong:
                case D05TS595Enum.CongGiam:
                    return 0;
                case D05TS595Enum.TangLaoDong:
                    // First throws if lstLoai has no entry with the requested ID; otherwise it
                    // returns that same ID, so TangLaoDong gives 1.
                    return CaseClass.lstLoai.First(c => c.ID == 1).ID;
                case D05TS595Enum.TangLaoDongMucDong:
                    return CaseClass.lstLoai.First(c => c.ID == 2).ID;
                case D05TS595Enum.GiamLaoDong:
                    return CaseClass.lstLoai.First(c => c.ID == 3).ID;
                case D05TS595Enum.GiamLaoDongMucDong:
                    return CaseClass.lstLoai.First(c => c.ID == 4).ID;
                // Any enum value not listed above also maps to 0.
                default:
                    return 0;
            }
        }
    }
}
