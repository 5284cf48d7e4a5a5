/*
 * Builds the printable reports for four kinds of declaration records, and either exports each one
 * to a file or shows it in a maximized modal preview, depending on the `_export` flag. Each
 * `HoSo_` method loads detail rows for a record id, clears `reportManager1` and registers the rows
 * under the data source names the layout expects. It then points its report at a `.frx` layout in
 * the application's `Layoutrpt` folder and calls `Prepare`. Preparing the report raises
 * `GetReportParameter`, and the matching handler fills header fields from the shared
 * `_thamSoPhieuGiaoNhan` and `_thongtincty` objects. For D03TS, the handler also reads
 * `_hsD03TsMs`, which `HoSo_D03TS` loads first. Exceptions are caught and shown through
 * `ShowException` rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateCor.ServiceImp;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using vBHXH.Utils;
using System.Globalization;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Loads type-02 declaration rows for `idRef`, rewrites coded fields into display text, and
        /// renders the `m05-ts-bhxh` layout. `loai` values 1 to 4 select `Cha`, `Con`, `Vo` and
        /// `VoHuu`. Any other value leaves `Loai.Null`, which is passed to `GetList` unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_tk02ts(int idRef, int loai)
        {
            try
            {
                // The lookup lists are fetched once before the loop, so each row resolves its
                // codes by searching these lists in memory.
                var tinh = _tinhSrv.Get_All();
                var dstenbv = _dm_benhvienSrv.GetAll();
                var quocgia = _dmQuocgiaService.Get_All();
                var dantoc = _ns_dantocSrv.Get_All();
                hs_TK02TS_dtService.Loai loaitk02 = hs_TK02TS_dtService.Loai.Null;
                // For example, `loai` 3 selects `Vo`, while 0 or 5 matches no case and keeps
                // `Null`.
                switch (loai)
                {
                    case 1:
                        loaitk02 = hs_TK02TS_dtService.Loai.Cha;
                        break;
                    case 2:
                        loaitk02 = hs_TK02TS_dtService.Loai.Con;
                        break;
                    case 3:
                        loaitk02 = hs_TK02TS_dtService.Loai.Vo;
                        break;
                    case 4:
                        loaitk02 = hs_TK02TS_dtService.Loai.VoHuu;
                        break;
                }
                // `idRef` is formatted with the invariant culture, so the id string is the same
                // whatever culture the application runs under.
                var dstk02 = _hsTk02TsDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture), loaitk02);
                if (dstk02 != null)
                {
                    foreach (var item in dstk02)
                    {
                        item.HoTen = GetHoTen(item.HoTen);
                        // Only the exact string "1" becomes "Nam"; every other value, including
                        // null or empty, becomes "Nữ".
                        item.GioiTinh = item.GioiTinh == "1" ? "Nam" : "Nữ";
                        // `SingleOrDefault` throws if two provinces share a code. The outer catch
                        // then shows the error and no report is produced. An unmatched code leaves
                        // `NoiCap` empty.
                        var ms = tinh.SingleOrDefault(mstinh => mstinh.ma_tinh == item.NoiCap);
                        item.NoiCap = ms != null ? ms.ten_tinh.ConvertToStandForTheCity() : "";
                        item.HoTenTD = string.IsNullOrEmpty(item.HoTenTD) ? "" : item.HoTenTD;
                        var q =
                            quocgia.FirstOrDefault(
                                mstinh => mstinh.ma_quoc_gia == item.QuocTich);
                        // `FirstOrDefault` tolerates duplicate country codes. An unknown code
                        // blanks the nationality instead of keeping the raw code.
                        item.QuocTich = q != null ? q.ten_quoc_gia : "";
                        int check;
                        // The ethnicity is replaced by its name only when the value parses as an
                        // integer matching a list ID. For example, "5" with a matching entry
                        // becomes its `Ten`, while "abc" or an unmatched number is printed as
                        // stored.
                        if (!string.IsNullOrEmpty(item.DanToc) && int.TryParse(item.DanToc, out check))
                        {
                            var t = dantoc.FirstOrDefault(a => a.ID == check);
                            if (t != null)
                            {
                                var dt = dantoc.FirstOrDefault(a => a.ID == check);
                                item.DanToc = dt.Ten;
                            }
                        }
                        // Ensures the report gets an empty string rather than null when `GetHoTen`
                        // yields nothing.
                        if (string.IsNullOrEmpty(item.HoTen))
                        {
                            item.HoTen = "";
                        }
                    }

                }
                else
                {
                    // A null result becomes an empty list, so the layout still renders, just with
                    // no rows.
                    dstk02 = new List<hs_TK02TS_dt>();
                }
                reportManager1.DataSources.Clear();
                // "DayDF" must match the data source name bound inside the layout file.
                reportManager1.DataSources.Add("DayDF", dstk02);
                rpttk02ts.FilePath = Application.StartupPath + @"\Layoutrpt\m05-ts-bhxh.frx";
                using (PreviewForm _preForm = new PreviewForm(rpttk02ts))
                {
                    _preForm.WindowState = FormWindowState.Maximized;
                    // The parameter handler is detached before it is attached, so repeated
                    // previews on the same report run it only once.
                    rpttk02ts.GetReportParameter -= rptHoSo_tk02ts_GetReportParameter;
                    rpttk02ts.GetReportParameter += rptHoSo_tk02ts_GetReportParameter;
                    rpttk02ts.Prepare();
                    // In both branches the `using` block disposes the preview form; export writes
                    // to a path built from the prefix and `idRef`.
                    if (_export) rpttk02ts.ExportTo(GetNameExport("\\Tokhai2tscon", idRef));
                    else _preForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Fills the header parameters of the type-02 report. `CNTN` joins day, month and year with
        /// dashes. Null parts concatenate as empty, so all-null values give "--".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_tk02ts_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["MaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                // The unit code is always printed blank on this form.
                e.Parameters["MaDonVi"].Value = "";
                e.Parameters["CNTN"].Value = _thamSoPhieuGiaoNhan.Ngay + "-" + _thamSoPhieuGiaoNhan.Thang + "-" + _thamSoPhieuGiaoNhan.Nam;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Loads 03-QD613 rows for `idRef`, replaces the `CT06` city code with the city name, and
        /// renders the `03-QD613-TS` layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_03QD613(int idRef)
        {
            try
            {
                var tinhs = _thanhphoSrv.GetAll();
                var dt = _hs03Qd613DtSrv.GetList(idRef.ToString());
                foreach (var item in dt)
                {
                    // Duplicate city codes make `SingleOrDefault` throw into the catch. An unknown
                    // code takes the `Ten` of a freshly constructed `thanhpho` instead of failing.
                    item.CT06 = (tinhs.SingleOrDefault(a => a.Ma == item.CT06) ?? new thanhpho()).Ten;
                }
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DayDF", dt);
                // The layout path is resolved from the executable's folder, so the `Layoutrpt`
                // files must be deployed beside it.
                rpt03qd613.FilePath = Application.StartupPath + @"\Layoutrpt\03-QD613-TS.frx";

                using (PreviewForm _preForm = new PreviewForm(rpt03qd613))
                {
                    _preForm.WindowState = FormWindowState.Maximized;
                    rpt03qd613.GetReportParameter += rptHoSo_03qd613_GetReportParameter;
                    rpt03qd613.Prepare();
                    if (_export) rpt03qd613.ExportTo(GetNameExport(@"\03-QD613-TS", idRef));
                    else _preForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Supplies the barcode and a blank unit code to the 03-QD613 report header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_03qd613_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["MaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["MaDonVi"].Value = "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Fetches three row groups for `idRef`, using type codes 5, 6 and 7, and binds each to its
        /// own named data source; a null group becomes an empty list. It also stores the header
        /// record in `_hsD03TsMs`. That assignment must stay before `Prepare`, because the
        /// parameter handler reads the field when `Prepare` raises the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_D03TS(int idRef)
        {
            try
            {
                var dsTS02 = _hsD03TsDtSrv.GetList(idRef.ToString(), 5) ?? new List<hs_D03TS_dt>();
                var dsTS03 = _hsD03TsDtSrv.GetList(idRef.ToString(), 6) ?? new List<hs_D03TS_dt>();
                var dsTS04 = _hsD03TsDtSrv.GetList(idRef.ToString(), 7) ?? new List<hs_D03TS_dt>();
                _hsD03TsMs = _hsD03TsMsSrv.Get(idRef.ToString());
                reportManager1.DataSources.Clear();
                // Each name must match a data band in `D03TS.frx`; the three groups are kept apart
                // rather than merged into one source.
                reportManager1.DataSources.Add("DayBANTBXH",dsTS02);
                reportManager1.DataSources.Add("DayNVTBXH", dsTS03);
                reportManager1.DataSources.Add("DayTTTBXH", dsTS04);
                rptD03TS_New.FilePath = Application.StartupPath + @"\Layoutrpt\D03TS.frx";
                using (PreviewForm _preForm = new PreviewForm(rptD03TS_New))
                {
                    _preForm.WindowState = FormWindowState.Maximized;
                    // Detaching before attaching keeps a single subscription when this method runs
                    // again on the same report instance.
                    rptD03TS_New.GetReportParameter -= rptD03TS_GetReportParameter;
                    rptD03TS_New.GetReportParameter += rptD03TS_GetReportParameter;
                    rptD03TS_New.Prepare();
                    if (_export) rptD03TS_New.ExportTo(GetNameExport("\\D03TS", idRef));
                    else _preForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Fills the D03TS header from the unit parameters, company info and loaded header record,
        /// replacing each null with an empty string. If `_hsD03TsMs` is null, the dereference
        /// throws and the catch shows the error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptD03TS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["TenDV"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["maBHXHDV"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["diaChi"].Value = _thongtincty.DiaChi ?? "";
                e.Parameters["Dot"].Value = _hsD03TsMs.Dot ?? "";
                e.Parameters["Thang"].Value = _hsD03TsMs.ThangTinhThue ?? "";
                e.Parameters["Nam"].Value = _hsD03TsMs.NamTinhThue ?? "";
                e.Parameters["TyLeNSHoTro"].Value = _hsD03TsMs.TyLeNSHoTro ?? "";
                e.Parameters["DoiTuongThamGia"].Value = _hsD03TsMs.DoiTuongThamGia ?? "";
                // The signing date goes into `Ngay`, `Thang1` and `Nam1`, separate from the tax
                // period in `Thang` and `Nam` above.
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang1"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam1"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["TenNgDaiDien1"].Value = _thamSoPhieuGiaoNhan.TenThuTruongDV ?? "";
                e.Parameters["MaCoQuanBHXH"].Value = "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Loads 03a rows for `idRef`, trims the start month and year fields, and renders the
        /// `m03-a-dd-cls` layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_03aDD_CLS(int idRef)
        {
            try
            {
                var dt = _hs03ADsclthDtSrv.GetList(idRef.ToString());
                foreach(var item in dt)
                {
                    string thamGiaBHXHThang = string.Empty;
                    // `Substring(3)` drops the first three characters, so "abcde" becomes "de". A
                    // non-empty value shorter than three characters throws
                    // `ArgumentOutOfRangeException`, which the catch shows, and the report is
                    // skipped. Null or empty values become empty strings.
                    if (!string.IsNullOrEmpty(item.ThamGiaBHXHTuThang))
                        thamGiaBHXHThang = item.ThamGiaBHXHTuThang.Substring(3);
                    string thamGiaBHXHNam = string.Empty;
                    if (!string.IsNullOrEmpty(item.ThamGiaBHXHTuNam))
                        thamGiaBHXHNam = item.ThamGiaBHXHTuNam.Substring(3);
                    // Both values are computed before being written back, so each field is trimmed
                    // exactly once per run.
                    item.ThamGiaBHXHTuThang = thamGiaBHXHThang;
                    item.ThamGiaBHXHTuNam = thamGiaBHXHNam;
                }

                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DayDF", dt);
                rpt03adscls.FilePath = Application.StartupPath + @"\Layoutrpt\m03-a-dd-cls-ts-bhxh.frx";
                using (PreviewForm _preForm = new PreviewForm(rpt03adscls))
                {
                    _preForm.WindowState = FormWindowState.Maximized;
                    rpt03adscls.GetReportParameter += rpt03aDD_CLS_GetReportParameter;
                    rpt03adscls.Prepare();
                    if (_export) rpt03adscls.ExportTo(GetNameExport("\\03-a-DD-CLS", idRef));
                    else _preForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Fills the 03a header from the unit parameters and company contact info, with null values
        /// printed blank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rpt03aDD_CLS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["MaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["TenDV"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["MaDV"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["diaChi"].Value = _thongtincty.DiaChi ?? "";
                e.Parameters["dienthoai"].Value = _thongtincty.DienThoai ?? "";
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Thang2"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["TenNgDaiDien1"].Value = _thamSoPhieuGiaoNhan.TenThuTruongDV ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
