/*
 * Validates one row of the grid's bound table and inserts new blank rows into that grid.
 * BatLoiDongCotSai clears earlier errors on four columns, checks that MucDong and HeSoLuong are
 * present and positive, and checks MucDong against the CaseClass.lstLuong entry with MaVung 1. It
 * then looks for other rows in ugDanhSach's DataTable with the same HoTen or SoDinhDanh, marking
 * problems with DataRow.SetColumnError and returning false. InsertUltraGridRow adds a row under
 * the active one, rebinds the table and puts the cursor in the new row's column RKjsGMCY9(965164)
 * in edit mode.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using System.Windows.Forms;
using System.Data;
using vBHXH.Base;
using nhibernateCor.Domain;
using tEmJcLITC8aeWAqhPA;
namespace vBHXH
{
    public partial class D02TSFix
    {
        #region Kiểm tra dòng dữ liệu nhập vào grid
        /// <summary>
        /// Kiểm tra dòng dữ liệu nhập vào grid
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool key = true;
            // When the value at position 53 of the row starts with the text from RKjsGMCY9(12182),
            // the row is not checked at all: true comes back at once and column errors already on
            // the row are left as they were.
            if (row.ItemArray[53].ToString().StartsWith(GOZuFrNRq1XKEntOOO.RKjsGMCY9(12182)))
            {
                return key;
            }
            else
            {

                // Setting an empty error text clears the marker, so every run starts from a clean
                // row and only the errors found now remain visible.
                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.MucDong)], "");
                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.HeSoLuong)], "");
                row.SetColumnError(row.Table.Columns[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)], "");
                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.SoDinhDanh)], "");

                // Rows that CheckEnumD02TS.IsColumnEdit rejects, or rows with a blank
                // RKjsGMCY9(965164) cell, skip all checks and return true with their errors
                // cleared.
                if (CheckEnumD02TS.IsColumnEdit(row))
                {
                    if (row[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)] != null && !String.IsNullOrEmpty(row[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].ToString().Trim()))
                    {
                        if (!String.IsNullOrEmpty(row[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].ToString()))
                        {
                            bool flg = true;
                            bool flg1 = true;
                            // column1 is the column being edited, and that column is not judged
                            // here, so its flag stays true. A null, blank or value of zero or less
                            // sets the other flag to false.
                            if (column1.ColumnName != _mapName.NameProperty(o => o.MucDong))
                            {
                                if (row[_mapName.NameProperty(o => o.MucDong)] != null)
                                {
                                    if (!String.IsNullOrEmpty(row[_mapName.NameProperty(o => o.MucDong)].ToString().Trim()))
                                    {
                                        if ((double?)row[_mapName.NameProperty(o => o.MucDong)] <= 0)
                                        {
                                            flg = false;
                                        }
                                    }
                                    else
                                    {
                                        flg = false;
                                    }
                                }
                                else
                                {
                                    flg = false;
                                }
                            }
                            if (column1.ColumnName != _mapName.NameProperty(o => o.HeSoLuong))
                            {
                                if (row[_mapName.NameProperty(o => o.HeSoLuong)] != null)
                                {
                                    if (!String.IsNullOrEmpty(row[_mapName.NameProperty(o => o.HeSoLuong)].ToString().Trim()))
                                    {
                                        if ((double?)row[_mapName.NameProperty(o => o.HeSoLuong)] <= 0)
                                        {
                                            flg1 = false;
                                        }
                                    }
                                    else
                                    {
                                        flg1 = false;
                                    }
                                }
                                else
                                {
                                    flg1 = false;
                                }
                            }
                            // Only both amounts missing is an error. For example, MucDong 0 and an
                            // empty HeSoLuong while editing another column makes both flags false,
                            // and both cells get message 967366. If only one of them is missing,
                            // no error is set here.
                            if (!flg && !flg1)
                            {
                                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.MucDong)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(967366));
                                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.HeSoLuong)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(967366));
                                key = false;
                            }
                            // With both amounts present, MucDong must not be below Tien of the
                            // first lstLuong entry whose MaVung is 1. For example, Tien 4,000,000
                            // and MucDong 3,500,000 flags MucDong. If no such entry exists, this
                            // check is skipped.
                            if (flg && flg1)
                            {
                                if (CaseClass.lstLuong.FirstOrDefault(p => p.MaVung == 1)!=null)
                                {
                                    if ((double?)row[_mapName.NameProperty(o => o.MucDong)] <
                                        CaseClass.lstLuong.FirstOrDefault(p => p.MaVung == 1).Tien)
                                    {
                                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.MucDong)],
                                            GOZuFrNRq1XKEntOOO.RKjsGMCY9(967462));
                                        key = false;
                                    }
                                }
                            }
                            // Duplicates are looked for in the whole table bound to the grid, with
                            // the row itself excluded by reference.
                            DataTable tableGrid = (DataTable)ugDanhSach.DataSource;
                            // The else-if chain reports only the first duplicate found: a matching
                            // HoTen first, then a matching SoDinhDanh. Both errors go on column
                            // RKjsGMCY9(965164) with different messages.
                            if (tableGrid.AsEnumerable().Any(rowDs => rowDs != row && rowDs["HoTen"].ToString() == row["HoTen"].ToString()))
                            {
                                row.SetColumnError(row.Table.Columns[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(967590));
                                key = false;
                            }
                            else if (tableGrid.AsEnumerable().Any(rowDs => rowDs != row && rowDs["SoDinhDanh"].ToString() == row["SoDinhDanh"].ToString()))
                            {
                                row.SetColumnError(row.Table.Columns[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(967734));
                                key = false;
                            }
                            else
                            {
                                // This check only runs when SoDinhDanh is filled in. It ignores
                                // deleted rows and rows with no changes, and puts its error on the
                                // SoDinhDanh column itself.
                                if (ConvertProcess.StrNotNullOrEmpty(row[_mapName.NameProperty(o => o.SoDinhDanh)].ToString()) &&
                                    tableGrid.AsEnumerable().Any(rowDs => rowDs != row && rowDs.RowState != DataRowState.Deleted && rowDs.RowState != DataRowState.Unchanged && rowDs["SoDinhDanh"].ToString() == row["SoDinhDanh"].ToString()))
                                {
                                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(o => o.SoDinhDanh)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(967876));
                                    key = false;
                                }
                                else
                                {
                                    if (ConvertProcess.StrNotNullOrEmpty(row[_mapName.NameProperty(o => o.SoDinhDanh)].ToString()) &&
                                        tableGrid.AsEnumerable().Any(rowDs => rowDs != row && rowDs.RowState != DataRowState.Deleted && rowDs.RowState != DataRowState.Unchanged && rowDs["SoDinhDanh"].ToString() == row["SoDinhDanh"].ToString()))
                                    {
                                        row.SetColumnError(row.Table.Columns[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(968004));
                                        key = false;
                                        return key;
                                    }
                                }
                            }
                        }
                    }
                }                
                // key starts as true and each failed check sets it to false, so several errors can
                // be set on the row before this single result is returned.
                return key;
            }

        }
        #endregion

        #region Thêm dòng mới vào Grid

        /// <summary>
        /// Adds a row only when the active row, or the row of the active cell, passes
        /// CheckEnumD02TS.IsColumnEdit. The ActiveRow index is used first, then the ActiveCell
        /// row's index.
        /// </summary>
        private void InsertUltraGridRow()
        {
            //Check xem khi đứng trên grid đã xác định rows chưa. Nếu chưa thì đứng row nào cũng không thêm mới được(Lỗi So sánh giống thêm mới)
            if (ugDanhSach.ActiveRow != null && CheckEnumD02TS.IsColumnEdit(ugDanhSach.ActiveRow) ||
                ugDanhSach.ActiveCell != null && CheckEnumD02TS.IsColumnEdit(ugDanhSach.ActiveCell.Row))
            {
                var index = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : (ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1);
                if (index == -1)
                    return;

                //Thao tác với DataTable
                var row = ugDanhSach.Rows[index];
                // The grid row's index is also used as the position in the DataTable, so the new
                // row lands directly under the current one. It gets a new Guid in CT50 and copies
                // the current row's value in column RKjsGMCY9(954250).
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var dataRow = _tableNhanSu.NewRow();
                dataRow[_mapName.NameProperty(o => o.CT50)] = Guid.NewGuid();
                dataRow[GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)] = row.Cells[GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].Value;
                _tableNhanSu.Rows.InsertAt(dataRow, index + 1);
                // The table is bound to the grid again and pending grid edits are committed before
                // Stt and AddValueListNhanSu run on the grid, which now includes the new row.
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                Stt();
                AddValueListNhanSu();
                // The cursor moves to column RKjsGMCY9(965164) of the new row at index + 1, and
                // the grid enters edit mode so typing goes straight into that cell.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[index + 1].Cells[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)];
                ugDanhSach.Rows[index + 1].Cells[GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #endregion
    }
}
