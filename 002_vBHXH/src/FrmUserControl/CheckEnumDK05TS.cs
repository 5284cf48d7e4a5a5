using System.Data;
using Infragistics.Win.UltraWinGrid;
using DK05TSEnum = vBHXH.FrmUserControl.DK05_TS_959.DK05TSEnum;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Row kinds of the DK05-TS grid: only the detail rows (one employee each: units digit 1,
    /// e.g. 111, 221) are edited; headings and totals are not.
    /// </summary>
    public static class CheckEnumDK05TS
    {
        /// <summary>Whether the row (DataRow or UltraGridRow) is an editable detail row; a blank STT is not.</summary>
        public static bool IsColumnEdit(object objectRow)
        {
            var stt = DK05TSEnum.TangTieuDe;
            var row = objectRow as UltraGridRow;
            var rows = objectRow as DataRow;
            if (rows != null && !string.IsNullOrEmpty(rows["STT"].ToString()))
                stt = (DK05TSEnum)rows["STT"];
            else if (row != null && !string.IsNullOrEmpty(row.Cells["STT"].Value.ToString()))
                stt = (DK05TSEnum)row.Cells["STT"].Value;
            return IsColumnEdit(stt);
        }

        public static bool IsColumnEdit(DK05TSEnum stt)
        {
            switch (stt)
            {
                case DK05TSEnum.TangLaoDong:
                case DK05TSEnum.TangLaoDongMucDong:
                case DK05TSEnum.TangLaoDongBHYT:
                case DK05TSEnum.TangLaoDongBHTN:
                case DK05TSEnum.GiamLaoDong:
                case DK05TSEnum.GiamLaoDongMucDong:
                case DK05TSEnum.GiamLaoDongBHYT:
                case DK05TSEnum.GiamLaoDongBHTN:
                    return true;
                default:
                    return false;
            }
        }
    }
}
