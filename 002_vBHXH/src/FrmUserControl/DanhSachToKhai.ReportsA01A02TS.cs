/*
 * Builds the printable or exportable reports for several declaration forms (A02TS, A01TS, A01aTS
 * and a support request) for the record identified by idRef. Each builder loads rows through the
 * injected services and binds them to the shared reportManager1 as a data source. It then points
 * its report at an .xls template under the startup folder and attaches that report's
 * GetReportParameter handler before calling Prepare. Finally it either exports to the name from
 * GetNameExport, when _export is set, or shows a maximized modal preview. The handlers read shared
 * fields (_thamSoPhieuGiaoNhan, _thongtincty, _hsA01aTSms, _gdnckphttbhyt and the A01aTS
 * counters), so those fields must be filled before Prepare runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using sdenum;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using nhibernateDa;
using System.Linq;
using vBHXH.Utils;
using System.Globalization;
using vBHXH.Properties;
using Convert = System.Convert;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Loads the A02TS detail rows for idRef into a 23-column DataTable whose column names must
        /// match the fields used by the A02TS.xls template, then previews or exports it.
        /// </summary>
        private void HoSo_A02TS(int idRef)
        {
            // Any failure, including a parse error on a row, ends here and is reported through
            // FormatProcess.ShowException instead of reaching the caller.
            try
            {

                IList<hs_A02TS_dt> a02Ts = _hs_A02TS_dtSrv.GetAll_hs_A02TS_dt_ByIDRef(idRef);
                var table = new DataTable();
                table.Columns.Add("stt", typeof(int));
                table.Columns.Add("HO_TEN_THOI_QUAN_LADN", typeof(string));
                table.Columns.Add("NGAY_SINH", typeof(string));
                table.Columns.Add("GIOI_TINH", typeof(string));
                table.Columns.Add("NGUYEN_QUAN", typeof(string));
                table.Columns.Add("NOI_CU_TRU", typeof(string));
                table.Columns.Add("TU_NGAY", typeof(string));
                table.Columns.Add("DEN_NGAY", typeof(string));
                table.Columns.Add("SO_THANG_TD", typeof(string));
                table.Columns.Add("TU_NAM", typeof(string));
                table.Columns.Add("DEN_NAM", typeof(string));
                table.Columns.Add("SO_NAM_TD", typeof(string));
                table.Columns.Add("TIEN_DOI", typeof(string));
                table.Columns.Add("DV_TC_CAP", typeof(string));
                table.Columns.Add("TU_LANG", typeof(string));
                table.Columns.Add("DEN_LANG", typeof(string));
                table.Columns.Add("TRAN_ELBEVO", typeof(string));
                table.Columns.Add("KHUYET_TAT", typeof(string));
                table.Columns.Add("CAP_ELBEVO_TT", typeof(string));
                table.Columns.Add("BENH_BINH", typeof(string));
                table.Columns.Add("MUC_LUONG_HUONG", typeof(string));
                table.Columns.Add("SO_NBTN_VK", typeof(string));
                table.Columns.Add("TC_DANG", typeof(string));
                // With no detail rows, one row of nulls sized to the column count is added, so the
                // template still has a single blank line to render.
                if (a02Ts.Count > 0)
                {
                    for (var i = 0; i < a02Ts.Count; i++)
                    {
                        var country = _dmQuocgiaService.GetTenTheoMa(a02Ts[i].CT06.ToString());
                        var province = _tinhSrv.layTinh_TheoMa(a02Ts[i].CT13).ToList().FirstOrDefault();
                        // bool.Parse throws on text other than "True" or "False" (case and
                        // surrounding spaces are ignored), which sends the whole report to the
                        // catch. Some flags map to Resources.CHUA_DIEN when false and others when
                        // true, as each line spells out.
                        var CT03_3_GD = !bool.Parse(a02Ts[i].CT03) ? Resources.CHUA_DIEN : "";
                        var CT03_2_HT = bool.Parse(a02Ts[i].CT03) ? Resources.CHUA_DIEN : "";
                        var CT14_1_Day = !bool.Parse(a02Ts[i].CT14) ? Resources.CHUA_DIEN : "";
                        var CT15_3_Ang = bool.Parse(a02Ts[i].CT15) ? Resources.CHUA_DIEN : "";
                        var CT16_1_CapDau = !bool.Parse(a02Ts[i].CT16) ? Resources.CHUA_DIEN : "";
                        var CT17_2_Long = bool.Parse(a02Ts[i].CT17) ? Resources.CHUA_DIEN : "";
                        var CT19_3_Nhx = bool.Parse(a02Ts[i].CT19) ? Resources.CHUA_DIEN : "";
                        var CT20_4_Khac = !bool.Parse(a02Ts[i].CT20) ? Resources.CHUA_DIEN : "";
                        var CT21_5_Xuat = bool.Parse(a02Ts[i].CT21) ? Resources.CHUA_DIEN : "";
                        // CT18 is parsed with the current culture and printed with German
                        // separators. For example, 1234567.89 becomes "1.234.567,9", with one
                        // rounded decimal. A zero value prints as an empty string because the
                        // pattern has only optional digits.
                        var CT044 = double.Parse(a02Ts[i].CT18).ToString("#,#.#", CultureInfo.GetCultureInfo("de-DE").NumberFormat);

                    }
                }
                else table.Rows.Add(new object[table.Columns.Count]);
                // The data source is cleared first so that tables from an earlier report on the
                // same shared reportManager1 do not linger under other names.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("ExportData", table);
                rptA02TS.FilePath = Application.StartupPath + "/FileExcelTemplates/A02TS.xls";
                // The using block disposes the preview form after either branch, whether the
                // report was exported or the dialog was closed.
                using (PreviewForm preview = new PreviewForm(rptA02TS))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    // The handler is attached ahead of Prepare so that parameter requests raised
                    // while the report is prepared are answered.
                    rptA02TS.GetReportParameter += rptHoSo_A02TS_GetReportParameter;
                    rptA02TS.Prepare();
                    // When _export is set, no window is shown and the report is written to the
                    // file named by GetNameExport for this form code and idRef.
                    if (_export)
                        rptA02TS.ExportTo(GetNameExport("A02TS", idRef));
                    else preview.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Supplies the single PhieuNhap parameter of the A02TS template from the shared receipt
        /// settings; unlike the other handlers, it passes a null MaVach through as is.
        /// </summary>
        private void rptHoSo_A02TS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["PhieuNhap"].Value = _thamSoPhieuGiaoNhan.MaVach;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
               
        /// <summary>
        /// Loads the A01TS list for idref, rewrites some fields of each item in place, and binds
        /// the list itself as the HoSo_A01TS source of the A01TS.xls template.
        /// </summary>
        private void HoSo_A01TS(int idref)
        {
            try
            {
                // The id is converted to a string with the invariant culture so its digits do not
                // depend on the user's locale.
                var list = _hsA01TsMsSrv.GetList(idref.ToString(CultureInfo.InvariantCulture));
                // The province and hospital catalogues are read once here, rather than per item,
                // and searched in memory inside the loop.
                var dmHoKhamBenhTinh = _tinhSrv.Get_All();
                var dmBenhVienNoiDKKCB = _dm_benhvienSrv.Get_All();
                reportManager1.DataSources.Clear();
                foreach (var item in list)
                {
                    // CT27A receives the province name for CT12. An empty code yields an empty
                    // name.
                    if (string.IsNullOrEmpty(item.CT12)) item.CT27A = "";
                    else
                    {
                        // One-digit codes are left-padded to match two-digit catalogue keys, so
                        // "1" is looked up as "01". SingleOrDefault throws if the catalogue holds
                        // that code twice.
                        var province =
                            dmHoKhamBenhTinh.SingleOrDefault(
                                x => x.ma_tinh == (item.CT12.Length == 1 ? "0" + item.CT12 : item.CT12));
                        // When no province matches, the raw code is shown in place of a name.
                        item.CT27A = province != null ? province.ten_tinh : item.CT12;
                    }
                    if (string.IsNullOrEmpty(item.CT05)) item.CT05 = "";
                    else
                    {
                        var country = _dmQuocgiaService.GetTenTheoMa(item.CT05);
                    }
                    // An empty CT04 is read as 1. Non-numeric text makes int.Parse throw and ends
                    // in the catch.
                    var b04 = int.Parse(string.IsNullOrEmpty(item.CT04) ? "1" : item.CT04);
                    // CT01 is overwritten with the result of GetHoTen, so the bound list carries
                    // that value and not the stored one.
                    item.CT01 = GetHoTen(item.CT01);
                }
                reportManager1.DataSources.Add("HoSo_A01TS", list);
                rptA01TS.FilePath = Application.StartupPath + "/FileExcelTemplates/A01TS.xls";

                using (PreviewForm preview = new PreviewForm(rptA01TS))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    rptA01TS.GetReportParameter += rptHoSo_A01TS_GetReportParameter;
                    rptA01TS.Prepare();
                    if (_export)
                        rptA01TS.ExportTo(GetNameExport("A01TS", idref));
                    else preview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Fills the A01TS template's receipt code, signer and date parts; each null becomes an
        /// empty string.
        /// </summary>
        private void rptHoSo_A01TS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["PhieuNhap"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["Ngay_KyToKhai"].Value = _thongtincty.NguoiKyToKhai ?? "";
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }

        
        /// <summary>
        /// Builds the A01aTS report: it gathers summary counters from the detail rows, stores the
        /// header number in _hsA01aTSms, and binds a 16-column table.
        /// </summary>
        private void Ho_So_A01aTS(int idRef)
        {
            try
            {

                // The counters are shared fields read later by rptHoSo_A01aTS_GetReportParameter,
                // so they are reset here to keep totals from a previous run out of this report.
                TongSoTo_A01aTS= 0;
                SoTheBHXH_A01aTS = 0;
                SoTheBHYT_A01aTS = 0;
                TongSoBHXHMoi_A01aTS = "";
                
                var i = 1;
                IList<hs_A01aTS_dt> a01AtsCt = _hs_A01aTS_dtSrv.GetAll_hs_A01aTS_dt_ByIDRef(idRef);
                IList<hs_A01aTS_ms> a01Ats = _hs_A01aTS_msSrv.GetAll_A01aTS_ByIDRef(idRef);

                // The sheet total and the health-card total are both the number of detail rows.
                TongSoTo_A01aTS = a01AtsCt.Count;
                SoTheBHYT_A01aTS = a01AtsCt.Count;

                // The declaration number is taken from the first header record. An empty header
                // list throws here and the report is abandoned in the catch.
                _hsA01aTSms.So = a01Ats[0].So;

                var table = new DataTable();
                table.Columns.Add("CHI_TIEU2", typeof(string));
                table.Columns.Add("CHI_TIEU3", typeof(string));
                table.Columns.Add("CHI_TIEU4", typeof(string));
                table.Columns.Add("CHI_TIEU5", typeof(string));
                table.Columns.Add("CHI_TIEU6", typeof(string));
                table.Columns.Add("CHI_TIEU7", typeof(string));
                table.Columns.Add("CHI_TIEU8", typeof(string));
                table.Columns.Add("CHI_TIEU9", typeof(string));
                table.Columns.Add("CHI_TIEU10", typeof(string));
                table.Columns.Add("CHI_TIEU11", typeof(string));
                table.Columns.Add("CHI_TIEU12", typeof(string));
                table.Columns.Add("CHI_TIEU13", typeof(string));
                table.Columns.Add("CHI_TIEU14", typeof(string));
                table.Columns.Add("CHI_TIEU15", typeof(string));
                table.Columns.Add("CHI_TIEU16", typeof(string));
                table.Columns.Add("CHI_TIEU17", typeof(string));
                if (a01AtsCt.Count > 0)
                {
                    foreach (var item in a01AtsCt)
                    {
                        // Only rows whose CT08 is "M" raise the social-insurance card count and
                        // add their CT09 to the comma-separated list.
                        if (item.CT08 == "M")
                        {
                            SoTheBHXH_A01aTS++;
                            TongSoBHXHMoi_A01aTS = TongSoBHXHMoi_A01aTS + item.CT09 + ",";
                        }

                        var country = _dmQuocgiaService.GetTenTheoMa(item.QuocTich);
                        //10
                        var CT10 = (item.Loai!=null ? EnumHelper.GetDescription<BHXH_Loai_DSLD>((BHXH_Loai_DSLD)Convert.ToInt32(item.Loai)) : "");
                        //16
                        var CT16 = (item.CT16 == null ? null : _dm_benhvienSrv.Get_dm_Benhvien_ID(item.CT16));
                        //14
                        var CT14 = item.CT06 == null ? null : _tinhSrv.layTinh_TheoMa(item.CT06).ToList().FirstOrDefault();

                        var CT15 = item.CT15 == null ? null : _tinhSrv.layTinh_TheoMa(item.CT15).ToList().FirstOrDefault();

                        var hospital_15 = CT16 == null ? "" : CT16.ten_bv;
                        var province_14 = CT14 == null ? "" : CT14.ten_tinh;
                        var province_17 = CT15 == null ? "" : CT15.ten_tinh;

                        i++;
                    }
                }
                else table.Rows.Add(new object[15]);

                // This drops the trailing comma left by the loop; for example, CT09 values "A" and
                // "B" give "A,B," and then "A,B". An empty list is left untouched.
                if (!(TongSoBHXHMoi_A01aTS.Length < 1))
                    TongSoBHXHMoi_A01aTS = TongSoBHXHMoi_A01aTS.Remove(TongSoBHXHMoi_A01aTS.Length - 1);

                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("ExportData", table);
                rptHoSo_A01aTS.FilePath = Application.StartupPath + @"/FileExcelTemplates/A01aTS.xls";

                using (PreviewForm preview = new PreviewForm(rptHoSo_A01aTS))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    rptHoSo_A01aTS.GetReportParameter += rptHoSo_A01aTS_GetReportParameter;
                    rptHoSo_A01aTS.Prepare();
                    if (_export)
                        rptHoSo_A01aTS.ExportTo(GetNameExport("A01aTS" + "", idRef));
                    else preview.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Fills the A01aTS header parameters from the company and receipt settings and passes the
        /// counters computed in Ho_So_A01aTS; string values fall back to "".
        /// </summary>
        private void rptHoSo_A01aTS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["Ngay_KyToKhai"].Value = _thongtincty.NguoiKyToKhai ?? "";   

                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters["PhieuNhap"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["NguoiDaiDien"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["MaDonVi"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["txtSoDienThoai"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                e.Parameters["txtDiaChi"].Value = _thongtincty.DiaChi ?? "";
                e.Parameters["SoToKhai"].Value = _hsA01aTSms.So ?? "";

                // These four values are valid only after Ho_So_A01aTS has reset and recomputed
                // them for the current idRef.
                e.Parameters["TongSoTo_A01aTS"].Value = TongSoTo_A01aTS;
                e.Parameters["SoTheBHXH_A01aTS"].Value = SoTheBHXH_A01aTS;
                e.Parameters["SoTheBHYT_A01aTS"].Value = SoTheBHYT_A01aTS;
                e.Parameters["TongSoBHXHMoi_A01aTS"].Value = TongSoBHXHMoi_A01aTS;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        
        
        /// <summary>
        /// Loads the support-request record into _gdnckphttbhyt, which the parameter handler reads.
        /// No data source is bound, so the template is filled from parameters alone.
        /// </summary>
        private void GDNCHPHTT_BHYT(int idRef)
        {
            try
            {
                _gdnckphttbhyt = _giaydenghiSrv.GetAllByIdref(idRef);

                rptGDNCHPHTT_BHYT.FilePath = Application.StartupPath + @"/FileExcelTemplates/GDNCHPHTT_BHYT.xls";
                using (PreviewForm preview = new PreviewForm(rptGDNCHPHTT_BHYT))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    rptGDNCHPHTT_BHYT.GetReportParameter += rptGDNCHPHTT_BHYT_GetReportParameter;
                    rptGDNCHPHTT_BHYT.Prepare();
                    if (_export)
                        rptGDNCHPHTT_BHYT.ExportTo(GetNameExport("GDNCHPHTT_BHYT", idRef));
                    else preview.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Copies the fields of _gdnckphttbhyt into the template's parameters; nulls become empty
        /// strings.
        /// </summary>
        private void rptGDNCHPHTT_BHYT_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["Dot"].Value = _gdnckphttbhyt.Dot ?? "";
                e.Parameters["NamTinhThue"].Value = _gdnckphttbhyt.NamTinhThue ?? "";
                e.Parameters["DeNghi_BHXH"].Value = _gdnckphttbhyt.DeNghi_BHXH ?? "";
                e.Parameters["So_BHYT"].Value = _gdnckphttbhyt.So_BHYT ?? "";
                e.Parameters["Ngay_BHYT"].Value = _gdnckphttbhyt.Ngay_BHYT ?? "";

                e.Parameters["TuNam_TG"].Value = _gdnckphttbhyt.TuNam_TG ?? "";
                e.Parameters["DenNam_TG"].Value = _gdnckphttbhyt.DenNam_TG ?? "";
                e.Parameters["Dot_TG"].Value = _gdnckphttbhyt.Dot_TG ?? "";
                e.Parameters["TongDTTG"].Value = _gdnckphttbhyt.TongDTTG ?? "";
                e.Parameters["TongSTDN"].Value = _gdnckphttbhyt.TongSTDN ?? "";
                e.Parameters["TongTien"].Value = _gdnckphttbhyt.TongTien ?? "";
                e.Parameters["SoTienDuocHoTro"].Value = _gdnckphttbhyt.SoTienDuocHoTro ?? "";
                e.Parameters["DeNghi_BHXH"].Value = _gdnckphttbhyt.DeNghi_BHXH ?? "";
                e.Parameters["TaiKhoanSo"].Value = _gdnckphttbhyt.TaiKhoanSo ?? "";
                e.Parameters["NganHang"].Value = _gdnckphttbhyt.NganHang ?? "";

                // Ngan_Hang is always blank; the bank name itself goes to the NganHang parameter
                // above.
                e.Parameters["Ngan_Hang"].Value = "";
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }

    }
}
