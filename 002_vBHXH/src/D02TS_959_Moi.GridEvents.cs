/*
 * Handles grid events for the ugDanhSach list on this screen. After rows are deleted, it renumbers
 * the editable rows under each heading row and may insert a missing row beneath a heading. Other
 * handlers rewrite grid data-error messages, move Enter presses into the STT_CT01 cell, give each
 * inserted row a new Guid in CT50, pass the result of a closed FrmCopyData to SaoChep, and export
 * the grid to Excel.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using nhibernateCor.Domain;
using System.Windows.Forms;
using NHibernate.Linq;
using nhibernateHlp;
using log4net;
using vBHXH.Base;
using System.IO;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.Export.XLS;
using System.Security.Cryptography;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2013.Word;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {

        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            #region
            try
            {

                // An empty grid has nothing to renumber, so the handler returns before the
                // selection is cleared.
                int countRows = ugDanhSach.Rows.Count;
                if (countRows <= 0) return;

                // STT holds the number of the latest non-editable row, and countSTT counts the
                // editable rows after it. For example, a heading row numbered "I" followed by two
                // editable rows gives them "I1" and "I2".
                int countSTT = 0;
                string STT = string.Empty;

                // Visits every row; row.Index + 1 below is checked before use. Rows.Count is
                // re-read on each pass, so rows inserted here are still covered.
                for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                {

                    UltraGridRow row = ugDanhSach.Rows[i];
                    string curSTT = row.Cells[_mapName.NameProperty(a => a.STT_CT01)].Value.ToString();
                    // Editable rows take the running number. Any other row starts a new group and
                    // supplies the prefix for the rows that follow it.
                    if (row.Cells != null && CheckEnumD02TS959.IsColumnEdit(row))
                    {
                        row.Cells[_mapName.NameProperty(a => a.STT_CT01)].Value = String.Format("{0}{1}", STT, ++countSTT);
                    }
                    else
                    {
                        countSTT = 0;
                        STT = curSTT;
                        // Rows whose LOAI_CT50 is one of the four heading or total kinds never get
                        // an inserted row. Other non-editable rows get one only when the next row
                        // is also non-editable, meaning the group would otherwise be empty.
                        if (!String.IsNullOrEmpty(ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value.ToString()))
                            if (ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value != DBNull.Value && (D02TS959Enum)ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value != D02TS959Enum.TangTieuDe &&
                                (D02TS959Enum)ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value != D02TS959Enum.GiamTieuDe && (D02TS959Enum)ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value != D02TS959Enum.CongTang &&
                                (D02TS959Enum)ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value != D02TS959Enum.CongGiam)
                            {
                                if (row.Index + 1 < ugDanhSach.Rows.Count && !CheckEnumD02TS959.IsColumnEdit(this.ugDanhSach.Rows[row.Index + 1]))
                                {
                                    UltraGridRow newRow = this.ugDanhSach.DisplayLayout.Bands[0].AddNew();
                                    // The new row's type is the heading's LOAI_CT50 value plus
                                    // one, and its number is the first in the group. For example,
                                    // heading "II" gives "II1".
                                    newRow.Cells[FHoSo_959_DT.LOAI_CT50].Value = (int)ugDanhSach.Rows[i].Cells[FHoSo_959_DT.LOAI_CT50].Value + 1;
                                    newRow.Cells[_mapName.NameProperty(a => a.STT_CT01)].Value = String.Format("{0}{1}", STT, ++countSTT);
                                    newRow.ParentCollection.Move(newRow, row.Index + 1);
                                    // Skips the row just moved to i + 1, so it is not processed
                                    // again as the next row.
                                    i++;
                                }
                            }
                    }
                }

                // Clears the selection left over from the deletion.
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            #endregion
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData f = (FrmCopyData)sender;
                // SaoChep runs only when both values from the closed form have non-empty string
                // forms.
                if (!String.IsNullOrEmpty(f.IdrefSaoChep.ToString()) && !String.IsNullOrEmpty(f.khongXoa.ToString()))
                    SaoChep(f.IdrefSaoChep, f.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                // Matches columns by position, so the messages for columns 10 and 3 depend on the
                // grid's column order.
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = "Trường Mã số (Ngày) của cột 'CDTNN' không đúng định dạng.(Chỉ nhập 2 số)!";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = "Trường Mã số (Ngày) của cột 'DCTT' không đúng định dạng.(Chỉ nhập 2 số)!";
                }
                // Runs after the column checks and replaces only this exact generic text with a
                // month-specific message.
                if (e.ErrorText == "Giá trị chưa phù hợp.")
                {
                    e.ErrorText = "Giá trị tháng chưa phù hợp.";
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Acts only when no cell is active and the row's STT_CT01 cell allows editing.
                // Enter then opens that cell for editing instead of leaving it to the grid's
                // default handling.
                if (ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 && ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(a => a.STT_CT01)].Activation == Activation.AllowEdit && ugDanhSach.ActiveCell == null)
                {
                    ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(a => a.STT_CT01)];
                    ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(a => a.STT_CT01)].Activate();
                    ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Gives every row added to the grid its own new Guid in CT50.
            e.Row.Cells[_mapName.NameProperty(a => a.CT50)].Value = Guid.NewGuid();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports the grid's contents to Excel, using the given string as the title.
            FormatProcess.ExportDataToExcel(ugDanhSach, "Mẫu D02-TST(2014-139)");
        }
    }
}
