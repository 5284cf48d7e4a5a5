/*
 * Exports the records stored for one declaration period (kykekhai) to a file: D03 and D05 forms
 * under 595, their TK01 member attachments, C70A under 636, and the draft 636 forms DT01 to DT11
 * plus an HTML-only GCS view. Every method loads rows by kykekhai.ID from an injected service,
 * collects them into a typed list and returns an empty string when there are none. Otherwise
 * GetNameFileExport builds the output path from the period and namefile, and an XmlImpSupport or
 * ExcelExporter writer produces the file. The writer's return string is passed back unchanged.
 * _CommonDvi goes only to the HTML and Excel writers, never to the XML ones, and any exception is
 * logged under the method's name and also yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// NoInlining keeps this method in its own stack frame, so MethodBase.GetCurrentMethod() in
        /// the catch reports this method's name and not a caller's. The same attribute sits on
        /// every exporter below for that reason. This one writes the D03 form: detail rows plus the
        /// master rows, with the master's participant code resolved to a display name first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string D03TS_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // Detail rows decide whether anything is exported at all: null or zero rows skip
                // straight to the empty-string return.
                var tmp = _hsD03TS595Sv.GetAllByIDRef(kykekhai.ID);
                // Master rows are loaded before the detail check and read at index 0 further down.
                // At least one master row must exist whenever details exist; with none, the index
                // throws and the catch returns an empty string.
                var _listMS = _hsD03TS595msSv.GetAllByIDRef(kykekhai.ID).ToList();
                List<hs_D03TS_595_dt> listDT = new List<hs_D03TS_595_dt>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    // The whole KCB-block catalog is fetched here and is used only for the single
                    // name lookup below.
                    var _tmpDoituong = _nskhoikcbSv.GetAll();
                    // Only the first master row is touched, and only when its DoiTuongThamGia code
                    // is set; Ten_DoiTuongThamGia on any later rows stays as loaded.
                    if (_listMS[0].DoiTuongThamGia.IsNotNullOrEmpty())
                    {
                        // Matches the code against Ma_KhoiKCB. For example, code "K1" with a
                        // catalog entry whose name is "Khoi 1" sets the name to "Khoi 1".
                        var tmpO = _tmpDoituong.FirstOrDefault(o => (o.Ma_KhoiKCB == _listMS[0].DoiTuongThamGia));
                        if (tmpO != null)
                        {
                            _listMS[0].Ten_DoiTuongThamGia = tmpO.Ten_KhoiKCB;
                        }
                        else
                        {
                            // With no catalog match the raw code is copied into the name field, so
                            // "K1" without an entry is written out as "K1".
                            _listMS[0].Ten_DoiTuongThamGia = _listMS[0].DoiTuongThamGia;
                        }
                    }
                    // The path is computed only after rows are known to exist, so an empty period
                    // never builds a file name.
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);

                    // The check is a case-insensitive substring test, not an end-of-name test.
                    // "ToKhai.HTML" and "bak.html.xml" both take the HTML writer; any other name
                    // falls through to XML.
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_D03_TS_595(_fulpathfile, listDT, _listMS, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_D03_TS_595(_fulpathfile, listDT, _listMS);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                // The inner exception is wrapped with a message such as
                // "D03TS_595_ExportXML.Error". The method then returns an empty string, the same
                // value as the no-rows case, so a caller can tell a failure apart only from the
                // log.
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        /// <summary>
        /// Writes the TK01 attachment for D03: the same D03 detail rows together with the member
        /// list. It always uses the XML writer, whatever extension namefile carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK01TS_D03_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // Members are optional. A null or empty result leaves thanhvien595List empty, and
                // the export still goes ahead.
                var _tvienlist = _thanhvienSv.GetListByIdRef(kykekhai.ID);
                // The null-coalescing fallback turns a null result into an empty list, so only a
                // zero count can stop the export here.
                var tmp = _hsD03TS595Sv.GetAllByIDRef(kykekhai.ID) ?? new List<hs_D03TS_595_dt>();
                List<hs_D03TS_595_dt> listDT = new List<hs_D03TS_595_dt>();
                List<ThanhVien_595> thanhvien595List = new List<ThanhVien_595>();
                if (_tvienlist != null && _tvienlist.Count > 0)
                {
                    foreach (var item in _tvienlist)
                    {
                        thanhvien595List.Add(item);
                    }
                }

                // Only the detail rows gate the export. With members but no details the method
                // returns an empty string and writes nothing.
                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    // Both lists are freshly built copies; the writer receives the detail and
                    // member rows in the order the services returned them.
                    return XmlImpSupport.Write_XML_TK01TS_D03_595(_fulpathfile, listDT, thanhvien595List);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        /// <summary>
        /// Writes the D05 form the same way as D03, except that the master rows go to the writer
        /// exactly as loaded, with no participant-name lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string D05TS_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                var tmp = _hsD05TS595Sv.GetAllByIDRef(kykekhai.ID);
                // The master list is materialised up front and handed to both writers; unlike D03,
                // it is never indexed here, so an empty master list is not an error at this point.
                var _listMS = _hsD05TS595msSv.GetAllByIDRef(kykekhai.ID).ToList();
                List<hs_D05TS_595_dt> listDT = new List<hs_D05TS_595_dt>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }

                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);

                    // The same case-insensitive ".html" substring rule as in D03 chooses the HTML
                    // writer, which also receives _CommonDvi.
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_D05_TS_595(_fulpathfile, listDT, _listMS, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_D05_TS_595(_fulpathfile, listDT, _listMS);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        /// <summary>
        /// Writes the TK01 attachment for D05. It mirrors the D03 version and reads members from
        /// the same _thanhvienSv service, keyed by the same period ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK01TS_D05_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                var _tvienlist = _thanhvienSv.GetListByIdRef(kykekhai.ID);
                var tmp = _hsD05TS595Sv.GetAllByIDRef(kykekhai.ID) ?? new List<hs_D05TS_595_dt>();
                List<hs_D05TS_595_dt> listDT = new List<hs_D05TS_595_dt>();
                List<ThanhVien_595> thanhvien595List = new List<ThanhVien_595>();
                if (_tvienlist != null && _tvienlist.Count > 0)
                {
                    foreach (var item in _tvienlist)
                    {
                        thanhvien595List.Add(item);
                    }
                }

                // As in the D03 attachment, a period with members but no D05 detail rows produces
                // no file and an empty string.
                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    return XmlImpSupport.Write_XML_TK01TS_D05_595(_fulpathfile, listDT, thanhvien595List);
                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        /// <summary>
        /// Writes the C70A form under 636. Before writing it blanks selected text fields on every
        /// detail row, and a name containing ".html" sends the rows to the Excel exporter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string C70A_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                var tmp = _hsC70A_636dtSrv.GetAll_ByIDRef(kykekhai.ID);
                // The master is a single record, not a list. Both branches pass it on, and the XML
                // writer additionally receives the kykekhai itself.
                var _ms = _hsC70A_636msSrv.GetByIDRef(kykekhai.ID);
                List<C70A_636_dt> listDT = new List<C70A_636_dt>();

                if (tmp != null && tmp.Count > 0)
                {
                    // Each item is the object returned by the service, and it is modified in place
                    // before being added, so the blanked fields also show in that object
                    // afterwards.
                    foreach (var item in tmp)
                    {
                        // The same rule is applied to seven fields in turn: a value is kept only
                        // if it is non-empty and does not contain the literal @"T\C3\B4i";
                        // otherwise it becomes "". A null therefore also ends up as an empty
                        // string.
                        item.HinhThucNhan = (item.HinhThucNhan.IsNotNullOrEmpty() && !item.HinhThucNhan.Contains(@"T\C3\B4i")) ? item.HinhThucNhan : "";
                        item.DieuKienKhamThai = (item.DieuKienKhamThai.IsNotNullOrEmpty() && !item.DieuKienKhamThai.Contains(@"T\C3\B4i")) ? item.DieuKienKhamThai : "";
                        item.DieuKienSinhCon = (item.DieuKienSinhCon.IsNotNullOrEmpty() && !item.DieuKienSinhCon.Contains(@"T\C3\B4i")) ? item.DieuKienSinhCon : "";
                        item.NghiDuongThai = (item.NghiDuongThai.IsNotNullOrEmpty() && !item.NghiDuongThai.Contains(@"T\C3\B4i")) ? item.NghiDuongThai : "";
                        item.ChaNghiChamCon = (item.ChaNghiChamCon.IsNotNullOrEmpty() && !item.ChaNghiChamCon.Contains(@"T\C3\B4i")) ? item.ChaNghiChamCon : "";
                        item.PhauThuatThai32 = (item.PhauThuatThai32.IsNotNullOrEmpty() && !item.PhauThuatThai32.Contains(@"T\C3\B4i")) ? item.PhauThuatThai32 : "";
                        item.DieuKienLamViec = (item.DieuKienLamViec.IsNotNullOrEmpty() && !item.DieuKienLamViec.Contains(@"T\C3\B4i")) ? item.DieuKienLamViec : "";
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    // For a name containing ".html" the Excel exporter runs with the C70A_HD_636
                    // template, the master record and _CommonDvi, rather than an XmlImpSupport
                    // HTML writer.
                    if (namefile.ToLower().Contains(".html"))
                        return ExcelExporter.Write_Excel_C70AHD_636(_fulpathfile, TemplateExcel.C70A_HD_636, listDT, _ms, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_C70A_636_TS_595(_fulpathfile, listDT, _ms,kykekhai);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        #region Dự thảo 636
        /// <summary>
        /// The draft 636 exporters, DT01 to DT11, share one shape: load rows by period ID, copy
        /// them, and choose the 636-named HTML writer or the 595-named XML writer based on
        /// namefile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT01_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT01 rows are typed hs_BV01_636; null or an empty result returns an empty string
                // without building a path.
                var tmp = _hsDT01Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_BV01_636> listDT = new List<hs_BV01_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT01_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT01_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT02_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT02 rows are typed hs_GCN2_636; apart from the service and row type, it behaves
                // exactly like DT01.
                var tmp = _hsDT02Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_GCN2_636> listDT = new List<hs_GCN2_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT02_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT02_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT03_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT03 reads from _hsDT03Srv, the same service that the GCS HTML export at the end
                // of this region uses.
                var tmp = _hsDT03Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_GCS_636> listDT = new List<hs_GCS_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT03_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT03_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT04_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT04 rows are typed hs_GDYK_636; the HTML branch receives _CommonDvi and the XML
                // branch only the rows.
                var tmp = _hsDT04Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_GDYK_636> listDT = new List<hs_GDYK_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT04_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT04_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT05_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT05 rows are typed hs_XNDT_636 and are passed to the writers unchanged.
                var tmp = _hsDT05Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_XNDT_636> listDT = new List<hs_XNDT_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT05_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT05_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT06_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                var tmp = _hsDT06Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_TTBA_636> listDT = new List<hs_TTBA_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        // A non-empty Ma_BV is cut to its first three characters, so "ABCDE"
                        // becomes "ABC". It needs at least three characters: a shorter code makes
                        // Substring throw, and the whole export ends in the catch with an empty
                        // string.
                        if (item.Ma_BV.IsNotNullOrEmpty()) { item.Ma_BV = item.Ma_BV.Substring(0, 3); }
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT06_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT06_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT07_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT07 rows are typed hs_GKSTL_636 and are copied without change.
                var tmp = _hsDT07Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_GKSTL_636> listDT = new List<hs_GKSTL_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT07_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT07_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT08_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT08 rows are typed hs_GKTTL_636 and follow the common draft shape.
                var tmp = _hsDT08Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_GKTTL_636> listDT = new List<hs_GKTTL_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT08_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT08_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT09_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT09 rows are typed hs_NNC_636 and follow the common draft shape.
                var tmp = _hsDT09Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_NNC_636> listDT = new List<hs_NNC_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT09_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT09_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT10_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // DT10 rows are typed hs_TTMTH_636 and follow the common draft shape.
                var tmp = _hsDT10Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_TTMTH_636> listDT = new List<hs_TTMTH_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_HTML_DT10_636(_fulpathfile, listDT, _CommonDvi);
                    else
                        return XmlImpSupport.Write_XML_DT10_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DT11_636_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                var tmp = _hsDT11Srv.GetAll_ByIDRef(kykekhai.ID);
                List<hs_TDGDT_636> listDT = new List<hs_TDGDT_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    foreach (var item in tmp)
                    {
                        listDT.Add(item);
                    }
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    // Both branches call the same XML writer, so DT11 output does not depend on
                    // whether namefile contains ".html".
                    if (namefile.ToLower().Contains(".html"))
                        return XmlImpSupport.Write_XML_DT11_595(_fulpathfile, listDT);
                    else
                        return XmlImpSupport.Write_XML_DT11_595(_fulpathfile, listDT);

                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        /// <summary>
        /// Produces the DT03 rows as HTML only, with no extension check. It reads the same service
        /// as DT03_636_ExportXML and calls the same HTML writer with _CommonDvi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GCS_636_ExportHTML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // The fallback turns a null result into an empty list, so the count test alone
                // decides whether a file is written.
                var tmp = _hsDT03Srv.GetAll_ByIDRef(kykekhai.ID) ?? new List<hs_GCS_636>();

                if (tmp != null && tmp.Count > 0)
                {
                    var _fulpathfile = GetNameFileExport(kykekhai, namefile);
                    // Unlike the other exporters there is no copy loop; the loaded rows are
                    // materialised with ToList and passed straight to the writer.
                    return XmlImpSupport.Write_HTML_DT03_636(_fulpathfile, tmp.ToList(), _CommonDvi);
                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @".Error", ex));
                return "";
            }
        }
        #endregion

    }
}
