/*
 * Handles two grid events for the D03TS_595 control. CellDataError hides the grid's own error and
 * keeps the cell in edit mode. AfterCellUpdate checks which column changed and updates that row:
 * it fills defaults when a name is entered, fills the note from the plan when the group changes,
 * recomputes the amount due when a rate or support field changes, and clears the paired support
 * field. Any edited cell marks the form as unsaved.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using vBHXH.Utils;
using nhibernateCor;
using nhibernateCor.Domain;
using System.Runtime.CompilerServices;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_D03TS_595_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Stops the grid from raising its own error for a bad value and keeps the user in
                // the cell to correct it.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = true;
            }
            catch (Exception ex)
            {
                ex.ShowException(false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_D03TS_595_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null)
            {
                // The switch compares against literal column keys, while the cell lookups below
                // get their keys from _mapName.NameProperty.
                string Key = e.Cell.Column.Key;
                UltraGridRow aRow = e.Cell.Row;
                switch (Key)
                {
                    case "HoTen":
                        //--Cap nhat khoa TK01 cho tung nguoi
                        if (aRow.Cells[_mapName.NameProperty(p => p.HoTen)].Value != DBNull.Value
                            && aRow.Cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString() != string.Empty
                            && ConvertProcess.StrIsNullOrEmpty(aRow.Cells[_mapName.NameProperty(p => p.ID_TK01)].Value.ToString()))
                        {
                            // A new key is made only once the name is non-empty and ID_TK01 is
                            // still empty, so a row that already has a key keeps it. The key is
                            // generated from listkey and then added to it.
                            key_TK01 = RanDomGuid(listkey);
                            listkey.Add(key_TK01);

                            aRow.Cells[_mapName.NameProperty(p => p.ID_TK01)].Value = key_TK01;

                        }
                        // A row with no DaCoPhuLuc value defaults to false, and an existing value
                        // is left as it is.
                        if (aRow.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value == DBNull.Value)
                        {
                            aRow.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = false;//--set default
                        }
                        //--Thay doi default mucHuong
                        if (ConvertProcess.IsNotNullOrEmpty(_valueMucHuong))
                        {
                            // Whenever _valueMucHuong is non-empty, every name edit overwrites the
                            // row's MucHuongBHYT with it.
                            aRow.Cells[_mapName.NameProperty(p => p.MucHuongBHYT)].Value = _valueMucHuong;
                        }

                        break;
                    case "ID_NhomHo":
                        UpdateSoTheBHYT();
                        #region[Update PABHXH]
                        // The note is filled from the plan only when a plan is set and GhiChu is
                        // empty, so a typed note is never replaced.
                        if (ConvertProcess.IsNotNullOrEmpty(aRow.Cells[_mapName.NameProperty(p => p.PA)].Value))
                        {
                            if (aRow.Cells[_mapName.NameProperty(p => p.GhiChu)].Value == DBNull.Value ||
                                ConvertProcess.IsNullOrEmpty(aRow.Cells[_mapName.NameProperty(p => p.GhiChu)].Value))
                                aRow.Cells[_mapName.NameProperty(p => p.GhiChu)].Value = CaseClass.GetTendm_PhuongAn(aRow.Cells[_mapName.NameProperty(p => p.PA)].Value.ToString());
                        }
                        #endregion

                        break;
                    case "PA":
                        LoadObject(aRow);
                        break;
                    case "MucHuongBHYT":
                        TinhSoTienPhaiDong(aRow);
                        break;
                    case "TyLeDongHo":
                        TinhSoTienPhaiDong(aRow);
                        break;
                    case "ID_HoTro":
                        // Support settings exclude each other: a non-empty ID_HoTro clears
                        // HoTroKhac before the amount is recomputed, and clearing ID_HoTro clears
                        // nothing.
                        if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
                            aRow.Cells[_mapName.NameProperty(p => p.HoTroKhac)].Value = DBNull.Value;
                        TinhSoTienPhaiDong(aRow);
                        break;
                    case "HoTroKhac":
                        // A non-empty HoTroKhac clears TyLeHoTroKhac, and a non-empty
                        // TyLeHoTroKhac clears HoTroKhac, so only one of the pair keeps a value.
                        if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
                            aRow.Cells[_mapName.NameProperty(p => p.TyLeHoTroKhac)].Value = DBNull.Value;
                        TinhSoTienPhaiDong(aRow);
                        break;
                    case "TyLeHoTroKhac":
                        if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
                            aRow.Cells[_mapName.NameProperty(p => p.HoTroKhac)].Value = DBNull.Value;
                        TinhSoTienPhaiDong(aRow);
                        break;
                }
                // This runs for every non-null cell, including columns not handled by the switch.
                issaved = false;
            }
        }
    }
}
