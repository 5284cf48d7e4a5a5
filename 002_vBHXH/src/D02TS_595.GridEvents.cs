/*
 * Event handlers for the D02TS_595 grid and its input controls. Deleting rows triggers a pass that
 * renumbers the suffixed CT01 codes of sub-rows under each parent row. The other handlers start a
 * copy when the copy dialog closes with OK, replace grid data-error text, move the cursor into the
 * HoTen cell on Enter, and flag edits to two text fields in daSuaToRoi and daSuaToBia. Most
 * handlers catch exceptions and show them through FormatProcess.ShowException.
 */
using NHibernate;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using vBHXH.Base;
using vBHXH.Frm;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using vBHXH.Utils;
using System.IO;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Component;
using PerpetuumSoft.Reporting.Chart;
using Infragistics.Documents.Excel;
using PerpetuumSoft.Reporting.FormatProviders;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Runs after a delete and renumbers the sub-rows that follow each parent row, so that
        /// deleting "A_2" from "A_1, A_2, A_3" leaves "A_1, A_2".
        /// </summary>
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                var count = ugDanhSach.Rows.Count;
                if (count > 0)
                {
                    int stt = 0;
                    var sothe = string.Empty;

                    // The bound is read again on each pass, so it grows when a row is inserted.
                    // The last row is never visited, which keeps Rows[ugRow.Index + 1] within
                    // range below.
                    for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++)
                    {
                        UltraGridRow ugRow = ugDanhSach.Rows[i];

                        var sothe1 = ugRow.Cells[_mapName.NameProperty(p => p.CT01)].Value.ToString();

                        // A sub-row gets the CT01 of the last parent seen plus the next counter
                        // value.
                        if (CheckEnumD02TS595.IsColumnEdit(ugRow))
                        {
                            ugRow.Cells[_mapName.NameProperty(p => p.CT01)].Value = string.Format($"{sothe}_{++stt}");
                        }
                        else
                        {
                            // A parent row starts a new group: the counter resets and its CT01
                            // becomes the prefix.
                            stt = 0;
                            sothe = sothe1;

                            // A parent with a non-empty first cell that is not one of the four
                            // title or total kinds, and that has no sub-row after it, gets a new
                            // sub-row inserted.
                            if (!(string.IsNullOrEmpty(ugRow.Cells[0].Value.ToString())) && ((D02TS595Enum.TangTieuDe) != (D02TS595Enum)ugRow.Cells[0].Value
                               && (D02TS595Enum.GiamTieuDe) != (D02TS595Enum)ugRow.Cells[0].Value
                               && (D02TS595Enum.CongTang) != (D02TS595Enum)ugRow.Cells[0].Value
                               && (D02TS595Enum.CongGiam) != (D02TS595Enum)ugRow.Cells[0].Value)
                               && !CheckEnumD02TS595.IsColumnEdit(ugDanhSach.Rows[ugRow.Index + 1]))
                            {
                                UltraGridRow rowThemMoi = ugDanhSach.DisplayLayout.Bands[0].AddNew(); //new row is the last row
                                // The new row's first cell is the parent's value plus one, read as
                                // an int.
                                rowThemMoi.Cells[0].Value = (int)ugRow.Cells[0].Value + 1;
                                rowThemMoi.Cells[_mapName.NameProperty(p => p.CT01)].Value = string.Format($"{sothe}_{++stt}");
                                // AddNew appends the row at the end, so it is moved to sit right
                                // after its parent.
                                rowThemMoi.ParentCollection.Move(rowThemMoi, ugRow.Index + 1);
                                // Skips the inserted row, which already carries "{sothe}_1".
                                i++;
                            }
                        }                                      
                    }
                    ugDanhSach.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                if (frm.DialogResult == DialogResult.OK)
                {
                    // SaoChep runs only when the dialog returned OK and both values have a
                    // non-empty string form.
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdrefSaoChep, frm.khongXoa);
                }


            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                // Column-specific messages replace the default text for data errors in columns 10
                // and 3.
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = "Mã số BHXH đầu tiên chưa được nhập,\n vui lòng chuyển tới mã số BHXH đầu tiên để bổ sung.";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = "Thời điểm đóng BHXH đầu tiên chưa được nhập,\n vui lòng chuyển tới mã số BHXH đầu tiên để bổ sung.";
                }
                // The generic type-mismatch message is replaced with a longer one warning that the
                // update will not succeed.
                if (e.ErrorText == @"Vui lòng nhập đúng kiểu dữ liệu")
                {
                    e.ErrorText = "Vui lòng nhập đúng kiểu dữ liệu, nếu không cập nhật sẽ không thành công";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter acts only when a row is active but no cell is, and the HoTen cell is
                // editable.
                if (ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 && ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(p => p.HoTen)].Activation == Activation.AllowEdit && ugDanhSach.ActiveCell == null)
                {
                    ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(p => p.HoTen)];
                    ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(p => p.HoTen)].Activate();
                    // Opens the editor on HoTen right away, so typing goes into that cell.
                    ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                }

            }
        }


        private void txtToRoi_ValueChanged(object sender, EventArgs e)
        {
            // Records that this field was edited by setting the form-level flag.
            daSuaToRoi = true;
        }

        private void txtToBia_ValueChanged(object sender, EventArgs e)
        {
            daSuaToBia = true;
        }
    }

}
