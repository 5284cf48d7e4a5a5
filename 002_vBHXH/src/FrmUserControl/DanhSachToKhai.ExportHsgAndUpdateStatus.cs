/*
 * Exports the records of one declaration period (kykekhai) to HTML, XML, Excel or Word files, and
 * marks grid rows and stored records as signed or sent. Each export method loads its detail and/or
 * master records by kykekhai.ID, converts values to display text, builds a file name with
 * GetNameFileExport and passes everything to a writer (XmlImpSupport, ExcelExporter or WordUltil).
 * It returns the writer's result, or "" when there was nothing to export or an exception was
 * logged. UpdateStatus goes through the data rows of ugDSToKhai, matches each row's ID cell
 * against the given guids, and calls services resolved from the IoC container, choosing them by
 * the row's mID prefix. The export methods share _CommonDvi, and HSG_PGN_ExportDOCX overwrites
 * some of its fields before writing.
 */
using AppLimit.CloudComputing.SharpBox;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using RestSharp;
using sdenum;
using SD.Ivan.Signning;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string M01B_HSB_166_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // The detail list decides whether anything is exported; the master record is
                // passed to the writer as loaded, even when it is null.
                var lstHM01165DT = _hs_M01B_HSB_dt_Srv.GetAll_ByIDRef(kykekhai.ID);
                var HM01165MS = _hs_M01B_HSB_ms_Srv.GetByIDRef(kykekhai.ID);
                var lst = new List<hs_M01_HSB_166_dt>();
                if (lstHM01165DT != null && lstHM01165DT.Count > 0)
                {
                    foreach (var m01dt in lstHM01165DT)
                    {
                        // Each of these seven option fields becomes "" when it is null or empty or
                        // contains "Chọn", and is otherwise kept. The assignments change the
                        // loaded objects themselves before they are added to lst.
                        m01dt.HinhThucNhan = m01dt.HinhThucNhan.IsNotNullOrEmpty() && !m01dt.HinhThucNhan.Contains("Chọn") ? m01dt.HinhThucNhan : "";
                        m01dt.DieuKienKhamThai = m01dt.DieuKienKhamThai.IsNotNullOrEmpty() && !m01dt.DieuKienKhamThai.Contains("Chọn") ? m01dt.DieuKienKhamThai : "";
                        m01dt.DieuKienSinhCon = m01dt.DieuKienSinhCon.IsNotNullOrEmpty() && !m01dt.DieuKienSinhCon.Contains("Chọn") ? m01dt.DieuKienSinhCon : "";
                        m01dt.NghiDuongThai = m01dt.NghiDuongThai.IsNotNullOrEmpty() && !m01dt.NghiDuongThai.Contains("Chọn") ? m01dt.NghiDuongThai : "";
                        m01dt.ChaNghiChamCon = m01dt.ChaNghiChamCon.IsNotNullOrEmpty() && !m01dt.ChaNghiChamCon.Contains("Chọn") ? m01dt.ChaNghiChamCon : "";
                        m01dt.PhauThuatThai32 = m01dt.PhauThuatThai32.IsNotNullOrEmpty() && !m01dt.PhauThuatThai32.Contains("Chọn") ? m01dt.PhauThuatThai32 : "";
                        m01dt.DieuKienLamViec = m01dt.DieuKienLamViec.IsNotNullOrEmpty() && !m01dt.DieuKienLamViec.Contains("Chọn") ? m01dt.DieuKienLamViec : "";
                        lst.Add(m01dt);
                    }
                    // The file name is built only when rows exist, so an empty period returns ""
                    // and writes no file.
                    var filename = GetNameFileExport(kykekhai, namefile);
                    // A namefile containing "html" in any letter case selects the HTML writer,
                    // which takes _CommonDvi; any other name selects the XML writer, which takes
                    // the kykekhai instead.
                    return namefile.ToLower().Contains("html") ? XmlImpSupport.Write_HTML_M01B_HSB_166(filename, lst, HM01165MS, _CommonDvi) : XmlImpSupport.Write_XML_M01B_HSB_166(filename, lst, HM01165MS, kykekhai);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // The exception is wrapped under the method name and logged. The caller then gets
                // "", the same result as an empty period, so the two cases cannot be told apart
                // from the return value.
                log2File.LogExceptionToFile(new Exception(MethodInfo.GetCurrentMethod().Name + "_Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_02_NS_ExportExcel(kykekhai kykekhai, string namefile)
        {
            try
            {
                var lst = _hsg_02_DSSrv.GetAllByIdref(kykekhai.ID);
                if (lst != null && lst.Count > 0)
                {
                    var filename = GetNameFileExport(kykekhai, namefile);
                    // Only the detail list is exported, filled into the HSG_02_DS Excel template
                    // together with the unit data in _CommonDvi.
                    return ExcelExporter.Write_Excel_HSG_02_DS(filename, TemplateExcel.HSG_02_DS, lst, _CommonDvi);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                log2File.WriteLog(MethodInfo.GetCurrentMethod().Name + " _Error", ex);
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_ExportExcel<DT, MS, Detail, Master>(kykekhai kykekhai, string namefile, Detail detail, Master master, TemplateExcel templateExcel)
        {
            try
            {
                List<DT> lst = (List<DT>)BaseClass.ExcuteFunction(detail, "GetAllByIdref", new Type[] { typeof(int) }, new object[] { kykekhai.ID });
                // Only the detail list's count decides whether a file is written; a null master is
                // still passed on to the writer.
                MS ms = (MS)BaseClass.ExcuteFunction(master, "GetByIdRef", new Type[] { typeof(int) }, new object[] { kykekhai.ID });
                if (lst != null && lst.Count > 0)
                {
                    var filename = GetNameFileExport(kykekhai, namefile);
                    return ExcelExporter.Write_Excel_HSG<MS, DT>(filename, templateExcel, lst, ms, _CommonDvi);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                log2File.WriteLog(MethodInfo.GetCurrentMethod().Name + " _Error", ex);
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_ExportExcel<DT, Detail>(kykekhai kykekhai, string namefile, Detail detail, TemplateExcel templateExcel)
        {
            try
            {
                List<DT> lst = (List<DT>)BaseClass.ExcuteFunction(detail, "GetAllByIdref", new Type[] { typeof(int) }, new object[] { kykekhai.ID });
                if (lst != null && lst.Count > 0)
                {
                    var filename = GetNameFileExport(kykekhai, namefile);
                    return ExcelExporter.Write_Excel_HSG<string, DT>(filename, templateExcel, lst, null, _CommonDvi);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                log2File.WriteLog(MethodInfo.GetCurrentMethod().Name + " _Error", ex);
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_207_16HSB_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {
                // The culture is set on the current thread and never restored, so later formatting
                // on this thread also uses vi-VN.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                // Because of the ?? fallbacks, a missing record still produces a document, filled
                // with the dotted placeholders below, and the else branch never runs.
                var lst = _hsg16HSBSrv.GetByIdRef(kykekhai.ID) ?? new List<hsg_16HSB_dt>();
                var item = _hsg16HSBmsSrv.GetByIdRef(kykekhai.ID) ?? new hsg_16HSB_ms();
                if (item != null)
                {
                    HSG_207_16HSB hsg_207_16HSB = new HSG_207_16HSB();
                    hsg_207_16HSB.gio = item.Gio.IsNotNullOrEmpty() ? item.Gio : "";
                    hsg_207_16HSB.phut = item.Phut.IsNotNullOrEmpty() ? item.Phut : "";
                    hsg_207_16HSB.diachi = item.DiaChi ?? "";

                    if (item.NgayLap.IsNotNullOrEmpty())
                    {
                        // NgayLap is split on '/' and must have at least three parts, so "d/m/y"
                        // becomes "Ngày d tháng m năm y". A value with fewer parts throws
                        // IndexOutOfRangeException, which the catch turns into "".
                        var fmts = item.NgayLap.Split('/');
                        hsg_207_16HSB.ngaylap = $"Ngày {fmts[0]} tháng {fmts[1]} năm {fmts[2]}";
                    }
                    else
                    {
                        hsg_207_16HSB.ngaylap = "Ngày ... tháng ... năm ...";
                    }
                    // ?? replaces only null: an empty name stays empty and does not get dots,
                    // unlike Gio, Phut and NgayChet, which check IsNotNullOrEmpty.
                    hsg_207_16HSB.hoten_nc = item.HoTen_NC ?? "........................";
                    hsg_207_16HSB.sosobhxh = item.SoSoBHXH_NC ?? "...........................";
                    if (item.NgayChet.IsNotNullOrEmpty())
                    {
                        hsg_207_16HSB.ngaychet = item.NgayChet;
                    }
                    else
                    {
                        hsg_207_16HSB.ngaychet = "...........................";
                    }
                    hsg_207_16HSB.hotenuq = item.HovaTen_UQ ?? ".........................";
                    hsg_207_16HSB.cmtuq = item.CMT_UQ ?? "...........................";
                    // sott gives the relatives row numbers 1, 2, 3…, written over each loaded
                    // item's Id.
                    int sott = 1;
                    if (lst != null && lst.Count > 0)
                    {
                        foreach (var item1 in lst)
                        {
                            item1.Id = sott++;
                            // "1" maps to "Nam"; any other value, null included, maps to "Nữ".
                            item1.GioiTinh_NT = item1.GioiTinh_NT == "1" ? "Nam" : "Nữ";
                            // The birth date is reformatted by ToStringByCCNS2 using the item's
                            // CCNS value converted to int.
                            item1.NgaySinh_NT = item1.NgaySinh_NT.ToStringByCCNS2(item1.CCNS.ToInt());
                            item1.MoiQuanHe = CaseClass.GetTenQuanHe(item1.MoiQuanHe);
                        }
                        // ToList hands the document a separate list that holds the same changed
                        // items.
                        hsg_207_16HSB.thannhan = lst.ToList();
                    }
                    string filename = GetNameFileExport(kykekhai, namefile);
                    return WordUltil.Write_DOCX_HSG_16HSB(filename, TemplateWord.HSB_207, hsg_207_16HSB);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodInfo.GetCurrentMethod().Name + "_Error", ex));
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_623_01BBGNS_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                // A missing record is replaced by an empty hsg_01_BB, so a document is produced
                // even without stored data.
                var item = _hsg01BBSrv.GetByIdRef(kykekhai.ID) ?? new hsg_01_BB();

                if (item != null)
                {
                    HSG_623_01BB hsg_621_01BB = new HSG_623_01BB();
                    // "TP" is removed first and "Thành Phố" after it; both are removed wherever
                    // they appear in the name. For example, "TP Hà Nội" gives "Hà Nội". A null
                    // ThanhPho throws and ends in "".
                    hsg_621_01BB.thoigian = $"{_CommonDvi.ThanhPho.Replace("TP", "").Replace("Thành Phố", "").Trim()}";
                    // Both agency codes are turned into agency names through CaseClass before they
                    // are placed in the document.
                    hsg_621_01BB.macqql1 = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(item.MaCQQL1);
                    hsg_621_01BB.tencongty = item.Congty;
                    hsg_621_01BB.madonvi = item.MaDonVi;
                    hsg_621_01BB.tongsogiao = item.TongSoGiao.ToString();
                    hsg_621_01BB.sobhxh = item.SoBHXH.ToString();
                    hsg_621_01BB.sotobia = item.SoToBia.ToString();
                    hsg_621_01BB.macqql2 = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(item.MaCQQL2);
                    hsg_621_01BB.tongsogiaott = item.TongSoGiao_TT.ToString();
                    hsg_621_01BB.sobhxhtt = item.SoBHXH_TT.ToString();
                    hsg_621_01BB.sotobiatt = item.SoToBia_TT.ToString();
                    hsg_621_01BB.sopgn = item.So_PGN;
                    hsg_621_01BB.ngaypgn = item.Ngay_PGN;
                    hsg_621_01BB.gio = item.Gio.ToString();

                    // ngay is set only when Ngay is present, and it has no dotted placeholder.
                    // Ngay is split three times and needs at least three '/'-separated parts; the
                    // trailing space is part of the text.
                    if (item.Ngay.IsNotNullOrEmpty()) hsg_621_01BB.ngay = $"Ngày {item.Ngay.Split('/')[0]} tháng {item.Ngay.Split('/')[1]} năm {item.Ngay.Split('/')[2]} ";
                    string filename = GetNameFileExport(kykekhai, namefile);
                    return WordUltil.Write_DOCX_HSG_01BBGNS(filename, TemplateWord.BB_01_623, hsg_621_01BB);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodInfo.GetCurrentMethod().Name + "_Error", ex));
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_09A_HSB_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {
                // This master service looks records up by the ID as a string, while the detail
                // services below take the int.
                var id = kykekhai.ID.ToString();
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                var item = _hsg_09A_HSB_msSrv.Get(id) ?? new hsg_09A_HSB_ms();
                if (item != null)
                {
                    // The document model is built from the master record, and the following lines
                    // convert some of its fields to display form.
                    HSG_09A_HSB hsg_09A_HSB = new HSG_09A_HSB(item);
                    hsg_09A_HSB.Tinh = _CommonDvi.ThanhPho.Replace("TP", "").Replace("Thành Phố", "").Trim();
                    // This is the reverse of the 16HSB mapping: "Nam" becomes "1", and any other
                    // value, null included, becomes "2".
                    hsg_09A_HSB.GioiTinh = hsg_09A_HSB.GioiTinh == "Nam" ? "1" : "2";
                    hsg_09A_HSB.NoiCap = CaseClass.GetTenTinh(hsg_09A_HSB.NoiCap);
                    hsg_09A_HSB.QuanHe = CaseClass.GetTenQuanHe(hsg_09A_HSB.QuanHe);
                    hsg_09A_HSB.NgaySinh = hsg_09A_HSB.NgaySinh.ToStringByCCNS2(hsg_09A_HSB.CCNS.ToInt());
                    hsg_09A_HSB.DanhSachThanNhan = _hsg_09A_HSB_dtSrv.GetAllByIdref(kykekhai.ID) ?? new List<hsg_09A_HSB_dt>();
                    // Pre-increment from 0 numbers the relatives 1, 2, 3…, overwriting their Id.
                    int sott = 0;
                    foreach (var itemChild in hsg_09A_HSB.DanhSachThanNhan)
                    {
                        itemChild.Id = ++sott;
                        itemChild.MoiQuanHe = CaseClass.GetTenQuanHe(itemChild.MoiQuanHe);
                        itemChild.NgaySinh = itemChild.NgaySinh.ToStringByCCNS2(itemChild.CCNS.ToInt());
                    }
                    // The second relatives list has only MoiQuanHe mapped to a name; its dates are
                    // left as stored.
                    hsg_09A_HSB.DanhSachThanNhanBoSung = _hsg_09A_HSB_dt2Srv.GetAllByIdref(kykekhai.ID) ?? new List<hsg_09A_HSB_dt2>();
                    sott = 0;
                    foreach (var itemChild2 in hsg_09A_HSB.DanhSachThanNhanBoSung)
                    {
                        itemChild2.Id = ++sott;
                        itemChild2.MoiQuanHe = CaseClass.GetTenQuanHe(itemChild2.MoiQuanHe);
                    }
                    string filename = GetNameFileExport(kykekhai, namefile);
                    return WordUltil.Write_DOCX(filename, TemplateWord.HSG_09A_HSB, hsg_09A_HSB);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodInfo.GetCurrentMethod().Name + "_Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string HSG_PGN_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {
                // HSG_PGN_207 is the default. Any Loai not listed below, and 959622, which has an
                // empty case, keeps this template.
                TemplateWord template = TemplateWord.HSG_PGN_207;
                // The file name depends only on kykekhai and namefile, not on the template chosen
                // below.
                var filename = GetNameFileExport(kykekhai, namefile);
                switch (kykekhai.Loai)
                {
                    case 959207: template = TemplateWord.HSG_PGN_207; break;
                    case 959620: template = TemplateWord.HSG_PGN_620; break;
                    case 959621: template = TemplateWord.HSG_PGN_621; break;
                    case 959622: break;
                    case 959623: template = TemplateWord.HSG_PGN_623; break;
                    case 959624: template = TemplateWord.HSG_PGN_624; break;
                    case 959625: template = TemplateWord.HSG_PGN_625; break;
                    case 959626: template = TemplateWord.HSG_PGN_626; break;
                    case 959627: template = TemplateWord.HSG_PGN_627; break;
                }
                // These assignments change the shared _CommonDvi object, so any later use of it
                // sees the new signer names and Tinh.
                _CommonDvi.NguoiKeKhai = ThongTinCongTy.NguoiKeKhai;
                _CommonDvi.NguoiKyToKhai = ThongTinCongTy.NguoiKyToKhai;
                // Tinh is stripped of "TP" and "Thành Phố" in the same way as the other exports.
                _CommonDvi.Tinh = _CommonDvi.ThanhPho.Replace("TP", "").Replace("Thành Phố", "").Trim();
                return WordUltil.Write_DOCX<CommonDVi>(filename, template, _CommonDvi);
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodInfo.GetCurrentMethod().Name + "_Error", ex));
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNameFileExport(kykekhai kykekhai, string LoaiToKhai)
        {
            // A ThanhPhoId starting with "9" gives a name that starts with the declaration type
            // and uses separate date and time parts. Any other value gives a name that starts with
            // a timestamp and includes the ID. For LoaiToKhai "X", Loai 959207 and ID 12, the
            // first form is "X_959207_ddMMyyyy_HHmmss" and the second is
            // "yyyyMMddHHmmss_12_959207_X". Both forms have one-second resolution, and a null
            // ThanhPhoId throws here because nothing catches it.
            if (ThongTinCongTy.ThanhPhoId.StartsWith("9"))
            {
                return $"{LoaiToKhai}_{kykekhai.Loai}_{DateTime.Now.ToString("ddMMyyyy")}_{DateTime.Now.ToString("HHmmss")}";
            }
            else
            {
                return $"{DateTime.Now.ToString("yyyyMMddHHmmss")}_{kykekhai.ID}_{kykekhai.Loai}_{LoaiToKhai}";
            }
        }

        /// <summary>
        /// The signing branch runs only when ky is true and dictionaryID has entries; otherwise the
        /// send branch runs over lstGuidID. So ky = true with an empty dictionary marks rows as
        /// sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatus(Dictionary<Guid, FileSign> dictionaryID, List<Guid> lstGuidID, bool ky = true)
        {
            // The services are resolved from the IoC container on each call, not kept in fields.
            var _hs_phieugiaonhanSrv = nhibernateHlp.IoC.Resolve<Ihs_phieugiaonhanService>();
            var _danhsachhosoSrv = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            var _hs_attachfileSrv = nhibernateHlp.IoC.Resolve<Ihs_attachfileService>();
            if (ky && dictionaryID.Count > 0)
            {
                foreach (UltraGridRow childRow in ugDSToKhai.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                {
                    // Guid.Equals(object) matches only when the ID cell holds a boxed Guid, which
                    // the cast on the next line also needs.
                    if (dictionaryID.Keys.Any(x => x.Equals(childRow.Cells["ID"].Value)))
                    {
                        string sFileSign = dictionaryID[(Guid)childRow.Cells["ID"].Value].PathFileSign ?? "";
                        // Rows whose signed file path is null or missing on disk are left
                        // unchanged.
                        if (File.Exists(sFileSign))
                        {
                            // The stored path is made relative to the application's data folder,
                            // so StartupPath\data\a\b.xml becomes "a\b.xml".
                            var pathDecode = sFileSign.Replace(Application.StartupPath + @"\data\", string.Empty);
                            // mID is expected to have a three-character prefix such as "2A_"
                            // followed by a number. int.Parse throws on anything else, and the
                            // exception leaves this method because nothing here catches it.
                            string panelID = childRow.Cells["mID"].Value.ToString().Substring(3);

                            string ma_id = childRow.Cells["mID"].Value.ToString();
                            string chuky = childRow.Cells["chuky"].Value.ToString();
                            string fileNameWithoutPath = Path.GetFileName(sFileSign);
                            // Only "2A_" and "2C_" rows are written to the database; rows with
                            // other prefixes are updated in the grid only.
                            if (ma_id.StartsWith("2A_"))
                            {
                                // A signed file whose name contains "OnXuat" is saved through
                                // Update_Sign_Xuat; every other file goes through Update_Sign.
                                if (fileNameWithoutPath.Contains("OnXuat"))
                                    _danhsachhosoSrv.Update_Sign_Xuat(int.Parse(panelID), pathDecode, true, chuky);
                                else
                                    _danhsachhosoSrv.Update_Sign(int.Parse(panelID), pathDecode, true, chuky);
                            }
                            else if (ma_id.StartsWith("2C_"))
                                _hs_attachfileSrv.Update_hs_attachfile_Sign(int.Parse(panelID), pathDecode, true, chuky);
                            // Every row that matches and has an existing file is flagged in the
                            // grid, whatever its prefix.
                            childRow.Cells["ch1"].Value = true;
                            childRow.Cells["Trangthai"].Value = EnumHelper.GetDescription(KyGui.Daky);
                            // An "OnXuat" path goes into the Dienthoai cell, any other path into
                            // Vitri. An "OnGiay" name then overwrites both cells with the same
                            // path.
                            if (fileNameWithoutPath.Contains("OnXuat"))
                            {
                                childRow.Cells["Dienthoai"].Value = pathDecode;
                            }
                            else
                            {
                                childRow.Cells["Vitri"].Value = pathDecode;
                            }
                            if (fileNameWithoutPath.Contains("OnGiay"))
                            {
                                childRow.Cells["Dienthoai"].Value = pathDecode;
                                childRow.Cells["Vitri"].Value = pathDecode;
                            }
                            // The json_open_path cell is shown once the row has a signed file.
                            childRow.Cells["json_open_path"].Hidden = false;
                        }
                    }
                }
            }
            else
            {
                foreach (UltraGridRow childRow in ugDSToKhai.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                {
                    if (lstGuidID.Any(x => x.Equals(childRow.Cells["ID"].Value)))
                    {
                        // The grid flag and status text are set before the database update, and
                        // for every matched row even when no prefix below applies.
                        childRow.Cells["ch2"].Value = true;
                        childRow.Cells["Giaonop"].Value = EnumHelper.GetDescription(KyGui.Danop);
                        // Substring(3) throws when mID has fewer than three characters, and
                        // int.Parse throws when the rest is not numeric.
                        string panelID = childRow.Cells["mID"].Value.ToString().Substring(3);
                        string ma_id = childRow.Cells["mID"].Value.ToString();
                        // The checks use Contains and test "1A" first, with no underscore. An mID
                        // that contains "1A" anywhere therefore goes to the delivery-receipt
                        // service, even if it also contains "2A_" or "2C_".
                        if (ma_id.Contains("1A"))
                        {
                            _hs_phieugiaonhanSrv.Update_Send(int.Parse(panelID), true);
                        }
                        else if (ma_id.Contains("2A_"))
                        {
                            _danhsachhosoSrv.Update_Send(int.Parse(panelID), true);
                        }
                        else if (ma_id.Contains("2C_"))
                        {
                            _hs_attachfileSrv.Update_hs_attachfile_Send(int.Parse(panelID), true);
                        }
                    }
                }
            }
        }
    }
}
