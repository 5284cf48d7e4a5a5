/*
 * Handles the buttons and grid double-click on the employee-record list form. The add and both
 * import handlers first count the company's records whose DaNghiViec is not 1 and compare that
 * count with DangNhap.ThongTinCongTy.GoiSanPham; when it is over, they offer the FrmFilterHSNS
 * form and stop. The delete handlers collect employee codes (MaNhanVien) and pass the same list to
 * DeleteAllByMa on four services: records, salary, labor contract and family. They then set
 * isSyncHSNS to false, clear ds_cache_DataTable and call LoadGrid(MaPhongBan, 0, 100, true, "").
 * Edit and double-click both go through Sua, and the template buttons pass resource strings to
 * FormatProcess.SaveAndRunFileEmbedded.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.CompilerServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using System.IO;
using nhibernateCor;
using nhibernateCor.Domain;
using NPOI.Util;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmHeThong;
using vBHXH.FrmNhanSu;
using vBHXH.Utils;
using DateTime = System.DateTime;


using vBHXH.Frm;
using vBHXH.Properties;

namespace vBHXH.Frm
{
    public partial class QLNS_HoSoNV : FrmControl
    {
        #region Event Click
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnThem_Click(object sender, EventArgs e)
        {
            try
            {
                // Counts records of the logged-in company whose DaNghiViec is anything but 1, so
                // records with a null or other value are counted too.
                int total = _ns_hosonhansuSrv.Query.Count(x => x.CongTyId == DangNhap.ThongTinCongTy.ID && x.DaNghiViec != 1);
                // The comparison is strictly greater-than. With GoiSanPham = 50, a count of 50
                // still opens the new-record dialog, while a count of 51 blocks it.
                if (total > DangNhap.ThongTinCongTy.GoiSanPham)
                {
                    DialogResult result = ZMessageNotify.YesNoWarning(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Gt|01"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Gt|02"));
                    if (result == DialogResult.Yes)
                    {
                        // The filter form is only offered when the user answers Yes. Either way
                        // the handler returns afterward, so the user has to click again to add a
                        // record.
                        var f = new FrmFilterHSNS();
                        f.LoadForm();
                        f.ShowDialog();
                    }
                    return;
                }
                // The modal detail form is built with 0, the current MaPhongBan and an empty
                // string. A form shown with ShowDialog is not disposed when it closes, so it is
                // disposed explicitly here.
                var fChiTietHoSoNV = new QLNS_ChiTietHoSoNV(0, MaPhongBan, "");
                fChiTietHoSoNV.ShowDialog();
                fChiTietHoSoNV.Dispose();

                // The form is reloaded, the cache is cleared and the grid is reloaded in that
                // order after the dialog closes, whatever the user did in it.
                LoadForm();
                ds_cache_DataTable.Clear();
                LoadGrid(MaPhongBan, 0, 100, true, "");
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnXoaAll_Click(object sender, System.EventArgs e)
        {
            string Search = txtTimKiem.Text;
            DataTable dt = ugDanhSach.DataSource as DataTable;
            // A department must be selected. The null test runs first, so the StrIsNullOrEmpty
            // extension is never called on null.
            if (MaPhongBan == null || MaPhongBan.StrIsNullOrEmpty())
            {
                ZMessageNotify.Ok(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|02"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|03"));
                return;
            }
            // The list comes from GetList for the whole department, not from the grid selection or
            // the search box. Every record it returns is deleted, including rows the current
            // filter hides.
            List<ns_hosonhansu> list_hsnv = _ns_hosonhansuSrv.GetList(MaPhongBan);
            Search = Search != null ? Search.ToLower() : "";
            // When GetList returns null or an empty list, the handler ends without any message.
            if (list_hsnv != null && list_hsnv.Count > 0)
            {
                List<string> MANs = new List<string>();
                MANs.AddRange(list_hsnv.Select(o => o.MaNhanVien));


                if (MANs.Count > 0)
                {
                    // One confirmation covers the whole batch of codes.
                    DialogResult dialogResult = MessageBox.Show(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sq|02"), MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // All four deletes run in sequence, even if an earlier one returns false.
                        // The success branch needs all four to return true. Otherwise an error is
                        // logged and shown, and neither the grid nor isSyncHSNS changes.
                        bool _statised_hosonhansu = _ns_hosonhansuSrv.DeleteAllByMa(MANs);
                        bool _statused_hosonhansuLuong = _ns_hosonhansuLuongSrv.DeleteAllByMa(MANs);
                        bool _statused_hosonhansuHDLD = _ns_hosonhansuHDLDSrv.DeleteAllByMa(MANs);
                        bool _statused_hosonhansu_GiaDinh = _ns_hosonhansu_GiaDinhSrv.DeleteAllByMa(MANs);

                        if (_statised_hosonhansu && _statused_hosonhansuLuong && _statused_hosonhansuHDLD && _statused_hosonhansu_GiaDinh)
                        {
                            // The setting is changed in memory here; Save is not called in this
                            // handler.
                            Properties.Settings.Default.isSyncHSNS = false;
                            txtTimKiem.Text = "";
                            ds_cache_DataTable.Clear();
                            LoadGrid(MaPhongBan, 0, 100, true, "");
                        }
                        else
                        {
                            log2File.LogExceptionToFile(new RuntimeException(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sq|03")));
                            MessageBox.Show(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sq|04"), MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                // Shares its logic with the double-click handler, and any exception from Sua is
                // shown the same way.
                Sua();

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // Whole selected rows take priority. Selected cells are used only when no row is
                // selected, and with neither selected a warning is shown.
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    List<string> MANs = new List<string>();
                    foreach (UltraGridRow r in ugDanhSach.Selected.Rows)
                    {
                        // A null cell value makes ToString throw. The outer catch then shows the
                        // exception before anything is deleted.
                        MANs.Add(r.Cells[c_Ns_HoSoNhanSu.STR_MANHANVIEN].Value.ToString());
                    }
                    if (MANs != null && MANs.Count > 0 && DialogResult.Yes == MessageBox.Show(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sq|01"), MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Unlike the delete-all handler, these return values are not checked. The
                        // cache is cleared and the grid reloaded even if a delete fails.
                        _ns_hosonhansuSrv.DeleteAllByMa(MANs);
                        _ns_hosonhansuLuongSrv.DeleteAllByMa(MANs);
                        _ns_hosonhansuHDLDSrv.DeleteAllByMa(MANs);
                        _ns_hosonhansu_GiaDinhSrv.DeleteAllByMa(MANs);
                        ds_cache_DataTable.Clear();
                        LoadGrid(MaPhongBan, 0, 100, true, "");
                        Properties.Settings.Default.isSyncHSNS = false;
                    }
                }
                else if (ugDanhSach.Selected.Cells.Count > 0)
                {
                    List<string> MANs = new List<string>();
                    foreach (UltraGridCell r in ugDanhSach.Selected.Cells)
                    {
                        // Each selected cell adds its row's code. Selecting two cells of the same
                        // row therefore puts the same code into the list twice before the deletes
                        // run.
                        MANs.Add(r.Row.Cells[c_Ns_HoSoNhanSu.STR_MANHANVIEN].Value.ToString());
                    }
                    if (MANs != null && MANs.Count > 0 && DialogResult.Yes == MessageBox.Show(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sq|01"), MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        _ns_hosonhansuSrv.DeleteAllByMa(MANs);
                        _ns_hosonhansuLuongSrv.DeleteAllByMa(MANs);
                        _ns_hosonhansuHDLDSrv.DeleteAllByMa(MANs);
                        _ns_hosonhansu_GiaDinhSrv.DeleteAllByMa(MANs);
                        ds_cache_DataTable.Clear();
                        LoadGrid(MaPhongBan, 0, 100, true, "");
                        Properties.Settings.Default.isSyncHSNS = false;
                    }
                }
                else
                {
                    ZMessageNotify.Ok(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|01"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|03"));
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        #endregion Event Click

        #region Grid Event

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // Double-clicking a row edits it exactly as the edit button does.
                Sua();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        #endregion Grid Event

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            // The export dialog works on its own, and nothing on this form is reloaded after it
            // closes.
            var f = new FrmExportExcel_NSHSNV();
            f.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Same active-record limit check as the add button, with the same strict
                // comparison and the same early return.
                int total = _ns_hosonhansuSrv.Query.Count(x => x.CongTyId == DangNhap.ThongTinCongTy.ID && x.DaNghiViec != 1);
                if (total > DangNhap.ThongTinCongTy.GoiSanPham)
                {
                    DialogResult result = ZMessageNotify.YesNoWarning(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Gt|01"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Gt|02"));
                    if (result == DialogResult.Yes)
                    {
                        var f = new FrmFilterHSNS();
                        f.LoadForm();
                        f.ShowDialog();
                    }
                    return;
                }
                // The department is required here because it is handed to the import form as
                // MaPhongBan.
                if (ConvertProcess.IsNullOrEmpty(MaPhongBan))
                {
                    ZMessageNotify.OkWarning(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|04"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|03"));
                    return;
                }
                // Only one file can be picked. The filter text comes from the resource string, so
                // it does not by itself guarantee the extension.
                OpenFileDialog fDialog = new OpenFileDialog()
                {
                    RestoreDirectory = true,
                    Title = FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sf|01"),
                    FileName = "",
                    Filter = FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sf|02"),
                    ValidateNames = true,
                    SupportMultiDottedExtensions = false,
                    Multiselect = false
                };
                // Any result other than Cancel continues. The path must still exist on disk and
                // pass the extension test below, or the invalid-template message is shown.
                if (fDialog.ShowDialog() != DialogResult.Cancel)
                {
                    // The extension check ignores case, so a file ending in ".XLS" passes as ".xls".
                    if (!File.Exists(fDialog.FileName) || !Static.ExcelExtension.Equals(Path.GetExtension(fDialog.FileName), StringComparison.OrdinalIgnoreCase))
                    {
                        new FMessage(new Error(), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok();
                        return;
                    }
                    var fImportExcel = new FrmImportExcel_NSHSNV
                    {
                        FileName = fDialog.FileName,
                        MaPhongBan = MaPhongBan
                    }; fImportExcel.TopLevel = true;
                    // Import runs before the form is shown. Only an OK result displays the form as
                    // a dialog owned by this form and reloads the grid.
                    DialogResult dr = fImportExcel.Import();
                    if (dr == DialogResult.OK)
                    {
                        fImportExcel.ShowDialog(this);
                        ds_cache_DataTable.Clear();
                        LoadGrid(MaPhongBan, 0, 100, true, "");
                    }
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnImportFromSMS_Click(object sender, EventArgs e)
        {
            try
            {
                int total = _ns_hosonhansuSrv.Query.Count(x => x.CongTyId == DangNhap.ThongTinCongTy.ID && x.DaNghiViec != 1);
                if (total > DangNhap.ThongTinCongTy.GoiSanPham)
                {
                    DialogResult result = ZMessageNotify.YesNoWarning(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Gt|01"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Gt|02"));
                    if (result == DialogResult.Yes)
                    {
                        var f = new FrmFilterHSNS();
                        f.LoadForm();
                        f.ShowDialog();
                    }
                    return;
                }
                if (ConvertProcess.IsNullOrEmpty(MaPhongBan))
                {
                    ZMessageNotify.OkWarning(FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|04"), FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Ss|03"));
                    return;
                }
                // The dialog starts in a Template folder under the process's current working
                // directory, not necessarily the folder of the executable.
                OpenFileDialog fDialog = new OpenFileDialog
                {
                    InitialDirectory = Path.Combine(Directory.GetCurrentDirectory(), "Template"),
                    Title = FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sf|01"),
                    FileName = "",
                    Filter = FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sf|03")
                };
                // Only OK continues. This path checks neither that the file exists nor its
                // extension before importing.
                if (fDialog.ShowDialog() == DialogResult.OK)
                {
                    // The loading indicator covers only the Import call and is closed before any
                    // dialog is shown.
                    this.ShowThreadLoading(null);
                    var fImportExcel = new FrmImportSMS_NSHSNV
                    {
                        FileName = fDialog.FileName,
                        ImportFromSMS = true,
                        MaPhongBan = MaPhongBan
                    };
                    DialogResult dr = fImportExcel.Import();
                    // The cache is cleared whatever Import returns, but the grid is reloaded only
                    // when it returns OK.
                    ds_cache_DataTable.Clear();
                    this.CloseThreadLoading(null);
                    if (dr == DialogResult.OK)
                    {
                        fImportExcel.ShowDialog();
                        LoadGrid(MaPhongBan, 0, 100, true, "");
                    }
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Extracts the embedded template named by the resource string as an .xlsx file
                // into the Template folder and runs it. One extra resource string is passed as the
                // final argument.
                FormatProcess.SaveAndRunFileEmbedded(
                    FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sm|02"),
                    Constant.FileExtension.Xlsx,
                    Constant.Folders.Template,
                    new[]
                        {
                            FormatProcess.GetResourceString("Frm|RestoreData|01")
                        });
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraButtonSMSTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Same extraction for the SMS template, but with null as the final argument.
                FormatProcess.SaveAndRunFileEmbedded(
                    FormatProcess.GetResourceString("Frm|QLNS_HoSoNV|Sm|01"),
                    Constant.FileExtension.Xlsx,
                    Constant.Folders.Template,
                    null);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
    }
}
