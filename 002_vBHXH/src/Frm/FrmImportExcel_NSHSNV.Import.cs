/*
 * Imports staff records from a legacy .xls workbook into two grids, a main list and a member list,
 * and returns OK only when the rows were loaded and every row got a department ID. Import first
 * checks the file extension. It then gets an empty DataTable for each grid and passes their column
 * sets to the Excel reader, which fills a DataSet. If the read fails or reports bad cells, the
 * user sees a message and may have the errors written to a workbook. Otherwise the first table is
 * bound, its text cells are trimmed and each row gets its card type and department. A loading form
 * is shown around the read and around the binding step, and finally blocks close it.
 */
using Infragistics.Win.UltraWinGrid;
using log4net;
using NHibernate.Linq;
using nhibernateCor.Domain;
using sdenum;
using qualaza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.FrmHeThong;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Every path that does not end in binding rows returns Cancel, including any exception
        /// that reaches the outermost catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Windows.Forms.DialogResult Import()
        {
            try
            {
                // The comparison ignores case, so ".xls" and ".XLS" pass; ".xlsx" is rejected as an
                // invalid template.
                if (!".xls".Equals(System.IO.Path.GetExtension(FileName), System.StringComparison.OrdinalIgnoreCase))
                {
                    new vBHXH.FrmHeThong.FMessage(new Error(), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok();
                    return System.Windows.Forms.DialogResult.Cancel;
                }
                // Shown before the tables are prepared so that it covers the read; the finally
                // after the read call closes it whether the read succeeds or throws.
                vBHXH.Frm.ZThreadLoadingFrm.ShowForm("Thông báo", 0);
                System.Data.DataTable table;
                // If the grid is already bound, its table is reused and cleared, so rows from an
                // earlier import are dropped while the column layout the reader needs stays in
                // place.
                if (((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugDanhSach).DataSource == null)
                {
                    table = this.GetTable();
                }
                else
                {
                    table = ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugDanhSach).DataSource as System.Data.DataTable;
                    table.Clear();
                }
                System.Data.DataTable tableThanhVien = this.GetTableThanhVien();
                if (((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugThanhVien).DataSource == null)
                {
                    tableThanhVien = this.GetTableThanhVien();
                }
                else
                {
                    tableThanhVien = ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugThanhVien).DataSource as System.Data.DataTable;
                    tableThanhVien.Clear();
                }
                // The reader gets the columns of both tables so its two result tables match the
                // grids' schemas.
                vBHXH.Utils.ExcelProcess excelProcess = new vBHXH.Utils.ExcelProcess(this.FileName, "Sheet1");
                System.Data.DataSet dataSet = null;
                bool flag = false;
                try
                {
                    // The reader fills list with invalid-cell positions, which the message below
                    // reads as row (Key) and column (Value) pairs; list2 is also filled by the
                    // reader and passed on unchanged to the error writer.
                    System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>();
                    System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> list2 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>();
                    string o = string.Empty;
                    try
                    {
                        dataSet = excelProcess.read_file_Excel_hsnv_xls(table.Columns, tableThanhVien.Columns, 5, list, list2, new string[]
                        {
                            "Sheet2$"
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // This specific reader message returns at once with its own text, and the
                        // finally still closes the loading form first.
                        if (ex.Message.Contains("Import - Phiên bản Office không hỗ trợ đọc file 2003."))
                        {
                            new vBHXH.FrmHeThong.FMessage(new Error("", ex.Message, ""), MainResource.textCaption, FormResource.ExcelProcess_GetSheet_2003_).Ok(ex);
                            return System.Windows.Forms.DialogResult.Cancel;
                        }
                        // Any other read failure is not rethrown; flag and the kept message send
                        // it to the invalid-template dialog below.
                        flag = true;
                        o = ex.Message;
                    }
                    finally
                    {
                        vBHXH.Frm.ZThreadLoadingFrm.CloseForm();
                    }
                    // Either a thrown read error or any reported bad cell ends the import with
                    // Cancel, even though dataSet may hold rows.
                    if (list.Count > 0 | flag || list2.Count > 0)
                    {
                        vBHXH.FrmHeThong.FMessage fMessage;
                        System.Windows.Forms.DialogResult dialogResult;
                        if (flag)
                        {
                            fMessage = new vBHXH.FrmHeThong.FMessage(new Error("", o, ""), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate);
                            dialogResult = fMessage.Ok();
                        }
                        else
                        {
                            // Builds the detail text from list only; for example a pair (4, 2) is
                            // shown as row 5, because Key is zero-based, and the column as the
                            // CellExcel value of 2.
                            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                            stringBuilder.Append("Locate trường thông tin không hợp lệ:");
                            foreach (System.Collections.Generic.KeyValuePair<int, int> current in list)
                            {
                                stringBuilder.Append(string.Format("\r\n\t-\tDòng: {0}; Cột: {1}", current.Key + 1, (vBHXH.Utils.CellExcel)current.Value));
                            }
                            o = stringBuilder.ToString();
                            fMessage = new vBHXH.FrmHeThong.FMessage(new Error("", o, ""), MainResource.textCaption, AlertResource.Error_InvalidDataInExcelImport);
                            dialogResult = fMessage.OkDetail();
                        }
                        // Retry from either dialog triggers writing the errors into a workbook,
                        // which is opened when the writer returns a path to an existing file.
                        if (dialogResult == System.Windows.Forms.DialogResult.Retry)
                        {
                            try
                            {
                                vBHXH.Frm.ZThreadLoadingFrm.ShowForm("Hệ thống đang ghi lỗi ra Excel.", 0);
                                string text = vBHXH.Utils.ExcelImpSupport.Writer_Error_ImportFileHSNS(this.FileName, list, list2, 0, 4);
                                if (System.IO.File.Exists(text))
                                {
                                    try
                                    {
                                        System.Diagnostics.Process.Start(text);
                                    }
                                    catch (System.Exception ex2)
                                    {
                                        // A locked file gets its own message and a Cancel; any
                                        // other failure is rethrown and reaches the catch that
                                        // follows the read block, which shows the invalid-template
                                        // message.
                                        if (ex2.Message.Contains("being used by another process"))
                                        {
                                            new vBHXH.FrmHeThong.FMessage(new Error(), MainResource.textCaption, AlertResource.Error_FileBeUsed_Key).Ok(ex2);
                                            return System.Windows.Forms.DialogResult.Cancel;
                                        }
                                        throw;
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                throw;
                            }
                            finally
                            {
                                vBHXH.Frm.ZThreadLoadingFrm.CloseForm();
                            }
                        }
                        return System.Windows.Forms.DialogResult.Cancel;
                    }
                }
                catch (System.Exception ex3)
                {
                    // Exceptions from the error-workbook step end up here, as well as any other
                    // exception thrown between the read and this catch.
                    if (ex3.Message.Contains("being used by another process"))
                    {
                        new vBHXH.FrmHeThong.FMessage(new Error(), MainResource.textCaption, AlertResource.Error_FileBeUsed_Key).Ok(ex3);
                    }
                    else
                    {
                        new vBHXH.FrmHeThong.FMessage(new Error(), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok();
                    }
                    return System.Windows.Forms.DialogResult.Cancel;
                }
                // Reached only when the read raised no error and reported no bad cells; an empty
                // or missing first table falls through to the message after this block.
                if (dataSet != null && dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        vBHXH.Frm.ZThreadLoadingFrm.ShowForm("Thông báo", 0);
                        ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugDanhSach).DataSource = dataSet.Tables[0];
                        // Runs after binding, so it works on the same table the grid now displays.
                        this.KiemTraTrungLapDuLieu(dataSet.Tables[0]);
                        // The handler is removed before it is added, so importing twice in the same
                        // form leaves it attached once.
                        this.ugDanhSach.AfterExitEditMode -= new System.EventHandler(this.ugDanhSach_AfterExitEditMode);
                        this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.ugDanhSach_AfterExitEditMode);
                        // Each bound row is trimmed and stamped in place; since the grid shows the
                        // DataTable, the changes reach the table itself.
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugDanhSach).Rows)
                        {
                            // Column keys come from property names via map; the numbers are the
                            // maximum stored lengths, so a 300-character address keeps its first
                            // 250 characters.
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.HovaTen)], 150);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.CMT)], 50);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.MaSoBHXH)], 50);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.SoTheBHYT)], 50);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.DiaChi)], 250);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.HoKhau)], 250);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.ChucVuNew)], 250);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.NoiCap)], 250);
                            TrimCellValue(dr.Cells[map.NameProperty(x => x.NoiSinh)], 250);
                            // Every imported row is marked with the HoSo card type, stored as its
                            // integer value.
                            dr.Cells["MauThe"].Value = (int)vBHXH.Frm.KieuThongDiep.HoSo;
                            int? num = null;
                            // With no department code set, the department with the lowest ID is
                            // used; otherwise the first department whose code matches MaPhongBan.
                            // The lookup does not depend on the row, so every row gets the same
                            // ID.
                            if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(this.MaPhongBan))
                            {
                                nhibernateCor.Domain.ns_phongban phongBanDau = vBHXH.Base.CaseClass.LstPhongBan.OrderBy(pb => pb.ID).FirstOrDefault<nhibernateCor.Domain.ns_phongban>();
                                if (phongBanDau != null)
                                {
                                    num = new int?(phongBanDau.ID);
                                }
                            }
                            else
                            {
                                nhibernateCor.Domain.ns_phongban phongBan = vBHXH.Base.CaseClass.LstPhongBan.Where(pb => pb.MaPhongBan == this.MaPhongBan).FirstOrDefault<nhibernateCor.Domain.ns_phongban>();
                                if (phongBan != null)
                                {
                                    num = new int?(phongBan.ID);
                                }
                            }
                            // Rows handled before the missing department was found stay bound and
                            // trimmed in the grid.
                            if (!num.HasValue)
                            {
                                System.Windows.Forms.ZMessageNotify.OkStop("Mã phòng ban không tồn tại vui lòng nhập mã khác", "Thông báo ");
                                // Stops the import at the first row without a department and
                                // returns Cancel.
                                return System.Windows.Forms.DialogResult.Cancel;
                            }
                            dr.Cells[map.NameProperty(x => x.PhongBanId)].Value = num;
                        }
                        // The member grid is rebound only when the second table has rows;
                        // otherwise it keeps the table that was cleared above.
                        if (dataSet.Tables[1] != null && dataSet.Tables[1].Rows.Count > 0)
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ugThanhVien).DataSource = dataSet.Tables[1];
                        }
                        return System.Windows.Forms.DialogResult.OK;
                    }
                    catch (System.Exception)
                    {
                        // Rethrown exceptions skip the messages above and reach the outermost
                        // catch after the finally closes the loading form.
                        throw;
                    }
                    finally
                    {
                        vBHXH.Frm.ZThreadLoadingFrm.CloseForm();
                    }
                }
                // Covers a null DataSet or a first table without rows.
                System.Windows.Forms.ZMessageNotify.OkError("File của quý đơn vị không chính xác.", AlertResource.Error_Title);
                return System.Windows.Forms.DialogResult.Cancel;
            }
            catch (System.Exception ex4)
            {
                // Shows any exception that escaped the inner handlers, then falls through to
                // return Cancel.
                vBHXH.Utils.FormatProcess.ShowException(ex4, false, "");
            }
            return System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Trims leading and trailing spaces and cuts the text to maxLength characters, storing a
        /// string even when the cell held another type; null, empty and DBNull values are left
        /// untouched. For example "  Hanoi  " with maxLength 3 becomes "Han".
        /// </summary>
        private static void TrimCellValue(Infragistics.Win.UltraWinGrid.UltraGridCell cell, int maxLength)
        {
            if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmptyOrNotDBNull(cell.Value))
            {
                string value = cell.Value.ToString().Trim();
                cell.Value = value.Length <= maxLength ? value : value.Substring(0, maxLength);
            }
        }
    }
}
