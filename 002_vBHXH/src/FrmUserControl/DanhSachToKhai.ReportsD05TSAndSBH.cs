/*
 * Builds several declaration reports from stored records and either shows them or exports them,
 * all through the single shared reportManager1. Each builder loads rows for a reference id and
 * reshapes some fields, such as names, dates or province codes. It then clears the manager's data
 * sources, registers its lists, points its report object at a template under ReportResource,
 * re-attaches its parameter handler and calls Prepare. The _export field then chooses between
 * writing a file named by GetNameExport and showing a maximized modal preview. Parameter handlers
 * read shared fields (_thamSoPhieuGiaoNhan, _thongtincty, _hsD05TSms), and D05TS fills the last
 * one before Prepare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using nhibernateCor.Domain;
using System.Globalization;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Merges the template rows, stored under reference -1, with the detail rows of idRef into
        /// one ordered list. Each editable template slot that has matching detail rows is replaced
        /// by them, other template rows are kept and may receive sums, and editable rows are then
        /// renumbered under the row before them.
        /// </summary>
        private void D05TS(Int32 idRef)
        {
            try
            {
                // The master record is looked up by the id as invariant-culture text and may be
                // null, which is checked further down.
                hs_D05TS_ms hsMs = _hs_D05TS_msSrv.Get(idRef.ToString(CultureInfo.InvariantCulture));
                var listThamGiaBhxh = new List<hs_D05TS_dt>();
                var listDanhSach = _hsD05TsDtSrv.GetAll_hs_D05TSdt_ByIDRef(idRef);
                // Template rows set the order and the heading rows of the output; when this list
                // is null or empty, the report is built with an empty list.
                var listTLmau = _hsD05TsDtSrv.GetAll_hs_D05TSdt_ByIDRef(-1);

                if (listTLmau != null && listTLmau.Count > 0)
                {
                    foreach (hs_D05TS_dt hsMau in listTLmau)
                    {
                        // hsMau1 and hsMau refer to the same object, so the sums written below
                        // change the template row itself.
                        var hsMau1 = hsMau;
                        bool isEdit = CheckEnumD02TS.IsColumnEdit((D02TSEnum)hsMau1.STT);
                        if (isEdit)
                        {
                            #region data
                            // When an editable slot has no matching detail rows, control falls
                            // through and the template row itself is added as a placeholder.
                            if (listDanhSach != null && listDanhSach.Count > 0
                                            && listDanhSach.Where(m => m.STT == hsMau1.STT).ToList().Count > 0)
                            {
                                foreach (hs_D05TS_dt dmNangNhoc in listDanhSach.Where(m => m.STT == hsMau1.STT).ToList())
                                {
                                    dmNangNhoc.CT02 = GetHoTen(dmNangNhoc.CT02);

                                    // CT05 and CT06 are rewritten as month/year with no zero
                                    // padding, so a date in March 2015 becomes "3/2015"; values
                                    // that fail conversion keep their text.
                                    DateTime? value = vBHXH.Utils.ConvertProcess.ConvertCultureVN(dmNangNhoc.CT05);
                                    if (value != null)
                                        dmNangNhoc.CT05 = value.Value.Month + "/" + value.Value.Year;

                                    DateTime? value1 = vBHXH.Utils.ConvertProcess.ConvertCultureVN(dmNangNhoc.CT06);
                                    if (value1 != null)
                                        dmNangNhoc.CT06 = value1.Value.Month + "/" + value1.Value.Year;

                                    listThamGiaBhxh.Add(dmNangNhoc);
                                }
                                // Skipping the rest of the loop keeps the template placeholder out
                                // of the output once its detail rows have been added.
                                continue;
                            }
                            #endregion data
                        }

                        // The sums for STT 199 and 299 only cover rows already added to
                        // listThamGiaBhxh, so those template rows must come after the rows they
                        // total in the template order.
                        if (hsMau1.STT == 199)
                        {
                            #region DDLT
                            if (listThamGiaBhxh.Count > 0)
                            {
                                int i = 0;
                                // Values that do not parse as int are left out, so CT04 values
                                // "2", "x" and "3" give "5", and no parseable value gives "0".
                                // Enumerable.Sum over int is checked, so a total past int.MaxValue
                                // throws OverflowException, which the outer catch shows, and no
                                // report is produced.
                                hsMau.CT04 =
                                    listThamGiaBhxh.Where(m => m.STT >= (int)D02TSEnum.con_cua_DDLT_Bat_dau && m.STT < (int)D02TSEnum.DDLT_Cong && int.TryParse(m.CT04, out i))
                                        .Sum(m => int.Parse(m.CT04)).ToString();
                                hsMau.CT07 =
                                    listThamGiaBhxh.Where(m => m.STT >= (int)D02TSEnum.con_cua_DDLT_Bat_dau && m.STT < (int)D02TSEnum.DDLT_Cong && int.TryParse(m.CT07, out i))
                                                .Sum(m => int.Parse(m.CT07)).ToString();
                            }
                            #endregion
                        }
                        else if (hsMau1.STT == 299)
                        {
                            #region DDTBKH
                            if (listThamGiaBhxh.Count > 0)
                            {
                                int i = 0;
                                // The same summation runs over the DDTBKH range of STT values.
                                hsMau.CT04 =
                                    listThamGiaBhxh.Where(m => m.STT >= (int)D02TSEnum.con_cua_DDTBKH_Bat_dau && m.STT < (int)D02TSEnum.DDTBKH_Cong && int.TryParse(m.CT04, out i))
                                        .Sum(m => int.Parse(m.CT04)).ToString();
                                hsMau.CT07 =
                                    listThamGiaBhxh.Where(m => m.STT >= (int)D02TSEnum.con_cua_DDTBKH_Bat_dau && m.STT < (int)D02TSEnum.DDTBKH_Cong && int.TryParse(m.CT07, out i))
                                                .Sum(m => int.Parse(m.CT07)).ToString();
                            }
                            #endregion
                        }

                        // The template row is added after any sums have been written into it.
                        listThamGiaBhxh.Add(hsMau);
                    }

                    // In the renumbering pass, each non-editable row becomes the current heading:
                    // its CT01 becomes the prefix and the count restarts. A heading "II" followed
                    // by two editable rows gives "II.1" and "II.2". Editable rows before any
                    // heading, or after a heading with empty CT01, get "1", "2".
                    int count = 0;
                    string stt = "";
                    foreach (hs_D05TS_dt ts in listThamGiaBhxh)
                    {
                        // The original CT01 is read first because only non-editable rows use it,
                        // and their CT01 is never overwritten.
                        string sttCu = ts.CT01;

                        bool isEdit = CheckEnumD02TS.IsColumnEdit((D02TSEnum)ts.STT);
                        if (isEdit)
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(stt))
                                    ts.CT01 = string.Format("{0}", (count += 1).ToString());
                                else
                                    ts.CT01 = string.Format("{0}.{1}", stt, (count += 1).ToString());
                            }
                            catch (Exception ex)
                            {
                                // A failure on one row is shown and the loop goes on with the next
                                // row.
                                vBHXH.Utils.FormatProcess.ShowException(ex);
                            }
                        }
                        else
                        {
                            count = 0;
                            stt = sttCu;
                        }
                    }
                }


                // rptD05TS_GetReportParameter reads _hsD05TSms; when no master is found, that
                // field keeps whatever values an earlier call left in it.
                if (hsMs != null)
                {
                    _hsD05TSms.Dot = hsMs.Dot;
                    _hsD05TSms.Thang = hsMs.Thang;
                    _hsD05TSms.Nam = hsMs.Nam;
                }

                // All builders share reportManager1, so clearing removes the previous report's
                // lists before this one is registered under objectDList.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("objectDList", listThamGiaBhxh);

                // The template path is built from the application's startup folder.
                rptD05TS.FilePath = Application.StartupPath + @"\ReportResource\bctongtongtoan.srs";


                using (var frm = new PreviewForm(rptD05TS))
                {
                    frm.WindowState = FormWindowState.Maximized;

                    // Any earlier subscription is removed before the handler is added, so the
                    // report object holds a single subscription when Prepare runs.
                    rptD05TS.GetReportParameter -=
                        rptD05TS_GetReportParameter;
                    rptD05TS.GetReportParameter +=
                        rptD05TS_GetReportParameter;
                    rptD05TS.Prepare();

                    // Prepare runs in both branches; _export only decides whether the prepared
                    // report is written to a file or shown modally. The using block disposes the
                    // preview form either way.
                    if (_export)
                        rptD05TS.ExportTo(GetNameExport("bctongtongtoan", idRef));
                    else frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors from loading, merging or preparing end up here. They are shown but not
                // rethrown, and nothing after the failing step runs.
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Fills the named report parameters from _thamSoPhieuGiaoNhan, _hsD05TSms and
        /// _thongtincty, with null strings sent as "". If one assignment throws, for example on a
        /// name the template lacks, the later parameters stay unset and the error is shown.
        /// </summary>
        void rptD05TS_GetReportParameter(object sender,
                                                      GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["DavijtosqgnrhS"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";

                e.Parameters["dfgsdfgdsf"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";

                e.Parameters["dot"].Value = _hsD05TSms.Dot ?? "";

                e.Parameters["thang"].Value = _hsD05TSms.Thang.ToString() ?? "";

                e.Parameters["nam"].Value = _hsD05TSms.Nam.ToString() ?? "";

                e.Parameters["gdfg"].Value = _thongtincty.DiaChi ?? "";

                e.Parameters["grwgsargs"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";

                e.Parameters["31235sgf"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";

                e.Parameters["syrtysefwe"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

                e.Parameters["tgfdaterarweafds"].Value = _thamSoPhieuGiaoNhan.TenThuTruongDV ?? "";

            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Loads the rows for idRef, replaces the province codes held in CT08 and CT14 with
        /// province names from the full province list, and builds the HoSo_02SBH report.
        /// </summary>
        private void HoSo_02GCD_SBH(Int32 idRef)
        {
            try
            {
                #region Hồ sơ 02
                List<hs_02GCD_dt> hsMs = _hs02GcdDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                var dmTinh = _tinhSrv.Get_All();
                foreach (hs_02GCD_dt dt in hsMs)
                {
                    // An empty code is swapped for the Guid.Empty text before the lookup.
                    // SingleOrDefault throws if more than one province has the same ma_tinh, and
                    // the catch below shows that error.
                    var idThanhPho = string.IsNullOrEmpty(dt.CT08) ? Guid.Empty.ToString() : dt.CT08;
                    var tinh = dmTinh.SingleOrDefault(m => m.ma_tinh == idThanhPho);

                    var idThanhPho2 = string.IsNullOrEmpty(dt.CT14) ? Guid.Empty.ToString() : dt.CT14;
                    var tinh2 = dmTinh.SingleOrDefault(m => m.ma_tinh == idThanhPho2);

                    // A code with no match becomes "". The loaded entities are changed in place.
                    dt.CT08 = tinh == null ? "" : tinh.ten_tinh;
                    dt.CT14 = tinh2 == null ? "" : tinh2.ten_tinh;
                }

                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("objectDList", hsMs);

                rpt02GCDSBH.FilePath = Application.StartupPath + @"\ReportResource\HoSo_02SBH.srs";

                using (var frmGCDSBH = new PreviewForm(rpt02GCDSBH))
                {
                    frmGCDSBH.WindowState = FormWindowState.Maximized;

                    rpt02GCDSBH.GetReportParameter -= rpt02GCDSBH_GetReportParameter;
                    rpt02GCDSBH.GetReportParameter += rpt02GCDSBH_GetReportParameter;
                    rpt02GCDSBH.Prepare();

                    if (_export)
                        rpt02GCDSBH.ExportTo(GetNameExport("HoSo_02SBH", idRef));
                    else frmGCDSBH.ShowDialog();
                }
                #endregion Hồ sơ 02
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sets the barcode, lets GetReportParameterThanhPho fill its parameters, copies the day,
        /// month and year, and blanks TTMT.
        /// </summary>
        void rpt02GCDSBH_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["grwgsargs1"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";

                GetReportParameterThanhPho(e);

                e.Parameters["322grwgsargs"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["312gsargsgdf"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

                e.Parameters["TTMT"].Value = "";
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Loads the master rows, turns each non-empty CT08 city id into a city name, and gathers
        /// the detail rows of every master into one flat list. Masters and details then feed the
        /// HoSo_06bSBH report as two separate sources.
        /// </summary>
        private void HoSo_06bSBH(Int32 idRef)
        {
            try
            {
                #region Hồ sơ 06b
                List<hs_D06BSBH_ms> hsMs = _hsD06BsbhMsSrv.GetList(idRef);

                var listtk06m = new List<hs_chitiet>();

                if (hsMs.Count > 0)
                {
                    foreach (hs_D06BSBH_ms dt in hsMs)
                    {
                        if (!string.IsNullOrEmpty(dt.CT08))
                        {
                            dt.CT08 = _thanhphoSrv.layThanhpho_TheoID(dt.CT08).Ten;
                        }
                        // Details come from one GetList call per master, keyed by its ID, and are
                        // appended in master order.
                        listtk06m.AddRange(_hsChitietSrv.GetList(dt.ID).ToList());
                    }
                }

                reportManager1.DataSources.Clear();
                // The template binds masters and details under two different source names.
                reportManager1.DataSources.Add("view_se_hoso_06bSBH", hsMs);

                reportManager1.DataSources.Add("objectDList1", listtk06m);

                rpt06bSBH.FilePath = Application.StartupPath + @"\ReportResource\HoSo_06bSBH.srs";

                using (var frm = new PreviewForm(rpt06bSBH))
                {
                    frm.WindowState = FormWindowState.Maximized;

                    rpt06bSBH.GetReportParameter -= rptHoSo_06bSBH_GetReportParameter;
                    rpt06bSBH.GetReportParameter += rptHoSo_06bSBH_GetReportParameter;
                    rpt06bSBH.Prepare();

                    if (_export)
                        rpt06bSBH.ExportTo(GetNameExport("HoSo_06bSBH", idRef));
                    else frm.ShowDialog();
                }
                #endregion Hồ sơ 06b
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Only the barcode parameter is set for this report.
        /// </summary>
        void rptHoSo_06bSBH_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["grwgsargs1"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Rows for the 02b report are registered without any reshaping, under the source name
        /// view_se_hoso_06bSBH.
        /// </summary>
        private void HoSo_02bXNTHE(Int32 idRef)
        {
            try
            {
                #region Hồ sơ 02

                List<hs_02XNTHE_dt> hsMs = _hs02XntheDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));

                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("view_se_hoso_06bSBH", hsMs);

                rpt02bXNTHE.FilePath = Application.StartupPath + @"\ReportResource\HoSo_02b_XN_THE.srs";

                using (var frmGCDSBH = new PreviewForm(rpt02bXNTHE))
                {
                    frmGCDSBH.WindowState = FormWindowState.Maximized;

                    rpt02bXNTHE.GetReportParameter -= rptHoSo_02bXNTHE_GetReportParameter;
                    rpt02bXNTHE.GetReportParameter += rptHoSo_02bXNTHE_GetReportParameter;
                    rpt02bXNTHE.Prepare();

                    if (_export)
                        rpt02bXNTHE.ExportTo(GetNameExport("HoSo_02b_XN_THE", idRef));
                    else frmGCDSBH.ShowDialog();
                }
                #endregion Hồ sơ 02
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sets the barcode and blanks TTMT.
        /// </summary>
        void rptHoSo_02bXNTHE_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["grwgsargs1"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["TTMT"].Value = "";
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Each row's TenDV is passed through GetHoTen before the HoSo_308 report is built from the
        /// list.
        /// </summary>
        private void HoSo_308(Int32 idRef)
        {
            try
            {
                #region Hồ sơ 308
                List<hs_308_dt> hsMs = _hs308DtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                foreach (hs_308_dt dt in hsMs)
                {
                    dt.TenDV = GetHoTen(dt.TenDV);
                }
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("view_se_hoso_06bSBH", hsMs);

                rpt308.FilePath = Application.StartupPath + @"\ReportResource\HoSo_308.srs";

                using (var frmGCDSBH = new PreviewForm(rpt308))
                {
                    frmGCDSBH.WindowState = FormWindowState.Maximized;

                    rpt308.GetReportParameter -= rptHoSo_308_GetReportParameter;
                    rpt308.GetReportParameter += rptHoSo_308_GetReportParameter;
                    rpt308.Prepare();

                    if (_export)
                        rpt308.ExportTo(GetNameExport("HoSo_308", idRef));
                    else frmGCDSBH.ShowDialog();
                }
                #endregion Hồ sơ 308
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Besides the barcode, date parts and the parameters filled by GetReportParameterThanhPho,
        /// this report takes the unit name and the signer name from _thongtincty, and TTMT is
        /// blanked.
        /// </summary>
        void rptHoSo_308_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["grwgsargs1"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["32args"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["wsafsf"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["ertserfwef"].Value = _thongtincty.NguoiKyToKhai ?? "";
                e.Parameters["TTMT"].Value = "";
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

    }
}
