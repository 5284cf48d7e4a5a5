/*
 * Fills and edits the staff table behind the DK05_TS_959 grid, where each DataTable row belongs to
 * a section given by the DK05TSEnum value in COL_STT. LocDuLieu loads the company's personnel into
 * _lstNhanSus, and AddValueListNhanSu turns that list into the lookup combo on COL_COT3.
 * InsertUltraGridRow adds a blank row under the active editable row and focuses its lookup cell.
 * Fill_All_Data pre-fills the increase and decrease sections from two staff lists, placing the
 * staff rows ahead of their section row. NapDuLIeu rebuilds the whole table from an Excel sheet,
 * walking the template rows in order, then rebinds the grid and renumbers it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        #region CheckHasData();

        /// <summary>
        /// Để kiểm tra có dữ liệu hay không
        /// </summary>
        /// <returns></returns>
        private bool RowHasData(DataRow row)
        {
            // Only item positions 2 through 19 are checked, so the first two columns never count
            // as data, and the row needs at least 20 columns; a DBNull cell becomes an empty
            // string here.
            for (var i = 2; i < 20; i++)
            {
                if (( row.ItemArray[i].ToString()).StrNotNullOrEmpty())
                    return true;
            }
            // Reached only when every checked cell is empty.
            return false;
        }

        #endregion

        #region Thêm mới 1 user grid row

        /// <summary>
        /// Thêm mới 1 hàng vào ultragrid
        /// </summary>
        private void InsertUltraGridRow()
        {
            // Runs only when the active row, or the active cell's row, is in an editable section
            // according to CheckEnumDK05TS; otherwise the call does nothing.
            if ((uG_DK05TS_959.ActiveRow != null && CheckEnumDK05TS.IsColumnEdit(uG_DK05TS_959.ActiveRow)) ||
                (uG_DK05TS_959.ActiveCell != null && CheckEnumDK05TS.IsColumnEdit(uG_DK05TS_959.ActiveCell.Row)))
            {
                // ActiveRow is preferred over ActiveCell; -1 guards the case where neither is set.
                var groupIndex = uG_DK05TS_959.ActiveRow != null ? uG_DK05TS_959.ActiveRow.Index : uG_DK05TS_959.ActiveCell != null ? uG_DK05TS_959.ActiveCell.Row.Index : -1;
                if (groupIndex == -1) return;
                var gridRow = uG_DK05TS_959.Rows[groupIndex];

                // The grid row's Index is used directly as a DataTable position, so the new row
                // lands right after the active one only while grid order matches table order.
                _tableNhanSu = (DataTable)uG_DK05TS_959.DataSource;

                var row = _tableNhanSu.NewRow();

                // A fresh Guid goes into MapTK01, just as imported rows get one when theirs is
                // blank.
                row[_mapName.NameProperty(c => c.MapTK01)] = Guid.NewGuid();

                // Copying COL_STT puts the new row in the same section as the active row.
                row[DK05TS_959_dt.COL_STT] =
                    gridRow.Cells[DK05TS_959_dt.COL_STT].Value;

                // Example: with the active row at index 4, the new row becomes index 5 and the old
                // rows from 5 on move down by one.
                _tableNhanSu.Rows.InsertAt(row, (groupIndex + 1));
                // Rebinding and calling UpdateData and Update push the insert into the grid before
                // rows are renumbered and the row at groupIndex + 1 is looked up.
                uG_DK05TS_959.DataSource = _tableNhanSu;
                uG_DK05TS_959.UpdateData();
                uG_DK05TS_959.Update();

                // Stt renumbers the rows, and both lookups are set up again on the rebound band
                // before focus moves.
                Stt();
                AddValueListNhanSu();
                AddValuePhuongAn();
                
                // Focus goes to COL_COT3 of the new row, and edit mode opens so a person can be
                // picked right away.
                uG_DK05TS_959.ActiveCell = uG_DK05TS_959.Rows[(groupIndex + 1)].Cells[DK05TS_959_dt.COL_COT3];
                uG_DK05TS_959.Rows[(groupIndex + 1)].Cells[DK05TS_959_dt.COL_COT3].Activate();
                uG_DK05TS_959.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        #region Thêm valueList nhân sự

        /// <summary>
        /// Thêm valueList nhân sự
        /// </summary>
        private void AddValueListNhanSu()
        {
            var uBandOut = uG_DK05TS_959.DisplayLayout.Bands[0];
            // With no loaded personnel, the column keeps whatever value list it already had.
            if (_lstNhanSus != null && _lstNhanSus.Count > 0)
            {
                // Only the code column is configured, shown with the caption "Mã".
                var dicCaption = new Dictionary<string, ItemCombo>
                    {
                        {ns_hosonhansu.COL_MA, new ItemCombo {Hidden = false, Caption = "Mã"}}
                    };
                // Fill_All_Data writes the staff code into COL_COT3, the column this combo edits.
                UltraCombo ultraCombo = CaseClass.CreateComboValueList(this, _lstNhanSus, ns_hosonhansu.COL_TEN,
                    ns_hosonhansu.COL_MA, dicCaption);

                uBandOut.Columns[DK05TS_959_dt.COL_COT3].ValueList = ultraCombo;
                // Suggest mode with Contains filtering offers entries that match the typed text
                // anywhere, not only at the start.
                uBandOut.Columns[DK05TS_959_dt.COL_COT3].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                uBandOut.Columns[DK05TS_959_dt.COL_COT3].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                uBandOut.Columns[DK05TS_959_dt.COL_COT3].MinWidth = 200;
            }
        }

        /// <summary>
        /// Loads every personnel record of the signed-in company into _lstNhanSus; a null result
        /// leaves the previous list in place.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws when IdRef is not a number; that error, like any failure of the
                // two service calls, is caught and shown, and _lstNhanSus is left unchanged.
                var kyke = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var danhsachnhansu = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (danhsachnhansu != null)
                {
                    _lstNhanSus = danhsachnhansu.ToList();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Tạo valuelist cho dữ liệu
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            // Each item uses the staff code as its data value and the name as its display text; a
            // null list yields an empty ValueList.
            ValueList hoten = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (ns_hosonhansu hosonhansu in lstHosonhansus)
                {
                    hoten.ValueListItems.Add(hosonhansu.Ma, hosonhansu.Ten);
                }
            }
            return hoten;
        }
        #endregion

        #region Tạo dữ liệu

        /// <summary>
        /// Tạo dữ liệu
        /// </summary>
        void Fill_All_Data()
        {
            // Pre-filling happens only when _lstHsDK05TS959DT is null; otherwise the table is left
            // as is.
            if (_lstHsDK05TS959DT == null)
            {
                // The table grows during the loop, so Rows.Count is read again on each pass and i
                // is advanced past each inserted row.
                for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
                {
                    // Rows with an empty COL_STT are skipped; any other value is read as
                    // DK05TSEnum.
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i][DK05TS_959_dt.COL_STT].ToString()) && (DK05TSEnum)_tableNhanSu.Rows[i][DK05TS_959_dt.COL_STT] == DK05TSEnum.TangLaoDong)
                    {
                        if (_lstNhanSuBenTang != null && _lstNhanSuBenTang.Count > 0)
                        {
                            foreach (ns_hosonhansu nhansu in _lstNhanSuBenTang)
                            {
                                DataRow newRow = _tableNhanSu.NewRow();
                                newRow[DK05TS_959_dt.COL_STT] = _tableNhanSu.Rows[i][DK05TS_959_dt.COL_STT];
                                newRow[DK05TS_959_dt.COL_COT3] = nhansu.Ma;
                                newRow.Fill_Data(nhansu, MapTableName);
                                // Inserting at i pushes the section row down and i++ follows it.
                                // Example: with a TangLaoDong row at 0 and staff p1, p2, p1 goes
                                // to 0 (section now at 1), then p2 goes to 1 (section now at 2),
                                // so the staff sit above the section row in list order.
                                _tableNhanSu.Rows.InsertAt(newRow, i);
                                i++;
                            }
                        }
                    }
                    // Rows[i] is the same section row checked above, now shifted down by the
                    // inserted rows.
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i][DK05TS_959_dt.COL_STT].ToString()) && (DK05TSEnum)_tableNhanSu.Rows[i][DK05TS_959_dt.COL_STT] == DK05TSEnum.GiamLaoDong)
                    {
                        if (_lstNhanSuBenGiams != null && _lstNhanSuBenGiams.Count > 0)
                        {

                            foreach (ns_hosonhansu nhansu in _lstNhanSuBenGiams)
                            {
                                if (_lstHsDK05TS959DT == null)
                                {
                                    DataRow newRow = _tableNhanSu.NewRow();
                                    newRow[DK05TS_959_dt.COL_STT] = _tableNhanSu.Rows[i][DK05TS_959_dt.COL_STT];
                                    newRow[DK05TS_959_dt.COL_COT3] = nhansu.Ma;
                                    newRow.Fill_Data(nhansu, MapTableName);
                                    _tableNhanSu.Rows.InsertAt(newRow, i);
                                }
                                // i keeps following the section row, as in the increase branch.
                                i++;
                            }
                        }
                    }
                }
            }
        }
        #endregion



        #region Tính xyz
        /// <summary>
        /// Tính số tiền đóng
        /// </summary>
        private void TinhSoTienNguoiThamGiaDong()
        {
            
        }


        /// <summary>
        /// Tính số tiền đóng
        /// </summary>
        private void TinhTongSoTienDong()
        {
           
        }


        /// <summary>
        /// Tính Tăng
        /// </summary>
        private void TinhCongTang(bool editGrid = true)
        {
           
        }
        /// <summary>
        /// Tính Giảm
        /// </summary>
        private void TinhCongGiam(bool editGrid = true)
        {
           

           
        }
        #endregion

        #region NapExecl

        /// <summary>
        /// Nap du lieu execl 
        /// </summary>
        public void NapDuLIeu()
        {
            // The reader gets the table's column set with ChiCoNamSinh replaced by CCNS, plus
            // COL_MA as its key column list.
            FrmReadExcel frmReadExcel = new FrmReadExcel("DK05", string.Empty);
            var dtExcel = GetTable().Columns;
            dtExcel.Remove(_mapName.NameProperty(c => c.ChiCoNamSinh));
            dtExcel.Add(_mapName.NameProperty(c => c.CCNS));
            if (frmReadExcel.ShowDialog(dtExcel, 2,
                new[] { DK05TS_959_dt.COL_MA }) == DialogResult.OK)
            {
                try
                {
                    // Maps each section title in the sheet to the title that ends its block: the
                    // increase block runs until GiamTieuDe, and the decrease block runs until
                    // Cong.
                    var dicDk05 = new Dictionary<DK05TSEnum, DK05TSEnum>
                        { 
                            { DK05TSEnum.TangTieuDe, DK05TSEnum.GiamTieuDe},
                            { DK05TSEnum.GiamTieuDe, DK05TSEnum.Cong},
                        };
                    // When AddNew is set, current rows are kept alongside the imported ones;
                    // otherwise the saved rows are queued in IdDelete at the end.
                    var add = frmReadExcel.AddNew;
                    var tableExcel = frmReadExcel.Table;

                    // An empty sheet ends the import with a notice and no changes.
                    if (frmReadExcel.Table.Rows.Count <= 0)
                    {
                        MessageBox.Show(@"File excel không có dữ liệu!", @"Thông báo", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }

                    // The grid is rebuilt into a new table, while dtSource keeps the old rows for
                    // add mode and for collecting ids to delete.
                    _tableNhanSu = GetTable();
                    if (tableExcel != null)
                    {
                        var dtSource = (DataTable)uG_DK05TS_959.DataSource;
                        // Template rows are fetched with IDRef -1, and their order sets the order
                        // of sections in the rebuilt table.
                        var hsDK05Dts = _hsDK05TS959DTSrv.GetAll_hs_DK05TS959dt_ByIDRef(-1);
                        if (hsDK05Dts != null && hsDK05Dts.Count > 0)
                        {
                            for (var i = 0; i < hsDK05Dts.Count; i++)
                            {
                                var hsDK05Dt = hsDK05Dts[i];
                                var dsTsEnum = (DK05TSEnum)hsDK05Dt.STT;
                                DataRow rowTable;
                                // Only editable sections receive imported or existing personnel
                                // rows; other template rows are only copied at the bottom of the
                                // loop.
                                if (CheckEnumDK05TS.IsColumnEdit(dsTsEnum))
                                {
                                    // Excel rows are imported only when the previous template row
                                    // is a title key in dicDk05, that is, when this section
                                    // directly follows TangTieuDe or GiamTieuDe.
                                    if (tableExcel.Rows.Count > 0 &&
                                        dtSource.Rows.Count >= 1 && i > 0 &&
                                        dicDk05.ContainsKey((DK05TSEnum)hsDK05Dts[i - 1].STT))
                                    {
                                        for (int rowExcel = 0; rowExcel < tableExcel.Rows.Count; rowExcel++)
                                        {
                                            // While looking for the matching title, Excel rows
                                            // with no COL_STT, or with a COL_STT that is not a
                                            // title, are passed over.
                                            if (string.IsNullOrEmpty(
                                                tableExcel.Rows[rowExcel][DK05TS_959_dt.COL_STT].ToString()))
                                            {
                                                continue;
                                            }

                                            var d05TSEnumExcel =
                                                (DK05TSEnum)tableExcel.Rows[rowExcel][DK05TS_959_dt.COL_STT];
                                            if (!dicDk05.ContainsKey(d05TSEnumExcel))
                                                continue;
                                            // This is the title that precedes the current section,
                                            // so the rows after it, up to the closing title,
                                            // belong here.
                                            if ((int)d05TSEnumExcel == hsDK05Dts[i - 1].STT)
                                            {
                                                // Example: with TangTieuDe at Excel row 0 and
                                                // GiamTieuDe at row 4, rows 1 to 3 are imported into
                                                // the section after TangTieuDe.
                                                for (var w = rowExcel + 1; w < tableExcel.Rows.Count - 1; w++)
                                                {
                                                    if (!string.IsNullOrEmpty(tableExcel.Rows[w][DK05TS_959_dt.COL_STT].ToString()) &&
                                                        (DK05TSEnum)tableExcel.Rows[w][DK05TS_959_dt.COL_STT] == dicDk05[d05TSEnumExcel])
                                                    {
                                                        rowExcel = w - 1;
                                                        break;
                                                    }

                                                    rowTable = _tableNhanSu.NewRow();
                                                    // Columns are matched by name, so the Excel table
                                                    // needs every column of the new table; ChiCoNamSinh
                                                    // is read from the Excel column named
                                                    // "ChiCoNamSinh".
                                                    foreach (DataColumn dataColumn in rowTable.Table.Columns)
                                                    {
                                                        if (_mapName.NameProperty(c => c.ChiCoNamSinh).Equals(dataColumn.ColumnName))
                                                        {
                                                            rowTable[dataColumn.ColumnName] = tableExcel.Rows[w]["ChiCoNamSinh"];
                                                        }
                                                        else
                                                        {
                                                            rowTable[dataColumn.ColumnName] = tableExcel.Rows[w][dataColumn.ColumnName];
                                                        }
                                                    }
                                                    // A blank MapTK01 gets a fresh Guid, so every
                                                    // imported row has a key.
                                                    if (rowTable[_mapName.NameProperty(c => c.MapTK01)] == null ||
                                                        rowTable[_mapName.NameProperty(c => c.MapTK01)] is DBNull ||
                                                        string.IsNullOrEmpty(rowTable[_mapName.NameProperty(c => c.MapTK01)].ToString()))
                                                    {
                                                        rowTable[_mapName.NameProperty(c => c.MapTK01)] = Guid.NewGuid();
                                                    }
                                                    // The section enum replaces whatever COL_STT the
                                                    // sheet had.
                                                    rowTable[DK05TS_959_dt.COL_STT] = dsTsEnum;
                                                    // Rows without a COL_COT3 value are dropped.
                                                    if (!string.IsNullOrEmpty(rowTable[DK05TS_959_dt.COL_COT3].ToString()))
                                                    {
                                                        // COL_TEN is cut to its first 255 characters.
                                                        if ((rowTable[DK05TS_959_dt.COL_TEN] != null) &&
                                                            rowTable[DK05TS_959_dt.COL_TEN].ToString().Length > 255)
                                                        {
                                                            rowTable[DK05TS_959_dt.COL_TEN] =
                                                                rowTable[DK05TS_959_dt.COL_TEN].ToString().Substring(0, 255);
                                                        }

                                                        _tableNhanSu.Rows.InsertAt(rowTable, _tableNhanSu.Rows.Count);
                                                    }
                                                }
                                                // Only the first matching title block is imported
                                                // for this section.
                                                break;
                                            }
                                        }
                                    }
                                    if (add && dtSource.AsEnumerable().Any(r => CheckEnumDK05TS.IsColumnEdit((DK05TSEnum)r[DK05TS_959_dt.COL_STT])) && dtSource.Rows.Count >= 1)
                                    {
                                        // In add mode, the current rows of this section are
                                        // copied into the rebuilt table, after the imported rows.
                                        var listDifferent = dtSource.AsEnumerable()
                                            .Where(
                                                r => (DK05TSEnum)r[DK05TS_959_dt.COL_STT] == dsTsEnum)
                                            .ToList();
                                        foreach (DataRow rowDifferent in listDifferent)
                                        {
                                            rowTable = _tableNhanSu.NewRow();
                                            foreach (DataColumn dataColumn in rowTable.Table.Columns)
                                            {
                                                rowTable[dataColumn.ColumnName] = rowDifferent[dataColumn.ColumnName];
                                            }
                                            // Existing rows pass the same filters as imported
                                            // ones: a row with no COL_COT3 is dropped, and COL_TEN
                                            // is cut to 255 characters.
                                            if (!string.IsNullOrEmpty(rowTable[DK05TS_959_dt.COL_COT3].ToString()))
                                            {
                                                if ((rowTable[DK05TS_959_dt.COL_TEN] != null) && rowTable[DK05TS_959_dt.COL_TEN].ToString().Length > 255)
                                                {
                                                    rowTable[DK05TS_959_dt.COL_TEN] = rowTable[DK05TS_959_dt.COL_TEN].ToString().Substring(0, 255);
                                                }

                                                _tableNhanSu.Rows.InsertAt(rowTable, _tableNhanSu.Rows.Count);
                                            }
                                        }
                                    }
                                }

                                // The template row itself is appended after its personnel rows,
                                // with COL_MA set to 0.
                                rowTable = _tableNhanSu.CreateRow(hsDK05Dt);
                                rowTable[DK05TS_959_dt.COL_MA] = 0;
                                _tableNhanSu.Rows.Add(rowTable);
                            }
                        }

                        // In replace mode, every old row with a positive COL_MA is added to
                        // IdDelete.
                        if (!add)
                        {
                            foreach (DataRow d in dtSource.Rows)
                            {
                                if (d[DK05TS_959_dt.COL_MA] != null && !(d[DK05TS_959_dt.COL_MA] is DBNull) && (int)d[DK05TS_959_dt.COL_MA] > 0)
                                {
                                    IdDelete.Add((int)d[DK05TS_959_dt.COL_MA]);
                                }
                            }
                        }

                        // BindingEvent is run on the new table before it becomes the grid's
                        // source, and Stt then renumbers the rows.
                        BindingEvent(_tableNhanSu, true);
                        uG_DK05TS_959.DataSource = _tableNhanSu;

                        Stt();
                    }

                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A failure is shown to the user; if it happens before binding, the grid keeps
                    // its old source, though _tableNhanSu may already point at the partly built
                    // table.
                    ex.ShowException();
                }

            }
        }
        #endregion

    }
}
