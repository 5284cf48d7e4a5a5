/*
 * Handles edits in the ugDanhSach grid. When a value is picked from a list in certain columns, the
 * column that depends on it in the same row is cleared, the picked value is written into the cell,
 * and LoadValueListToRow rebuilds that row's lists. After the edit mode of a SoCMND or SoBHXH cell
 * ends, the row is checked for duplicates against the other rows, and the result is recorded as
 * errors on the bound DataTable row; the lists of every row are then reloaded. AddValidate
 * registers a column's input type in InputValidate once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Models.HoSoHN.HoSoLaoDong;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH : FGiaoDienMau
    {

        #region Lấy hồ sơ BHXH

        /// <summary>
        /// Each branch pairs a column with the column it clears. For example, picking a new
        /// HoKhauTinhThanh clears HoKhauQuanHuyen, so a value chosen from the previous list does
        /// not stay in the row. The row's lists are then rebuilt from the new value.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                // The handler does nothing when GetValueColumnList returns null for the selection.
                if (e.Cell != null && ConvertProcess.GetValueColumnList(e.Cell) != null)
                {
                    if (e.Cell.Column.Key == map.NameProperty(x => x.HoKhauTinhThanh))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.HoKhauQuanHuyen)].Value = DBNull.Value;
                        // The child cell is cleared and the picked value is stored before
                        // LoadValueListToRow runs, so that call sees the row in its new state.
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == map.NameProperty(x => x.HoKhauQuanHuyen))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.HoKhauPhuongXa)].Value = DBNull.Value;
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == map.NameProperty(x => x.DiaChiTinhThanh))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.DiaChiQuanHuyen)].Value = DBNull.Value;
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == map.NameProperty(x => x.DiaChiQuanHuyen))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.DiaChiPhuongXa)].Value = DBNull.Value;
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == map.NameProperty(x => x.TinhThanhNoiKCB))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.NoiKhamChuaBenh)].Value = DBNull.Value;
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == map.NameProperty(x => x.TonGiao))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.TonGiao)].Value = DBNull.Value;
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception is shown through FormatProcess.ShowException instead of escaping
                // the event handler.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            if (ugDanhSach.ActiveCell != null)
            {
                // Table rows below are looked up by grid row index, which relies on grid row i and
                // dtSource row i being the same record.
                DataTable dtSource = ugDanhSach.DataSource as DataTable;
                if (ugDanhSach.ActiveCell.Column.Key == _map_hsld.NameProperty(x=>x.SoCMND) || ugDanhSach.ActiveCell.Column.Key == _map_hsld.NameProperty(x => x.SoBHXH))
                {
                    object so_bhxh_select = null;
                    object so_cmnd_select = null;
                    object bhxh_tontai = null;
                    bool flag = true;
                    so_bhxh_select = ugDanhSach.ActiveCell.Row.Cells[_map_hsld.NameProperty(x=>x.SoBHXH)].Value;
                    so_cmnd_select = ugDanhSach.ActiveCell.Row.Cells[_map_hsld.NameProperty(x=>x.SoCMND)].Value;
                    // When the edited row has a SoBHXH, duplicates are looked for by SoBHXH.
                    // Otherwise they are looked for by SoCMND, and only among rows that also have
                    // no SoBHXH.
                    if (so_bhxh_select != null && so_bhxh_select.ToString().Length > 0)
                    {
                        for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                        {
                            // Skips the edited row itself, and skips rows that already carry a row
                            // error, so a row already marked as bad is never reported as the
                            // match.
                            if (ugDanhSach.ActiveCell.Row.Index == i || dtSource.Rows[i].RowError.Length > 0)
                                continue;
                            bhxh_tontai = ugDanhSach.Rows[i].Cells[_map_hsld.NameProperty(x=>x.SoBHXH)].Value;
                            if (bhxh_tontai != null && !ConvertProcess.StrIsNullOrEmpty(bhxh_tontai.ToString()) && so_bhxh_select.ToString().Equals(bhxh_tontai.ToString()))
                            {
                                // The message gives the 1-based number of the matching row, so a
                                // match at i = 2 reports row 3. The loop stops at the first match.
                                dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].SetColumnError(_map_hsld.NameProperty(x=>x.SoBHXH), "Số BHXH đã có trong danh sách bạn chọn dòng thứ " + (i + 1).ToString());
                                dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = "Có lỗi trong sheet.";
                                flag = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                        {
                            if (ugDanhSach.ActiveCell.Row.Index == i || dtSource.Rows[i].RowError.Length > 0)
                                continue;
                            bhxh_tontai = ugDanhSach.Rows[i].Cells[_map_hsld.NameProperty(x=>x.SoBHXH)].Value;
                            // A row that has a SoBHXH is identified by that number, not by SoCMND,
                            // so it is left out of the SoCMND comparison.
                            if (bhxh_tontai != null && bhxh_tontai.ToString().Length > 0)
                                continue;
                            bhxh_tontai = ugDanhSach.Rows[i].Cells[_map_hsld.NameProperty(x=>x.SoCMND)].Value;
                            if (bhxh_tontai != null && !ConvertProcess.StrIsNullOrEmpty(bhxh_tontai.ToString()) && so_cmnd_select.ToString().Equals(bhxh_tontai.ToString()))
                            {
                                dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                                dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].SetColumnError(_map_hsld.NameProperty(x=>x.SoCMND), "Số CMND đã có trong danh sách bạn chọn dòng thứ " + (i + 1).ToString());
                                dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = "Có lỗi trong sheet.";
                                flag = false;
                                break;
                            }
                        }
                    }
                    // flag stays true only when no duplicate was found. In that case the row's
                    // cell appearance is reset and all errors on its table row are cleared.
                    if (flag == true)
                    {
                        ugDanhSach.ActiveCell.Row.CellAppearance.Reset();
                        dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                    }
                }

                // This runs after editing any column, not only the two checked above, and it
                // reloads the lists of every row in the grid.
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    LoadValueListToRow(row);
                }
            }
        }

        #endregion Lấy hồ sơ BHXH

        /// <summary>
        /// The type is added only when the key is missing, so a second call for the same column
        /// keeps the first type and does not throw.
        /// </summary>
        private void AddValidate(string nameColumn, qualaza.InputType typeValidate)
        {
            if (!InputValidate.ContainsKey(nameColumn))
                InputValidate.Add(nameColumn, typeValidate);
        }

    }
}
