/*
 * Event handlers for the CapTheMau01 control's ugDanhSach grid and its buttons. The layout handler
 * sets up band 0: it hides some columns, sets lengths, widths and formats, adds combos and a value
 * list, and fixes the headers. Enter on a row focuses the HoTen cell. A copy form's close runs
 * SaoChep, and the link-data button passes its dialog to linkdata. The export handler loads the
 * detail rows for IdRef through _icapthemau01_dt and writes them to an Excel file. Column keys
 * come from _mapName.NameProperty, so they follow the mapped property names rather than fixed
 * strings.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        /// <summary>
        /// Runs when the grid builds its layout, so all column settings go on band 0, the top-level
        /// rows. A missing column key throws inside the try and is shown by ShowException, leaving
        /// the later settings unapplied.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["RowId"].Hidden = true;
                band.Columns["SoDM"].Hidden = true;
                band.Columns[_mapName.NameProperty(m => m.SoDinhDanh)].Width = 50;
                band.Columns[_mapName.NameProperty(m => m.SoDinhDanh)].FormatChiNhapSo(10);

                band.Columns[_mapName.NameProperty(m => m.NoiDung)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(m => m.GhiChu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(m => m.SoKCB)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(m => m.CMND)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(m => m.DiaChi_HK)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(m => m.DiaChi_LH)].MaxLength = 250;

                band.Columns[_mapName.NameProperty(m => m.NoiDung)].Width = 250;
                band.Columns[_mapName.NameProperty(m => m.GhiChu)].Width = 250;
                band.Columns[_mapName.NameProperty(m => m.DiaChi_HK)].Width = 250;
                band.Columns[_mapName.NameProperty(m => m.DiaChi_LH)].Width = 250;

                CreateCombo((UltraGrid)sender);

                band.Columns[_mapName.NameProperty(m => m.NgaySinh)].FormatNgayThangNam();

                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.UseFixedHeaders = true;

                AddValueListNhanSu();
                BaseClass.FixGridCapThe((UltraGrid)sender, true, false);

                // Row selectors show each row's index, giving the user a visible row number.
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Expected to be attached only to a FrmCopyData; any other sender fails the cast, and the
        /// catch shows the error.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // SaoChep runs only when the copy form sets isSaoChep, using the source
                // IdrefSaoChep and the khongXoa flag it returns.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Exports only when IdRef has at least one saved detail row and issaved is true; otherwise
        /// the "no data" message is shown. A non-numeric IdRef makes int.Parse throw, which the
        /// catch reports.
        /// </summary>
        public override void Declaration_ExportExcel()
        {
            try
            {
                bool success = false;
                List<CapTheMau01_dt> list = _icapthemau01_dt.GetAllByIdRef(int.Parse(IdRef)).ToList();
                if (list.Count > 0 && issaved)
                {
                    System.IO.Stream stream;
                    SaveFileDialog saveFile = new SaveFileDialog();
                    saveFile.Filter = "Excel Worksheets(*.xls)|*.xls";
                    saveFile.FileName = "BHXH_DT1-TS";
                    saveFile.FilterIndex = 2;
                    saveFile.RestoreDirectory = true;
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        //Process to save file  
                        if ((stream = saveFile.OpenFile()) != null)
                        {
                            // OpenFile creates or truncates the chosen file; closing the stream at
                            // once frees the path for ExcelExporter to write to.
                            stream.Close();
                        }
                        // The loading form stays up during the export, and the finally block
                        // closes it on every path, including exceptions.
                        ZThreadLoadingFrm.ShowForm("Đang lưu dữ liệu!", 0);
                        success = ExcelExporter.Mau01_ExportExcel(saveFile.FileName, list);
                        if (success)
                            ZMessageNotify.Ok("Xuất dữ liệu thành công!", "Thông báo");
                        else
                            ZMessageNotify.OkError("Xuất dữ liệu không thành công!", "Thông báo");
                    }
                }
                else
                    ZMessageNotify.OkError("Không có dữ liệu để export!", "Thông báo");
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            finally
            {
                if (ZThreadLoadingFrm.IsLoaddingShow())
                    ZThreadLoadingFrm.CloseForm();
            }
        }
        /// <summary>
        /// Enter applies only when a row is active, no cell is active and HoTen is editable; it
        /// then activates HoTen and leaves edit mode, so the cell is selected but not being edited.
        /// No try/catch here, so errors propagate.
        /// </summary>
        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return && ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 && ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(m => m.HoTen)].Activation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit && ugDanhSach.ActiveCell == null)
            {
                ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(m => m.HoTen)];
                ugDanhSach.ActiveRow.Cells[_mapName.NameProperty(m => m.HoTen)].Activate();
                ugDanhSach.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }
        }
        void btnLinkdata_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmLinkDataHSNS_CapThe(0);
                frm.ShowDialog();
                // linkdata reads the dialog after it closes, whatever the user chose, so Dispose
                // must follow that call.
                linkdata(frm);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
