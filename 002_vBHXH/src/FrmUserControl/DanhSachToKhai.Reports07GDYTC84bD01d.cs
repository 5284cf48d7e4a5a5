/*
 * Builds three report forms for the DanhSachToKhai control from records held in the control's
 * fields. The 07GDYT parameter handler copies _hs_07GDYT and _thamSoPhieuGiaoNhan into report
 * parameters. HoSo_C84bHD loads one record by id into _hsC84BHD, and HoSo_D01dTS loads detail rows
 * and binds them as a data source. Both then subscribe a parameter handler, prepare the report,
 * and either export it or show it in a maximized modal preview. The handlers read shared fields,
 * so those fields must be filled before Prepare runs, and every method reports failures through
 * ShowException instead of rethrowing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Fills the 07GDYT report from _hs_07GDYT, which this handler does not load. Each null
        /// string becomes "" so the report prints a blank instead of failing. An exception, such as
        /// a parameter name missing from the template, stops the assignments at that point and is
        /// shown to the user.
        /// </summary>
        private void rptHoSo_07GDYT_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["DonViBHXH"].Value = _hs_07GDYT.DonViBHXH ?? "";
                e.Parameters["HoTen"].Value = _hs_07GDYT.HoTen ?? "";
                e.Parameters["CMT"].Value = _hs_07GDYT.CMT ?? "";
                e.Parameters["QuanHe"].Value = _hs_07GDYT.QuanHe ?? "";
                e.Parameters["GiayUyQuyen"].Value = _hs_07GDYT.GiayUyQuyen ?? "";
                e.Parameters["HoTenNB"].Value = _hs_07GDYT.HoTenNB ?? "";
                e.Parameters["GioiTinhNB"].Value = _hs_07GDYT.GioiTinhNB ?? "";
                e.Parameters["NgaySinh"].Value = _hs_07GDYT.NgaySinh ?? "";
                e.Parameters["DiaChi"].Value = _hs_07GDYT.DiaChi ?? "";
                e.Parameters["DienThoai"].Value = _hs_07GDYT.DienThoai ?? "";
                e.Parameters["MaTheBHYT"].Value = _hs_07GDYT.MaTheBHYT ?? "";
                e.Parameters["MaDoiTuong"].Value = _hs_07GDYT.MaDoiTuong ?? "";
                e.Parameters["ThoiHanTu"].Value = _hs_07GDYT.ThoiHanTu ?? "";
                e.Parameters["ThoiHanDen"].Value = _hs_07GDYT.ThoiHanDen ?? "";
                e.Parameters["NoiDKKCB"].Value = _hs_07GDYT.NoiDKKCB ?? "";
                e.Parameters["KCBNoiTru"].Value = _hs_07GDYT.KCBNoiTru ?? "";
                e.Parameters["CoSoKCB"].Value = _hs_07GDYT.CoSoKCB ?? "";
                e.Parameters["ChanDoan"].Value = _hs_07GDYT.ChanDoan ?? "";
                e.Parameters["DiaDiemKCB"].Value = _hs_07GDYT.DiaDiemKCB ?? "";
                e.Parameters["SoTien"].Value = _hs_07GDYT.SoTien ?? "";
                e.Parameters["LyDo"].Value = _hs_07GDYT.LyDo ?? "";
                // The day, month and year come from _thamSoPhieuGiaoNhan, not from the 07GDYT
                // record.
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                // SoTien is passed to Utility.ChuyenSo without the "" fallback used above. Because
                // this runs last, an exception here still leaves every earlier parameter assigned.
                e.Parameters["BangChu"].Value = Utility.ChuyenSo(_hs_07GDYT.SoTien);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Loads the C84bHD record for idRef into _hsC84BHD and then produces the report. If
        /// GetList returns null, _hsC84BHD keeps whatever record it already held. An empty list
        /// makes data[0] throw, which is caught below, and no report is produced.
        /// </summary>
        private void HoSo_C84bHD(int idRef)
        {
            try
            {
                // The invariant culture keeps the id as plain digits whatever the user's regional
                // settings are.
                var data = _hs_C84BHDSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                if (data != null)
                {
                    _hsC84BHD = data[0];
                }

                // The template path is resolved against the application's startup directory, so
                // the .rdlx file must ship beside the executable.
                rptC84bHD.FilePath = Application.StartupPath + "\\٠¡©ªD1BáoCáoThu٠¡©ªD1BáoCáoThu­«ÜD4ChiNinhĐộTríCạpBHXH.rdlx";
                using (var reportPreviewForm = new PreviewForm(rptC84bHD))
                {
                    reportPreviewForm.WindowState = FormWindowState.Maximized;
                    // The handler is attached before Prepare so that the parameters are filled
                    // while the report is being prepared.
                    rptC84bHD.GetReportParameter += rptHoSo_C84bHD_GetReportParameter;
                    rptC84bHD.Prepare();
                    // _export selects the output. When set, the report is written to a name built
                    // by GetNameExport from the form code and idRef; otherwise a modal preview
                    // opens. The using block disposes the preview form in either case.
                    if (_export) rptC84bHD.ExportTo(GetNameExport("C84BHD", idRef));
                    else reportPreviewForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Copies _hsC84BHD one field per parameter, with nulls shown as blanks. It assumes
        /// HoSo_C84bHD has already assigned the record.
        /// </summary>
        private void rptHoSo_C84bHD_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["Nam"].Value = _hsC84BHD.Nam ?? "";
                e.Parameters["SoHD"].Value = _hsC84BHD.SoHD ?? "";
                e.Parameters["SoQDTruong"].Value = _hsC84BHD.SoQDTruong ?? "";
                e.Parameters["NgayQDTruong"].Value = _hsC84BHD.NgayQDTruong ?? "";
                e.Parameters["DonVIQDTruong"].Value = _hsC84BHD.DonVIQDTruong ?? "";
                e.Parameters["TruongQD"].Value = _hsC84BHD.TruongQD ?? "";
                e.Parameters["SoQDBHXH"].Value = _hsC84BHD.SoQDBHXH ?? "";
                e.Parameters["NgayQDBHXH"].Value = _hsC84BHD.NgayQDBHXH ?? "";
                e.Parameters["DonViQDBHXH"].Value = _hsC84BHD.DonViQDBHXH ?? "";
                e.Parameters["BHXHQD"].Value = _hsC84BHD.BHXHQD ?? "";
                e.Parameters["SoHDChuyen"].Value = _hsC84BHD.SoHDChuyen ?? "";
                e.Parameters["NgayHDChuyen"].Value = _hsC84BHD.NgayHDChuyen ?? "";
                e.Parameters["SoPhuLuc"].Value = _hsC84BHD.SoPhuLuc ?? "";
                e.Parameters["NgayPhuLuc"].Value = _hsC84BHD.NgayPhuLuc ?? "";
                e.Parameters["NgayKy"].Value = _hsC84BHD.NgayKy ?? "";
                e.Parameters["DiaDiem"].Value = _hsC84BHD.DiaDiem ?? "";
                e.Parameters["DonViA"].Value = _hsC84BHD.DonViA ?? "";
                e.Parameters["DiaChiA"].Value = _hsC84BHD.DiaChiA ?? "";
                e.Parameters["DienThoaiA"].Value = _hsC84BHD.DienThoaiA ?? "";
                e.Parameters["FaxA"].Value = _hsC84BHD.FaxA ?? "";
                e.Parameters["TaiKhoanSoA"].Value = _hsC84BHD.TaiKhoanSoA ?? "";
                e.Parameters["NganHangA"].Value = _hsC84BHD.NganHangA ?? "";
                e.Parameters["DaiDienA"].Value = _hsC84BHD.DaiDienA ?? "";
                e.Parameters["ChucVuA"].Value = _hsC84BHD.ChucVuA ?? "";
                e.Parameters["GiayUyQuyenA"].Value = _hsC84BHD.GiayUyQuyenA ?? "";
                e.Parameters["NgayUyQuyenA"].Value = _hsC84BHD.NgayUyQuyenA ?? "";
                e.Parameters["DonViB"].Value = _hsC84BHD.DonViB ?? "";
                e.Parameters["DiaChiB"].Value = _hsC84BHD.DiaChiB ?? "";
                e.Parameters["DienThoaiB"].Value = _hsC84BHD.DienThoaiB ?? "";
                e.Parameters["FaxB"].Value = _hsC84BHD.FaxB ?? "";
                e.Parameters["TaiKhoanSoB"].Value = _hsC84BHD.TaiKhoanSoB ?? "";
                e.Parameters["NganHangB"].Value = _hsC84BHD.NganHangB ?? "";
                e.Parameters["DaiDienB"].Value = _hsC84BHD.DaiDienB ?? "";
                e.Parameters["ChucVuB"].Value = _hsC84BHD.ChucVuB ?? "";
                e.Parameters["GiayUyQuyenB"].Value = _hsC84BHD.GiayUyQuyenB ?? "";
                e.Parameters["NgayUyQuyenB"].Value = _hsC84BHD.NgayUyQuyenB ?? "";
                // The CT parameters are passed through unchanged; the template alone decides how
                // they are laid out.
                e.Parameters["CT1"].Value = _hsC84BHD.CT1 ?? "";
                e.Parameters["CT11"].Value = _hsC84BHD.CT11 ?? "";
                e.Parameters["CT12"].Value = _hsC84BHD.CT12 ?? "";
                e.Parameters["CT13"].Value = _hsC84BHD.CT13 ?? "";
                e.Parameters["CT2"].Value = _hsC84BHD.CT2 ?? "";
                e.Parameters["CT21"].Value = _hsC84BHD.CT21 ?? "";
                e.Parameters["CT22"].Value = _hsC84BHD.CT22 ?? "";
                e.Parameters["CT3"].Value = _hsC84BHD.CT3 ?? "";
                e.Parameters["CT31"].Value = _hsC84BHD.CT31 ?? "";
                e.Parameters["CT32"].Value = _hsC84BHD.CT32 ?? "";
                e.Parameters["CT4"].Value = _hsC84BHD.CT4 ?? "";
                e.Parameters["CT5"].Value = _hsC84BHD.CT5 ?? "";
                e.Parameters["CT6"].Value = _hsC84BHD.CT6 ?? "";
                e.Parameters["CT7"].Value = _hsC84BHD.CT7 ?? "";
                e.Parameters["CT8"].Value = _hsC84BHD.CT8 ?? "";
                e.Parameters["CT9"].Value = _hsC84BHD.CT9 ?? "";
                e.Parameters["CT10"].Value = _hsC84BHD.CT10 ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Loads the D01dTS detail rows for idRef, relabels their period, and binds them to the
        /// report. A null result makes the foreach throw, which is caught and shown.
        /// </summary>
        private void HoSo_D01dTS(int idRef)
        {
            try
            {
                var data = _hs_D01dTS_dtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                foreach (var dt in data)
                {
                    // CT01 is parsed as a date and then overwritten in place with a quarter label.
                    // Month is always 1 to 12, so every row is rewritten. For example, a CT01 in
                    // month 5 becomes "Quí II/" followed by that date's year. After this loop,
                    // CT01 no longer holds a date.
                    var time = dt.CT01.ConvertStringToDateTime();
                    switch (time.Month)
                    {
                        case 1:
                        case 2:
                        case 3:
                            dt.CT01 = "Quí I/" + time.Year;
                            break;
                        case 4:
                        case 5:
                        case 6:
                            dt.CT01 = "Quí II/" + time.Year;
                            break;
                        case 7:
                        case 8:
                        case 9:
                            dt.CT01 = "Quí III/" + time.Year;
                            break;
                        case 10:
                        case 11:
                        case 12:
                            dt.CT01 = "Quí IV/" + time.Year;
                            break;
                    }
                }

                // Clearing first drops sources bound by earlier reports. The name "hs_D01dTS_dt"
                // must match the data source the template refers to.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("hs_D01dTS_dt", data);

                rptD01dTS.FilePath = Application.StartupPath + "\\٠¡©ªD1Bcn-REPORTD01dTS.rdlx";
                using (var reportPreviewForm = new PreviewForm(rptD01dTS))
                {
                    reportPreviewForm.WindowState = FormWindowState.Maximized;
                    // As with C84bHD, the handler must be attached before Prepare. Prepare reads
                    // the rows bound above together with the parameters this handler sets.
                    rptD01dTS.GetReportParameter += rptHoSo_D01dTS_GetReportParameter;
                    rptD01dTS.Prepare();
                    // The export file name uses the "D01dTS" code with idRef; otherwise the modal
                    // preview is shown and then disposed.
                    if (_export) rptD01dTS.ExportTo(GetNameExport("D01dTS", idRef));
                    else reportPreviewForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
