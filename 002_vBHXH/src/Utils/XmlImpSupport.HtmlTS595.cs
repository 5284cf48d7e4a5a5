/*
 * Writes printable HTML reports for the 595 maternity forms, plus one XML declaration, and returns
 * each file's full path, or null after the error has been shown. The D03 and D05 writers read a
 * template from doc_html and replace its @ placeholders with the unit's details and the master
 * record. They then swap the block between @loop_start and @loop_end for rows they build
 * themselves: two bold section headings, four labelled sub-sections filled from detail rows by
 * their Loai value, a blank filler row for any empty sub-section, and bold total rows. D01 and D02
 * share Write_HTML_List, which fills fewer placeholders and writes one HTML-encoded cell per
 * value. The TK3 writer maps detail records onto the IVAN message model and passes it to
 * GenerateXML.CreatePO.
 */
using ConvertProcess = vBHXH.Utils.ConvertProcess;
using FormatProcess = vBHXH.Utils.FormatProcess;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        /// <summary>
        /// Builds the D03-TS HTML printout and returns its path. Statement values come from listMS,
        /// rows from listDT split by Loai, and unit details from _commonDvi. The text is assembled
        /// as template head, generated rows, then template tail, and written in one call. Any
        /// exception, such as a missing template or marker, is shown through
        /// FormatProcess.ShowException and null is returned, so callers must check for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_D03_TS_595(string FileOutput, List<nhibernateCor.Domain.hs_D03TS_595_dt> listDT, List<nhibernateCor.Domain.hs_D03TS_595_ms> listMS, CommonDVi _commonDvi)
        {
            try
            {
                // Participant group passed to every row builder; it is set from the master records
                // in the loop below and stays 0 when listMS is empty.
                int nhomDT = 0;
                string date = DateTime.Now.ToString("yyyyMMdd");
                string dateUnsign = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                // One output folder per day, named yyyyMMdd under BC_HSDT next to the executable;
                // CreateDirectory runs only when the folder is missing.
                string folder = Application.StartupPath + "\\BC_HSDT\\" + date;
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // The GUID gives two printouts made at the same moment different names, so neither
                // overwrites the other.
                string FileOutput1 = dateUnsign + g.ToString() + "_VELBERIA_" + FileOutput + ".HTML";
                string fileOutput1 = folder + "\\" + FileOutput1;
                string fileContent = File.ReadAllText(Application.StartupPath + "\\doc_html\\D03_TS_595.txt");
                fileContent = fileContent.Replace("@ten_don_vi", _commonDvi.TenDonVi);
                fileContent = fileContent.Replace("@ma_don_vi", _commonDvi.MaDonVi);
                fileContent = fileContent.Replace("@ma_so_thue", _commonDvi.MaSoThue);
                fileContent = fileContent.Replace("@dien_thoai", _commonDvi.DienThoai);
                fileContent = fileContent.Replace("@e_mail", _commonDvi.Email);
                fileContent = fileContent.Replace("@dia_chi", _commonDvi.DiaChi);
                // Drops the words Tỉnh and Thành phố and the leading spaces they leave, so "Tỉnh
                // Bắc Ninh" prints as "Bắc Ninh"; a null ThanhPho throws and ends in the catch
                // below.
                fileContent = fileContent.Replace("@ProvinceCity", _commonDvi.ThanhPho.Replace("Tỉnh", "").Replace("Thành phố", "").TrimStart(' '));
                // Day and month are zero-padded, so the 5th prints as "05". These tokens are
                // filled before the loop below because that loop's @thang and @nam would otherwise
                // also match the start of @thang_ky and @nam_ky.
                fileContent = fileContent.Replace("@ngay_ky", DateTime.Now.Day.ToString("00"));
                fileContent = fileContent.Replace("@thang_ky", DateTime.Now.Month.ToString("00"));
                fileContent = fileContent.Replace("@nam_ky", DateTime.Now.Year.ToString());
                fileContent = fileContent.Replace("@nguoi_ky", _commonDvi.NguoiKy);
                fileContent = fileContent.Replace("@NguoiKeKhai", ThongTinCongTy.NguoiKeKhai);
                fileContent = fileContent.Replace("@dia_chi_bao_co", _commonDvi.TenDonVi);
                // String.Replace changes every occurrence, so the first master record fills the
                // placeholders and later passes find none left. nhomDT, by contrast, ends with the
                // last record's value. With an empty listMS the placeholders stay in the output as
                // written.
                foreach (var ms in listMS)
                {
                    nhomDT = ConvertProcess.ToInt(ms.NhomDoiTuong);
                    fileContent = fileContent.Replace("@dot", ms.Dot ?? "");
                    fileContent = fileContent.Replace("@thang", ms.Thang ?? "");
                    fileContent = fileContent.Replace("@nam", ms.Nam ?? "");
                    fileContent = fileContent.Replace("@doi_tuong_nghi", vBHXH.Base.CaseClass.GetTenKhoiKCB(ms.DoiTuongThamGia) ?? "");
                    fileContent = fileContent.Replace("@ma_doi_tuong_", ms.DoiTuongThamGia ?? "");
                    fileContent = fileContent.Replace("@luong_co_so", ms.LuongCoSo ?? "");
                    fileContent = fileContent.Replace("@nguon_dong", ms.NguonDong ?? "");
                    // TyLeNSNN prints only when IsNotNullOrEmpty accepts it; SoTheBHYT is nullable
                    // and prints blank when it has no value.
                    fileContent = fileContent.Replace("@TyLeNsnn", ConvertProcess.IsNotNullOrEmpty(ms.TyLeNSNN) ? ms.TyLeNSNN.ToString() : "");
                    fileContent = fileContent.Replace("@SoTheBHYT", ms.SoTheBHYT.HasValue ? ms.SoTheBHYT.Value.ToString() : string.Empty);
                }
                int i = 1;
                // The head is the text before @loop_start, and the tail is the text after
                // @loop_end plus one more character. The template's own row block between them is
                // dropped. If @loop_start is absent, IndexOf returns -1, Substring throws, and the
                // catch returns null.
                string str1 = fileContent.Substring(0, fileContent.IndexOf("@loop_start"));
                string str2 = fileContent.Substring(fileContent.IndexOf("@loop_end") + "@loop_end".Length + 1);
                StringBuilder sb = new StringBuilder();
                sb.Append(str1);
                sb.Append(In_D03_TS_595("I", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "Nghỉ đẻ, khám thai, sẩy thai, nạo, hút thai, phá thai" }, nhomDT, true));
                string strAdd = In_D03_TS_595("1", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "Phần lương cơ bản đóng BHXH" }, nhomDT);
                sb.Append(strAdd);

                // Rows are filtered by the category the save stores (Loai: 1-4 for the detail
                // rows of the four groups, 0 for headings and totals).
                listDT.Where(o => o.Loai == 1).ToList().ForEach(dt => In_D03_TS_595_ToXMLString(ref i, dt, sb, nhomDT));
                // i is still 1 only when no Loai 1 row was written; in that case a single row with
                // empty STT and name is added in its place.
                if (i == 1)
                {
                    strAdd = In_D03_TS_595("", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "" }, nhomDT);
                    sb.Append(strAdd);
                }
                // Numbering restarts at 1 for sub-section 2, so the i == 1 check below again means
                // this sub-section had no rows.
                i = 1;
                strAdd = In_D03_TS_595("2", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "Phần Bảo hiểm xã hội tự nguyện" }, nhomDT);
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 2).ToList().ForEach(dt => In_D03_TS_595_ToXMLString(ref i, dt, sb, nhomDT));
                if (i == 1)
                {
                    strAdd = In_D03_TS_595("", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "" }, nhomDT);
                    sb.Append(strAdd);
                }
                i = 1;
                // The total labelled I + II is summed over the Loai 1 rows only.
                IEnumerable<nhibernateCor.Domain.hs_D03TS_595_dt> listDT1 = listDT.Where(o => o.Loai == 1);
                strAdd = TinhTong_D03(listDT1, "I + II", nhomDT);
                sb.Append(strAdd);
                // Section II follows the same pattern: a bold heading, sub-section 3 with Loai 3
                // rows, sub-section 4 with Loai 4 rows, and a blank row for each one that is
                // empty.
                strAdd = In_D03_TS_595("II", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "THAI SẢN" }, nhomDT, true);
                sb.Append(strAdd);
                strAdd = In_D03_TS_595("3", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "Phần lương cơ bản đóng BHXH" }, nhomDT, false);
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 3).ToList().ForEach(dt => In_D03_TS_595_ToXMLString(ref i, dt, sb, nhomDT));
                if (i == 1)
                {
                    strAdd = In_D03_TS_595("", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "" }, nhomDT);
                    sb.Append(strAdd);
                }
                i = 1;
                strAdd = In_D03_TS_595("4", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "Phần Bảo hiểm xã hội tự nguyện" }, nhomDT, false);
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 4).ToList().ForEach(dt => In_D03_TS_595_ToXMLString(ref i, dt, sb, nhomDT));
                if (i == 1)
                {
                    strAdd = In_D03_TS_595("", new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "" }, nhomDT);
                    sb.Append(strAdd);
                }
                // The closing total labelled III is summed over the Loai 3 rows only.
                IEnumerable<nhibernateCor.Domain.hs_D03TS_595_dt> listDT2 = listDT.Where(o => o.Loai == 3);
                strAdd = TinhTong_D03(listDT2, "III", nhomDT);
                sb.Append(strAdd);

                sb.Append(str2);
                // File.WriteAllText replaces any existing file of that name; the path is returned
                // only after the write succeeds.
                File.WriteAllText(fileOutput1, sb.ToString());
                return fileOutput1;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// Renders one table row as HTML text. When IsBold is set, a bold style is added to the tr.
        /// string.Format fills {0} with STT and {1} with dt.HoTen. Because the row template passes
        /// through string.Format, any literal brace added to it must be doubled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string In_D03_TS_595(string STT, nhibernateCor.Domain.hs_D03TS_595_dt dt, int nhomDT, bool IsBold = false)
        {
            string str = @"<tr valign='top'" + (IsBold ? @" style='font-weight: bold;'" : "") + @">
                <th rowspan='2' class='center col21' style='width: 5in; border-style: solid; border-width: 0.5pt; padding: 0.05in 0in; background: #9999ff;' width='480'><font style='font-size: 9pt;'>{0}</font></th>
                <th class='center col11' style='width: 21.25pt; border-style: solid; border-width: 0.5pt; padding: 0.05in 0in; background: #9999ff;' width='28'>
                {1}
                <font style='font-size: 9pt;'>1.1</font></th>
                <th class='col7' style='width: 23.5pt; border-style: solid; border-width: 0.5pt; padding: 0.05in 0in; background: #9999ff;' width='31'></th>";
            // Arguments are positional: slot n fills {n} in str, so a new column needs both a slot
            // here and a matching placeholder in the template.
            object[] args = new object[14];
            args[0] = STT;
            args[1] = dt.HoTen;
            args[2] = dt.MaSoBHXH;
            args[3] = dt.NgaySinhFormatShortDate;
            args[4] = (!STT.Contains("I") && !STT.Equals("")) ? ((dt.GioiTinh == 0) ? "Nam" : "Nữ") : string.Empty;
            // Place of residence and hospital name are looked up through CaseClass from the stored
            // codes.
            args[5] = CaseClass.GetNoiDangSinhSong(dt.DiaChi_DangSS, dt.MaTinh_DangSS, dt.MaHuyen_DangSS, dt.MaXa_DangSS); 
            args[6] = CaseClass.GetTenBenhVienTheoDM(dt.Ma_BV, dt.MaTinh_BV);
            args[7] = dt.NgayBienLai;
            // BraverixTinh is shown with thousands grouping and no decimals in the current culture. For
            // example, 1234567 becomes "1,234,567" under an English culture, and an empty value
            // prints as blank.
            args[8] = ConvertProcess.IsNotNullOrEmpty(dt.BraverixTinh) ? ConvertProcess.ToDecimal(dt.BraverixTinh).ToString("N0") : "" ;
            args[9] = dt.TyLeNSDP;
            // Uses the TyLeHoTroKhac rate when IsNotNullOrEmpty accepts it, otherwise the
            // HoTroKhac amount, or blank when that is null too.
            args[10] = ConvertProcess.IsNotNullOrEmpty(dt.TyLeHoTroKhac) ? dt.TyLeHoTroKhac : dt.HoTroKhac ?? "";
            args[11] = ConvertProcess.ToStringByCCNS2(dt.TuNgay, 1);
            args[12] = dt.SoThang;
            args[13] = dt.GhiChu;
            return string.Format(str, args);
        }

        /// <summary>
        /// HTML print of a list form: the doc_html template with the unit's details filled in and
        /// one table row per record between its @loop_start and @loop_end marks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Write_HTML_List(string FileOutput, string templateFile, CommonDVi _commonDvi, IEnumerable<object[]> rows)
        {
            // Same daily BC_HSDT folder that the D03 and D05 writers use.
            string folder = Application.StartupPath + "\\BC_HSDT\\" + DateTime.Now.ToString("yyyyMMdd");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            // The name is timestamp text, a GUID, an underscore and FileOutput; the GUID keeps
            // names distinct.
            string fileOutput1 = folder + "\\" + ConvertProcess.ConvertLongDateSignToString(DateTime.Now) + Guid.NewGuid().ToString() + "_" + FileOutput + ".HTML";
            // Only the unit and signing placeholders are filled here; @ProvinceCity and
            // @NguoiKeKhai are not replaced on this path.
            string fileContent = File.ReadAllText(Application.StartupPath + "\\doc_html\\" + templateFile)
                .Replace("@ten_don_vi", _commonDvi.TenDonVi).Replace("@ma_don_vi", _commonDvi.MaDonVi).Replace("@ma_so_thue", _commonDvi.MaSoThue)
                .Replace("@dien_thoai", _commonDvi.DienThoai).Replace("@e_mail", _commonDvi.Email).Replace("@dia_chi", _commonDvi.DiaChi)
                .Replace("@ngay_ky", DateTime.Now.Day.ToString("00")).Replace("@thang_ky", DateTime.Now.Month.ToString("00"))
                .Replace("@nam_ky", DateTime.Now.Year.ToString()).Replace("@nguoi_ky", _commonDvi.NguoiKy);
            // Starts with the text before @loop_start. A missing marker makes IndexOf return -1
            // and Substring throw; this method has no catch, so the public caller's handler shows
            // the error.
            StringBuilder sb = new StringBuilder(fileContent.Substring(0, fileContent.IndexOf("@loop_start")));
            foreach (var cells in rows)
                sb.Append("<tr>").Append(string.Concat(cells.Select(c => "<td>" + System.Net.WebUtility.HtmlEncode(Convert.ToString(c)) + "</td>"))).Append("</tr>");
            // The tail resumes right after @loop_end, without skipping the extra character that
            // the D03 and D05 writers skip.
            sb.Append(fileContent.Substring(fileContent.IndexOf("@loop_end") + "@loop_end".Length));
            File.WriteAllText(fileOutput1, sb.ToString());
            return fileOutput1;
        }

        /// <summary>
        /// D01-TS printout through Write_HTML_List with the D01_TS_595.txt template; returns the
        /// file path, or null after the error has been shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_D01_TS_595(string FileOutput, List<nhibernateCor.Domain.hs_D01TS_595_dt> listDT, List<nhibernateCor.Domain.hs_D01TS_595_ms> listMS, CommonDVi _commonDvi)
        {
            try
            {
                // Running number for the first column. ToList runs the projection here, once and
                // in list order, so rows are numbered 1, 2, 3 and so on; an empty list gives a
                // table with no rows.
                int i = 1;
                return Write_HTML_List(FileOutput, "D01_TS_595.txt", _commonDvi, listDT.Select(x => new object[]
                {
                    i++, x.HoTen, x.MasoBHXH, x.TenLoaiVanBan, x.SoVanBan, x.NgayBanHanh, x.NgayHieuLuc, x.CoQuanBanHanh, x.TrichYeu, x.NoiDungThamDinh
                }).ToList());
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// D02-TS printout through Write_HTML_List with the D02_TS_595.txt template: one row per
        /// record, thirteen columns starting with the running number, and null on error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_D02_TS_595(string FileOutput, List<nhibernateCor.Domain.hs_D02TS_595_dt> listDT, List<nhibernateCor.Domain.hs_D02TS_595_ms> listMS, CommonDVi _commonDvi)
        {
            try
            {
                // Same numbering as D01: ToList evaluates the projection once, so numbers run from
                // 1 without gaps.
                int i = 1;
                return Write_HTML_List(FileOutput, "D02_TS_595.txt", _commonDvi, listDT.Select(x => new object[]
                {
                    i++, x.HoTen, x.MaSoBHXH, x.ChucVu, x.TienLuong, x.PhuCapCV, x.PhuCapTNVK, x.PhuCapTNNghe, x.PhuCapLuong, x.PhuCapBoSung, x.TuThang, x.DenThang, x.GhiChu
                }).ToList());
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>TK3-TS as the IVAN XML message, written the way the first registration writes it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Wrire_XML_TK03_TS_595(string fileOutput, List<nhibernateCor.Domain.hs_TK03TS_595_dt> listDT)
        {
            try
            {
                // Unlike the HTML reports, the XML goes to a DOC folder named by day-month-year,
                // with no leading zeros on day or month.
                string pathFolder = Application.StartupPath + "\\DOC\\" + DateTime.Now.ToString("d-M-yyyy");
                if (!Directory.Exists(pathFolder)) Directory.CreateDirectory(pathFolder);
                // The name is timestamp text, a GUID and fileOutput joined by underscores, with an
                // .xml extension.
                string PathFileName = pathFolder + "\\" + ConvertProcess.ConvertLongDateSignToString(DateTime.Now) + "_" + Guid.NewGuid().ToString() + "_" + fileOutput + ".xml";
                var tk3 = new vBHXH.Models.HoSoVN.TK3_IVAN.TK3_TS();
                // Each record replaces tk3.NoiDung, so the written message carries the last
                // record's values; an empty list leaves NoiDung unassigned here.
                foreach (var x in listDT)
                {
                    // Null strings become empty strings so no nulls reach the model;
                    // PhuongThucDong is copied unchanged, and STT is set to "0".
                    tk3.NoiDung = new vBHXH.Models.HoSoVN.TK3_IVAN.NoiDung
                    {
                        STT = "0", MaDonVi = x.MaDonVi ?? "", TenDonVi = x.TenDonVi ?? "", MaSoThue = x.MaSoThue ?? "", DiaChi = x.DiaChi ?? "",
                        DiaChiDKKD = x.DiaChiGD ?? "", LoaiHinh = x.LoaiHinh ?? "", NganhNgheSX = x.NganhNgheSX ?? "", DienThoai = x.DienThoai ?? "",
                        Email = x.Email ?? "", SoQuyetDinh = x.SoQuyetDinh ?? "", NoiCapQuyetDinh = x.NoiCapQuyetDinh ?? "", PhuongThucDong = x.PhuongThucDong,
                        NoiDungTK03 = x.NoiDung ?? "", HoSoKemTheo = x.HoSoKemTheo ?? ""
                    };
                }
                // The model is passed to GenerateXML.CreatePO with the target path; the path is
                // returned only if that call completes without an exception.
                GenerateXML.CreatePO(tk3, PathFileName);
                return PathFileName;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>A detail row numbered i; i moves on to the next row's number.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void In_D03_TS_595_ToXMLString(ref int i, nhibernateCor.Domain.hs_D03TS_595_dt dt, StringBuilder sb, int nhomDT)
        {
            // Post-increment: with i = 1 the row is numbered "1" and i becomes 2, which is how
            // callers tell from i == 1 that no row was written.
            sb.Append(In_D03_TS_595((i++).ToString(), dt, nhomDT));
        }

        /// <summary>The bold total row of a group: its amounts summed.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string TinhTong_D03(IEnumerable<nhibernateCor.Domain.hs_D03TS_595_dt> listDT, string STT, int nhomDT)
        {
            // Amounts are parsed with ConvertProcess.ToDecimal, added, and stored back as text,
            // which In_D03_TS_595 then formats with N0. Rows of 1000 and 2500 give "3500", which
            // becomes "3,500" under an English culture. An empty group sums to 0.
            var tong = new nhibernateCor.Domain.hs_D03TS_595_dt() { HoTen = "Tổng cộng", BraverixTinh = listDT.Sum(o => ConvertProcess.ToDecimal(o.BraverixTinh)).ToString() };
            return In_D03_TS_595(STT, tong, nhomDT, true);
        }

        /// <summary>
        /// D05 version of In_D03_TS_595_ToXMLString: appends a row numbered i through In_D05_TS_595
        /// and advances i the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void In_D05_TS_595_ToXMLString(ref int i, nhibernateCor.Domain.hs_D05TS_595_dt dt, StringBuilder sb)
        {
            sb.Append(In_D05_TS_595((i++).ToString(), dt));
        }

        /// <summary>
        /// Bold Tổng cộng row for a D05 group. Each of the five amounts is summed separately over
        /// the given rows, so Tongtien totals only Tongtien values, and likewise for the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string TinhTong_D05(IEnumerable<nhibernateCor.Domain.hs_D05TS_595_dt> listDT, string STT)
        {
            var tong = new nhibernateCor.Domain.hs_D05TS_595_dt()
            {
                HoTen = "Tổng cộng",
                Tongtien = listDT.Sum(o => ConvertProcess.ToDecimal(o.Tongtien)).ToString(),
                TienTudong = listDT.Sum(o => ConvertProcess.ToDecimal(o.TienTudong)).ToString(),
                TienHotro = listDT.Sum(o => ConvertProcess.ToDecimal(o.TienHotro)).ToString(),
                TienNSDP = listDT.Sum(o => ConvertProcess.ToDecimal(o.TienNSDP)).ToString(),
                TienHoTroKhac = listDT.Sum(o => ConvertProcess.ToDecimal(o.TienHoTroKhac)).ToString()
            };
            return In_D05_TS_595(STT, tong, true);
        }

        /// <summary>
        /// Builds the D05-TS HTML printout with the same sequence (head, generated rows, tail) and
        /// the same section layout as Write_HTML_D03_TS_595, but without a participant group;
        /// returns the file path, or null after the error is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_D05_TS_595(string FileOutput, List<nhibernateCor.Domain.hs_D05TS_595_dt> listDT, List<nhibernateCor.Domain.hs_D05TS_595_ms> listMS, CommonDVi _commonDvi)
        {
            try
            {
                string date = DateTime.Now.ToString("yyyyMMdd");
                string dateUnsign = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string folder = Application.StartupPath + "\\BC_HSDT\\" + date;
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                string FileOutput1 = dateUnsign + g.ToString() + "_VELBERIA_" + FileOutput + ".HTML";
                string fileOutput1 = folder + "\\" + FileOutput1;
                string fileContent = File.ReadAllText(Application.StartupPath + "\\doc_html\\D05_TS_595.txt");
                fileContent = fileContent.Replace("@ten_don_vi", _commonDvi.TenDonVi);
                fileContent = fileContent.Replace("@ma_don_vi", _commonDvi.MaDonVi);
                fileContent = fileContent.Replace("@dia_chi", _commonDvi.DiaChi);
                fileContent = fileContent.Replace("@ProvinceCity", _commonDvi.ThanhPho.Replace("Tỉnh", "").Replace("Thành phố", "").TrimStart(' '));
                fileContent = fileContent.Replace("@ma_so_thue", _commonDvi.MaSoThue);
                fileContent = fileContent.Replace("@dien_thoai", _commonDvi.DienThoai);
                fileContent = fileContent.Replace("@e_mail", _commonDvi.Email);
                fileContent = fileContent.Replace("@ngay_ky", DateTime.Now.Day.ToString("00"));
                fileContent = fileContent.Replace("@thang_ky", DateTime.Now.Month.ToString("00"));
                fileContent = fileContent.Replace("@nam_ky", DateTime.Now.Year.ToString());
                fileContent = fileContent.Replace("@nguoi_ky", _commonDvi.NguoiKy);
                fileContent = fileContent.Replace("@NguoiKeKhai", ThongTinCongTy.NguoiKeKhai);
                // As in D03, Replace substitutes every occurrence, so only the first master
                // record's SoSoBHXH reaches the text; a record without a value prints blank.
                foreach (var ms in listMS)
                {
                    fileContent = fileContent.Replace("@so_so_bhxh", ms.SoSoBHXH.HasValue ? ms.SoSoBHXH.Value.ToString() : string.Empty);
                }
                int i = 1;
                string str1 = fileContent.Substring(0, fileContent.IndexOf("@loop_start"));
                // The +1 skips the character right after @loop_end, as in D03; a missing
                // @loop_start throws and ends in the catch.
                string str2 = fileContent.Substring(fileContent.IndexOf("@loop_end") + "@loop_end".Length + 1);
                StringBuilder sb = new StringBuilder();
                sb.Append(str1);
                sb.Append(In_D05_TS_595("I", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "Nghỉ đẻ, khám thai, sẩy thai, nạo, hút thai, phá thai" }, true));
                string strAdd = In_D05_TS_595("1", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "Phần lương cơ bản đóng BHXH" });
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 1).ToList().ForEach(dt => In_D05_TS_595_ToXMLString(ref i, dt, sb));
                if (i == 1)
                {
                    strAdd = In_D05_TS_595("", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "" });
                    sb.Append(strAdd);
                }
                i = 1;
                strAdd = In_D05_TS_595("2", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "Phần Bảo hiểm xã hội tự nguyện" });
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 2).ToList().ForEach(dt => In_D05_TS_595_ToXMLString(ref i, dt, sb));
                if (i == 1)
                {
                    strAdd = In_D05_TS_595("", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "" });
                    sb.Append(strAdd);
                }
                i = 1;
                // The total labelled I + II is summed over the Loai 1 rows only, as in D03.
                IEnumerable<nhibernateCor.Domain.hs_D05TS_595_dt> listDT1 = listDT.Where(o => o.Loai == 1);
                strAdd = TinhTong_D05(listDT1, "I + II");
                sb.Append(strAdd);
                strAdd = In_D05_TS_595("II", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "THAI SẢN" }, true);
                sb.Append(strAdd);
                strAdd = In_D05_TS_595("3", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "Phần lương cơ bản đóng BHXH" }, false);
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 3).ToList().ForEach(dt => In_D05_TS_595_ToXMLString(ref i, dt, sb));
                if (i == 1)
                {
                    strAdd = In_D05_TS_595("", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "" }, false);
                    sb.Append(strAdd);
                }
                i = 1;
                strAdd = In_D05_TS_595("4", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "Phần Bảo hiểm xã hội tự nguyện" }, false);
                sb.Append(strAdd);
                listDT.Where(o => o.Loai == 4).ToList().ForEach(dt => In_D05_TS_595_ToXMLString(ref i, dt, sb));
                if (i == 1)
                {
                    strAdd = In_D05_TS_595("", new nhibernateCor.Domain.hs_D05TS_595_dt() { HoTen = "" }, false);
                    sb.Append(strAdd);
                }
                // The total labelled III is summed over the Loai 3 rows only.
                IEnumerable<nhibernateCor.Domain.hs_D05TS_595_dt> listDT2 = listDT.Where(o => o.Loai == 3);
                strAdd = TinhTong_D05(listDT2, "III");
                sb.Append(strAdd);
                sb.Append(str2);
                // Written in one call, replacing any file of that name; the path is returned after
                // the write succeeds.
                File.WriteAllText(fileOutput1, sb.ToString());
                return fileOutput1;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }
    }
}
