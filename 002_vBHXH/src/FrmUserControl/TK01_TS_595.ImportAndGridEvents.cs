/*
 * Loads imported rows into the TK01 grid and handles the grid's clicks and errors. NapDuLieuTK01
 * turns each row with a HoTen into a household row, and reads it together with the blank-HoTen
 * rows that follow it as that household's members. Each household gets a fresh random ID_TK01 key,
 * kept in listkey, and its members in listThanhVien carry the same key. Clicking the PhuLuc cell
 * goes to ShowAddendum, which gives a hand-made row a key and an Id before ClickPhuLuc opens the
 * member list. The methods share _tableNhanSu, key, listkey, listTV, listThanhVien and IdDelete.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using NHibernate.Criterion;
using NHibernate.Mapping;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Builds household rows from data, either replacing the grid's rows (deleteOld) or
        /// appending to them, then rebinds the grid and renumbers it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NapDuLieuTK01(DataTable data, bool deleteOld, UltraGrid grid, string nameColumnId)
        {
            // With null data, the grid and all shared lists are left as they are.
            if (data == null) return;
            DataRow newRow;
            ThanhVien_595 tv;

            // When replacing, every old row's id goes into IdDelete, except empty ids and the
            // "{UpdateDataKey}" placeholder; any other non-numeric id makes int.Parse throw here.
            if (deleteOld)
            {
                _tableNhanSu = GetTable();
                if (grid.Rows.Count > 0)
                {
                    foreach (var item in grid.Rows)
                    {
                        if (string.IsNullOrEmpty(item.Cells[nameColumnId].Value.ToString())) continue;
                        if (item.Cells[nameColumnId].Value.ToString().Equals("{UpdateDataKey}")) continue;
                        IdDelete.Add(int.Parse(item.Cells[nameColumnId].Value.ToString()));
                    }
                }
                listThanhVien = new List<ThanhVien_595>();
            }
            else
            {
                // When appending, the grid's current source is cast to a DataTable and rows are
                // added to it.
                _tableNhanSu = (DataTable)grid.DataSource;
            }
            for (int i = 0; i <= data.Rows.Count - 1; i++)
            {
                newRow = _tableNhanSu.NewRow();
                // Copies each column of the target table by name, so data must contain every one
                // of those columns or the indexer throws.
                foreach (DataColumn col in newRow.Table.Columns)
                {
                    newRow[col.ColumnName] = data.Rows[i][col.ColumnName];
                }
                // Ma_BV becomes "code_name" (as a copied or reopened row holds it) only when both are filled.
                if (!newRow[_mapName.NameProperty(p => p.MaTinh_BV)].IsNullOrEmpty() && !newRow[_mapName.NameProperty(p => p.Ma_BV)].IsNullOrEmpty()) 
                    newRow[_mapName.NameProperty(p => p.Ma_BV)] = newRow[_mapName.NameProperty(p => p.Ma_BV)]?.ToString()
                                                                + "_" + CaseClass.GetTenBenhVienTheoDM(newRow[_mapName.NameProperty(p => p.Ma_BV)]?.ToString(), newRow[_mapName.NameProperty(p => p.MaTinh_BV)]?.ToString());
                // Id 0 marks a row not yet saved, and the new key is unique against listkey.
                newRow[_mapName.NameProperty(p => p.Id)] = 0;
                key = RanDomGuid(listkey);
                listkey.Add(key);
                newRow[_mapName.NameProperty(p => p.ID_TK01)] = key;
                // One listTV is reused for every household, so it is emptied before each row.
                if (listTV != null && listTV.Count > 0) listTV.Clear();
                else listTV = new List<ThanhVien_595>();

                tv = new ThanhVien_595();
                // The household row itself is also offered to GetThanhVien_595, so it can give a
                // member too.
                if (GetThanhVien_595(data.Rows[i], tv, listkey,key))
                {
                    listTV.Add(tv);
                }
                // Example: with HoTen values "A", "", "", "B", row 0 reads members from rows 0, 1
                // and 2; then i becomes 2, and the loop's i++ resumes at "B".
                if (i + 1 < data.Rows.Count && string.IsNullOrEmpty(data.Rows[i + 1][_mapName.NameProperty(p => p.HoTen)].ToString()))
                {
                    for (int j = i + 1; j < data.Rows.Count; j++)
                    {
                        tv = new ThanhVien_595();
                        if (GetThanhVien_595(data.Rows[j], tv, listkey,key))
                        {
                            listTV.Add(tv);
                        }
                        // Stops at the last data row or just before the next non-blank HoTen.
                        if (j + 1 >= data.Rows.Count || !string.IsNullOrEmpty(data.Rows[j + 1][_mapName.NameProperty(p => p.HoTen)].ToString()))
                        {
                            i = j;
                            break;
                        }
                    }
                }
                // DaCoPhuLuc (a Boolean column, as D05-TS's load and D02-TS's copy set it) is false only
                // when no member rows were read and HoTen_ChuHo is empty.
                if (listTV.Count <= 0)
                {
                    if (newRow[_mapName.NameProperty(p => p.HoTen_ChuHo)].IsNullOrEmpty())
                        newRow[_mapName.NameProperty(p => p.DaCoPhuLuc)] = false;
                    else newRow[_mapName.NameProperty(p => p.DaCoPhuLuc)] = true;
                }
                else newRow[_mapName.NameProperty(p => p.DaCoPhuLuc)] = true;

                // The members take the household's province and district, by which the save knows them (as at a pick from the staff records).
                foreach (var m in listTV)
                {
                    // Each member takes MaTinh and MaHuyen through an `as string` cast, so a
                    // DBNull cell gives null.
                    m.MaTinh = newRow[_mapName.NameProperty(p => p.MaTinh)] as string;
                    m.MaHuyen = newRow[_mapName.NameProperty(p => p.MaHuyen)] as string;
                }
                listThanhVien.AddRange(listTV);
                // A row with an empty HoTen is not added, yet any members read for it are already
                // in listThanhVien.
                if (!string.IsNullOrEmpty(newRow[_mapName.NameProperty(p => p.HoTen)].ToString())) _tableNhanSu.Rows.Add(newRow);
            }
            grid.DataSource = _tableNhanSu;
          
            // Stt renumbers after the rebind, so appended rows follow the existing numbering.
            Stt();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            // On an empty grid nothing happens; otherwise the cell at index 2 of the first row is
            // activated and opened for editing.
            if (ugDanhSach.Rows.Count() > 0)
            {
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
       
        #region sự kiện
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports the grid's contents to Excel.
            FormatProcess.ExportDataToExcel(ugDanhSach);
        }       

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK01_595_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // An invalid cell value raises no error event, and the cell leaves edit mode
                // instead of holding the user there.
                e.RaiseErrorEvent = false;
                e .StayInEditMode = false;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                UltraGridRow row = e.Cell.Row;
                string colName = e.Cell.Column.Key;
                // Only clicks on the PhuLuc column open the member list; other cells are ignored.
                if (colName == _mapName.NameProperty(p => p.PhuLuc))
                {
                    ShowAddendum(e.Cell.Row);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// The row's ID_TK01, which links it to its members in listThanhVien: a row added by hand
        /// has none yet and gets its own key, unique against listkey, as a load's rows do.
        /// </summary>
        private object KhoaTK01(UltraGridRow row)
        {
            // If the cell already has a key, it is returned unchanged, so repeated clicks keep the
            // same link to the members.
            if (row.Cells[_mapName.NameProperty(p => p.ID_TK01)].Value.IsNullOrEmpty())
            {
                key = RanDomGuid(listkey);
                listkey.Add(key);
                row.Cells[_mapName.NameProperty(p => p.ID_TK01)].Value = key;
            }
            return row.Cells[_mapName.NameProperty(p => p.ID_TK01)].Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAddendum(UltraGridRow row)
        {
            // Rows without a HoTen have no household, so the click does nothing.
            if (row.Cells[_mapName.NameProperty(p => p.HoTen)].Value.IsNotNullOrEmpty())
            {
                KhoaTK01(row);
                // A row typed in the add-row or picked has no Id yet: 0, as F2 gives its row, so ClickPhuLuc shows its members again before the save.
                if (row.Cells[_mapName.NameProperty(p => p.Id)].Value.IsNullOrEmpty())
                    row.Cells[_mapName.NameProperty(p => p.Id)].Value = 0;
                // DaCoPhuLuc is passed by ref, so ClickPhuLuc can change it; the result is written
                // back to the cell below.
                bool daCoPhuLuc = row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value.ToBool();
                // ClickPhuLuc is passed the names of the MaNV and ID_TK01 columns, and ID_TK01 is
                // the key that ties this row to its members.
                ClickPhuLuc(row, _mapName.Name(p => p.MaNV), _mapName.Name(p => p.ID_TK01), ref daCoPhuLuc);

                row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = daCoPhuLuc;
            }           
        }
        #endregion
    }
}
