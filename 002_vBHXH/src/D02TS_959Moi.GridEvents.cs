/*
 * Event handlers for the grid and its bound table in this form. After rows are deleted, the grid's
 * numbering is rebuilt: header rows keep their number and are shown bold and read-only, editable
 * rows are renumbered under the header above them, and a header with no detail rows gets one new
 * detail row. Table row and column changes go to BatLoiDongCotSai for checking. Other handlers run
 * a copy when the copy dialog closes, set grid error texts, handle Enter, stamp new rows with a
 * Guid, open a help page and load linked data.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinMaskedEdit;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.Rows.Count > 0)
                {
                    // count numbers the editable rows under the current header. lastSTT holds that
                    // header's STT text. Both reset at each header row.
                    int count = 0;
                    string lastSTT = string.Empty;

                    // The loop visits every row, and the look-ahead to Rows[row.Index + 1] below
                    // is read only when that row exists. Rows.Count is read again on each pass,
                    // so rows inserted here are counted.
                    for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        UltraGridRow row = ugDanhSach.Rows[i];
                        string currentSTT = row.Cells[_mapName.NameProperty(x => x.STT_CT01)].Value.ToString();

                        // tăng dòng theo thứ tự dòng đầu chỉ tiêu
                        if (CheckEnumD02TS959.IsColumnEdit(row))
                        {
                            // An editable row is numbered from its header. For example, under
                            // header "2" the first two editable rows become "2.1" and "2.2".
                            row.Cells[_mapName.NameProperty(x => x.STT_CT01)].Value = string.Format("{0}.{1}", lastSTT, ++count);
                        }
                        else
                        {
                            count = 0;
                            lastSTT = currentSTT;

                            // định dạng lại dòng chỉ tiêu
                            foreach (UltraGridCell cell in row.Cells)
                            {
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = Color.LightCyan;
                            }

                            // A detail row is added only under a header whose CT02 is not empty
                            // and is none of the four title or sum codes, and only when the next
                            // row is missing or is another header.
                            if (
                                !string.IsNullOrEmpty(row.Cells["CT02"].Value.ToString()) &&
                                (D02TS959Enum)((row.Cells["CT02"].Value)) != D02TS959Enum.TangTieuDe &&
                                (D02TS959Enum)((row.Cells["CT02"].Value)) != D02TS959Enum.GiamTieuDe
                                &&
                                (D02TS959Enum)((row.Cells["CT02"].Value)) != D02TS959Enum.CongTang &&
                                (D02TS959Enum)((row.Cells["CT02"].Value)) != D02TS959Enum.CongGiam
                                &&
                                (row.Index + 1 >= ugDanhSach.Rows.Count ||
                                !CheckEnumD02TS959.IsColumnEdit(ugDanhSach.Rows[row.Index + 1])))
                            {
                                // thêm nội dung
                                UltraGridRow newRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();

                                // The new row's CT02 is the header's code plus one, and it takes
                                // the next sub-number. Under header "3" with no detail rows, it
                                // becomes "3.1".
                                newRow.Cells["CT02"].Value = (int)row.Cells["CT02"].Value + 1;
                                newRow.Cells[_mapName.NameProperty(x => x.STT_CT01)].Value = string.Format("{0}.{1}", lastSTT, ++count);


                                // Moving the new row to just below its header keeps it in that
                                // header's group, so it is not added at the end of the band.
                                newRow.ParentCollection.Move(newRow, row.Index + 1);

                                // Skips the row just inserted, because it is already numbered and
                                // must not be treated as the next header's detail.
                                i++;
                            }
                        }
                    }

                    // Clears the selection that remains after the delete, so the selected rows are
                    // not carried forward.
                    ugDanhSach.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// On a row change, the row is checked against the CT02 column. A column change checks the
        /// column that changed.
        /// </summary>
        private void OnTableRowChanging(object sender, DataRowChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["CT02"]);
        }

        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        //xử lý sao chép
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // The copy runs only when the dialog's isSaoChep flag is set. Any exception from
                // reading the dialog or from SaoChep is shown rather than thrown.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return;
            }

        }

        // thông báo lỗi
        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                // Each check replaces the grid's text by column position. Column 10 reports that
                // the value must not be greater than 8, and column 3 reports that it must be zero
                // or more.
                if (e.DataErrorInfo != null)
                    if (e.DataErrorInfo.Cell.Column.Index == 10)
                    {
                        e.ErrorText = @"Giá trị mục này phải là không lớn hơn 8";
                    }

                if (e.DataErrorInfo != null)
                    if (e.DataErrorInfo.Cell.Column.Index == 3)
                    {
                        e.ErrorText = @"Giá trị mục này phải là lớn hơn hoặc bằng 0";
                    }

                // The decimal-type message is changed to "must be a number" only when it is still
                // the grid's own text. A message already set for column 10 or 3 is left as it is.
                if (e.ErrorText == @"The value must be of the type 'System.Decimal'.")
                {
                    e.ErrorText = @"Giá trị mục này phải là số.";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return;
            }

        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does something only when the row's CT02 cell is editable and no cell is
            // active. It then activates CT02 and opens it for editing.
            if (e.KeyCode == Keys.Return)
            {
                if (ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 &&
                    ugDanhSach.ActiveRow.Cells["CT02"].Activation == Activation.AllowEdit)
                {
                    if (ugDanhSach.ActiveCell == null)
                    {
                        ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells["CT02"];
                        ugDanhSach.ActiveRow.Cells["CT02"].Activate();
                        ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
        }

        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Each inserted row gets a new Guid in CT50 before listeners of ChangeData are told.
            // The event is raised only when it has subscribers.
            e.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value = Guid.NewGuid();

            if (ChangeData != null)
                ChangeData(ugDanhSach, d02Change);
         
        }

        private void linkLabel2_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens, in the default browser, the help page for the current procedure type. Any
            // type not listed here opens the general page.
            switch (thutuc)
            {
                case D02TS959Enum_ThuTuc.ThuTucBaoTang:
                    {
                        System.Diagnostics.Process.Start("http://baohiemxahoi.gov.vn/tintuc/Pages/tin_hoat_dong_bhxh.aspx?ItemID=3084");
                        break;
                    }

                case D02TS959Enum_ThuTuc.ThuTucBaoGiam:
                    {
                        System.Diagnostics.Process.Start("http://baohiemxahoi.gov.vn/tintuc/Pages/tin_hoat_dong_bhxh.aspx?ItemID=3082");
                        break;
                    }

                case D02TS959Enum_ThuTuc.ThayDoiDKDong:
                    {
                        System.Diagnostics.Process.Start("http://baohiemxahoi.gov.vn/tintuc/Pages/tin_hoat_dong_bhxh.aspx?ItemID=3089");
                        break;
                    }
                case D02TS959Enum_ThuTuc.BraverixDungDongHuuTri:
                    {
                        System.Diagnostics.Process.Start("http://baohiemxahoi.gov.vn/tintuc/Pages/tin_hoat_dong_bhxh.aspx?ItemID=3090");
                        break;
                    }

                case D02TS959Enum_ThuTuc.BaoTangBHXH_LDNN:
                    {
                        System.Diagnostics.Process.Start("http://baohiemxahoi.gov.vn/tintuc/Pages/tin_hoat_dong_bhxh.aspx?ItemID=4164");
                        break;
                    }
                default:
                    {
                        System.Diagnostics.Process.Start("http://baohiemxahoi.gov.vn/tintuc/Pages/tin_hoat_dong_bhxh.aspx?ItemID=3091");
                        break;
                    }
            }
        }

        private void btnLinkdata_Click(object sender, EventArgs e)
        {
            FrmLinkDataHSNS_ToKhai frmLinkDataHSNS_ToKhai = null;
            try
            {
                // ShowDialog blocks until the user closes the link dialog. The loading form is
                // shown next, and linkdata then reads its settings from the closed dialog.
                frmLinkDataHSNS_ToKhai = new FrmLinkDataHSNS_ToKhai();
                frmLinkDataHSNS_ToKhai.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang tải dữ liệu", 0);
                linkdata(frmLinkDataHSNS_ToKhai);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // Runs on success and on failure alike, so the loading form is always closed and
                // the dialog is disposed when it was created.
                ZThreadLoadingFrm.CloseForm();
                if (frmLinkDataHSNS_ToKhai != null)
                    frmLinkDataHSNS_ToKhai.Dispose();
            }
        }
    }
}
