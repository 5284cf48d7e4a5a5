/*
 * Builds printed forms for one declaration and then either shows them or exports them, with one
 * method per report code. Each HoSo_ method loads rows for idRef through its own service and
 * rewrites some fields for printing, such as turning a province ID into its name or passing full
 * names through GetHoTen. It then binds the list to reportManager1 as "Data", points a report
 * object at its .frx template in the Reports folder and attaches its parameter handler before
 * calling Prepare. The handlers read shared fields such as _thamSoPhieuGiaoNhan, _thongtincty and
 * _phieugiaonhan, so those fields must be set before a HoSo_ method runs. The _export field
 * chooses between writing a file named by GetNameExport and opening a maximized modal preview, and
 * errors in any step are shown with ShowException instead of being thrown to the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PerpetuumSoft.Reporting.Components;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Utils;
using PerpetuumSoft.Reporting.View;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Fills the 02BHKV report's parameters from the company record, the receipt parameters and
        /// the receipt itself. Each nullable string falls back to "" so the report never receives
        /// null for these values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_02BHKV_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["parNguoiKyToKhai"].Value = _thongtincty.NguoiKyToKhai ?? "";
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                // The addressee line comes from the service, keyed by the company ID. The 01QD52
                // and 02QD52 handlers use fixed text instead.
                e.Parameters["parKinhGui"].Value = _danhmuc_cqquanlyBHXHSrv.GetKinhGuiByCongTyID(_thongtincty.ID);
                e.Parameters["parCT06"].Value = _phieugiaonhan.CT6 ?? "";
                e.Parameters["parThanhPho"].Value = _thamSoPhieuGiaoNhan.TinhThanhPho ?? "";
            }
            catch (Exception ex)
            {
                // Parameters after the one that failed stay unset, and the error is shown instead
                // of being rethrown.
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form 01QD52 for declaration idRef.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_01QD52(int idRef)
        {
            try
            {
                // The service takes the ID as text. Invariant culture keeps the digits free of
                // locale formatting, so 1234 becomes "1234".
                var datasource = _hs_01QD52_dtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
               
                // All provinces are loaded once and then searched in memory for each row, so there
                // is no query per row.
                var tinhs = _thanhphoSrv.layTatCaThanhPho();

                // danh sách tỉnh theo thẻ 
                reportManager1.DataSources.Clear();
                foreach (var d in datasource)
                {
                    // An empty CT05 defaults to province ID "1". For example, CT05 "" looks up ID
                    // 1, while CT05 "27" looks up ID 27.
                    var tt = new
                    {
                        idThanhPho = string.IsNullOrEmpty(d.CT05) ? "1" : d.CT05
                    };
                    // The match compares each province ID's string form with CT05. SingleOrDefault
                    // throws if two provinces match, and that ends in the catch below with no
                    // report shown.
                    var tt1 = tinhs.SingleOrDefault(x => x.ID.ToString() == tt.idThanhPho);
                    // If no province matches, CT05 keeps its value, so an unknown ID such as "999"
                    // is printed as it is. After a match the row holds the province name, not the
                    // ID.
                    if (tt1 != null) d.CT05 = tt1.Ten;
                }

                // Clearing first makes this list the only source named "Data", so rows bound for
                // an earlier report are dropped.
                reportManager1.DataSources.Add("Data", datasource);
                rpt01QD52.FilePath = Application.StartupPath + @"\Reports\01QD52.frx";
                // The preview form is created in both modes and is disposed by the using block,
                // either after export or after the dialog closes.
                using (PreviewForm form = new PreviewForm(rpt01QD52))
                {
                    form.WindowState = FormWindowState.Maximized;
                    // The handler is attached before Prepare so that it is in place while Prepare
                    // builds the report.
                    rpt01QD52.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_01QD52_GetReportParameter);
                    rpt01QD52.Prepare();
                    // With _export set, the prepared report goes straight to the file that
                    // GetNameExport names from the code and idRef, and no window opens. Otherwise
                    // ShowDialog blocks until the user closes the preview.
                    if (_export)
                        rpt01QD52.ExportTo(GetNameExport("01QD52", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Parameters for 01QD52 are the barcode, the city fields through
        /// GetReportParameterThanhPho, the signing day, month and year from the receipt parameters,
        /// and a fixed addressee line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_01QD52_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["txtNgayKy"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["parThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["parNam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                // The addressee here is fixed text, not looked up per company as in the 02BHKV and
                // 01QD613 handlers.
                e.Parameters["parKinhGui"].Value = "Kính gửi: Trung tâm Dịch vụ việc làm TP Hà Nội";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form 01QD613. Unlike 01QD52 it has no province lookup and only rewrites names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_01QD613(int idRef)
        {
            try
            {
                var datasource = _hs01Qd613DtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                foreach (var v in datasource)
                {
                    // Each row's Hoten is replaced in place by GetHoTen's result before binding,
                    // so the report prints the converted value.
                    v.Hoten = GetHoTen(v.Hoten);
                }
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("Data", datasource);
                rpt01QD613.FilePath = Application.StartupPath + @"\Reports\01QD613.frx";
                using (PreviewForm form = new PreviewForm(rpt01QD613))
                {
                    form.WindowState = FormWindowState.Maximized;
                    rpt01QD613.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_01QD613_GetReportParameter);
                    rpt01QD613.Prepare();
                    if (_export)
                        rpt01QD613.ExportTo(GetNameExport("01QD613", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Uses the same parameter set as the 02BHKV handler, without the signer name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_01QD613_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["parKinhGui"].Value = _danhmuc_cqquanlyBHXHSrv.GetKinhGuiByCongTyID(_thongtincty.ID);
                e.Parameters["parCT06"].Value = _phieugiaonhan.CT6 ?? "";
                e.Parameters["parThanhPho"].Value = _thamSoPhieuGiaoNhan.TinhThanhPho ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form 02QD52, with the same province lookup on CT05 as 01QD52 plus name conversion
        /// of CT02.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_02QD52(int idRef)
        {
            try
            {
                var datasource = _hs_02QD52_dtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));

                var tinhs = _thanhphoSrv.layTatCaThanhPho();

                // danh sách tỉnh theo thẻ 
                reportManager1.DataSources.Clear();
                foreach (var d in datasource)
                {
                    var tt = new
                    {
                        idThanhPho = string.IsNullOrEmpty(d.CT05) ? "1" : d.CT05
                    };
                    var tt1 = tinhs.SingleOrDefault(x => x.ID.ToString() == tt.idThanhPho);
                    if (tt1 != null) d.CT05 = tt1.Ten;
                    // CT02 is converted in the same loop as the province lookup, so each row is
                    // visited only once for both rewrites.
                    d.CT02 = GetHoTen(d.CT02);
                }

                reportManager1.DataSources.Add("Data", datasource);
                rpt02QD52.FilePath = Application.StartupPath + @"\Reports\02QD52.frx";
                using (PreviewForm form = new PreviewForm(rpt02QD52))
                {
                    form.WindowState = FormWindowState.Maximized;
                    rpt02QD52.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_02QD52_GetReportParameter);
                    rpt02QD52.Prepare();
                    if (_export)
                        rpt02QD52.ExportTo(GetNameExport("02QD52", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Uses the same parameters as the 01QD52 handler, including the fixed addressee text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_02QD52_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["txtNgayKy"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["parThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["parNam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["parKinhGui"].Value = "Kính gửi: Trung tâm Dịch vụ việc làm TP Hà Nội";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form XNCD01, turning NoiCap from a province ID into its name and converting
        /// HoTen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_XNCD01(int idRef)
        {
            try
            {
                var datasource = _hs_XNCD01_Srv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                var tinhs = _thanhphoSrv.layTatCaThanhPho();

                // danh sách tỉnh theo Nơi sinh / Nơi ĐK nhận thẻ BHYT 
                reportManager1.DataSources.Clear();
                foreach (var d in datasource)
                {
                    var tt = new
                    {
                        idThanhPho = string.IsNullOrEmpty(d.NoiCap) ? "1" : d.NoiCap
                    };
                    // FirstOrDefault takes the first province with a matching ID. Duplicate IDs
                    // therefore do not throw here, as they would in the 01QD52 and 02QD52 lookups.
                    var tt1 = tinhs.FirstOrDefault(x => x.ID.ToString() == tt.idThanhPho);
                    if (tt1 != null) d.NoiCap = tt1.Ten;
                    d.HoTen = GetHoTen(d.HoTen);
                }

                reportManager1.DataSources.Add("Data", datasource ?? new List<hs_XNCD01_dt>());

                rptXNCD01.FilePath = Application.StartupPath + @"\Reports\XNCD01.frx";
                using (PreviewForm form = new PreviewForm(rptXNCD01))
                {
                    form.WindowState = FormWindowState.Maximized;
                    rptXNCD01.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_XNCD01_GetReportParameter);
                    rptXNCD01.Prepare();
                    if (_export)
                        rptXNCD01.ExportTo(GetNameExport("XNCD01", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// The XNCD handlers set txtNgayKy01 and parNam01 rather than txtNgayKy and parNam, and
        /// they set no addressee parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_XNCD01_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["txtNgayKy01"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["parThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["parNam01"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form XNCD02 with the same NoiCap and HoTen rewriting as XNCD01.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_XNCD02(int idRef)
        {
            try
            {
                var datasource = _hs_XNCD02_Srv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                var tinhs = _thanhphoSrv.layTatCaThanhPho();

                // danh sách tỉnh theo Nơi sinh / Nơi ĐK nhận thẻ BHYT 
                reportManager1.DataSources.Clear();
                foreach (var d in datasource)
                {
                    var tt = new
                    {
                        idThanhPho = string.IsNullOrEmpty(d.NoiCap) ? "1" : d.NoiCap
                    };
                    var tt1 = tinhs.FirstOrDefault(x => x.ID.ToString() == tt.idThanhPho);
                    if (tt1 != null) d.NoiCap = tt1.Ten;
                    d.HoTen = GetHoTen(d.HoTen);
                }

                reportManager1.DataSources.Add("Data", datasource ?? new List<hs_XNCD02_dt>());

                rptXNCD02.FilePath = Application.StartupPath + @"\Reports\XNCD02.frx";
                using (PreviewForm form = new PreviewForm(rptXNCD02))
                {
                    form.WindowState = FormWindowState.Maximized;
                    rptXNCD02.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_XNCD02_GetReportParameter);
                    rptXNCD02.Prepare();
                    if (_export)
                        rptXNCD02.ExportTo(GetNameExport("XNCD02", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Uses the same parameters as the XNCD01 handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_XNCD02_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["txtNgayKy01"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["parThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["parNam01"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form XNCD03. It has no province lookup but records the addressee from the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_XNCD03(int idRef)
        {
            try
            {
                var datasource = _hs_XNCD03_Srv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                reportManager1.DataSources.Clear();
                // For a null or empty list the guard skips both the addressee copy and the name
                // rewrite. The list is still bound below, so an empty result gives an empty
                // report.
                if (datasource != null && datasource.Count > 0)
                {
                    // Only the first row's KinhGui is copied into the shared _hs_XNCD03 field, and
                    // later rows do not change it. That field must already be non-null, or the
                    // assignment throws into the catch.
                    _hs_XNCD03.KinhGui = datasource[0].KinhGui;

                    foreach (var v in datasource)
                    {
                        v.HoTen = GetHoTen(v.HoTen);
                    }
                }

                reportManager1.DataSources.Add("Data", datasource);
                rptXNCD03.FilePath = Application.StartupPath + @"\Reports\XNCD03.frx";
                using (PreviewForm form = new PreviewForm(rptXNCD03))
                {
                    form.WindowState = FormWindowState.Maximized;
                    rptXNCD03.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_XNCD03_GetReportParameter);
                    rptXNCD03.Prepare();
                    if (_export)
                        rptXNCD03.ExportTo(GetNameExport("XNCD03", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Uses the same parameter set as the XNCD01 and XNCD02 handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rptHoSo_XNCD03_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["txtMaVach"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["txtNgayKy01"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["parThang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["parNam01"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Prints form 02QD613 from a single record rather than a list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HoSo_02QD613(int idRef)
        {
            try
            {
                // Get returns one record, which is stored in the _hs02Qd613dt field before
                // Prepare. It is therefore available when the parameter handler attached below
                // runs, and no data source is added to reportManager1 here.
                _hs02Qd613dt = _hs02Qd613DtSrv.Get(idRef.ToString(CultureInfo.InvariantCulture));
                rpt02QD613.FilePath = Application.StartupPath + @"\Reports\02QD613.frx";
                using (PreviewForm form = new PreviewForm(rpt02QD613))
                {
                    form.WindowState = FormWindowState.Maximized;
                    rpt02QD613.GetReportParameter += new GetReportParameterEventHandler(rptHoSo_02QD613_GetReportParameter);
                    rpt02QD613.Prepare();
                    if (_export)
                        rpt02QD613.ExportTo(GetNameExport("02QD613", idRef));
                    else form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
