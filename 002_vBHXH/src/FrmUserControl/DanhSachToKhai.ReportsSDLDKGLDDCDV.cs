/*
 * Builds several report views for the declarations list and either previews them in a maximized
 * PreviewForm or exports them to a file, depending on _export. Each HoSo_ method loads records for
 * idRef through its service. It then reshapes or resolves field values and, for some reports,
 * copies header values into the shared fields _bc_sdld_dt or _bc_dcdv before registering data with
 * reportManager1. It sets the template path, rebinds one GetReportParameter handler and calls
 * Prepare. The handlers read _thamSoPhieuGiaoNhan, _thongtincty and those shared fields, so the
 * fields must be filled before Prepare runs. Exceptions are caught locally and shown through
 * FormatProcess.ShowException instead of being propagated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using nhibernateCor.ServiceImp;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using nhibernateDa;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using vBHXH.Utils;
using System.Runtime.CompilerServices;
using AppLimit.CloudComputing.SharpBox;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region Báo cao đôi tượng tham gia - 1A-TS
        /// <summary>
        /// Fills the report's named parameters from _thamSoPhieuGiaoNhan and _thongtincty; every
        /// nullable source is coalesced to an empty string so no parameter receives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void rptHoSo_D01dTS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters[Base64.Decode("TWFfVmFjaA==")].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                // Part of the parameter set is filled by GetReportParameterThanhPho, between the
                // barcode and the date parts.
                GetReportParameterThanhPho(e);
                e.Parameters[Base64.Decode("TmdheQ==")].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters[Base64.Decode("VGhhbmc=")].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters[Base64.Decode("TmFt")].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

                // This parameter gets a fixed decoded constant rather than a value from state, so
                // it is the same on every run.
                e.Parameters[Base64.Decode("UXVhblRyaQ==")].Value = Base64.Decode("S2jDqQ==");
                e.Parameters[Base64.Decode("VEVOX0RPTkdfQ1VfTlVPQw==")].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters[Base64.Decode("TUFfRE9OR19DVV9OVU9D")].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters[Base64.Decode("RElBX0NIQV9JTg==")].Value = _thongtincty.DiaChi ?? "";
            }
            catch (Exception ex)
            {
                // Any failure, such as a null _thamSoPhieuGiaoNhan or a parameter lookup that
                // throws, is reported to the user and the report continues without raising the
                // exception.
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Báo cáo cáo sử dụng lao động - SDLD TN_BVC2
        /// <summary>
        /// Renders the labour-use report: detail rows come from _bc_sdld_dtSrv.GetList filtered by
        /// frmType, and the header totals come from a separate single-record query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void HoSo_SDLD(int idRef, string frmType)
        {
            try
            {
                List<bc_sdld_dt> lstsdld_ct = _bc_sdld_dtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture), frmType);
                // If this query returns null, the property reads below throw and the catch block
                // shows the error, so no report is produced.
                bc_sdld_dt sdld_TongLD = _bc_sdld_dtSrv.Get_bc_sdld_dt_MS(idRef.ToString());

                // Clearing first keeps data sources from a previously shown report from being
                // bound to this template.
                reportManager1.DataSources.Clear();

                // The first-time flag is inverted into a display mark: a value equal to this
                // constant becomes blank, and any other value, including null, becomes the mark.
                // This constant differs from the one used for the detail flags below.
                _bc_sdld_dt.BCLanDau = sdld_TongLD.BCLanDau == Base64.Decode("MQ==") ? "" : Base64.Decode("WA==");
                // The totals are copied into the shared _bc_sdld_dt field because
                // rptSDLD_GetReportParameter reads them from there during Prepare.
                _bc_sdld_dt.TongLDDangKy = sdld_TongLD.TongLDDangKy;
                _bc_sdld_dt.TongLDDangKy_Nu = sdld_TongLD.TongLDDangKy_Nu;
                _bc_sdld_dt.TongLDTDLanDau = sdld_TongLD.TongLDTDLanDau;
                _bc_sdld_dt.TongLDHienTai = sdld_TongLD.TongLDHienTai;
                _bc_sdld_dt.TongLDHienTai_Nu = sdld_TongLD.TongLDHienTai_Nu;

                // The rows are modified in place. For each flag column, a value equal to the zero
                // constant renders blank and anything else, including null, renders the mark.
                foreach (bc_sdld_dt item in lstsdld_ct)
                {
                    item.CT03 = item.CT03 == Base64.Decode("MA==") ? "" : Base64.Decode("WA==");
                    item.CT05 = item.CT05 == Base64.Decode("MA==") ? "" : Base64.Decode("WA==");
                    item.CT06 = item.CT06 == Base64.Decode("MA==") ? "" : Base64.Decode("WA==");
                    item.CT11 = item.CT11 == Base64.Decode("MA==") ? "" : Base64.Decode("WA==");
                }

                reportManager1.DataSources.Add(Base64.Decode("ZHQ="), lstsdld_ct);

                // The template is located relative to the application's startup folder, so it must
                // be deployed alongside the executable.
                rptSDLD.FilePath = System.Windows.Forms.Application.StartupPath + Base64.Decode("XFJlcG9ydFx0bX1cdm5fY2Ffbm5oYW5sYV9kYXRhLnBybnQ=");

                using (PreviewForm preview = new PreviewForm(rptSDLD))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    // Removing the handler before adding it keeps exactly one subscription when
                    // the method runs repeatedly, so parameters are not filled twice.
                    rptSDLD.GetReportParameter -= new GetReportParameterEventHandler(rptSDLD_GetReportParameter);
                    rptSDLD.GetReportParameter += new GetReportParameterEventHandler(rptSDLD_GetReportParameter);
                    rptSDLD.Prepare();
                    // When exporting, the file name comes from GetNameExport using a report tag
                    // and idRef. The preview form is still created and disposed by the using block
                    // but is never shown.
                    if (_export)
                        rptSDLD.ExportTo(GetNameExport(Base64.Decode("U0RMRA=="), idRef)); else preview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Supplies parameters for the labour-use report, combining receipt data, the company
        /// address and the totals that HoSo_SDLD stored in _bc_sdld_dt just before Prepare.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void rptSDLD_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters[Base64.Decode("TWFfVmFjaA==")].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters[Base64.Decode("VEVOX0RPTkdfQ1VfTlVPQw==")].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters[Base64.Decode("TUFfRE9OR19DVV9OVU9D")].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters[Base64.Decode("TmdheQ==")].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters[Base64.Decode("VGhhbmc=")].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters[Base64.Decode("TmFt")].Value = _thamSoPhieuGiaoNhan.Nam ?? "";

                e.Parameters[Base64.Decode("RElBX0NIQQ==")].Value = _thongtincty.DiaChi ?? "";
                e.Parameters[Base64.Decode("U0RUKQ==")].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                // These values reflect the last HoSo_SDLD call; if the handler were attached
                // without that call, they would come from whatever _bc_sdld_dt held before.
                e.Parameters[Base64.Decode("QkNfTEFOX0RBVQ==")].Value = _bc_sdld_dt.BCLanDau ?? "";
                e.Parameters[Base64.Decode("VE9OR19MRF9ESw==")].Value = _bc_sdld_dt.TongLDDangKy ?? "";
                e.Parameters[Base64.Decode("VE9OR19MRF9ES19OVQ==")].Value = _bc_sdld_dt.TongLDDangKy_Nu ?? "";
                e.Parameters[Base64.Decode("VE9OR19MRF9UREw=")].Value = _bc_sdld_dt.TongLDTDLanDau ?? "";
                e.Parameters[Base64.Decode("VE9OR19MRF9ISE=")].Value = _bc_sdld_dt.TongLDHienTai ?? "";
                e.Parameters[Base64.Decode("VE9OR19MRF9ISF9OVQ==")].Value = _bc_sdld_dt.TongLDHienTai_Nu ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Báo cáo cáo không giảm lao động - GLD TN_BVC4
        /// <summary>
        /// Renders the no-reduction labour report from detail rows only; bc_gldms is loaded but
        /// none of its values reach the report in this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void HoSo_KGLD(int idRef)
        {
            try
            {
                List<bc_gld_dt> lstgld_dt = _bc_gld_dtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture));
                bc_gld_ms bc_gldms = _bc_gld_msSrv.ThongTinHsbc_gld_ms(idRef);

                reportManager1.DataSources.Clear();

                // Each Select rewrites one flag column on the same objects and returns them.
                // ToList forces the lambda to run, because a lazy Select alone would never apply
                // the change. A value equal to the zero constant becomes blank and anything else
                // becomes the mark.
                lstgld_dt = lstgld_dt.Select(p => { p.CT03 = p.CT03 == Base64.Decode("MA==") ? "" : Base64.Decode("WA=="); return p; }).ToList();
                lstgld_dt = lstgld_dt.Select(p => { p.CT07 = p.CT07 == Base64.Decode("MA==") ? "" : Base64.Decode("WA=="); return p; }).ToList();
                lstgld_dt = lstgld_dt.Select(p => { p.CT08 = p.CT08 == Base64.Decode("MA==") ? "" : Base64.Decode("WA=="); return p; }).ToList();
                lstgld_dt = lstgld_dt.Select(p => { p.CT09 = p.CT09 == Base64.Decode("MA==") ? "" : Base64.Decode("WA=="); return p; }).ToList();


                // Rows are registered under the same data-source name as the labour-use report, so
                // both templates bind to the same key.
                reportManager1.DataSources.Add(Base64.Decode("ZHQ="), lstgld_dt);

                rptBCGLD.FilePath = System.Windows.Forms.Application.StartupPath + Base64.Decode("XFJlcG9ydFx0bX1cdm5fY2Ffbm5oYW5sYV9rZ2xkLnBybnQ=");

                using (PreviewForm preview = new PreviewForm(rptBCGLD))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    // As in HoSo_SDLD, unsubscribing before subscribing avoids duplicate handler
                    // calls across repeated runs.
                    rptBCGLD.GetReportParameter -= rptBCGLD_GetReportParameter;
                    rptBCGLD.GetReportParameter += rptBCGLD_GetReportParameter;
                    rptBCGLD.Prepare();
                    if (_export)
                        rptBCGLD.ExportTo(GetNameExport(Base64.Decode("S0dMRA=="), idRef)); else preview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Fills only receipt, date, address and phone parameters; the report's row values come
        /// from the data source registered in HoSo_KGLD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void rptBCGLD_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters[Base64.Decode("TWFfVmFjaA==")].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters[Base64.Decode("VEVOX0RPTkdfQ1VfTlVPQw==")].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters[Base64.Decode("TUFfRE9OR19DVV9OVU9D")].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters[Base64.Decode("TmdheQ==")].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters[Base64.Decode("VGhhbmc=")].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters[Base64.Decode("TmFt")].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                e.Parameters[Base64.Decode("RElBX0NIQQ==")].Value = _thongtincty.DiaChi ?? "";
                e.Parameters[Base64.Decode("U0RUKQ==")].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Báo cáo cáo điều chỉnh doanh nghiệp - D01a-DKĐC
        /// <summary>
        /// Renders the unit-change report entirely through parameters: the record is copied into
        /// the shared _bc_dcdv field, and no data source is added after the clear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void HoSo_DCDV(int idRef)
        {
            try
            {
                bc_dcdv lstbcdcdv = _bc_dcdvSrv.Get(idRef.ToString(CultureInfo.InvariantCulture));
                reportManager1.DataSources.Clear();

                // If _bc_dcdvSrv.Get returns null, this read throws and the catch shows the error
                // instead of opening the report.
                _bc_dcdv.DonViBaoCao = lstbcdcdv.DonViBaoCao;
                _bc_dcdv.DiaChiDonVi = lstbcdcdv.DiaChiDonVi;
                _bc_dcdv.DienThoai = lstbcdcdv.DienThoai;
                // Both yes/no fields use the same rule: equal to the zero constant gives blank,
                // and any other value, including null, gives the mark.
                _bc_dcdv.PhaSanGiaiThe = lstbcdcdv.PhaSanGiaiThe == Base64.Decode("MA==") ? "" : Base64.Decode("WA==");
                _bc_dcdv.DiChuyenTruSo = lstbcdcdv.DiChuyenTruSo == Base64.Decode("MA==") ? "" : Base64.Decode("WA==");
                _bc_dcdv.TinhTPMoi = lstbcdcdv.TinhTPMoi;
                _bc_dcdv.QuanHuyenMoi = lstbcdcdv.QuanHuyenMoi;
                _bc_dcdv.DiaChiMoi = lstbcdcdv.DiaChiMoi;
                _bc_dcdv.DienThoaiMoi = lstbcdcdv.DienThoaiMoi;

                rptBCDCDV.FilePath = System.Windows.Forms.Application.StartupPath + Base64.Decode("XFJlcG9ydFx0bX1ydWVfZGNkdi5icnQ=");

                using (PreviewForm preview = new PreviewForm(rptBCDCDV))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    rptBCDCDV.GetReportParameter -= rptDCDV_GetReportParameter;
                    rptBCDCDV.GetReportParameter += rptDCDV_GetReportParameter;
                    rptBCDCDV.Prepare();
                    if (_export)
                        rptBCDCDV.ExportTo(GetNameExport(Base64.Decode("RENEVg=="), idRef)); else preview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Reads the unit name, address and phone from _bc_dcdv rather than from
        /// _thamSoPhieuGiaoNhan, so the report shows the values stored with the change record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void rptDCDV_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters[Base64.Decode("TWFfVmFjaA==")].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters[Base64.Decode("VEVOX0RPTkdfQ1VfTlVPQw==")].Value = _bc_dcdv.DonViBaoCao ?? "";
                e.Parameters[Base64.Decode("RElBX0NIQV9USFVfTlVPQw==")].Value = _bc_dcdv.DiaChiDonVi ?? "";
                e.Parameters[Base64.Decode("U0RUKQ==")].Value = _bc_dcdv.DienThoai ?? "";
                e.Parameters[Base64.Decode("UEhBX0FQX0dJQUlfVEhF")].Value = _bc_dcdv.PhaSanGiaiThe ?? "";
                e.Parameters[Base64.Decode("VEhVX1RVX1RSVV9TTw==")].Value = _bc_dcdv.DiChuyenTruSo ?? "";
                e.Parameters[Base64.Decode("VElOSF9USFVfTU9Jtw==")].Value = _bc_dcdv.TinhTPMoi ?? "";
                e.Parameters[Base64.Decode("UVVBTl9IVVlFTl9NT0k=")].Value = _bc_dcdv.QuanHuyenMoi ?? "";
                e.Parameters[Base64.Decode("RElBX0NIQV9USFVfTU9Jtw==")].Value = _bc_dcdv.DiaChiMoi ?? "";
                e.Parameters[Base64.Decode("RElFTl9USE9BSV9NT0k=")].Value = _bc_dcdv.DienThoaiMoi ?? "";
                // The date parts still come from _thamSoPhieuGiaoNhan, so they describe the
                // receipt rather than the change record.
                e.Parameters[Base64.Decode("TmdheQ==")].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters[Base64.Decode("VGhhbmc=")].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters[Base64.Decode("TmFt")].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Tờ khai tham gia bảo hiểm xã hội - 1A-TS
        /// <summary>
        /// Renders the insurance participation declaration. The method replaces stored codes in
        /// each row with display values, resolving them against lookup lists and the province and
        /// district services.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        void HoSo_tk02ts(int idRef)
        {
            try
            {
                // The city, hospital, country and ethnicity lists are loaded once before the loop,
                // so each row is resolved in memory instead of querying per row.
                var lstthanhpho = _thanhphoSrv.GetAll();
                var lstbenhvien = _dm_benhvienSrv.GetAll();
                var lstquocgia = _dmQuocgiaService.GetAll();
                var lstDantoc = _ns_dantocSrv.Get_All();
                // Rows are loaded with the MS_KetQua selector from hs_TK02TS_dtService.Loai.
                var hsts = _hsTk02TsDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture), hs_TK02TS_dtService.Loai.MS_KetQua);
                if (hsts != null)
                {
                    foreach (var item in hsts)
                    {
                        item.HoTen = GetHoTen(item.HoTen);
                        // biến tạm chứa các bảng dm
                        var thanhphotam = lstthanhpho.SingleOrDefault(p => p.Ma == item.NoiCap);
                        item.NoiCap = thanhphotam != null ? FormatProcess.ConvertToStandForTheCity(thanhphotam.Ten) : "";
                        item.HoTenTD = string.IsNullOrEmpty(item.HoTenTD) ? "" : item.HoTenTD;
                        var quoctichtam = lstquocgia.SingleOrDefault(p => p.id_key == item.QuocTich);
                        // A nationality id with no match becomes an empty string rather than
                        // keeping the raw id.
                        item.QuocTich = quoctichtam != null ? quoctichtam.ma_quoc_gia : "";
                        int dantoc1;
                        // Ethnicity is translated only when the stored value parses as an integer
                        // and a matching ID exists; otherwise the original text is kept.
                        if (!string.IsNullOrEmpty(item.DanToc) && int.TryParse(item.DanToc, out dantoc1))
                        {
                            var dantoc = lstDantoc.FirstOrDefault(p => p.ID == dantoc1);
                            item.DanToc = dantoc != null ? dantoc.Ten : item.DanToc;
                        }
                        if (string.IsNullOrEmpty(item.HoTen))
                        {
                            item.HoTen = "";
                        }
                        // Province names from layTinh_TheoMa are shown from the fourth character
                        // onward. For example, a ten-character name yields Substring(3, 7), the
                        // last seven characters. When the lookup is empty or the code is blank,
                        // the original code stays in place.
                        var hksotinhthanh = string.IsNullOrEmpty(item.HoKhauTinhThanh) ? null : _tinhSrv.layTinh_TheoMa(item.HoKhauTinhThanh.ToString());
                        if (hksotinhthanh != null && hksotinhthanh.Any())
                            item.HoKhauTinhThanh = hksotinhthanh == null ? "" : hksotinhthanh.ToList().FirstOrDefault().ten_tinh.Substring(3, hksotinhthanh.ToList().FirstOrDefault().ten_tinh.Length - 3);
                        var diachitinhthanh = string.IsNullOrEmpty(item.DiaChiTinhThanh) ? null : _tinhSrv.layTinh_TheoMa(item.DiaChiTinhThanh.ToString());
                        if (diachitinhthanh != null && diachitinhthanh.Any())
                            item.DiaChiTinhThanh = diachitinhthanh == null ? "" : diachitinhthanh.ToList().FirstOrDefault().ten_tinh.Substring(3, diachitinhthanh.ToList().FirstOrDefault().ten_tinh.Length - 3);
                        // District codes are replaced by the matched district's ma_huyen. A blank
                        // code or no match leaves the stored value unchanged.
                        var hksoquanhuyen = string.IsNullOrEmpty(item.HoKhauQuanHuyen) ? null : _dmhuyenSrv.layhuyen_TheoMa(item.HoKhauQuanHuyen.ToString());
                        if (hksoquanhuyen != null)
                            item.HoKhauQuanHuyen = hksoquanhuyen == null ? "" : hksoquanhuyen.ma_huyen;
                        var diachiquanhuyen = string.IsNullOrEmpty(item.DiaChiQuanHuyen) ? null : _dmhuyenSrv.layhuyen_TheoMa(item.DiaChiQuanHuyen.ToString());
                        if (diachiquanhuyen != null)
                            item.DiaChiQuanHuyen = diachiquanhuyen == null ? "" : diachiquanhuyen.ma_huyen;
                    }
                }
                else
                {
                    // A null result becomes an empty list, so the report still renders its layout
                    // with no rows instead of failing on a null data source.
                    hsts = new List<hs_TK02TS_dt>();
                }
                {
                    reportManager1.DataSources.Clear();
                    reportManager1.DataSources.Add(Base64.Decode("anNvbGx0azAyX3Rz"), hsts);
                    rpttk02ts.FilePath = System.Windows.Forms.Application.StartupPath + Base64.Decode("XFJlcG9ydFx0bX1cdGtfMDJfdHMucHJudA==");
                }
                using (PreviewForm preview = new PreviewForm(rpttk02ts))
                {
                    preview.WindowState = FormWindowState.Maximized;
                    rpttk02ts.GetReportParameter -= rptHoSo_tk02ts_GetReportParameter;
                    rpttk02ts.GetReportParameter += rptHoSo_tk02ts_GetReportParameter;
                    rpttk02ts.Prepare();
                    // The export tag and idRef name the output file; otherwise the prepared report
                    // is shown modally and the form is disposed when it closes.
                    if (_export)
                        rpttk02ts.ExportTo(GetNameExport(Base64.Decode("VEtfMDJfVFM="), idRef));
                    else preview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
