/*
 * Handles the copy-data dialog closing, starting a copy only when it was confirmed, and exports
 * the declaration's detail rows and member list to an Excel file the user picks. Errors in either
 * path are shown through FormatProcess rather than rethrown, and a loading form opened during
 * export is closed in the finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region Closed
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes only FrmCopyData closes into this handler; any other sender
                // throws and lands in the catch.
                FrmCopyData frm = (FrmCopyData)sender;
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Both values are turned into strings and must be non-empty before the copy
                    // runs.
                    if (!String.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !String.IsNullOrEmpty(frm.khongXoa.ToString()))
                        this.SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        #region chức năng xuất excel cho D05-TS
        public override void Declaration_ExportExcel()
        {
            try
            {
                bool succ = false;
                // Int32.Parse throws on a non-numeric IdRef, which the catch reports.
                List<hs_D05TS_595_dt> lstDetail = _dtService.GetAllByIDRef(Int32.Parse(this.IdRef)).ToList();
                List<ThanhVien_595> lstThanhVien = _thanhvienSrv.GetListByIdRef(Int32.Parse(this.IdRef));

                // Only the detail list decides whether export proceeds; an empty member list still
                // exports.
                if (lstDetail.Count > 0)
                {
                    Stream myStream;
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx|Excel files (*.xlsx)|*.xlsx";
                    saveFileDialog.FilterIndex = 2;
                    saveFileDialog.RestoreDirectory = true;
                    // For example, period 1 of month 3 gives "D05-TS_0103", then the year, "_" and
                    // the version.
                    saveFileDialog.FileName = "D05-TS_" + _kykekhai.Dot.ToString("00") + _kykekhai.Thang.ToString("00") + _kykekhai.Nam.ToString() + "_" + SdaConstants.version;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates or truncates the chosen file; closing it at once
                        // releases the handle before the exporter writes to that path.
                        if ((myStream = saveFileDialog.OpenFile()) != null)
                        {
                            myStream.Close();
                        }
                        string strFilePath = saveFileDialog.FileName;

                        ZThreadLoadingFrm.ShowForm("Đang xuất báo cáo...", 0);
                        succ = ExcelExporter.D05_ExportExcel(strFilePath, lstDetail, lstThanhVien);
                        // Runs after every export attempt, successful or not, with the folder of
                        // the chosen file.
                        BaseClass.SaveFileDanhMucHanhChinh(Path.GetDirectoryName(saveFileDialog.FileName));
                        if (succ)
                            ZMessageNotify.Ok("Xuất báo cáo thành công", "Thoát");
                        else
                            ZMessageNotify.OkError("Xuất báo cáo không thành công", "Thoát");
                    }
                }
                else
                {
                    ZMessageNotify.OkError("Vui lòng nhập bảng kê D05-TS", "Thoát");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return;
            }
            finally
            {
                // Closes the loading form on success, failure or exception.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }
        #endregion
    }
}
