/*
 * Event handlers for the ugDanhSach grid and its data table. After rows are deleted, the handler
 * renumbers detail rows under each header row, styles the header rows, and adds a missing detail
 * row after some header kinds. Row and column changes in the table go to BatLoiDongCotSai for
 * checking. Other handlers reword grid error messages, send Enter into the CHUC_DANH_NGHE cell,
 * give new rows a fresh Guid, clear dependent location cells when a list value is picked, run
 * SaoChep after the copy dialog closes, and export the grid to Excel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Runtime.CompilerServices;


namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    
    {

        /// <summary>
        /// Rebuilds the STT_CT01 numbering after a delete. A row where CheckEnumD02TS.IsColumnEdit
        /// is false is a header, and its STT value becomes the key for the rows after it. For
        /// example, header "2" followed by two editable rows gives "2.1" and "2.2".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                int countRow = ugDanhSach.Rows.Count;
                if (countRow > 0)
                {
                    int sttMax = 0;
                    string sttValueKey = string.Empty;
                    // The loop stops one row before the last, so Rows[currentRow.Index + 1] below
                    // always has a row to read. Rows.Count is read again on each pass, so a row
                    // inserted inside the loop moves the bound up by one.
                    for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++)
                    {
                        var currentRow = ugDanhSach.Rows[i];
                        var sttValue = currentRow.Cells[_mapName[t => t.STT_CT01]].Value.ToString();
                        if (CheckEnumD02TS.IsColumnEdit(currentRow))
                        {
                            // Editable detail row: it is numbered as key.n, where n counts up from
                            // the last header.
                            currentRow.Cells[_mapName[t => t.STT_CT01]].Value = string.Format("{0}.{1}",
                                                                                              sttValueKey, ++sttMax);
                        }
                        else
                        {
                            // Header row: the counter is reset and this row's STT becomes the new
                            // key. Every cell is then disabled and drawn bold on a tan background.
                            sttMax = 0;
                            sttValueKey = sttValue;
                            foreach (UltraGridCell cell in currentRow.Cells)
                            {
                                cell.Activation = Activation.Disabled;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = Color.Tan;
                            }

                            // A detail row is added only when MAGHI is set, is not one of the four
                            // title or total codes, and the next row is not already editable. This
                            // keeps each such header from being left with no detail row.
                            if (!string.IsNullOrEmpty(currentRow.Cells["MAGHI"].Value.ToString()) &&
                                (D02TSEnum)currentRow.Cells["MAGHI"].Value != D02TSEnum.TangTieuDe &&
                                (D02TSEnum)currentRow.Cells["MAGHI"].Value != D02TSEnum.GiamTieuDe &&
                                (D02TSEnum)currentRow.Cells["MAGHI"].Value != D02TSEnum.CongTang &&
                                (D02TSEnum)currentRow.Cells["MAGHI"].Value != D02TSEnum.CongGiam &&
                                !CheckEnumD02TS.IsColumnEdit(ugDanhSach.Rows[currentRow.Index + 1]))
                            {
                                var newRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                                // The new row's MAGHI is the header's code plus one, and it is
                                // numbered as the first child, key.1.
                                newRow.Cells["MAGHI"].Value = (int)currentRow.Cells["MAGHI"].Value + 1;
                                newRow.Cells[_mapName[t => t.STT_CT01]].Value = string.Format("{0}.{1}",
                                                                  sttValueKey, ++sttMax);
                                // AddNew appends the row, so it is moved to sit just under its
                                // header.
                                newRow.ParentCollection.Move(newRow, currentRow.Index + 1);
                                // Skips over the inserted row, so the next pass does not treat it
                                // as part of the renumbering.
                                ++i;

                            }
                        }
                    }
                    // Once renumbering is done, the value lists are rebuilt and any selection left
                    // by the delete is cleared.
                    AddValueListNhanSu();
                    ugDanhSach.Selected.Rows.Clear();

                }
            }
            catch (Exception ex)
            {
                // Any failure is shown through FormatProcess.ShowException instead of reaching the
                // grid.
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Handler with an empty body; no checking happens while a cell value is changing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTableCellValueChanging(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// Before a row change is committed, the row is checked against the MAGHI column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTableRowChanging(object sender, DataRowChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["MAGHI"]);
        }

        /// <summary>
        /// Each changed column is checked on its own row after the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        /// <summary>
        /// Runs after the copy dialog closes and passes its IdrefSaoChep and khongXoa values to
        /// SaoChep.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to FrmCopyData. If it is another form, the cast throws and
                // the error goes to the catch block.
                FrmCopyData frm = (FrmCopyData)sender;
                if (!String.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !String.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Replaces grid data-error text with Vietnamese messages. The column is matched by its
        /// position, index 10 or 3, not by its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = "Ngày lương tối đa bằng 2 sau dấu phẩy";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = "Nhập họ và tên lao động";
                }

                // Matches the exact English text of a null DateTime error. Because this check runs
                // last, it can overwrite a message set by the index checks above.
                if (e.ErrorText == "'DateTime' value cannot be null.")
                {
                    e.ErrorText = "Giá trị 'Datetime' không thể rỗng";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// When Enter is pressed and no cell is active, focus goes to CHUC_DANH_NGHE in edit mode,
        /// but only if that cell can be edited. Cells.Count is tested first so the lookup by key
        /// does not run on an empty row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 && ugDanhSach.ActiveRow.Cells["CHUC_DANH_NGHE"].Activation == Activation.AllowEdit && ugDanhSach.ActiveCell == null)
                {
                    ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells["CHUC_DANH_NGHE"];
                    ugDanhSach.ActiveRow.Cells["CHUC_DANH_NGHE"].Activate();
                    ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Each inserted row gets a new Guid in the CT50 column.
            e.Row.Cells[_mapName[t => t.CT50]].Value = Guid.NewGuid();
        }

        /// <summary>
        /// When a value is picked from a dropdown in a province or district column, the column one
        /// level below it is cleared to DBNull. The picked list value is then written into the cell
        /// before LoadValueListToRow rebuilds that row's lists. Each branch pairs one parent column
        /// with its child: NOIKHAI, DIACHI and HOKHAU at the province and district levels, plus
        /// MA_TINH with MA_BV. A column not in this list is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null)
                {
                    if (ConvertProcess.GetValueColumnList(e.Cell) != null)
                    {
                        if (e.Cell.Column.Key == _mapName[t => t.NOIKHAITINH])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.NOIKHAIQUANHUYEN]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                        else if (e.Cell.Column.Key == _mapName[t => t.DIACHITINH])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.DIACHIQUANHUYEN]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                        else if (e.Cell.Column.Key == _mapName[t => t.HOKHAUTINH])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.HOKHAUQUANHUYEN]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                        else if (e.Cell.Column.Key == _mapName[t => t.NOIKHAIQUANHUYEN])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.NOIKHAIPHUONGXA]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                        else if (e.Cell.Column.Key == _mapName[t => t.DIACHIQUANHUYEN])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.DIACHIPHUONGXA]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                        else if (e.Cell.Column.Key == _mapName[t => t.HOKHAUQUANHUYEN])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.HOKHAUPHUONGXA]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                        else if (e.Cell.Column.Key == _mapName[t => t.MA_TINH])
                        {
                            e.Cell.Row.Cells[_mapName[t => t.MA_BV]].Value = DBNull.Value;
                            e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                            LoadValueListToRow(e.Cell.Row);
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports the grid to an Excel 97-2003 workbook, passing "TK1" to
            // FormatProcess.ExportDataToExcel.
            FormatProcess.ExportDataToExcel(ugDanhSach, "TK1", Infragistics.Documents.Excel.WorkbookFormat.Excel97To2003);
        }

    }
}
