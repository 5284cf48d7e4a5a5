/*
 * Decides from a row's STT column, read as a D03TS595Enum, whether the row may be edited, and maps
 * STT to a numeric type code. Only GiamLaoDong, TangLaoDong, GiamLaoDongMucDong and
 * TangLaoDongMucDong count as editable; title and total rows do not. GetLoai returns 1 to 4 for
 * those same four values and 0 for the rest.
 */
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public static class CheckEnumD03TS595
    {
        /// <summary>
        /// Kiểm tra có phải STT cho phép edit lại
        /// </summary>
        /// <param name="objectRow"></param>
        /// <returns></returns>
        public static bool IsColumnEditColor(object objectRow)
        {
            // The caller must pass an UltraGridRow whose STT cell holds an enum value. Any other
            // object, or an empty cell, makes the cell access or the cast throw.
            var row = objectRow as UltraGridRow;
            var stt = (D03TS595Enum)row.Cells["STT"].Value;
            if (stt == D03TS595Enum.GiamLaoDong
                || stt == D03TS595Enum.TangLaoDong
                || stt == D03TS595Enum.GiamLaoDongMucDong
                || stt == D03TS595Enum.TangLaoDongMucDong) return true;
            return false;
        }

        /// <summary>
        /// Kiểm tra có phải stt cho phép edit
        /// </summary>
        /// <param name="objectRow"></param>
        /// <returns></returns>
        public static bool IsColumnEdit(object objectRow)
        {
            // TangTieuDe is the fallback, so a blank STT, or an object that is neither a DataRow
            // nor an UltraGridRow, yields false.
            var stt = D03TS595Enum.TangTieuDe;
            var row = objectRow as UltraGridRow;
            var rows = objectRow as DataRow;
            // A DBNull STT converts to an empty string, so it is skipped rather than cast. A
            // DataRow is tried before a grid row.
            if (rows != null && !string.IsNullOrEmpty(rows["STT"].ToString()))
                stt = (D03TS595Enum)rows["STT"];
            else if (row != null && !string.IsNullOrEmpty(row.Cells["STT"].Value.ToString()))
                stt = (D03TS595Enum)row.Cells["STT"].Value;

            if (stt == D03TS595Enum.GiamLaoDong
                || stt == D03TS595Enum.TangLaoDong
                || stt == D03TS595Enum.GiamLaoDongMucDong
                || stt == D03TS595Enum.TangLaoDongMucDong) return true;
            return false;
        }

        /// <summary>
        /// Kiểm tra có phải STT được edit
        /// </summary>
        /// <param name="stt"></param>
        /// <returns></returns>
        public static bool IsColumnEdit(D03TS595Enum stt)
        {
            if (stt == D03TS595Enum.GiamLaoDong
                || stt == D03TS595Enum.TangLaoDong
                || stt == D03TS595Enum.GiamLaoDongMucDong
                || stt == D03TS595Enum.TangLaoDongMucDong) return true;
            return false;
        }

        public static bool IsRowAllowEdit(DataRow row)
        {
            // Unlike IsColumnEdit, there is no blank check here, so STT must already hold a value
            // that can be cast to the enum.
            var d03 = (D03TS595Enum)row["STT"];
            switch (d03)
            {
                case D03TS595Enum.GiamLaoDong:
                case D03TS595Enum.TangLaoDong:
                case D03TS595Enum.GiamLaoDongMucDong:
                case D03TS595Enum.TangLaoDongMucDong: return true;
                default: return false;
            }
        }
        /// <summary>
        /// 1. HSDS
        /// 2. HSMDuong
        /// 3. CVDS
        /// 4. CVMDuong
        /// </summary>
        /// <param name="stt"></param>
        /// <returns></returns>
        public static int GetLoai(D03TS595Enum stt)
        {
            switch (stt)
            {
                case D03TS595Enum.TangTieuDe:
                case D03TS595Enum.TangTieuDeLaoDong:
                case D03TS595Enum.TangTieuDeMucDong:
                case D03TS595Enum.CongTang:
                case D03TS595Enum.GiamTieuDe:
                case D03TS595Enum.GiamTieuDeLaoDong:
                case D03TS595Enum.GiamTieuDeMucDong:
                case D03TS595Enum.CongGiam:
                    return 0;
                case D03TS595Enum.TangLaoDong:
                    // First returns the matching entry's own ID, so the result is the literal 1.
                    // It throws if lstLoai has no entry with that ID. The same holds for IDs 2 to
                    // 4 below.
                    return CaseClass.lstLoai.First(c => c.ID == 1).ID;
                case D03TS595Enum.TangLaoDongMucDong:
                    return CaseClass.lstLoai.First(c => c.ID == 2).ID;
                case D03TS595Enum.GiamLaoDong:
                    return CaseClass.lstLoai.First(c => c.ID == 3).ID;
                case D03TS595Enum.GiamLaoDongMucDong:
                    return CaseClass.lstLoai.First(c => c.ID == 4).ID;
            }
            // Reached only for enum values not named in the switch, which also get 0.
            return 0;
        }

        /// <summary>Status of a household member whose D03 contribution has been completed.</summary>
        public const int Trang_Thai_Hoan_Thien = 1;
    }
}
