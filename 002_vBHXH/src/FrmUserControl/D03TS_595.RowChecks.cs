/*
 * Holds the predicates the D03TS_595 form uses to filter grid rows, data rows and lookup items.
 * Cells are looked up by column names built by _mapName.NameProperty from property expressions.
 * The STT checks cast the STT value to D03TS595Enum and accept only TangLaoDong,
 * TangLaoDongMucDong, GiamLaoDong and GiamLaoDongMucDong.
 */
using System;
using System.Data;
using System.Linq;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Linq;
using System.Dynamic;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        #region Functions

        /// <summary>
        /// True only when IsColumnEdit accepts the row and XuatTK01 is both non-empty and converts
        /// to true; HoTen must be non-empty too.
        /// </summary>
        private bool CheckValidColumn(UltraGridRow c)
        {
            if (CheckEnumD03TS595.IsColumnEdit(c))
            {
                return ConvertProcess.IsNotNullOrEmpty(c.Cells[_mapName.NameProperty(x => x.HoTen)].Value) && ConvertProcess.IsNotNullOrEmpty(c.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value) && ConvertProcess.ToBool(c.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value);
            }
            else
                return false;
        }
        private bool CheckValidParent(UltraGridRow c)
        {
            // PA must be non-DBNull, and its text must equal "0" exactly; a null PA would throw
            // when ToString is called.
            return c.Cells[_mapName.NameProperty(x => x.HoTen)].Value != DBNull.Value && c.Cells[_mapName.NameProperty(x => x.PA)].Value != DBNull.Value && c.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("0");
        }
        private bool CheckValidParentP3(UltraGridRow c)
        {
            // HoTen has no DBNull check here, but DBNull.ToString gives an empty string, so such a
            // row returns false. The STT cast throws if the cell holds a value that cannot unbox
            // to D03TS595Enum.
            return c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() != string.Empty && ((D03TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D03TS595Enum.TangLaoDong || (D03TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D03TS595Enum.TangLaoDongMucDong ||
                (D03TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D03TS595Enum.GiamLaoDong || (D03TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D03TS595Enum.GiamLaoDongMucDong);
        }
        private bool CheckKhoiKCB(dm_KhoiKCB c)
        {
            // Throws if the combo has no value, because ToString is called on it.
            return c.Ma_KhoiKCB == ultraCBDoiTuong.Value.ToString();
        }
        private bool CheckKhoiKCBSelected(dm_KhoiKCB c)
        {
            // Same test as CheckKhoiKCB.
            return c.Ma_KhoiKCB == ultraCBDoiTuong.Value.ToString();
        }
        private bool CheckValidRow(DataRow c)
        {
            // A name of only spaces fails after Trim; for example "  " gives false.
            return c[_mapName.NameProperty(x => x.HoTen)] != DBNull.Value && c[_mapName.NameProperty(x => x.HoTen)].ToString().Trim() != string.Empty &&
                ((D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.TangLaoDong || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.TangLaoDongMucDong ||
                (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.GiamLaoDong || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.GiamLaoDongMucDong);
        }
        /// <summary>The key a household member is known by: its ID.</summary>
        private int GetThanhVienKey(ThanhVien_595 tv)
        {
            return tv.ID;
        }
        private bool IsThanhVien(int c)
        {
            // Rescans the whole list on each call; with IDs {3, 7}, c = 7 gives true.
            return listThanhVien.Select(GetThanhVienKey).Contains(c);
        }
        private bool CheckValidRowNhanSu(DataRow c)
        {
            // Applies the same conditions as CheckValidRow.
            return c[_mapName.NameProperty(x => x.HoTen)] != DBNull.Value && c[_mapName.NameProperty(x => x.HoTen)].ToString().Trim() != string.Empty &&
                ((D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.TangLaoDong || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.TangLaoDongMucDong ||
                (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.GiamLaoDong || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.GiamLaoDongMucDong);
        }
        #endregion
    }
}
