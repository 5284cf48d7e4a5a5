/*
 * Builds four printable reports for a record identified by its reference ID: a 01XN_THS detail
 * list, a 01DSXNS list, a 07SBH adjustment list and a handover receipt. Each builder loads rows
 * from a service by that ID and shapes them into a DataTable or object list. It then clears the
 * shared reportManager1 sources, registers the new data under the name its .rpx template reads,
 * points the report at the template file and calls Prepare. The _export flag chooses between
 * writing a file named by GetNameExport and showing a maximized modal PreviewForm. Header values
 * come from GetReportParameter handlers that read the shared _thamSoPhieuGiaoNhan and _thongtincty
 * fields, so those must be filled before a builder runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using nhibernateCor;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.Export.Pdf;
namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region Khởi tạo đối tượng Report

        /// <summary>
        /// Shows or exports the 01XN_THS report for idref; any exception is shown through
        /// FormatProcess.ShowException rather than thrown to the caller.
        /// </summary>
        private void HoSo_01XN_THS(int idref)
        {
            try
            {
                // Every column is a string and the column order must match the positional values
                // in Rows.Add below, because DataTable assigns them by position.
                DataTable table = new DataTable();
                table.Columns.Add("STT", typeof(string));
                table.Columns.Add("MASO", typeof(string));
                table.Columns.Add("HoTen", typeof(string));
                table.Columns.Add("CT02", typeof(string));
                table.Columns.Add("CT03", typeof(string));
                table.Columns.Add("CT04", typeof(string));
                table.Columns.Add("CT05", typeof(string));
                table.Columns.Add("BHTN_CHU", typeof(string));
                table.Columns.Add("CT07", typeof(string));
                table.Columns.Add("CT08", typeof(string));
                table.Columns.Add("CT09", typeof(string));
                table.Columns.Add("CT10", typeof(string));
                table.Columns.Add("BHXH_CHU", typeof(string));
                // CT06 is added last, after BHXH_CHU, so in Rows.Add item.CT06 must also be the
                // last value.
                table.Columns.Add("CT06", typeof(string));
                var list = _hs_01XN_THS.GetAll_hs_01XNTHS_dt_ByIDRef(idref);
                // With no detail records, one empty row is added instead, so the template still
                // receives one row to lay out.
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // The name column holds the result of GetHoTen applied to CT01, not CT01
                        // itself.
                        table.Rows.Add(item.STT, item.MaSo, GetHoTen(item.CT01), item.CT02, item.CT03, item.CT04,
                            item.CT05, item.BHTN_CHU, item.CT07, item.CT08, item.CT09, item.CT10, item.BHXH_CHU, item.CT06);
                    }
                }
                else table.Rows.Add();
                
                
                // reportManager1 is shared by every builder here, so sources left by a previous
                // report are removed before this one registers its own.
                reportManager1.DataSources.Clear();   
                // The source name must match the name the txt01XNTHS.rpx template reads its data
                // from.
                reportManager1.DataSources.Add("main", table);
                rpt01XNTHS.FilePath = Application.StartupPath + "\\Report\\ReportVN\\txt01XNTHS.rpx";
                // The using block disposes the preview form in both branches, including export,
                // where it is never shown.
                using(PreviewForm frmReportPre = new PreviewForm(rpt01XNTHS))
                {
                    frmReportPre.WindowState = FormWindowState.Maximized;
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however many times this method runs on the same report component. Without
                    // the removal, each run would add another handler.
                    rpt01XNTHS.GetReportParameter -= rptHoSo_01XNTHS_GetReportParameter;
                    rpt01XNTHS.GetReportParameter += rptHoSo_01XNTHS_GetReportParameter;
                    // Prepare is the step that raises GetReportParameter, so the shared parameter
                    // fields must already hold this record's values.
                    rpt01XNTHS.Prepare();
                    // The export name key "01SDK-TS" is passed to GetNameExport together with
                    // idref and differs from the template file name.
                    if (_export) rpt01XNTHS.ExportTo(GetNameExport("01SDK-TS", idref));
                    else frmReportPre.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Fills the barcode and day, month and year header fields of the 01XN_THS template.
        /// </summary>
        private void rptHoSo_01XNTHS_GetReportParameter(object sender, PerpetuumSoft.Reporting.Components.GetReportParameterEventArgs e)
        {
            try
            {
                // Each ?? "" turns a missing value into a blank. If _thamSoPhieuGiaoNhan itself is
                // null, the access throws and the catch below reports it.
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["txtNgay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["txtThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["txtNam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Shows or exports the 01DSXNS list for idref, following the same source, template,
        /// prepare and export steps as the other builders.
        /// </summary>
        private void Ho_So_01DSXNS(int idref)
        {
            try
            {
                // Running row number. The pre-increment in Rows.Add makes it start at 1, so three
                // records get 1, 2 and 3. The int is stored in a string column.
                int stt = 0;
                DataTable table = new DataTable();
                table.Columns.Add("STT", typeof(string));
                table.Columns.Add("HoTen", typeof(string));
                table.Columns.Add("SoSoBHXH", typeof(string));
                table.Columns.Add("Tu", typeof(string));
                table.Columns.Add("Den", typeof(string));
                table.Columns.Add("GhiChu", typeof(string));
                var list = _hs_01DS_XNS.GetAll_hs_01DSXNS_ms_ByIDRef(idref);
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        table.Rows.Add(++stt, item.HoTen, item.SoSoBHXH, item.Tu, item.Den, item.GhiChu);
                    }
                }
                else table.Rows.Add();
                
                reportManager1.DataSources.Clear();

                // This template reads its rows from the source named "PhieuGiaoNhan", not "main".
                reportManager1.DataSources.Add("PhieuGiaoNhan", table);
                rpt01DSXNS.FilePath = Application.StartupPath + "\\Report\\ReportVN\\txt01DSXNS.rpx";
                using(PreviewForm frmReportPre = new PreviewForm(rpt01DSXNS))
                {
                    frmReportPre.WindowState = FormWindowState.Maximized;
                    rpt01DSXNS.GetReportParameter -= rptHoSo_01DSXNS_GetReportParameter;
                    rpt01DSXNS.GetReportParameter += rptHoSo_01DSXNS_GetReportParameter;
                    rpt01DSXNS.Prepare();
                    if (_export) rpt01DSXNS.ExportTo(GetNameExport("01DSXNS", idref));
                    else frmReportPre.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Adds unit name, phone and address header fields to the common barcode and date fields.
        /// The address comes from _thongtincty, not from _thamSoPhieuGiaoNhan.
        /// </summary>
        private void rptHoSo_01DSXNS_GetReportParameter(object sender, PerpetuumSoft.Reporting.Components.GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["txtDaiDienDonVi"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["txtSoDienThoai"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                e.Parameters["txtDiaChiDonVi"].Value = _thongtincty.DiaChi ?? "";
                e.Parameters["txtNgay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["txtThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["txtNam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// 07 - Dieu chinh danh sach bao hiem
        /// </summary>
        /// <param name="idRef"></param>
        private void HoSo_07SBH(int idRef)
        {
            try
            {
                
                // The loaded records are changed in place below and then passed to the report
                // themselves, not copied into a DataTable.
                var lstDs = _hs_07SHB_dtSrv.GetAll_hs_07SHB_dt_ByIDRef(idRef);
                var lst = new List<hs_chitiet>();
                if (lstDs.Count > 0)
                {
                    foreach (var item in lstDs)
                    {
                        // CT08 holds an ID passed to _thanhphoSrv.layThanhpho_TheoID, and the
                        // record shows the returned Ten instead. An empty ID stays empty and is
                        // not looked up.
                        item.CT08 = string.IsNullOrEmpty(item.CT08) ? "" : _thanhphoSrv.layThanhpho_TheoID(item.CT08).Ten;
                        // CT18 to CT25 fall back to "0" when empty, so these cells print zero
                        // instead of a blank.
                        item.CT18 = string.IsNullOrEmpty(item.CT18) ? "0" : item.CT18;
                        item.CT19 = string.IsNullOrEmpty(item.CT19) ? "0" : item.CT19;
                        item.CT20 = string.IsNullOrEmpty(item.CT20) ? "0" : item.CT20;
                        item.CT21 = string.IsNullOrEmpty(item.CT21) ? "0" : item.CT21;
                        item.CT22 = string.IsNullOrEmpty(item.CT22) ? "0" : item.CT22;
                        item.CT23 = string.IsNullOrEmpty(item.CT23) ? "0" : item.CT23;
                        item.CT24 = string.IsNullOrEmpty(item.CT24) ? "0" : item.CT24;
                        item.CT25 = string.IsNullOrEmpty(item.CT25) ? "0" : item.CT25;
                        // The detail rows of every record, fetched by item.ID, are joined into one
                        // flat list that feeds the second data source.
                        lst.AddRange(_hsChitietSrv.GetList(item.ID).ToList());
                    }
                }
                
                
                reportManager1.DataSources.Clear();
                
                // The names "Main" and "hs_chitiet" must match the source names used by
                // mBHXH_07_SBH.rpx. With no records, both sources are empty lists and no blank row
                // is added.
                reportManager1.DataSources.Add("Main", lstDs);
                reportManager1.DataSources.Add("hs_chitiet", lst);
                
                rpt07SBH.FilePath = Application.StartupPath + "\\Report\\ReportVN\\mBHXH_07_SBH.rpx";
                using(PreviewForm frmReportPre = new PreviewForm(rpt07SBH))
                {
                    frmReportPre.WindowState = FormWindowState.Maximized;
                    rpt07SBH.GetReportParameter -= rptHoSo_07SBH_GetReportParameter;
                    rpt07SBH.GetReportParameter += rptHoSo_07SBH_GetReportParameter;
                    // The parameter handler is attached just before this call, so it supplies the
                    // header values during preparation.
                    rpt07SBH.Prepare();

                    if (_export) rpt07SBH.ExportTo(GetNameExport("mBHXH_07_SBH", idRef));
                    else frmReportPre.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Supplies the 07SBH header: barcode, date parts, signer from _thongtincty and province.
        /// soSoBH is always set blank.
        /// </summary>
        private void rptHoSo_07SBH_GetReportParameter(object sender, PerpetuumSoft.Reporting.Components.GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["txtNgay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["txtThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["txtNam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["txtNguoiKy"].Value = _thongtincty.NguoiKyToKhai ?? "";
                e.Parameters["TinhThanhPho"].Value = _thamSoPhieuGiaoNhan.TinhThanhPho ?? "";
                e.Parameters["soSoBH"].Value = "";
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Shows or exports the handover receipt for idRef. An empty result gives a table with no
        /// rows, because this builder has no blank-row fallback.
        /// </summary>
        private void PhieuGiaoNhanHoSo(int idRef)
        {
            try
            {

                IList<danhsachhoso> lstDs = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idRef);
                DataTable table = new DataTable();
                table.Columns.Add("STT", typeof(string));
                table.Columns.Add("Ten", typeof(string));
                table.Columns.Add("SoLuong", typeof(string));
                table.Columns.Add("LoaiHienThi", typeof(string));


                foreach (var item in lstDs)
                {
                    // The quantity is printed only when TrangThaiChon is true, and is formatted
                    // with the invariant culture. Otherwise the cell is blank.
                    table.Rows.Add(item.STT, item.Ten, item.TrangThaiChon ? item.SoLuong.ToString(CultureInfo.InvariantCulture) : "", item.LoaiHienThi);
                }
             
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("main", table);
                // The template path is ReportResource.txtFileReportPhieuGiaoNhan appended directly
                // to the startup folder.
                rptPhieuGiaoNhan.FilePath = Application.StartupPath + ReportResource.txtFileReportPhieuGiaoNhan;
                using (PreviewForm frmReportPre = new PreviewForm(rptPhieuGiaoNhan))
                {
                    frmReportPre.WindowState = FormWindowState.Maximized;
                    rptPhieuGiaoNhan.GetReportParameter -= rptPhieuGiaoNhan_GetReportParameter;
                    rptPhieuGiaoNhan.GetReportParameter += rptPhieuGiaoNhan_GetReportParameter;
                    rptPhieuGiaoNhan.Prepare();
                    if (_export) rptPhieuGiaoNhan.ExportTo(GetNameExport("PhieuGiaoNhan", idRef));
                    else frmReportPre.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

        }

        /// <summary>
        /// Drops the first three characters of ten_tinh, so a 10-character name prints its last 7.
        /// It prints blank when _TenThanhPho is null. A name shorter than three characters makes
        /// Substring throw, and the calling handler's catch reports it.
        /// </summary>
        private void GetReportParameterThanhPho(PerpetuumSoft.Reporting.Components.GetReportParameterEventArgs e)
        {
            e.Parameters["TinhThanhPho"].Value = _TenThanhPho != null ? _TenThanhPho.ten_tinh.Substring(3) ?? "" : "";
        }

        /// <summary>
        /// Copies every receipt field from _thamSoPhieuGiaoNhan into the template parameters, each
        /// blank when null. Any exception stops the remaining assignments.
        /// </summary>
        private void rptPhieuGiaoNhan_GetReportParameter(object sender, PerpetuumSoft.Reporting.Components.GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["txtThoiHanGiaiQuyet"].Value = _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet ?? "";
                e.Parameters["txtLoaiHoSo"].Value = _thamSoPhieuGiaoNhan.LoaiHoSo ?? "";
                e.Parameters["txtBoSungSauLoaiHoSo"].Value = _thamSoPhieuGiaoNhan.BoSungSauLoaiHoSo ?? "";
                e.Parameters["txtChinhThucBoSung"].Value = _thamSoPhieuGiaoNhan.ChinhThucBoSung ?? "";
                e.Parameters["txtNgay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["txtThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["txtNam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["txtMauHoSo"].Value = _thamSoPhieuGiaoNhan.MauHoSo ?? "";
                e.Parameters["txtMaQt"].Value = _thamSoPhieuGiaoNhan.MaQt ?? "";
                e.Parameters["txtTenDonVi"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["txtMaDonVi"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["txtDienThoai"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                e.Parameters["txtEmail"].Value = _thamSoPhieuGiaoNhan.Email ?? ""; 
                e.Parameters["txtLyDoCapLai"].Value = _thamSoPhieuGiaoNhan.LyDoCapLai ?? "";
                e.Parameters["txtTroCap"].Value = _thamSoPhieuGiaoNhan.TroCap ?? "";
                e.Parameters["txtLuuY"].Value = _thamSoPhieuGiaoNhan.LuuY ?? "";
                e.Parameters["txtBoSungSauLuuY"].Value = _thamSoPhieuGiaoNhan.BoSungSauLuuY ?? "";
                e.Parameters["txtTenNguoiNopHoSo"].Value = _thamSoPhieuGiaoNhan.TenNguoiNopHoSo ?? "";
                e.Parameters["txtTenNguoiDuocHuong"].Value = _thamSoPhieuGiaoNhan.TenNguoiDuocHuong ?? "";
                e.Parameters["txtDiaChiNguoiHuong"].Value = _thamSoPhieuGiaoNhan.DiaChiNguoiHuong ?? "";
                e.Parameters["txtOngBa"].Value = _thamSoPhieuGiaoNhan.OngBa ?? "";
                e.Parameters["txtDiChuyen"].Value = _thamSoPhieuGiaoNhan.DiChuyen ?? "";
                e.Parameters["txtSoSoBhxh"].Value = _thamSoPhieuGiaoNhan.SoSoBhxh ?? "";
                e.Parameters["txtBoSungTruocLuuY"].Value = _thamSoPhieuGiaoNhan.BoSungTruocLuuY ?? "";
                // The province is set through the helper at this point, so if it throws, the
                // parameters from txtQuyetDinh onward are never assigned.
                GetReportParameterThanhPho(e);    
                e.Parameters["txtQuyetDinh"].Value = _thamSoPhieuGiaoNhan.QuyetDinh ?? "";
                e.Parameters["txtKieuHoSo"].Value = _thamSoPhieuGiaoNhan.KieuHoSo ?? "";
                e.Parameters["txtNguoiNop"].Value = _thamSoPhieuGiaoNhan.NguoiNop ?? "";
                e.Parameters["txtFileDL"].Value = _thamSoPhieuGiaoNhan.FileDL ?? "";
                e.Parameters["txtFileDL2"].Value = _thamSoPhieuGiaoNhan.FileDL2 ?? "";
                e.Parameters["txtKieuHoSo2"].Value = _thamSoPhieuGiaoNhan.KieuHoSo2 ?? "";
                e.Parameters["txtHoTen"].Value = _thamSoPhieuGiaoNhan.HoTen ?? "";
                e.Parameters["txtDiaChi"].Value = _thamSoPhieuGiaoNhan.DiaChi ?? "";
                e.Parameters["txtNgayApDung"].Value = _thamSoPhieuGiaoNhan.NgayApDung ?? "";
                

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion
    }
    
}
