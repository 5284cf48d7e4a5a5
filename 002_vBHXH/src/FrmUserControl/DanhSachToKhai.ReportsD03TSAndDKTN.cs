/*
 * Builds four printed declaration forms for one record id, then shows or exports each: a change
 * declaration, two participation declarations that share one report object and template, and a
 * unit registration form. Each builder loads a master record into a shared field and prepares the
 * rows. The rows are either a DataTable, or a detail list whose province and hospital codes are
 * swapped for names. The builder binds the rows to reportManager1, points the report at an .rst
 * template under ReportNew, reattaches its GetReportParameter handler and calls Prepare. The
 * handler fills header parameters from that shared field, so the field must be loaded before
 * Prepare runs. When _export is set the report is written to a file; otherwise a maximized modal
 * preview is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using vBHXH.FrmUserControl;
using System.Globalization;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using vBHXH.Utils;
using PerpetuumSoft.Reporting.Components;
using sdenum;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export.Rtf;
using PerpetuumSoft.Reporting.Export.Xml;
using PerpetuumSoft.Reporting.View;
using DocumentFormat.OpenXml.Wordprocessing;
using vBHXH.FrmUserControl;
using PerpetuumSoft.Reporting.Components;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {

        #region Load bieu mau c03ts_dtk1935  (Tờ khai thay đổi)

        /// <summary>
        /// Prints the change declaration for idRef. The master record goes into _hsD03TsMs, which
        /// rptD03TS_DTK_GetReportParameter reads during Prepare, so it has to be assigned first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // Tờ khai thay đổi
        private void D03TS_DTK(int idRef)
        {
            try
            {
                // The same loader is called with 2 here, 3 in D03TS_TNM and 4 in D03TS_TNGH.
                _hsD03TsMs = _hs_D03TS_msSrv.Load_hs_d03ts_ms(idRef.ToString(CultureInfo.InvariantCulture), 2);

                IList<hs_D03TS_dt> listHsD03Ts = _hs_D03TS_dtSrv.GetAll_hs_d03tsdt_ByIDRef(idRef, "CT04");
                // Every column is typed string, and the template reads the rows by these column
                // names under the data source name DataTable.
                var dataTable = new DataTable();
                dataTable.Columns.Add("CT05", typeof(string));
                dataTable.Columns.Add("CT04", typeof(string));
                dataTable.Columns.Add("CT06", typeof(string));
                dataTable.Columns.Add("CT07", typeof(string));
                dataTable.Columns.Add("CT08", typeof(string));
                dataTable.Columns.Add("CT09", typeof(string));
                dataTable.Columns.Add("CT10", typeof(string));
                dataTable.Columns.Add("CT11", typeof(string));
                dataTable.Columns.Add("CT12", typeof(string));
                var i = 0;
                foreach (var item in listHsD03Ts)
                {
                    // Values go in by position: column CT05 gets the running number, CT04 gets
                    // item.CT03, and CT06 through CT12 get item.CT04 through item.CT10. The
                    // expression i = i + 1 increments before it is stored, so three items are
                    // numbered 1, 2 and 3.
                    dataTable.Rows.Add(i = i + 1, item.CT03, item.CT04, item.CT05, item.CT06, item.CT07, item.CT08, item.CT09, item.CT10);
                }
                // With no detail rows a single blank row is added, so the report is bound to one
                // empty row instead of none.
                if (!(dataTable.Rows.Count > 0))
                {
                    dataTable.Rows.Add();
                }
                // reportManager1 is used by every form in this control, so it is cleared first to
                // leave only this table under the name DataTable.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DataTable", dataTable);
                // The template path is built from the executable's folder, so ReportNew must sit
                // next to it.
                rptD03TS_DTK.FilePath = Application.StartupPath + "\\ReportNew\\D03TS-DTK1935.rst";
                // The preview form wraps the report and is disposed when the block ends, also in
                // export mode where it is never shown.
                using (PreviewForm previewForm = new PreviewForm(rptD03TS_DTK))
                {
                    previewForm.WindowState = FormWindowState.Maximized;
                    // The handler is removed before it is added, so it stays attached once and
                    // runs once per prepare.
                    rptD03TS_DTK.GetReportParameter -= (rptD03TS_DTK_GetReportParameter);
                    rptD03TS_DTK.GetReportParameter += (rptD03TS_DTK_GetReportParameter);
                    rptD03TS_DTK.Prepare();
                    // Prepare has already run, so the export writes the filled report to a file
                    // named by GetNameExport from the prefix and idRef.
                    if (_export)
                    {
                        rptD03TS_DTK.ExportTo(GetNameExport("03TS_DTK", idRef));

                    }
                    else
                    {
                        // ShowDialog blocks until the preview is closed; the using block then
                        // disposes the form.
                        previewForm.ShowDialog();
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors from loading, binding or preparing are shown to the user and not
                // rethrown, so the caller carries on.
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Runs during rptD03TS_DTK.Prepare and copies month, year, participant group, minimum wage
        /// and support rate from _hsD03TsMs into the header parameters. Each null becomes an empty
        /// string, so no parameter receives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]  // Tờ khai thay đổi
        void rptD03TS_DTK_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["CT01"].Value = _hsD03TsMs.ThangTinhThue??"";
                e.Parameters["CT02"].Value = _hsD03TsMs.NamTinhThue??"";
                e.Parameters["CT03"].Value = _hsD03TsMs.DoiTuongThamGia ?? "";
                e.Parameters["CT17"].Value = _hsD03TsMs.LuongToiThieu ?? "";
                e.Parameters["CT18"].Value = _hsD03TsMs.TyLeNSHoTro ?? "";
              

            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }

        }

        #endregion

        #region Báo cáo tờ khai tham gia BHYT (Mới) 23/08/2017
        /// <summary>
        /// Prints the participation declaration for idRef. It loads master type 3 and detail rows
        /// fetched with CT04, and swaps the codes in each row for names before binding. It shares
        /// rptD03TS_TN and its template with D03TS_TNGH.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void D03TS_TNM(int idRef)
        {
            try
            {
                _hsD03TsMs = _hs_D03TS_msSrv.Load_hs_d03ts_ms(idRef.ToString(CultureInfo.InvariantCulture), 3);

                IList<hs_D03TS_dt> IDtlist = _hs_D03TS_dtSrv.GetAll_hs_d03tsdt_ByIDRef(idRef, "CT04");
                // The full province and hospital lists are read once here and searched in memory
                // for each row.
                IList<dm_tinh> IDmTinh = _tinhSrv.Get_All();
                IList<dm_benhvien> IDmBv = _dm_benhvienSrv.Get_All();
                

                
                if (IDtlist != null)
                {
                    foreach (var item in IDtlist)
                    {         
                            // CT07 holds a province code, and an empty one is looked up as "0". On
                            // a match by ma_tt, CT07 is overwritten with the province name; with
                            // no match the code stays. SingleOrDefault throws if two provinces
                            // share a code, which ends the whole report through the outer catch.
                            string idThanhPho = string.IsNullOrEmpty(item.CT07) ? "0" : item.CT07;
                            var tin = IDmTinh.SingleOrDefault(c => c.ma_tt == idThanhPho);
                            if (tin != null) item.CT07 = tin.ten_tinh;
                        
                      
                            // CT09 holds a hospital id, compared as text with id.ToString(). For
                            // example, CT09 "12" matches the hospital whose id is 12; CT08 then
                            // receives that hospital's code and CT09 its name. With no match both
                            // fields keep their stored values.
                            var id_dm_BenhVien = string.IsNullOrEmpty(item.CT09) ? "0" : item.CT09;
                            var dt5 = IDmBv.SingleOrDefault(c => c.id.ToString() == id_dm_BenhVien);
                            if (dt5 != null)
                            {
                                item.CT08 = dt5.ma_bv;
                                item.CT09 = dt5.ten_bv;
                            }

                    }
                    // The detail objects themselves, now holding names in place of codes, are
                    // bound as the data source named DataTable.
                    reportManager1.DataSources.Clear();
                    reportManager1.DataSources.Add("DataTable", IDtlist);
                }

                // The same template path is set again by D03TS_TNGH, since both forms use this one
                // report object.
                rptD03TS_TN.FilePath = Application.StartupPath + "\\ReportNew\\D03TS-TN1935.rst";
                using (PreviewForm previewForm = new PreviewForm(rptD03TS_TN))
                {
                    previewForm.WindowState = FormWindowState.Maximized;
                    // Both form handlers are removed from the shared rptD03TS_TN before this one
                    // is added, so only this form's handler runs on prepare.
                    rptD03TS_TN.GetReportParameter -= (rptD03TS_TNM_GetReportParameter);
                    rptD03TS_TN.GetReportParameter -= (rptD03TS_TNGH_GetReportParameter);
                    rptD03TS_TN.GetReportParameter += (rptD03TS_TNM_GetReportParameter);
                    // Prepare invokes the attached handler, which reads _hsD03TsMs loaded above
                    // together with _thamSoPhieuGiaoNhan.
                    rptD03TS_TN.Prepare();
                    if (_export)
                    {
                        rptD03TS_TN.ExportTo(GetNameExport("D03TS_TN", idRef));

                    }
                    else
                    {
                        previewForm.ShowDialog();
                    }
                    
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Fills the header of the participation form. The unit name, code, phone and the day,
        /// month and year come from _thamSoPhieuGiaoNhan. The batch, period, participant group and
        /// rates come from _hsD03TsMs, with nulls turned into empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void rptD03TS_TNM_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["CT12"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["CT13"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["CT14"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                e.Parameters["CT28"].Value = _hsD03TsMs.Dot ?? "";
                e.Parameters["CT02"].Value = _hsD03TsMs.ThangTinhThue ?? "";
                e.Parameters["CT01"].Value = _hsD03TsMs.NamTinhThue ?? "";
                e.Parameters["CT03"].Value = _hsD03TsMs.DoiTuongThamGia ?? "";
                e.Parameters["CT17"].Value = _hsD03TsMs.LuongToiThieu ?? "";
                e.Parameters["CT18"].Value = _hsD03TsMs.TyLeNSHoTro ?? "";
                e.Parameters["CT16"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["CT15"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["CT17"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }

        }
        #endregion

        #region Báo cáo tờ khai tham gia BHYT Gia dinh (Mới) 23/08/2017
        /// <summary>
        /// Prints the household participation declaration with the same steps and template as
        /// D03TS_TNM. It differs in three ways: the master is loaded with type 4, the details are
        /// fetched with CT07 instead of CT04, and the household handler is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void D03TS_TNGH(int idRef)
        {
            try
            {
                _hsD03TsMs = _hs_D03TS_msSrv.Load_hs_d03ts_ms(idRef.ToString(CultureInfo.InvariantCulture), 4);
                IList<hs_D03TS_dt> IDtlist = _hs_D03TS_dtSrv.GetAll_hs_d03tsdt_ByIDRef(idRef, "CT07");
                IList<dm_tinh> IDmTinh = _tinhSrv.Get_All();
                IList<dm_benhvien> IDmBv = _dm_benhvienSrv.Get_All();

                // The lookups and binding below follow the same rules as in D03TS_TNM: unmatched
                // codes stay as stored, and a duplicate match throws into the catch.
                if (IDtlist != null)
                {
                    foreach (var item in IDtlist)
                    {
                        string idThanhPho = string.IsNullOrEmpty(item.CT07) ? "0" : item.CT07;
                        var tin = IDmTinh.SingleOrDefault(c => c.ma_tt == idThanhPho);
                        if (tin != null) item.CT07 = tin.ten_tinh;

                        var id_dm_BenhVien = string.IsNullOrEmpty(item.CT09) ? "0" : item.CT09;
                        var dt5 = IDmBv.SingleOrDefault(c => c.id.ToString() == id_dm_BenhVien);
                        if (dt5 != null)
                        {
                            item.CT08 = dt5.ma_bv;
                            item.CT09 = dt5.ten_bv;
                        }   

                    }
                    reportManager1.DataSources.Clear();
                    reportManager1.DataSources.Add("DataTable", IDtlist);
                }

                rptD03TS_TN.FilePath = Application.StartupPath + "\\ReportNew\\D03TS-TN1935.rst";
                using (PreviewForm previewForm = new PreviewForm(rptD03TS_TN))
                {
                    previewForm.WindowState = FormWindowState.Maximized;
                    // Same detach order as in D03TS_TNM, here ending with only the household
                    // handler attached to the shared report.
                    rptD03TS_TN.GetReportParameter -= (rptD03TS_TNM_GetReportParameter);
                    rptD03TS_TN.GetReportParameter -= (rptD03TS_TNGH_GetReportParameter);
                    rptD03TS_TN.GetReportParameter += (rptD03TS_TNGH_GetReportParameter);
                    rptD03TS_TN.Prepare();
                    if (_export)
                    {
                        rptD03TS_TN.ExportTo(GetNameExport("D03TS_TN", idRef));

                    }
                    else
                    {
                        previewForm.ShowDialog();
                    }


                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Sets the same parameters from the same two sources as rptD03TS_TNM_GetReportParameter;
        /// only the method that attaches each handler differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void rptD03TS_TNGH_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["CT12"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["CT13"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["CT14"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                e.Parameters["CT28"].Value = _hsD03TsMs.Dot ?? "";
                e.Parameters["CT02"].Value = _hsD03TsMs.ThangTinhThue ?? "";
                e.Parameters["CT01"].Value = _hsD03TsMs.NamTinhThue ?? "";
                e.Parameters["CT03"].Value = _hsD03TsMs.DoiTuongThamGia ?? "";
                e.Parameters["CT17"].Value = _hsD03TsMs.LuongToiThieu ?? "";
                e.Parameters["CT18"].Value = _hsD03TsMs.TyLeNSHoTro ?? "";
                e.Parameters["CT16"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["CT15"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["CT17"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }

        }
        #endregion

        #region Load bieu mau Ho_02_DKTN

        /// <summary>
        /// Prints the unit registration form for idRef. The loaded record is kept in _hs02Dktn,
        /// which the parameter handler reads during Prepare; no data source is bound here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HS_02_DKTN(int idRef)
        {
            try
            {
                _hs02Dktn = _hs02DktnService.Load_hs_02_dktn(idRef);


                // The nationality and issuing-place fields hold codes, and both lookups read those
                // codes before the lines below overwrite them. Only the first entry of the
                // nationality result is used.
                var lstquocgia = _dmQuocgiaService.GetTenTheoMa(_hs02Dktn.DD_QuocTich.ToString());
                var tenquoctich = lstquocgia.FirstOrDefault();
                var tencapquocgia = _thanhphoSrv.layThanhpho_TheoID(_hs02Dktn.DD_NoiCap.ToString());


                // The code fields are replaced in the loaded object by names, or by an empty
                // string when nothing matched, so the report prints names and never codes.
                _hs02Dktn.DD_QuocTich = tenquoctich != null ? tenquoctich.ten_quoc_gia : "";

                _hs02Dktn.DD_NoiCap = tencapquocgia != null ? tencapquocgia.Ten : "";

                rpt02DKTN.FilePath = Application.StartupPath + "\\ReportNew\\D02-DKTN.rst";
                using (PreviewForm previewForm = new PreviewForm(rpt02DKTN))
                {
                    previewForm.WindowState = FormWindowState.Maximized;
                    rpt02DKTN.GetReportParameter -= (rptD02_DKTN_GetReportParameter);
                    rpt02DKTN.GetReportParameter += (rptD02_DKTN_GetReportParameter);
                    rpt02DKTN.Prepare();
                    if (_export)
                    {
                        rpt02DKTN.ExportTo(GetNameExport("hs_02_dktn", idRef));

                    }
                    else
                    {
                        previewForm.ShowDialog();
                    }
                    
                }
              


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Copies each field of _hs02Dktn into the parameter of the same name with a p_ prefix,
        /// turning nulls into empty strings. Nationality and issuing place arrive already converted
        /// to names by HS_02_DKTN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void rptD02_DKTN_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["p_KinhGui"].Value = _hs02Dktn.KinhGui??"";                            //1 Kính gửi                
                e.Parameters["p_TenDV"].Value = _hs02Dktn.TenDV ?? ""; // 4 Tên đơn vị
                e.Parameters["p_DiaChi"].Value = _hs02Dktn.DiaChi ?? "";   // 5 Địa chỉ
                e.Parameters["p_DienThoai"].Value = _hs02Dktn.DienThoai ?? ""; // 6 Điện thoại
                e.Parameters["p_Email"].Value = _hs02Dktn.Email ?? ""; //7 Email
                e.Parameters["p_Fax"].Value = _hs02Dktn.Fax ?? ""; // 8 Fax
                e.Parameters["p_CNDK_So"].Value = _hs02Dktn.CNDK_So ?? ""; //9 Giấy Đăng ký hoạt động của đơn vị sự nghiệp y tế: số
                e.Parameters["p_CNDK_Ngay"].Value = _hs02Dktn.CNDK_Ngay ?? ""; //9 Giấy Đăng ký hoạt động của đơn vị sự nghiệp y tế: Ngày
                e.Parameters["p_CNDK_Do"].Value = _hs02Dktn.CNDK_Do ?? ""; //9 Giấy Đăng ký hoạt động của đơn vị sự nghiệp y tế: Do
                e.Parameters["p_LHDV"].Value = _hs02Dktn.LHDV ?? ""; // 10 Loại hình tổ chức: 
                e.Parameters["p_MST"].Value = _hs02Dktn.MST ?? ""; // 11 Mã số thuế:        
                e.Parameters["p_TK_So"].Value = _hs02Dktn.TK_So ?? ""; // 12 Tài khoản thu BHXH Số:
                e.Parameters["p_TK_Tai"].Value = _hs02Dktn.TK_Tai ?? ""; // 12 Tài khoản thu BHXH Mở tại kho bạc:
                e.Parameters["p_DD_OngBa"].Value = _hs02Dktn.DD_OngBa ?? ""; // 13 Đại diện: Ông/bà
                e.Parameters["p_DD_CV"].Value = _hs02Dktn.DD_CV ?? ""; // 14  Chức vụ  
                e.Parameters["p_DD_NgaySinh"].Value = _hs02Dktn.DD_NgaySinh ?? ""; // 15 Khi (ngày tháng năm sinh)
                e.Parameters["p_DD_QuocTich"].Value = _hs02Dktn.DD_QuocTich ?? ""; // 16 Quốc tịch
                e.Parameters["p_DD_CMND"].Value = _hs02Dktn.DD_CMND ?? ""; // 17 CMND số
                e.Parameters["p_DD_NgayCap"].Value = _hs02Dktn.DD_NgayCap ?? ""; // 17 Ngày cấp
                e.Parameters["p_DD_NoiCap"].Value = _hs02Dktn.DD_NoiCap ?? ""; // 17 Nơi cấp
                e.Parameters["p_DD_NguoiLH"].Value = _hs02Dktn.DD_NguoiLH ?? ""; // 18 Họ tên người để đơn vị liên hệ
                e.Parameters["p_DD_DienThoai"].Value = _hs02Dktn.DD_DienThoai ?? ""; // 18 Điện thoại
                e.Parameters["p_TongLD"].Value = _hs02Dktn.TongLD ?? ""; // 19 Tổng số lao động
              

            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }

        }
        #endregion
    }
}
