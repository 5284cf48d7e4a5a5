/*
 * Builds and shows or exports several report forms for the record identified by idRef. Each report
 * method loads rows through a service and shapes them into a DataTable or list. It then clears
 * reportManager1's data sources, registers the new source under the name its template binds to,
 * and points the report at a template file under the application's startup folder. Prepare pulls
 * header values through a GetReportParameter handler, so fields the handlers read (_hsC83Hd,
 * _hsD03TsMs, _hsD07TS) must be loaded before Prepare runs. The _export flag picks between writing
 * a file named by GetNameExport and showing a maximized preview, and every method catches its own
 * exceptions and shows them through ShowException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
















        /// <summary>
        /// Builds the C83 report with seven fixed rows, each pairing one hoso entry's STT and Ten
        /// with the matching CTnn_DV and CTnn_CQ values of the loaded record. When the record's ID
        /// is not above zero, the table keeps only its four columns and no rows. When it is,
        /// listHoSo needs at least seven entries; fewer makes the indexing throw, and the catch
        /// below shows that error instead of the report.
        /// </summary>
        private void C83_HD(int idRef)
        {
            try
            {
                // Stored in a field rather than a local because rptC83_HD_GetReportParameter reads
                // it while Prepare runs.
                _hsC83Hd = _hs_C83hdsrv.Load_C83HD(idRef);
                IList<hoso> listHoSo = _hosoSrv.layTatCaHoSo_ThuBHYT_HSSV_104_2();
                DataTable table = new DataTable();
                table.Columns.Add("c1");
                table.Columns.Add("c2");
                table.Columns.Add("c3");
                table.Columns.Add("c4");
                // An ID of zero or below is taken as no stored record, so the report is given an
                // empty table.
                if (_hsC83Hd.ID > 0)
                {
                    // Row k holds listHoSo[k] and the CT0(k+1) pair: for example, the first row is
                    // listHoSo[0].STT, listHoSo[0].Ten, CT01_DV, CT01_CQ.
                    table.Rows.Add(new object[]
                        {listHoSo[0].STT, listHoSo[0].Ten, _hsC83Hd.CT01_DV, _hsC83Hd.CT01_CQ});
                    table.Rows.Add(new object[]
                        {listHoSo[1].STT, listHoSo[1].Ten, _hsC83Hd.CT02_DV, _hsC83Hd.CT02_CQ});
                    table.Rows.Add(new object[]
                        {listHoSo[2].STT, listHoSo[2].Ten, _hsC83Hd.CT03_DV, _hsC83Hd.CT03_CQ});
                    table.Rows.Add(new object[]
                        {listHoSo[3].STT, listHoSo[3].Ten, _hsC83Hd.CT04_DV, _hsC83Hd.CT04_CQ});
                    table.Rows.Add(new object[]
                        {listHoSo[4].STT, listHoSo[4].Ten, _hsC83Hd.CT05_DV, _hsC83Hd.CT05_CQ});
                    table.Rows.Add(new object[]
                        {listHoSo[5].STT, listHoSo[5].Ten, _hsC83Hd.CT06_DV, _hsC83Hd.CT06_CQ});
                    table.Rows.Add(new object[]
                        {listHoSo[6].STT, listHoSo[6].Ten, _hsC83Hd.CT07_DV, _hsC83Hd.CT07_CQ});
                }
                reportManager1.DataSources.Clear();
                // The source name has to match the name the C83-HD template binds to, or the
                // template finds no data.
                reportManager1.DataSources.Add("C23,C20_HD", table);
                rptC83_HD.FilePath = Application.StartupPath + @"\biendong\toahs\C83-HD.rpt";
                using (PreviewForm rptn = new PreviewForm(rptC83_HD))
                {
                    rptn.WindowState = FormWindowState.Maximized;
                    // The handler must be attached before Prepare, because Prepare is what raises
                    // GetReportParameter.
                    rptC83_HD.GetReportParameter += rptC83_HD_GetReportParameter;
                    rptC83_HD.Prepare();
                    // In export mode the preview form is still created and disposed by the using
                    // block, but it is never shown.
                    if (_export)
                    {
                        rptC83_HD.ExportTo(GetNameExport("C83-HD", idRef));
                    }
                    else
                    {
                        rptn.ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                e.ShowException();
            }
        }

        /// <summary>
        /// Copies header fields of _hsC83Hd into the report parameters, with each null replaced by
        /// an empty string.
        /// </summary>
        private void rptC83_HD_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["Dot"].Value = _hsC83Hd.Dot ?? "";
                e.Parameters["So"].Value = _hsC83Hd.So ?? "";
                e.Parameters["Nam"].Value = _hsC83Hd.NamTinhThue ?? "";
                e.Parameters["TenCty"].Value = _hsC83Hd.TenDV ?? "";
                e.Parameters["MaSoDoanhNghiep"].Value = _hsC83Hd.MaDV ?? "";
                e.Parameters["DVChuQuan"].Value = _hsC83Hd.CapChuQuan ?? "";
                e.Parameters["DiaChi"].Value = _hsC83Hd.DiaChiDV ?? "";
                e.Parameters["TaiNganHangSo"].Value = _hsC83Hd.SoHieuTK ?? "";
                e.Parameters["TaiNhangGiaoDich"].Value = _hsC83Hd.TaiNganHang ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }


        /// <summary>
        /// Builds the C04 report by handing the service's list to the report directly as the DSLD
        /// source, with no DataTable in between.
        /// </summary>
        private void C04_TS(int idRef)
        {
            try
            {
                // The service takes the id as a string, so idRef is converted here.
                List<hs_C04TS> listC04 = _hopdongBaohiemXhSrv.GetList(idRef.ToString());

                // Sources from an earlier report, for example the worker list's "DSLD", are
                // cleared first so this Add does not run against a name already in use.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DSLD", listC04);
                rptC04_TS.FilePath = Application.StartupPath + @"\biendong\toahs\C04-TS.rpt";

                using (PreviewForm rptn = new PreviewForm(rptC04_TS))
                {
                    rptn.WindowState = FormWindowState.Maximized;
                    rptC04_TS.GetReportParameter += rptC04_TS_GetReportParameter;
                    rptC04_TS.Prepare();
                    if (_export)
                    { rptC04_TS.ExportTo(GetNameExport("C02-TS", idRef)); }
                    else
                    {
                        rptn.ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                e.ShowException();
            }
        }

        /// <summary>
        /// Fills the signature and date parameters from _thamSoPhieuGiaoNhan, with nulls turned
        /// into empty strings.
        /// </summary>
        private void rptC04_TS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["varChuKy"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Builds the D03 worker list. The province and hospital catalogues are loaded once, up
        /// front, and each detail row's CT06 and CT08 codes are then resolved to names in memory.
        /// The header record is kept in _hsD03TsMs for the parameter handler.
        /// </summary>
        private void D03TS_HS(int idRef)
        {
            try
            {
                IList<dm_tinh> lsttinh = _tinhSrv.Get_All();
                IList<dm_benhvien> lstdmbv = _dm_benhvienSrv.Get_All();

                // Kept as a field because rptD03TS_HS_GetReportParameter reads its tax month,
                // year, participant type, wage and support rate.
                _hsD03TsMs = _hs_D03TS_msSrv.Load_hs_d03ts_ms(idRef.ToString(), 1);
                List<hs_D03TS_dt> listD03 = _hs_D03TS_dtSrv.Load_hs_d03ts_dt(idRef.ToString(), 1);

                DataTable table = new DataTable();
                table.Columns.Add("c1");
                table.Columns.Add("c2");
                table.Columns.Add("c3");
                table.Columns.Add("c4");
                table.Columns.Add("c5");
                table.Columns.Add("c6");
                table.Columns.Add("c7");
                table.Columns.Add("c8");
                table.Columns.Add("c9");
                table.Columns.Add("c10");
                table.Columns.Add("c11");
                table.Columns.Add("c12");
                // The counter is pre-incremented in the row, so numbering starts at 1: the first
                // detail gets 1 and the second gets 2.
                int i = 0;
                foreach (hs_D03TS_dt item in listD03)
                {
                    string idThanhPho = string.IsNullOrEmpty(item.CT06) ? "" : item.CT06;
                    string id_dm_BenhVien = string.IsNullOrEmpty(item.CT08) ? "" : item.CT08;
                    // SingleOrDefault throws if two provinces share an id, and the catch then
                    // aborts the whole report. The hospital lookup below uses FirstOrDefault, so a
                    // duplicate there just takes the first match.
                    dm_tinh tinh = lsttinh.SingleOrDefault(s => s.id_tinh == idThanhPho);
                    dm_benhvien dm_bv = lstdmbv.FirstOrDefault(w => w.id_dm_benhvien == id_dm_BenhVien);
                    // Columns c1 to c12: sequence number, name via GetHoTen, CT03 to CT05,
                    // province name or "", CT07, hospital name or "", CT09, and CT10 to CT12.
                    table.Rows.Add(new object[]
                        {
                                                          ++i, GetHoTen(item.CT02), item.CT03,
                                                          item.CT04, item.CT05, tinh == null ? "" : tinh.ten_tinh,
                                                          string.IsNullOrEmpty(item.CT07) ? "" : item.CT07,
                                                          dm_bv == null ? "" : dm_bv.ten_bv,
                                                          string.IsNullOrEmpty(item.CT09) ? "" : item.CT09, item.CT10,
                                                          item.CT11, item.CT12
                        });
                }
                // With no detail rows, one row of twelve nulls is added so the report still
                // receives a row.
                if (!(table.Rows.Count > 0))
                {
                    table.Rows.Add(new object[12]);
                }
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DSLD", table);
                rptD03TS_HS.FilePath = Application.StartupPath + @"\biendong\toahs\DanhSachLaoDongThamGiaBHYT.rpt";
                using (PreviewForm rptn = new PreviewForm(rptD03TS_HS))
                {
                    rptn.WindowState = FormWindowState.Maximized;
                    rptD03TS_HS.GetReportParameter += rptD03TS_HS_GetReportParameter;
                    rptD03TS_HS.Prepare();
                    if (_export)
                    {
                        rptD03TS_HS.ExportTo(GetNameExport("D03-TS", idRef));
                    }
                    else
                    {
                        rptn.ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                e.ShowException();
            }
        }

        /// <summary>
        /// Sets the unit fields from _thamSoPhieuGiaoNhan and the period and contribution fields
        /// from _hsD03TsMs. Because Thang and Nam are assigned twice, the values that stay are the
        /// ones from _thamSoPhieuGiaoNhan at the end.
        /// </summary>
        private void rptD03TS_HS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["MaDV"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["varMaDonVi"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["SDT"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                // These two assignments are overwritten by the later Thang and Nam lines in this
                // same handler.
                e.Parameters["Thang"].Value = _hsD03TsMs.ThangTinhThue ?? "";
                e.Parameters["Nam"].Value = _hsD03TsMs.NamTinhThue ?? "";
                e.Parameters["DoiTuongThamGia"].Value = _hsD03TsMs.DoiTuongThamGia ?? "";
                e.Parameters["Luong"].Value = _hsD03TsMs.LuongToiThieu ?? "";
                e.Parameters["Nsht"].Value = _hsD03TsMs.TyLeNSHoTro ?? "";
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }

        /// <summary>
        /// Builds the BBTT report: one numbered row per detail, starting at 1, with c2 to c5 taken
        /// from CT02, CT03, CT04 and CT07. No parameter handler is attached, so the template gets
        /// data only through the DataKhac source.
        /// </summary>
        private void HoSo_BBTT_BHYT(int idRef)
        {
            try
            {
                int i = 1;
                IList<hs_BBTT_dt> listBBTT = _hs_BBTT_dtSrv.GetAll_hs_BBTT_dt_ByIDRef(idRef);

                DataTable table = new DataTable();
                table.Columns.Add("c1");
                table.Columns.Add("c2");
                table.Columns.Add("c3");
                table.Columns.Add("c4");
                table.Columns.Add("c5");
                // With no details, the else branch adds a single row of five nulls instead.
                if (listBBTT.Count > 0)
                {
                    foreach (hs_BBTT_dt item in listBBTT)
                    {
                        table.Rows.Add(new object[] { i, item.CT02, item.CT03, item.CT04, item.CT07 });
                        i++;
                    }
                }
                else
                    table.Rows.Add(new object[5]);

                // Clearing first removes sources registered by an earlier report before DataKhac
                // is added.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DataKhac", table);
                rptBBTT_BHYT.FilePath = Application.StartupPath + @"\biendong\toahs\BBTT.rpt";
                using (PreviewForm rptn = new PreviewForm(rptBBTT_BHYT))
                {
                    rptn.WindowState = FormWindowState.Maximized;
                    rptBBTT_BHYT.Prepare();
                    if (_export)
                    {
                        rptBBTT_BHYT.ExportTo(GetNameExport("BBTT", idRef));
                    }
                    else
                    {
                        rptn.ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                e.ShowException();
            }
        }

        /// <summary>
        /// Builds the D07 adjustment report and copies the first detail's dispatch number and date
        /// into _hsD07TS for the parameter handler. Both are set to null when there are no details,
        /// which the handler then shows as empty strings.
        /// </summary>
        private void HoSo_D07TS(int idRef)
        {
            try
            {
                int i = 1;
                IList<hs_D07TS_dt> listD07 = _hs_D07TS_dtSrv.GetAll_hs_D07TS_dt_ByIDRef(idRef);
                // Only the first row is read, so if details differ in these two values, the first
                // one wins.
                _hsD07TS.SoCongVan = listD07.Count > 0 ? listD07[0].SoCongVan : null;
                _hsD07TS.NgayCongVan = listD07.Count > 0 ? listD07[0].NgayCongVan : null;
                DataTable table = new DataTable();
                table.Columns.Add("c1");
                table.Columns.Add("c2");
                table.Columns.Add("c3");
                table.Columns.Add("c4");
                table.Columns.Add("c5");
                table.Columns.Add("c6");
                table.Columns.Add("c7");
                table.Columns.Add("c8");
                table.Columns.Add("c9");
                if (listD07.Count > 0)
                {
                    foreach (hs_D07TS_dt item in listD07)
                    {
                        // The month-year fields drop their first two characters: for example,
                        // "ab1234" becomes "1234". A one-character value makes Substring throw,
                        // and the catch then aborts the report.
                        table.Rows.Add(new object[]
                                           {
                                               i, item.HoTen, item.MaSoBHXH, item.NoiDung, item.Cu, item.Moi,
                                               !string.IsNullOrEmpty(item.TuThangNam)
                                                   ? item.TuThangNam.Substring(2)
                                                   : "",
                                               !string.IsNullOrEmpty(item.DenThangNam)
                                                   ? item.DenThangNam.Substring(2)
                                                   : "", item.CanCuDieuChinh
                                           });
                        // The counter goes up after each row, so numbering starts at 1.
                        i++;
                    }
                }
                else
                    table.Rows.Add(new object[9]);

                // Uses the same DataKhac source name as the BBTT report; the clear just before the
                // add keeps the two from clashing.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DataKhac", table);
                rptHoSo_D07TS.FilePath = Application.StartupPath + @"\biendong\toahs\Hoso_D07-TS.rpt";
                using (PreviewForm rptn = new PreviewForm(rptHoSo_D07TS))
                {
                    rptn.WindowState = FormWindowState.Maximized;
                    rptHoSo_D07TS.GetReportParameter += rptHoSo_D07TS_GetReportParameter;
                    rptHoSo_D07TS.Prepare();
                    if (_export)
                    {
                        rptHoSo_D07TS.ExportTo(GetNameExport("Hoso-D07TS", idRef));
                    }
                    else
                    {
                        rptn.ShowDialog();

                    }
                }
            }
            catch (Exception e)
            {
                e.ShowException();
            }
        }

        /// <summary>
        /// Fills the signature, unit, address, date and dispatch parameters. Place-related
        /// parameters are delegated to GetReportParameterThanhPho, and the address comes from
        /// _thongtincty rather than _thamSoPhieuGiaoNhan.
        /// </summary>
        private void rptHoSo_D07TS_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["varChuKy"].Value = _thamSoPhieuGiaoNhan.MaVach ?? "";
                GetReportParameterThanhPho(e);
                e.Parameters["TenDonVi"].Value = _thamSoPhieuGiaoNhan.TenDonVi ?? "";
                e.Parameters["varMaDonVi"].Value = _thamSoPhieuGiaoNhan.MaDonVi ?? "";
                e.Parameters["SDT"].Value = _thamSoPhieuGiaoNhan.DienThoai ?? "";
                e.Parameters["DiaChi"].Value = _thongtincty.DiaChi ?? "";
                e.Parameters["Ngay"].Value = _thamSoPhieuGiaoNhan.Ngay ?? "";
                e.Parameters["Thang"].Value = _thamSoPhieuGiaoNhan.Thang ?? "";
                e.Parameters["Nam"].Value = _thamSoPhieuGiaoNhan.Nam ?? "";
                // These two values come from the fields that HoSo_D07TS set from the first detail
                // row just before Prepare.
                e.Parameters["Var_HSD07TS_SoCongVan"].Value = _hsD07TS.SoCongVan ?? "";
                e.Parameters["Var_HSD07TS_NgayGiaoNhan"].Value = _hsD07TS.NgayCongVan ?? "";
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
