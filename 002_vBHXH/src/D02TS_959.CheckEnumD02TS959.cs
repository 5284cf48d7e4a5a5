/*
 * Decides whether a D02-TS report row is editable by reading its row-kind code and checking it
 * against the labour increase and decrease kinds. It accepts DataRow and UltraGridRow inputs, and
 * an enum overload runs the same test on a code already in hand.
 */
using Infragistics.Excel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using NHibernate;
using sdenum;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handler signature that receives the sender and a DataChangeEventArgs.
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);
    }

    public static class CheckEnumD02TS959
    {
        // The row-kind code (D02TS959Enum) of a D02-TS row sits in its STT column.
        private static class DsTsEnum { public const string enum_mapDefault = "STT"; }

        // Editable rows keep their own colours.
        public static bool IsColumnEditColor(object objectRow) => IsColumnEdit(objectRow);

        /// <summary>
        /// Returns true only for the eight Tang/Giam LaoDong kinds (plain, MucDong, BHTN, BHYT);
        /// any other kind returns false.
        /// </summary>
        public static bool IsColumnEdit(object objectRow)
        {
            // An empty STT value, or an object that is neither row type, keeps this TangTieuDe
            // default, so such rows count as not editable.
            var rowVBH = D02TS959Enum.TangTieuDe;
            if (objectRow is DataRow rows && !string.IsNullOrEmpty(rows[DsTsEnum.enum_mapDefault].ToString())) rowVBH = (D02TS959Enum)rows[DsTsEnum.enum_mapDefault];
            else if (objectRow is UltraGridRow row && !string.IsNullOrEmpty(row.Cells[DsTsEnum.enum_mapDefault].Value.ToString())) rowVBH = (D02TS959Enum)row.Cells[DsTsEnum.enum_mapDefault].Value;
            switch (rowVBH)
            {
                case D02TS959Enum.GiamLaoDong:
                case D02TS959Enum.TangLaoDong:

                case D02TS959Enum.GiamLaoDongMucDong:
                case D02TS959Enum.TangLaoDongMucDong:

                case D02TS959Enum.GiamLaoDongBHTN:
                case D02TS959Enum.TangLaoDongBHTN:

                case D02TS959Enum.GiamLaoDongBHYT:
                case D02TS959Enum.TangLaoDongBHYT:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Holds the same kind list as the row overload; a kind added to one switch must be added
        /// to the other, or the two overloads will disagree.
        /// </summary>
        public static bool IsColumnEdit(D02TS959Enum stt)
        {
            switch (stt)
            {
                case D02TS959Enum.GiamLaoDong:
                case D02TS959Enum.TangLaoDong:

                case D02TS959Enum.GiamLaoDongMucDong:
                case D02TS959Enum.TangLaoDongMucDong:

                case D02TS959Enum.GiamLaoDongBHTN:
                case D02TS959Enum.TangLaoDongBHTN:

                case D02TS959Enum.GiamLaoDongBHYT:
                case D02TS959Enum.TangLaoDongBHYT:
                    return true;
            }
            return false;
        }
    }
}
