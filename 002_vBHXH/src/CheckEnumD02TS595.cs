/*
 * Decides whether a form row counts as editable by reading its "Stt" value as a D02TS595Enum and
 * testing it against one set of seven members that all three methods share: GiamLaoDong,
 * TangLaoDong, their MucDong variants, Khac, TangLaoDongBHTN and TangLaoDongBHYT. The methods
 * differ only in where the value comes from: an UltraGridRow cell, a DataRow or UltraGridRow, or
 * the enum itself.
 */
using System.Data;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
    }

    public static class CheckEnumD02TS595
    {
        /// <summary>
        /// Expects an UltraGridRow whose "Stt" cell holds a value castable to D02TS595Enum.
        /// </summary>
        public static bool IsColumnEditColor(object objectRow)
        {
            var stt = (D02TS595Enum)(objectRow as UltraGridRow).Cells["Stt"].Value;
            switch(stt)
            {
                case D02TS595Enum.GiamLaoDong:
                case D02TS595Enum.TangLaoDong:
                case D02TS595Enum.GiamLaoDongMucDong:
                case D02TS595Enum.TangLaoDongMucDong:
                case D02TS595Enum.Khac:
                case D02TS595Enum.TangLaoDongBHTN:
                case D02TS595Enum.TangLaoDongBHYT:
                    return true;
            }
            return false;
        }

        public static bool IsColumnEdit(this object objectRow)
        {
            // TangTieuDe is outside the editable set, so an empty Stt or an object that is neither
            // a DataRow nor an UltraGridRow yields false.
            D02TS595Enum stt = D02TS595Enum.TangTieuDe;
            // DataRow is tried before UltraGridRow.
            if (objectRow as System.Data.DataRow != null && !string.IsNullOrEmpty((objectRow as System.Data.DataRow)["Stt"].ToString()))
                stt = (D02TS595Enum)(objectRow as System.Data.DataRow)["Stt"];
            else if (objectRow is UltraGridRow && !string.IsNullOrEmpty((objectRow as UltraGridRow).Cells["Stt"].Value.ToString()))
                stt = (D02TS595Enum)(objectRow as UltraGridRow).Cells["Stt"].Value;

            switch (stt)
            {
                case D02TS595Enum.GiamLaoDong:
                case D02TS595Enum.TangLaoDong:
                case D02TS595Enum.GiamLaoDongMucDong:
                case D02TS595Enum.TangLaoDongMucDong:
                case D02TS595Enum.Khac:
                case D02TS595Enum.TangLaoDongBHTN:
                case D02TS595Enum.TangLaoDongBHYT:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Lets callers who already hold the enum skip the row lookup; the cases are listed in a
        /// different order, but the set is the same.
        /// </summary>
        public static bool IsColumnEdit(this D02TS595Enum stt)
        {
            switch (stt)
            {
                case D02TS595Enum.GiamLaoDong:
                case D02TS595Enum.TangLaoDong:
                case D02TS595Enum.GiamLaoDongMucDong:
                case D02TS595Enum.TangLaoDongMucDong:
                case D02TS595Enum.TangLaoDongBHTN:
                case D02TS595Enum.Khac:
                case D02TS595Enum.TangLaoDongBHYT:
                    return true;
            }
            return false;
        }
    }
}
