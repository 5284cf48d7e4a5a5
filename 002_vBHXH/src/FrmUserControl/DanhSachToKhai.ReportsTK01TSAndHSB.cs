/*
 * Builds one printed form for a record reference, then either shows it or exports it to a file.
 * Each HoSo_ method loads rows for idRef from its service and rewrites some fields into display
 * text. It then registers the rows as data sources on the shared reportManager1, points a report
 * component at a prepared layout in the Reports folder, attaches a GetReportParameter handler and
 * calls Prepare. The _export flag chooses between exporting to the path from GetNameExport and
 * showing a maximized PreviewForm. The handlers fill report parameters from _thamSoPhieuGiaoNhan,
 * with empty strings for nulls, and every builder and handler sends its exceptions to
 * FormatProcess.ShowException instead of rethrowing them.
 */
#region Namespace
using System;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.View;
using vBHXH.Properties;
using vBHXH.Base;
using System.Collections.Generic;
using vBHXH.Utils;
// ReSharper disable RedundantStringFormatCall
#endregion

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region ========== Constructor ==========



        #region FileReportSloy

        #endregion
        #endregion

        #region ========== Form Control Event ==========

        #region Report TK01TS

        /// <summary>
        /// Loads the TK01TS rows for idRef and gathers two kinds of child rows from all of them
        /// into two flat lists. Coded fields are turned into names and null text into empty
        /// strings, and three data sources are fed: Table1, ThanNhanNguoi and ThanNhanPhapLuat. If
        /// GetList returns null, the data-source block is skipped, so reportManager1 keeps whatever
        /// sources it already had when Prepare runs.
        /// </summary>
        private void HoSo_TK01TS(int idRef)
        {
            try
            {
                var mList = _hs_TK01TS_dtSrv.GetList(idRef.ToString());
                if (mList != null)
                {
                    // These lists collect the child rows of every parent row, so a record with two
                    // parents and three children each gives six rows in one source.
                    var thanNhanTheoNguoi09 = new List<hs_TK01TS_po>();
                    var thanNhanTheoPhapLuat = new List<hs_TK01TS_po>();
                    // The position list is read once before the loop, and each row's code is
                    // looked up in memory.
                    var mChucVu = _ns_chucvuSrv.Get_All();
                    foreach (var item in mList)
                    {
                        var mItem = item;
                        mItem.HoTen = GetHoTen(mItem.HoTen);

                        // Child rows are fetched by parent ID and a kind code. Kind "3" rows go to
                        // ThanNhanNguoi and kind "4" rows go to ThanNhanPhapLuat.
                        var mListThanNhanTheoNguoi = _hs_TK01TS_poSrv.Get_ByParent(mItem.ID, "3");
                        var mListThanNhanTheoPhapLuat = _hs_TK01TS_poSrv.Get_ByParent(mItem.ID, "4");

                        // The country lookup runs only for a non-empty code. An empty result keeps
                        // the raw code, and a non-empty result replaces it with the first match's
                        // name.
                        var dmQuocGia = string.IsNullOrEmpty(mItem.QuocTich)
                            ? null
                            : _dmQuocgiaService.GetTenTheoMa(mItem.QuocTich.ToString());
                        if (dmQuocGia != null)
                            mItem.QuocTich = dmQuocGia.Count == 0 ? mItem.QuocTich : dmQuocGia[0].ten_quoc_gia;

                        // mID is reused as the parse target for the position, ethnicity and
                        // HLDLLoai codes below, and it is overwritten by each TryParse.
                        var mID = 0;
                        if (mChucVu != null && mChucVu.Count > 0 && !string.IsNullOrEmpty(mItem.ChucVu))
                        {
                            // The code is parsed to an int and then compared in its string form,
                            // which drops leading zeros. For example, "05" parses to 5 and matches
                            // only an entry whose Ma is "5". Text that does not parse is left as
                            // it is.
                            if (int.TryParse(mItem.ChucVu, out mID))
                            {
                                // The name is replaced only when exactly one entry matches. With
                                // zero or duplicate matches the original code stays, and Single
                                // cannot throw.
                                if (mChucVu.Count(p => p.Ma == mID.ToString()) == 1)
                                {
                                    mItem.ChucVu = (mChucVu.Single(p => p.Ma == mID.ToString())).Ten;
                                }
                            }
                        }

                        // A numeric ethnicity code is looked up by ID and replaced by the first
                        // result's Ten. Non-numeric text or an empty lookup leaves the field
                        // unchanged.
                        if (!string.IsNullOrEmpty(mItem.DanToc) && int.TryParse(mItem.DanToc, out mID))
                        {
                            var mList1 = _ns_dantocSrv.Get_ByID(mID);
                            if (mList1 != null && mList1.Count > 0)
                                mItem.DanToc = mList1 == null ? "" : mList1[0].Ten;
                        }

                        // Same pattern for HLDLLoai: only a code that parses as an int is looked
                        // up, and it is replaced by the first result's Ten when a result exists.
                        if (!string.IsNullOrEmpty(mItem.HLDLLoai) && int.TryParse(mItem.HLDLLoai, out mID))
                        {
                            var mList1 = string.IsNullOrEmpty(mItem.HLDLLoai)
                                ? null
                                : _ns_hopdongSrv.Get_ByID(int.Parse(mItem.HLDLLoai.ToString()));
                            if (mList1 != null && mList1.Count > 0)
                                mItem.HLDLLoai = mList1 == null ? "" : mList1[0].Ten;
                        }

                        mItem.QuyetDinhSo = mItem.QuyetDinhSo;
                        // A null decision date becomes an empty string, so the report gets text
                        // rather than null.
                        mItem.QuyetDinhNgay = string.IsNullOrEmpty(mItem.QuyetDinhNgay) ? "" : mItem.QuyetDinhNgay;

                        if (!string.IsNullOrEmpty(mItem.ThanNhanKhac))
                        {
                            // Both spellings of the phrase, with and without a space before the
                            // parenthesis, are replaced by the token NVThanNhan. The spaced form
                            // is replaced first.
                            mItem.ThanNhanKhac = mItem.ThanNhanKhac
                                .Replace("Hộ (Chồng)", "NVThanNhan")
                                .Replace("Hộ(Chồng)", "NVThanNhan");
                        }

                        if (mListThanNhanTheoNguoi != null)
                        {
                            foreach (var itemTNao in mListThanNhanTheoNguoi)
                            {
                                // CT01 and CT02 are parsed by ConvertStringToDateTime and
                                // formatted with the "d" short-date pattern of the current
                                // culture. Empty values stay empty.
                                itemTNao.CT01 = string.IsNullOrEmpty(itemTNao.CT01)
                                    ? ""
                                    : itemTNao.CT01.ToString().ConvertStringToDateTime().ToString("d");
                                itemTNao.CT02 = string.IsNullOrEmpty(itemTNao.CT02)
                                    ? ""
                                    : itemTNao.CT02.ToString().ConvertStringToDateTime().ToString("d");
                            }

                            // The children are added after reformatting, so the report sees the
                            // formatted dates.
                            thanNhanTheoNguoi09.AddRange(mListThanNhanTheoNguoi);
                        }

                        if (mListThanNhanTheoPhapLuat != null)
                        {
                            foreach (var itemTNao in mListThanNhanTheoPhapLuat)
                            {
                                // For the kind "4" children, CT08 and CT09 are the date columns,
                                // and they are reformatted the same way as CT01 and CT02.
                                itemTNao.CT08 = string.IsNullOrEmpty(itemTNao.CT08)
                                    ? ""
                                    : itemTNao.CT08.ToString().ConvertStringToDateTime().ToString("d");
                                itemTNao.CT09 = string.IsNullOrEmpty(itemTNao.CT09)
                                    ? ""
                                    : itemTNao.CT09.ToString().ConvertStringToDateTime().ToString("d");
                            }

                            thanNhanTheoPhapLuat.AddRange(mListThanNhanTheoPhapLuat);
                        }

                        // Null identity, birth and issue fields become empty strings. The district
                        // and province codes that follow go through the CaseClass name lookups.
                        mItem.CMND = mItem.CMND ?? "";
                        mItem.NgaySinh = mItem.NgaySinh ?? "";
                        mItem.NgayCap = mItem.NgayCap ?? "";
                        mItem.NoiCapThonXom = mItem.NoiCapThonXom ?? "";
                        mItem.NoiCapQuanHuyen = CaseClass.GetTenQuanHuyen(mItem.NoiCapQuanHuyen);
                        mItem.NoiCapTinhThanh = CaseClass.GetTenThanhPho(mItem.NoiCapTinhThanh);

                        mItem.HoKhau = mItem.HoKhau ?? "";
                        mItem.HoKhauThonXom = mItem.HoKhauThonXom ?? "";
                        mItem.HoKhauQuanHuyen = CaseClass.GetTenQuanHuyen(mItem.HoKhauQuanHuyen);
                        mItem.HoKhauTinhThanh = CaseClass.GetTenThanhPho(mItem.HoKhauTinhThanh);

                        mItem.DiaChi = mItem.DiaChi ?? "";
                        mItem.DiaChiThonXom = mItem.DiaChiThonXom ?? "";
                        mItem.DiaChiQuanHuyen = CaseClass.GetTenQuanHuyen(mItem.DiaChiQuanHuyen);
                        mItem.DiaChiTinhThanh = CaseClass.GetTenThanhPho(mItem.DiaChiTinhThanh);
                        mItem.NoiCap = CaseClass.GetTenThanhPho(mItem.NoiCap);
                        // The registered hospital code is replaced by the name that
                        // CaseClass.GetTendm_BenhVien returns.
                        mItem.DangKyKCB = CaseClass.GetTendm_BenhVien(mItem.DangKyKCB);
                    }

                    #region ==========  ==========
                    // reportManager1 is shared by every report here, so it is cleared first to
                    // drop the sources of the previously built report.
                    reportManager1.DataSources.Clear();
                    reportManager1.DataSources.Add("Table1", mList);
                    // A list is registered for each child source even when no child rows were
                    // found, so the source name always resolves.
                    reportManager1.DataSources.Add("ThanNhanNguoi"
                        , thanNhanTheoNguoi09.Count > 0
                            ? thanNhanTheoNguoi09
                            : new List<hs_TK01TS_po>());
                    reportManager1.DataSources.Add("ThanNhanPhapLuat"
                        , thanNhanTheoPhapLuat.Count > 0
                            ? thanNhanTheoPhapLuat
                            : new List<hs_TK01TS_po>());
                    #endregion
                }
                // The layout path is built from the application's startup folder, so the prepared
                // file must be present under Reports there.
                rptTK01TS.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_TK01TS.rdlx-prepared";
                // The preview form is created even in export mode. The using block disposes it
                // after the export or after the dialog closes.
                using (var frm = new PreviewForm(rptTK01TS) { WindowState = FormWindowState.Maximized })
                {
                    // Removing the handler before adding it keeps a single subscription, so
                    // repeated calls do not run it several times per Prepare.
                    rptTK01TS.GetReportParameter -= rptHoSo_TK01TS_GetReportParameter;
                    rptTK01TS.GetReportParameter += rptHoSo_TK01TS_GetReportParameter;
                    // The data sources and the parameter handler are set up before Prepare, so
                    // they are in place when the report is built.
                    rptTK01TS.Prepare();

                    // When _export is set, the prepared report goes to the file path that
                    // GetNameExport builds from the form code and idRef, and no dialog is shown.
                    if (_export)
                        rptTK01TS.ExportTo(GetNameExport(@"TK01TS", idRef));
                    else
                        frm.ShowDialog();
                }


            }
            catch (System.Exception ex)
            {
                // Any failure in loading, lookup or rendering ends here, and the caller continues
                // as if the method had completed.
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Supplies the day, month and year parameters from _thamSoPhieuGiaoNhan and uses empty
        /// strings where they are null.
        /// </summary>
        private void rptHoSo_TK01TS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_NgayBaoGiam"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["P_Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["P_NamBaoGiam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 65 hộ

        /// <summary>
        /// Loads the 65HD rows and rewrites only HoTen through GetHoTen before binding them as
        /// "Table". A null list throws in the loop and is handled by the catch block.
        /// </summary>
        private void HoSo_C65HD(int idRef)
        {
            try
            {
                #region ==========  ==========
                var mList = _hsC65HdDtSrv.GetList(idRef.ToString());
                foreach (var item in mList)
                {
                    var mItem = item;
                    mItem.HoTen = GetHoTen(mItem.HoTen);
                }
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("Table", mList);
                #endregion
                rptC65HD.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_hs_65hd.rdlx-prepared";
                using (var frm = new PreviewForm(rptC65HD) { WindowState = FormWindowState.Maximized })
                {
                    // The handler is added before Prepare so that P_Barcode can be filled from
                    // _thamSoPhieuGiaoNhan.MaVach.
                    rptC65HD.GetReportParameter += rptHoSo_C65HD_GetReportParameter;
                    rptC65HD.Prepare();

                    if (_export)
                        rptC65HD.ExportTo(GetNameExport(@"hs_65hd", idRef));
                    else
                        frm.ShowDialog();
                }

            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Sets only the barcode parameter and uses an empty string when MaVach is null.
        /// </summary>
        private void rptHoSo_C65HD_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_Barcode"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 11aHSB

        /// <summary>
        /// Binds the 11aHSB rows as they are returned, with no field rewriting, under the source
        /// name "Table".
        /// </summary>
        private void HoSo_11aHSB(int idRef)
        {
            try
            {
                #region ==========  ==========
                var mList = _hs11AhsbDtSrv.GetList(idRef.ToString());
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("Table", mList);
                #endregion
                rpt11aSHB.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_hs_11aHSB.rdlx-prepared";
                using (var frm = new PreviewForm(rpt11aSHB) { WindowState = FormWindowState.Maximized })
                {
                    rpt11aSHB.GetReportParameter += rptHoSo_11aHSB_GetReportParameter;
                    rpt11aSHB.Prepare();

                    if (_export)
                        rpt11aSHB.ExportTo(GetNameExport(@"hs_11aHSB", idRef));
                    else
                        frm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Sets the barcode from MaVach and always blanks P_DEL.
        /// </summary>
        private void rptHoSo_11aHSB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_Barcode"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["P_DEL"].Value = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 5bHSB

        /// <summary>
        /// A null result is replaced by an empty list, so the report still prepares, just with no
        /// rows.
        /// </summary>
        private void HoSo_5bHSB(int idRef)
        {
            try
            {
                #region ==========  ==========
                var mList = _hs05BhsbDtSrv.GetList(idRef.ToString());
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("Table", mList ?? new List<hs_05BHSB_dt>());
                #endregion
                rpt5bSHB.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_hs_5bHSB.rdlx-prepared";
                using (var frm = new PreviewForm(rpt5bSHB) { WindowState = FormWindowState.Maximized })
                {
                    rpt5bSHB.GetReportParameter += rptHoSo_5bHSB_GetReportParameter;
                    rpt5bSHB.Prepare();

                    if (_export)
                        rpt5bSHB.ExportTo(GetNameExport(@"hs_5bHSB", idRef));
                    else
                        frm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Only P_Barcode carries a value. P_DEL, P_Barcode1 and P_DEL1 are always set to empty
        /// strings.
        /// </summary>
        private void rptHoSo_5bHSB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_Barcode"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["P_DEL"].Value = "";
                e.Parameters["P_Barcode1"].Value = "";
                e.Parameters["P_DEL1"].Value = "";

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 11bHSB

        /// <summary>
        /// Loads the 11bHSB rows and binds them as "Table" under the same
        /// prepare-then-show-or-export sequence as the other forms.
        /// </summary>
        private void HoSo_11bHSB(int idRef)
        {
            try
            {
                #region ==========  ==========
                var mList = _hs11BhsbDtSrv.GetList(idRef.ToString());
                foreach (var item in mList)
                {
                    if (item.ThangNghiViec.ConvertCultureVN() != null)
                    {
                        item.ThangNghiViec = item.ThangNghiViec;
                    }
                }
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("Table", mList);
                #endregion
                rpt11bHSB.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_hs_11bHSB.rdlx-prepared";
                using (var frm = new PreviewForm(rpt11bHSB) { WindowState = FormWindowState.Maximized })
                {
                    rpt11bHSB.GetReportParameter += rptHoSo_11bHSB_GetReportParameter;
                    rpt11bHSB.Prepare();

                    if (_export)
                        rpt11bHSB.ExportTo(GetNameExport(@"hs_11bHSB", idRef));
                    else
                        frm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Sets the barcode from MaVach and blanks P_DEL.
        /// </summary>
        private void rptHoSo_11bHSB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_Barcode"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["P_DEL"].Value = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 5aHSB
        /// <summary>
        /// Replaces each row's NOICAP city code with the city name from one full city list,
        /// rewrites Hoten, and binds the rows as "Table".
        /// </summary>
        private void HoSo_5aHSB(int idRef)
        {
            try
            {
                #region ==========  ==========
                var mList = _hs05AHSBdtSrv.GetList(idRef.ToString());
                // All cities are read once, and each row is matched in memory.
                IList<thanhpho> mThanhPhos = _thanhphoSrv.layTatCaThanhPho();
                reportManager1.DataSources.Clear();
                foreach (var item in mList)
                {
                    var mItem = item;
                    // An empty NOICAP falls back to "01" before matching. A code with no matching
                    // city ID gives an empty name, and more than one match makes SingleOrDefault
                    // throw into the catch block.
                    string idThanhPho = string.IsNullOrEmpty(mItem.NOICAP) ? "01" : mItem.NOICAP;
                    thanhpho mThanhPhoFirstOrDefault = mThanhPhos.SingleOrDefault(p => p.ID.ToString() == idThanhPho);
                    mItem.NOICAP = mThanhPhoFirstOrDefault != null ? mThanhPhoFirstOrDefault.Ten : "";

                    mItem.Hoten = GetHoTen(mItem.Hoten);
                }
                reportManager1.DataSources.Add("Table", mList);
                #endregion
                rpt5aSHB.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_hs_5aHSB.rdlx-prepared";
                using (var frm = new PreviewForm(rpt5aSHB) { WindowState = FormWindowState.Maximized })
                {
                    rpt5aSHB.GetReportParameter += rptHoSo_5aHSB_GetReportParameter;
                    rpt5aSHB.Prepare();

                    if (_export)
                        rpt5aSHB.ExportTo(GetNameExport(@"hs_5aHSB", idRef));
                    else
                        frm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Fills the barcode, unit name, date parts and address parameters, and calls
        /// GetReportParameterThanhPho with the same event arguments.
        /// </summary>
        private void rptHoSo_5aHSB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_Barcode"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["P_Ten"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["P_Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["P_Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["P_Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                // P_DEL receives fixed placeholder text here instead of a computed date.
                e.Parameters["P_DEL"].Value = "Du kiến ngày: XX/XX/XXXX";
                // The address comes from _thongtincty rather than from _thamSoPhieuGiaoNhan.
                e.Parameters["P_DiaChi"].Value = _thongtincty.DiaChi ?? "";

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 14HSB
        /// <summary>
        /// Sets the barcode from MaVach and blanks P_DEL, the same as the 11aHSB and 11bHSB
        /// handlers.
        /// </summary>
        private void rptHoSo_14HSB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["P_Barcode"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["P_DEL"].Value = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Report Hồ sơ 02BHKV

        /// <summary>
        /// Binds a master list and a detail list for idRef. The master list is read by the string
        /// form of idRef and the detail list by the int. They are registered under the same source
        /// names, Table1 and ThanNhanNguoi, that TK01TS uses.
        /// </summary>
        private void HoSo_02BHKV(int idRef)
        {
            try
            {
                #region ==========  ==========
                var mList = _hs02BhkvMsSrv.GetList(idRef.ToString());
                var mListDt = _hs02BhkvDtSrv.GetListIdRef(idRef);
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("Table1", mList);
                reportManager1.DataSources.Add("ThanNhanNguoi", mListDt);
                #endregion
                // The layout file name differs from the export name prefix only in its "rp_"
                // start, and both are built from the startup folder or passed to GetNameExport.
                rpt02BHKV.FilePath = System.Windows.Forms.Application.StartupPath +
                                              @"\Reports\rp_hs_Mau02KV.rdlx-prepared";
                using (var frm = new PreviewForm(rpt02BHKV) { WindowState = FormWindowState.Maximized })
                {
                    rpt02BHKV.GetReportParameter += rptHoSo_02BHKV_GetReportParameter;
                    rpt02BHKV.Prepare();

                    if (_export)
                        rpt02BHKV.ExportTo(GetNameExport(@"hs_Mau02KV", idRef));
                    else
                        frm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        #endregion

        #endregion
    }
}
