/*
 * These methods apply rules keyed by an integer code to one row, addressing each column by the
 * name `_mapName.NameProperty` returns for a property lambda. `ChangeEditRowImport` sets which
 * cells of a grid row can be edited. `ChangeEditRowByDTTG` and `ChangeEditRowByHSNS` set cell
 * values by the same rules, one on an `UltraGridRow` and one on a `DataRow`. Defaults for code 2
 * come from `ThongTinCongTy.MucLuongDonVi`, or from `CaseClass.MucLuongCS` when that is empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Only `Activation` changes here, not cell values. Code 1 opens `TienDong` and locks
        /// `TyLeMienGiam`, and any other value, including 0 or a negative, does the reverse, so
        /// exactly one of the two cells is editable.
        /// </summary>
        private void ChangeEditRowImport(UltraGridRow activeRow, int cellValue)
        {
            if (cellValue == 1)
            {
                activeRow.Cells[_mapName.NameProperty(p => p.TyLeMienGiam)].Activation = Activation.NoEdit;
                activeRow.Cells[_mapName.NameProperty(p => p.TienDong)].Activation = Activation.AllowEdit;
            }
            else
            {
                activeRow.Cells[_mapName.NameProperty(p => p.TyLeMienGiam)].Activation = Activation.AllowEdit;
                activeRow.Cells[_mapName.NameProperty(p => p.TienDong)].Activation = Activation.NoEdit;
            }
        }

        /// <summary>
        /// Fills grid cells for the chosen code. Existing BraverixTinh and TienDong values are kept and
        /// only empty ones get defaults, while TyLeMienGiam is always cleared for codes 1 and 2.
        /// </summary>
        private void ChangeEditRowByDTTG(UltraGridRow activeRow, int cellValue)
        {
            if (cellValue == 1)
            {
                if (activeRow.Cells[_mapName.NameProperty(p => p.BraverixTinh)].Value.IsNullOrEmpty() == true)
                    activeRow.Cells[_mapName.NameProperty(p => p.BraverixTinh)].Value = 0;
                // `TyLeMienGiam` is cleared without checking its current value, so a rate already
                // entered is lost when the code becomes 1.
                activeRow.Cells[_mapName.NameProperty(p => p.TyLeMienGiam)].Value = DBNull.Value;
                if (activeRow.Cells[_mapName.NameProperty(p => p.TienDong)].Value.IsNullOrEmpty() == true)
                    activeRow.Cells[_mapName.NameProperty(p => p.TienDong)].Value = 1;
            }
            else if (cellValue == 2)
            {
                // The default is the first comma-separated piece of `MucLuongDonVi`: for
                // "1800000,2000000" the cell gets the string "1800000", and a value without a
                // comma is used whole.
                if (activeRow.Cells[_mapName.NameProperty(p => p.TienDong)].Value.IsNullOrEmpty() == true)
                    activeRow.Cells[_mapName.NameProperty(p => p.TienDong)].Value = ThongTinCongTy.MucLuongDonVi.IsNullOrEmpty() ? CaseClass.MucLuongCS : ThongTinCongTy.MucLuongDonVi.ToString().Split(',')[0];
                activeRow.Cells[_mapName.NameProperty(p => p.TyLeMienGiam)].Value = DBNull.Value;
                // Unlike code 1, code 2 clears `BraverixTinh` even when it already holds a value.
                activeRow.Cells[_mapName.NameProperty(p => p.BraverixTinh)].Value = DBNull.Value;
            }
            else if (cellValue == 3)
            {
                // Codes 3 and above, and zero or negative codes, only clear BraverixTinh and leave the
                // other cells unchanged.
                activeRow.Cells[_mapName.NameProperty(p => p.BraverixTinh)].Value = DBNull.Value;
            }
            else
            {
                activeRow.Cells[_mapName.NameProperty(p => p.BraverixTinh)].Value = DBNull.Value;
            }
        }

        /// <summary>
        /// These are the same rules as `ChangeEditRowByDTTG`, applied to a `DataRow`, so they work
        /// on table data with no grid row. The `DataRow` indexer throws `ArgumentException` if a
        /// mapped name is not a column of the table.
        /// </summary>
        private void ChangeEditRowByHSNS(DataRow activeRow, int cellValue)
        {
            if (cellValue == 1)
            {
                if (activeRow[_mapName.NameProperty(p => p.BraverixTinh)].IsNullOrEmpty() == true)
                    activeRow[_mapName.NameProperty(p => p.BraverixTinh)] = 0;
                activeRow[_mapName.NameProperty(p => p.TyLeMienGiam)] = DBNull.Value;
                if (activeRow[_mapName.NameProperty(p => p.TienDong)].IsNullOrEmpty() == true)
                    activeRow[_mapName.NameProperty(p => p.TienDong)] = 1;
            }
            else if (cellValue == 2)
            {
                // This fallback is the same as in the grid version: `MucLuongCS` if
                // `MucLuongDonVi` is empty, otherwise its first comma-separated piece.
                if (activeRow[_mapName.NameProperty(p => p.TienDong)].IsNullOrEmpty() == true)
                    activeRow[_mapName.NameProperty(p => p.TienDong)] = ThongTinCongTy.MucLuongDonVi.IsNullOrEmpty() ? CaseClass.MucLuongCS : ThongTinCongTy.MucLuongDonVi.ToString().Split(',')[0];
                activeRow[_mapName.NameProperty(p => p.TyLeMienGiam)] = DBNull.Value;
                activeRow[_mapName.NameProperty(p => p.BraverixTinh)] = DBNull.Value;
            }
            else if (cellValue == 3)
            {
                activeRow[_mapName.NameProperty(p => p.BraverixTinh)] = DBNull.Value;
            }
            else
            {
                // Any code other than 1, 2 or 3 gets the same handling as code 3.
                activeRow[_mapName.NameProperty(p => p.BraverixTinh)] = DBNull.Value;
            }
        }
    }
}
