using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.ServiceImp;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// File that a print method writes when _export is set:
        /// "&lt;StartupPath&gt;\Export\&lt;barcode&gt;\&lt;nameReport&gt;_&lt;idRef&gt;.pdf".
        /// </summary>
        private string GetNameExport(string nameReport, int idRef)
        {
            string folderPath = Path.Combine(Application.StartupPath + "\\Export\\", _maVach ?? "");
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);
            return Path.Combine(folderPath, string.Format("{0}_{1}.pdf", nameReport, idRef));
        }

        /// <summary>
        /// The common tail of the print methods below: binds the dossier's rows as "main" (and the
        /// second part, if any, as "sub"), loads the template from Report\ReportVN, fills the receipt
        /// parameters and previews the report, or writes it to the export file when _export is set.
        /// </summary>
        private void XemHoSo(FileReportSlot report, string template, string nameReport, int idRef, object main, object sub = null)
        {
            try
            {
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("main", main);
                if (sub != null) reportManager1.DataSources.Add("sub", sub);
                report.FilePath = Application.StartupPath + "\\Report\\ReportVN\\" + template;
                using (PreviewForm frmReportPre = new PreviewForm(report))
                {
                    frmReportPre.WindowState = FormWindowState.Maximized;
                    report.GetReportParameter -= rptPhieuGiaoNhan_GetReportParameter;
                    report.GetReportParameter += rptPhieuGiaoNhan_GetReportParameter;
                    report.Prepare();
                    if (_export) report.ExportTo(GetNameExport(nameReport, idRef));
                    else frmReportPre.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void HS_01DKBB(int idRef)
        {
            XemHoSo(rptPhieuGiaoNhan101_01DKBB, "HS_01DKBB.rpx", "01DKBB", idRef, new List<hs_01DKBB_ms> { _hs_01DKBB_msSrv.Get_DangKi_BaoHiem_ByIDref(idRef.ToString(CultureInfo.InvariantCulture)) });
        }

        private void Ho_So_C15aTS(int idRef)
        {
            XemHoSo(rptHoSo_C15aTS, "HoSo_C15aTS.rpx", "C15aTS", idRef, _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(idRef));
        }

        private void HoSo_D02TS(int idRef)
        {
            XemHoSo(rptHoSo_D02TS, "HoSo_D02TS.rpx", "D02TS", idRef, _hs_D02TS_dtSrv.GetAll_hs_d02tsdt_ByIDRef(idRef), _hs_D02TS_msSrv.GetAll_D02TS_ByIDRef(idRef));
        }

        private void HoSo_D02BTs(int idRef)
        {
            XemHoSo(rptD02bTS, "HoSo_D02bTS.rpx", "D02bTS", idRef, _hsd02BTsDtSrv.GetAll_hs_D02bTS_dt_ByIDRef(idRef));
        }

        private void HS_BTH_BHYT_HSSV(int idRef)
        {
            XemHoSo(rptHS_BTH_BHYT_HSSV, "HS_BTH_BHYT_HSSV.rpx", "BTH_BHYT_HSSV", idRef, new List<hs_bth_bhyt_hssv> { _ttbhBthBhytHssvSrv.Load_hs_bth_bhyt_hssv(idRef.ToString(CultureInfo.InvariantCulture)) });
        }

        /// <summary>loai picks one of the two D01-TS lists of a 305 dossier; without it the whole list prints.</summary>
        private void HoSo_D01TS(int idRef, string loai = null)
        {
            XemHoSo(rptD01TS, "HoSo_D01TS.rpx", "D01TS", idRef, loai == null ? _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef(idRef) : _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(idRef, loai));
        }

        private void HoSo_D09aTS(int idRef)
        {
            XemHoSo(rptD09aTS, "HoSo_D09aTS.rpx", "D09aTS", idRef, _hsD09aTsDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_04SBH(int idRef)
        {
            XemHoSo(rpt04SBH_TS, "HoSo_04SBH.rpx", "04SBH", idRef, _hs04SbhtsDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_01a_TBH(int idRef)
        {
            XemHoSo(rpt01aTBH, "HoSo_01aTBH.rpx", "01aTBH", idRef, _hs01ATbhDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_314SBH(int idRef)
        {
            XemHoSo(rpt314SBH, "HoSo_314SBH.rpx", "314SBH", idRef, _hs314SbhDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_401aTHE(int idRef)
        {
            XemHoSo(rpt401aTHE, "HoSo_401aTHE.rpx", "401aTHE", idRef, _hs401ATheDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_401bTHE(int idRef)
        {
            XemHoSo(rpt401bTHE, "HoSo_401bTHE.rpx", "401bTHE", idRef, _hs401BTheDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_03bDS_CLTH(int idRef)
        {
            XemHoSo(rpt03bDS_CLTH, "HoSo_03bDS_CLTH.rpx", "03bDS_CLTH", idRef, _hs03BDsclthDtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_C70aHD(int idRef)
        {
            string id = idRef.ToString(CultureInfo.InvariantCulture);
            XemHoSo(rptC70aHD, "HoSo_C70aHD.rpx", "C70aHD", idRef, _hsC70AHdDtSrv.GetList(id, hs_C70aHD_dtService.TypeGrid.Phan1), _hsC70AHdDtSrv.GetList(id, hs_C70aHD_dtService.TypeGrid.Phan2));
        }

        private void HoSo_09aHSB(int idRef)
        {
            XemHoSo(rpt09aHSB, "HoSo_09aHSB.rpx", "09aHSB", idRef, _hs_09aHSB_dtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        private void HoSo_A03TS(int idRef)
        {
            XemHoSo(rptA03TS, "HoSo_A03TS.rpx", "A03TS", idRef, _hsA03TSdtSrv.GetList(idRef.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>loai is the dossier title, which the stored record is kept under.</summary>
        private void HoSo_D01bTS(int idRef, string loai)
        {
            XemHoSo(rptHoSo_D01bTS, "HoSo_D01bTS.rpx", "D01bTS", idRef, new List<hs_D01bTS_ms> { _hs_D01bTS_msSrv.Load_ThongTinHoSo(idRef, loai) });
        }
    }
}
