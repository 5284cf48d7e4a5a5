/*
 * Builds export files for three kinds of declarations that belong to one declaration period
 * (kykekhai): D01TS 595 detail rows with their companion records, a DNHDKCB 3968 record, and an
 * M05A HSB 3968 record with its unit, accident and occupational-disease lists. Each method loads
 * records keyed by kykekhai.ID through the injected services and derives the output path with
 * GetNameFileExport. It then passes the data to an XmlImpSupport writer, or maps it onto a Word
 * model for WordUltil.Write_DOCX with a template. Every method returns the writer's result string,
 * or "" when nothing was found or an exception was logged. The DOCX methods switch the calling
 * thread's culture to vi-VN before formatting and leave it set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Models;
using vBHXH.Utils;
using DocumentFormat.OpenXml.Math;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {








        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so MethodBase.GetCurrentMethod() in
        /// the catch block reports this method's name and not a caller's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string D01TS_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // Detail rows for the period; a null result is handled by the check below.
                IList<hs_D01TS_595_dt> all = _hsD01TS595Sv.GetAllByIDRef(kykekhai.ID);

                // Companion records are fetched before the emptiness check, so they are loaded
                // even when there are no detail rows to export.
                List<hs_D01TS_595_ms> all_ms = (from x in _hsD01TS595msSv.GetAllByIDRef(kykekhai.ID) select x).ToList();

                // The detail rows are copied one by one into this List, which is what both writers
                // receive.
                var listdd02 = new List<hs_D01TS_595_dt>();

                if (all != null && all.Count > 0)
                {
                    foreach (hs_D01TS_595_dt current in all)
                    {
                        listdd02.Add(current);
                    }
                    // The output path is derived from the period and the requested name before the
                    // writer is chosen.
                    string NameFileExport = GetNameFileExport(kykekhai, namefile);
                    // The match is case-insensitive and looks anywhere in the name, so
                    // "Report.HTML" goes to the HTML writer and every other name, for example
                    // "report.xml", goes to the XML writer.
                    if (namefile.ToLower().Contains(".html"))
                    {
                        // Only the HTML writer receives _CommonDvi, the unit information used in
                        // the rendered page.
                        var str = XmlImpSupport.Write_HTML_D01_TS_595(NameFileExport, listdd02, all_ms, _CommonDvi);

                        return str;
                    }
                    else
                    {
                        return XmlImpSupport.Write_XML_D01_TS_595(NameFileExport, listdd02, all_ms);
                    }
                }
                // With no detail rows nothing is written, even if companion records exist.
                return "";
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception under the method name;
                // control then falls through to return "".
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": ", ex));
            }
            return "";
          

        }

        /// <summary>
        /// Same loading as D01TS_595_ExportXML, but always writes HTML whatever extension namefile
        /// has.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string D01TS_595_ExportHTML(kykekhai kykekhai, string namefile)
        {
            try
            {
                IList<hs_D01TS_595_dt> all = _hsD01TS595Sv.GetAllByIDRef(kykekhai.ID);

                List<hs_D01TS_595_ms> all_ms = (from x in _hsD01TS595msSv.GetAllByIDRef(kykekhai.ID) select x).ToList();

                var listdd02 = new List<hs_D01TS_595_dt>();

                if (all != null && all.Count > 0)
                {
                    foreach (hs_D01TS_595_dt current in all)
                    {
                        listdd02.Add(current);
                    }
                    string NameFileExport = GetNameFileExport(kykekhai, namefile);
                    // Companion records and _CommonDvi are passed exactly as in the HTML branch of
                    // the XML method.
                    return XmlImpSupport.Write_HTML_D01_TS_595(NameFileExport, listdd02, all_ms, _CommonDvi);

                }
                return "";
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": ", ex));
            }
            return "";


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DNHDKCB_3968_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {
                // Only the first record is used; ?. yields null when the service returns null, and
                // FirstOrDefault yields null for an empty list.
                hs_DNHDKCB hs_DNHDKCB = _ihs_DNHDKCBService.GetAll_ByIDRef(kykekhai.ID)?.FirstOrDefault();
                // A file is written only when ConvertProcess.IsNotNullOrEmpty accepts the record;
                // otherwise the result is "".
                if (ConvertProcess.IsNotNullOrEmpty(hs_DNHDKCB))
                {
                    string NameFileExport = GetNameFileExport(kykekhai, namefile);
                    return XmlImpSupport.Write_XML_DNHDKCB_3968(NameFileExport, hs_DNHDKCB);
                }
                return "";
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": ", ex));
            }
            return "";
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DNHDKCB_3968_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {
              string  s = kykekhai.ID.ToString();


              // The culture is set on the calling thread and is not restored, so later formatting
              // on the same thread also uses vi-VN.
              Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                hs_DNHDKCB hs_DNHDKCB = _ihs_DNHDKCBService.GetAll_ByIDRef(kykekhai.ID)?.FirstOrDefault();
                // Unlike the XML export, this uses a plain null check on the first record.
                if (hs_DNHDKCB != null)
                {
                    DNHDKCB_Word dNHDKCB_Word = new DNHDKCB_Word();

                    // Null fields become "" so the template receives empty text.
                    dNHDKCB_Word.SoYTe = hs_DNHDKCB.SoYTe ?? "";
                    dNHDKCB_Word.CoSoKCB = hs_DNHDKCB.CoSoKcb ?? "";
                    // The place-and-date line takes the city with "Thành Phố" and "TP" removed and
                    // trimmed, then today's date. For example, "TP Hồ Chí Minh" on the 5th of
                    // March gives "Hồ Chí Minh, ngày 5 tháng 3 năm …". The Replace calls are
                    // case-sensitive.
                    dNHDKCB_Word.NgayThang = string.Format("{0}, ngày {1} tháng {2} năm {3}", new object[4]
                    {
                        _CommonDvi.ThanhPho.Replace("Thành Phố", "").Replace("TP","").Trim(),
                        DateTime.Now.Day,
                        DateTime.Now.Month,
                        DateTime.Now.Year
                    });
                    dNHDKCB_Word.SoCongVan = hs_DNHDKCB.CongVanSo ?? "";
                    // The managing agency's name is looked up from the company's agency code, not
                    // taken from the record.
                    dNHDKCB_Word.CQQL = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(ThongTinCongTy.MaCoQuan);
                    dNHDKCB_Word.DiaChi = hs_DNHDKCB.Diachi ?? "";
                    dNHDKCB_Word.NamDeNghi = hs_DNHDKCB.NamDeNghi ?? "";
                    dNHDKCB_Word.NguoiKy = hs_DNHDKCB.ThuTruong ?? "";
                    dNHDKCB_Word.GiayPhepHD = hs_DNHDKCB.GiayPhepHd ?? "";
                    // The stored permit date string is parsed and then rendered as "Ngày d tháng m
                    // năm yyyy" with no zero padding.
                    DateTime ngay = hs_DNHDKCB.NgayCapPhep.ConvertStringToDateTime();

                    dNHDKCB_Word.NgayCapPhep = string.Format("Ngày {0} tháng {1} năm {2}",ngay.Day, ngay.Month, ngay.Year);
                    string NameFileExport = GetNameFileExport(kykekhai, namefile);

                    // The DNHDKCB_CV3968 template is filled from the model's properties, and
                    // Write_DOCX's result is returned.
                    return WordUltil.Write_DOCX(NameFileExport, TemplateWord.DNHDKCB_CV3968, dNHDKCB_Word);
                }
                return "";
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": ", ex));
            }
            return "";
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string M05A_HSB_3968_ExportXML(kykekhai kykekhai, string namefile)
        {
            try
            {

                // Only the first main-content record is used. The three lists are fetched only
                // after the helper accepts it.
                hs_M05A_HSB_NoiDung hs_m05A_HSB_NoiDung = _ihs_M05A_HSB_NoiDungService.GetAll_ByIDRef(kykekhai.ID)?.FirstOrDefault();
                if (ConvertProcess.IsNotNullOrEmpty(hs_m05A_HSB_NoiDung))
                {
                    IList<hs_M05A_HSB_DSDonVi> hSList = _ihs_M05A_HSB_DSDonViService.GetAll_ByIDRef(kykekhai.ID);
                    IList<hs_M05A_HSB_DSTaiNanLD> hSList2 = _ihs_M05A_HSB_DSTaiNanLDService.GetAll_ByIDRef(kykekhai.ID);
                    IList<hs_M05A_HSB_DSBenhNN> hSList3 = _ihs_M05A_HSB_DSBenhNNService.GetAll_ByIDRef(kykekhai.ID);
                    string NameFileExport = GetNameFileExport(kykekhai, namefile);
                    // Each IList is converted with ToList because the writer receives List
                    // arguments.
                    return XmlImpSupport.Write_XML_M05A_HSB_3968(NameFileExport, hs_m05A_HSB_NoiDung, hSList.ToList(), hSList2.ToList(), hSList3.ToList());
                }
                return "";
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": ", ex));
            }
            return "";
          

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string M05A_HSB_3968_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {

                string s = kykekhai.ID.ToString();


                // As in the DNHDKCB export, the thread culture is switched and left set.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                hs_M05A_HSB_NoiDung hs_m05A_HSB_NoiDung = _ihs_M05A_HSB_NoiDungService.GetAll_ByIDRef(kykekhai.ID)?.FirstOrDefault();
                if (hs_m05A_HSB_NoiDung != null)
                {
                    M05A_HSB_Word m05A_HSB_Word = new M05A_HSB_Word();
                    m05A_HSB_Word.LstDonVi = new List<DSDonVi>();
                    m05A_HSB_Word.LstTaiNan = new List<DSTaiNanLD>();
                    // This local is replaced by a fresh list before use in the accident section.
                    List<DSTaiNanLD> list = new List<DSTaiNanLD>();
                    m05A_HSB_Word.LstBenhNN = new List<DSBenhNN>();
                    IList<hs_M05A_HSB_DSDonVi> hSList = _ihs_M05A_HSB_DSDonViService.GetAll_ByIDRef(kykekhai.ID);
                    // Circled markers at indices 0 to 11. Units use array[num2 + 1] with num2 from
                    // 1 to 10, which gives indices 2 to 11. Accidents and diseases use array[n]
                    // with n from 1 to 10, which gives indices 1 to 10. Take(10) keeps every index
                    // in range.
                    string[] array = new string[12]
                    {
                        "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩",
                        "⑪", "⑫"
                    };
                    // num numbers the optional sections, starting at 2. With accidents and
                    // diseases present, STT1=2, STT2=3 and STT3=4. With neither present, STT3=2.
                    int num = 2;
                    m05A_HSB_Word.MaDonVi = ThongTinCongTy.MaDonVi;
                    m05A_HSB_Word.TenDonVi =ThongTinCongTy.TenCongTy;
                    m05A_HSB_Word.NgayThang = string.Format("{0}, ngày {1} tháng {2} năm {3}", new object[4]
                    {
                         _CommonDvi.ThanhPho.Replace("Thành Phố", "").Replace("TP","").Trim(),
                        DateTime.Now.Day,
                        DateTime.Now.Month,
                        DateTime.Now.Year
                    });
                    m05A_HSB_Word.HoTen = hs_m05A_HSB_NoiDung.HoTen ?? "";
                    m05A_HSB_Word.TenCQQL = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(ThongTinCongTy.MaCoQuan);
                    m05A_HSB_Word.MaSoBHXH = hs_m05A_HSB_NoiDung.MasoBhxh ?? "";
                    m05A_HSB_Word.DienThoai = hs_m05A_HSB_NoiDung.DienthoaiLh ?? "";
                    m05A_HSB_Word.LyDo = hs_m05A_HSB_NoiDung.LyDoNopCham ?? "";
                    // The ID line is filled only when both the number and its issue date are
                    // present. The CMND box is checked only for a 9-character number, so a
                    // 12-digit number produces an unchecked box next to its own value.
                    if (hs_m05A_HSB_NoiDung.Cmnd.IsNotNullOrEmpty() && hs_m05A_HSB_NoiDung.NgayCapCmnd.IsNotNullOrEmpty())
                    {
                        DateTime dateTime = hs_m05A_HSB_NoiDung.NgayCapCmnd.ConvertStringToDateTime();
                        // {1} is the ID number, {2} is the issuing place, and {3} to {5} are day,
                        // month and year, written as dd/MM/yyyy before the place.
                        m05A_HSB_Word.CMND = string.Format("☒ CMND {0}       Số {1}             Ngày cấp: {3:00}/{4:00}/{5}        Nơi cấp: {2}", new object[6]
                        {
                            (hs_m05A_HSB_NoiDung.Cmnd.Length != 9) ? "☐" : "☒",
                            hs_m05A_HSB_NoiDung.Cmnd,
                            hs_m05A_HSB_NoiDung.NoiCapCmnd,
                            dateTime.Day,
                            dateTime.Month,
                            dateTime.Year
                        });
                    }
                    else
                    {
                        // Without both values, a blank line with an unchecked box is emitted.
                        m05A_HSB_Word.CMND = "☐ CMND       Số:                         Ngày cấp:               Nơi cấp:";
                    }
                    m05A_HSB_Word.NgheNghiep = hs_m05A_HSB_NoiDung.NgheNghiep ?? "";
                    m05A_HSB_Word.DiaChi = hs_m05A_HSB_NoiDung.DiachiDss ?? "";
                    m05A_HSB_Word.NguoiKy = ThongTinCongTy.NguoiKyToKhai ?? "";
                    // Unit rows are built only when the list is non-empty; at most the first ten
                    // are used.
                    if (hSList.Any())
                    {
                        int num2 = 1;
                        foreach (hs_M05A_HSB_DSDonVi item in hSList.Take(10))
                        {
                            DSDonVi dSDonVi = new DSDonVi();
                            // Each unit row is injected into the template as raw WordprocessingML.
                            // Placeholder {0} is the running row number, {1} is a circled
                            // marker two steps ahead of it in the array and {2} is the unit's
                            // code. The last two cells are written empty.
                            dSDonVi.STTDonVi = string.Format("<w:tr w:rsidR=\"006E7FDF\" w:rsidTr=\"00F31565\"><w:tblPrEx><w:tblCellMar><w:top w:w=\"0\" w:type=\"dxa\"/><w:left w:w=\"108\" w:type=\"dxa\"/><w:bottom w:w=\"0\" w:type=\"dxa\"/><w:right w:w=\"108\" w:type=\"dxa\"/></w:tblCellMar></w:tblPrEx>            <w:trPr><w:trHeight w:val=\"509\"/><w:jc w:val=\"center\"/></w:trPr><w:tc><w:tcPr><w:tcW w:w=\"440\"w:type=\"dxa\"/><w:vAlign w:val=\"center\"/></w:tcPr><w:p w:rsidR=\"006E7FDF\" w:rsidRDefault=\"00F31565\">   <w:pPr><w:jc w:val=\"center\"/></w:pPr>           <w:r> <w:rPr><w:sz w:val=\"20\"/></w:rPr><w:t>{0}</w:t> </w:r></w:p> </w:tc><w:tc><w:tcPr><w:tcW w:w=\"3628\" w:type=\"dxa\"/><w:vAlign w:val=\"center\"/></w:tcPr> <w:p w:rsidR=\"006E7FDF\"  w:rsidRDefault=\"00F31565\"><w:pPr><w:jc w:val=\"center\"/></w:pPr>                " +
                                    "<w:r><w:rPr><w:sz w:val=\"20\"/></w:rPr><w:t>{1}</w:t></w:r></w:p></w:tc>             " +
                                    "<w:tc><w:tcPr><w:tcW w:w=\"1596\" w:type=\"dxa\"/><w:vAlign w:val=\"center\"/></w:tcPr>                " +
                                    "<w:p w:rsidR=\"006E7FDF\" w:rsidRDefault=\"00F31565\"><w:pPr><w:jc w:val=\"center\"/></w:pPr>                   " +
                                    "<w:r> " +
                                    "<w:rPr><w:sz w:val=\"20\"/></w:rPr>" +
                                    "<w:t>{2}</w:t>" +
                                    "</w:r></w:p> </w:tc><w:tc> <w:tcPr> <w:tcW w:w=\"3628\" w:type=\"dxa\"/> <w:vAlign w:val=\"center\"/></w:tcPr> <w:p w:rsidR=\"006E7FDF\" w:rsidRDefault=\"00F31565\"><w:pPr><w:jc w:val=\"center\"/></w:pPr>                  " +
                                    "<w:r> <w:rPr> <w:sz w:val=\"20\"/></w:rPr> " +
                                    "<w:t></w:t>                 " +
                                    "</w:r></w:p>  </w:tc>  " +
                                    "<w:tc>  <w:tcPr>  <w:tcW w:w=\"2809\" w:type=\"dxa\"/>  <w:vAlign w:val=\"center\"/>  </w:tcPr>  " +
                                    "<w:p w:rsidR=\"006E7FDF\" w:rsidRDefault=\"00F31565\">     <w:pPr>       <w:jc w:val=\"center\"/>     </w:pPr>     " +
                                    "<w:r>       <w:rPr>         <w:sz w:val=\"20\"/>       </w:rPr>       " +
                                    "<w:t></w:t>     </w:r>   " +
                                    "</w:p>  </w:tc></w:tr>", num2, array[num2 + 1], item.Ma);
                            // Ten and Ma are fragments that close an open run (Ma also closes the
                            // paragraph and cell), so the template must supply the matching
                            // opening tags around them.
                            dSDonVi.Ten = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t></w:r>", item.Ten);
                            dSDonVi.Ma = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t></w:r></w:p>          </w:tc>", item.Ma);
                            m05A_HSB_Word.LstDonVi.Add(dSDonVi);
                            num2++;
                        }
                    }
                    else
                    {
                        // With no units, the list is replaced by null instead of staying the empty
                        // list created above.
                        m05A_HSB_Word.LstDonVi = null;
                    }
                    IList<hs_M05A_HSB_DSTaiNanLD> hSList2 = _ihs_M05A_HSB_DSTaiNanLDService.GetAll_ByIDRef(kykekhai.ID);
                    if (hSList2.Any())
                    {
                        int num3 = 1;
                        // A new list is created here, so the one created earlier is never filled.
                        list = new List<DSTaiNanLD>();
                        foreach (hs_M05A_HSB_DSTaiNanLD item2 in hSList2.Take(10))
                        {
                            DSTaiNanLD dSTaiNanLD = new DSTaiNanLD();
                            // When the accident date is blank, NgayTaiNan is left unset; the same
                            // holds for TTBB and MoTa below.
                            if (item2.Ngay.IsNotNullOrEmpty())
                            {
                                DateTime dateTime2 = item2.Ngay.ConvertStringToDateTime();
                                dSTaiNanLD.NgayTaiNan = string.Format("Ngày {0} tháng {1} năm {2}", dateTime2.Day, dateTime2.Month, dateTime2.Year);
                            }
                            if (item2.BienBanTnldNgay.IsNotNullOrEmpty())
                            {
                                DateTime dateTime3 = item2.BienBanTnldNgay.ConvertStringToDateTime();
                                // TTBB begins with a comma because it is appended to other text in
                                // the template.
                                dSTaiNanLD.TTBB = string.Format(", Biên bản số {0} ngày {1} tháng {2} năm {3}", new object[4]
                                {
                                    item2.BienBanTnldSo,
                                    dateTime3.Day,
                                    dateTime3.Month,
                                    dateTime3.Year
                                });
                            }
                            // Each of the six case flags becomes a checked or unchecked box.
                            dSTaiNanLD.TH0 = (item2.TruongHop0 ? "☒" : "☐");
                            dSTaiNanLD.TH1 = (item2.TruongHop1 ? "☒" : "☐");
                            dSTaiNanLD.TH2 = (item2.TruongHop2 ? "☒" : "☐");
                            dSTaiNanLD.TH3 = (item2.TruongHop3 ? "☒" : "☐");
                            dSTaiNanLD.TH4 = (item2.TruongHop4 ? "☒" : "☐");
                            dSTaiNanLD.TH5 = (item2.TruongHop5 ? "☒" : "☐");
                            // MoTa uses the second set of minutes fields
                            // (BienBanTngtSo/BienBanTngtNgay) in the same comma-led format as
                            // TTBB.
                            if (item2.BienBanTngtNgay.IsNotNullOrEmpty())
                            {
                                DateTime dateTime4 = item2.BienBanTngtNgay.ConvertStringToDateTime();
                                dSTaiNanLD.MoTa = string.Format(", Biên bản số {0} ngày {1} tháng {2} năm {3}", new object[4]
                                {
                                    item2.BienBanTngtSo,
                                    dateTime4.Day,
                                    dateTime4.Month,
                                    dateTime4.Year
                                });
                            }
                            // The first accident is marked ②, the second ③, and so on.
                            dSTaiNanLD.STTTaiNanLD = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t>", array[num3]);
                            list.Add(dSTaiNanLD);
                            num3++;
                        }
                        m05A_HSB_Word.LstTaiNan = list;
                        // STT1 is assigned only when accidents exist; num then advances so the
                        // next present section takes the following number.
                        m05A_HSB_Word.STT1 = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t>", num);
                        num++;
                    }
                    else
                    {
                        m05A_HSB_Word.LstTaiNan = null;
                    }
                    IList<hs_M05A_HSB_DSBenhNN> hSList3 = _ihs_M05A_HSB_DSBenhNNService.GetAll_ByIDRef(kykekhai.ID);
                    if (hSList3.Any())
                    {
                        int num4 = 1;
                        foreach (hs_M05A_HSB_DSBenhNN item3 in hSList3.Take(10))
                        {
                            DSBenhNN dSBenhNN = new DSBenhNN();
                            // When a date is missing, its text stays "", leaving an empty slot in
                            // the sentence built below.
                            string text = "";
                            string text2 = "";
                            if (item3.Ngay.IsNotNullOrEmpty())
                            {
                                DateTime dateTime5 = item3.Ngay.ConvertStringToDateTime();
                                text = string.Format("Ngày {0} tháng {1} năm {2}", dateTime5.Day, dateTime5.Month, dateTime5.Year);
                            }
                            if (item3.GiayKhamNgay.IsNotNullOrEmpty())
                            {
                                DateTime dateTime6 = item3.GiayKhamNgay.ConvertStringToDateTime();
                                text2 = string.Format("Ngày {0} tháng {1} năm {2}", dateTime6.Day, dateTime6.Month, dateTime6.Year);
                            }
                            // Disease markers start at ②, the same as accidents.
                            dSBenhNN.STTBenhNN = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t>", array[num4]);
                            dSBenhNN.NoiDungBenhNN = string.Format("{0}, giấy khám bệnh, chữa bệnh bệnh nghề nghiệp số {1} ngày {2}, nơi cấp {3}", new object[4]
                            {
                                text,
                                item3.GiayKhamSo,
                                text2,
                                item3.NoiCap
                            });
                            m05A_HSB_Word.LstBenhNN.Add(dSBenhNN);
                            num4++;
                        }
                        // STT2 takes 2 when there were no accidents, and 3 otherwise.
                        m05A_HSB_Word.STT2 = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t>", num);
                        num++;
                    }
                    else
                    {
                        m05A_HSB_Word.LstBenhNN = null;
                    }
                    // STT3 is always assigned; its number depends on how many of the two earlier
                    // sections were present.
                    m05A_HSB_Word.STT3 = string.Format("<w:lastRenderedPageBreak/><w:t>{0}</w:t>", num);
                    // The receiving method is compared as the text "0", "1" or "2". Any other
                    // value leaves HT1 to HT3 and the account fields unset.
                    if ( hs_m05A_HSB_NoiDung.HinhThucNhan.IsNotNullOrEmpty())
                    {
                        if (hs_m05A_HSB_NoiDung.HinhThucNhan == "0".ToString())
                        {
                            m05A_HSB_Word.HT1 = "☒";
                            m05A_HSB_Word.HT2 = "☐";
                            m05A_HSB_Word.HT3 = "☐";
                            m05A_HSB_Word.TenChuTaiKhoan = "";
                            m05A_HSB_Word.SoTaiKhoan = "";
                            m05A_HSB_Word.TenNganHang = "";
                        }
                        else if (hs_m05A_HSB_NoiDung.HinhThucNhan == "1".ToString())
                        {
                            m05A_HSB_Word.HT1 = "☐";
                            m05A_HSB_Word.HT2 = "☒";
                            m05A_HSB_Word.HT3 = "☐";
                            m05A_HSB_Word.TenChuTaiKhoan = "";
                            m05A_HSB_Word.SoTaiKhoan = "";
                            m05A_HSB_Word.TenNganHang = "";
                        }
                        else if (hs_m05A_HSB_NoiDung.HinhThucNhan == "2".ToString())
                        {
                            m05A_HSB_Word.HT1 = "☐";
                            m05A_HSB_Word.HT2 = "☐";
                            m05A_HSB_Word.HT3 = "☒";
                            // Account holder, account number and bank are filled only for method
                            // "2"; the bank name is looked up from MaNganHang.
                            m05A_HSB_Word.TenChuTaiKhoan = hs_m05A_HSB_NoiDung.TenChuTaiKhoan ?? "";
                            m05A_HSB_Word.SoTaiKhoan = hs_m05A_HSB_NoiDung.SoTaiKhoan ?? "";
                            m05A_HSB_Word.TenNganHang = CaseClass.GetTenNganHang(hs_m05A_HSB_NoiDung.MaNganHang);
                        }
                    }
                    // The output path is derived only after the whole model is built.
                    string NameFileExport = GetNameFileExport(kykekhai, namefile);

                    // The model is written into the Mau_05A_HSB template, and Write_DOCX's result
                    // is returned.
                    return WordUltil.Write_DOCX(NameFileExport, TemplateWord.Mau_05A_HSB, m05A_HSB_Word);
                }
                // With no main-content record, no document is produced.
                return "";
            }
            catch (Exception ex)
            {
                // Any failure while building the model, for example a date that fails to parse, is
                // logged here, and the method returns "".
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": ", ex));
            }
            return "";
         
        }
    }
}
