/*
 * Produces output files in a per-day folder under the application's startup directory, named from
 * a timestamp, a new GUID and the caller's name. PrintDocument fills an HTML template: it cuts the
 * template into a fixed head, a repeated block and a fixed tail, then appends one rendered copy of
 * the block per record. The three Write_XML writers map header (ms) and detail (dt) record lists
 * onto D01, D02 or D03 model objects and hand them to GenerateXML.CreatePO. The D02 and D03
 * writers then reread the XML and patch literal text in it. The XML writers catch every exception,
 * show it through FormatProcess.ShowException and return null, while the HTML path lets exceptions
 * reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using vBHXH.Base;
using nhibernateCor.Domain;
using System.IO;
using vBHXH.Models.HoSoVN.D02_IVAN;
using vBHXH.Models.HoSoVN.D03_IVAN;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        #region ============== WRITE DATA ==============
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string PrintDocument<T>(string FileOutput, string TemplateFile, List<T> dt, CommonDVi _commonDvi, CallPrint<T> callPrint)
        {
            // The output path is computed first, so the dated folder is created even when reading
            // the template fails afterwards.
            string FileNameOutput = SetupFileFolderExport(FileOutput, ".html");

            string content = GetContentTemplateFile(TemplateFile);
            content = content.Replace("@Date000", GetAddressTimeFormat(_commonDvi));

            string tempContent = "";
            ProcessTemplate(content, out string FirstText, out string LastText, out tempContent);

            StringBuilder sb = new StringBuilder();
            sb.Append(FirstText);
            // callPrint always receives the same unfilled block and must return that record's
            // filled copy. Copies are appended in list order.
            dt.ForEach(z => { sb.Append(callPrint(tempContent, z, _commonDvi)); });
            sb.Append(LastText);

            System.IO.File.WriteAllText(FileNameOutput, sb.ToString());
            return FileNameOutput;
        }

        /// <summary>
        /// Marker lengths are 21 for the start marker and 19 for the end marker. Example:
        /// "A&lt;!--(START_CHANGE)--&gt;B&lt;!--(END_CHANGE)--&gt;\nC" gives start=1, end=23,
        /// FirstText "A", block length 23-1-21=1 ("B"), and LastText from index 23+19+1=43 ("C").
        /// The extra +1 skips the one character that follows the end marker. A missing marker
        /// yields IndexOf -1 and a negative Substring length, which throws. An end marker at the
        /// very end of the text also throws, and so does an end marker placed before the start
        /// marker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void ProcessTemplate(string content, out string FirstText, out string LastText, out string TemplateContent)
        {
            int index_startchange = content.IndexOf("<!--(START_CHANGE)-->"); //Đoạn bên trước bắt đầu lặp
            int index_endchange = content.IndexOf("<!--(END_CHANGE)-->"); //Đoạn bên sau bắt đầu lặp

            //Đoạn ko cho lặp
            LastText = content.Substring(index_endchange + "<!--(END_CHANGE)-->".Length + 1);
            FirstText = content.Substring(0, (index_startchange));
            // The repeated block is only the text between the markers. Each record appends one
            // copy of it between FirstText and LastText.
            TemplateContent = content.Substring(index_startchange + "<!--(START_CHANGE)-->".Length, index_endchange - index_startchange - "<!--(START_CHANGE)-->".Length);
        }

        /// <summary>
        /// Builds StartupPath\DOC\&lt;day-month-year&gt; with day and month unpadded, and creates
        /// the folder if it does not exist. The file name is the timestamp from
        /// ConvertLongDateSignToString, a fresh GUID, FileOutput and the extension, joined by
        /// underscores. The GUID keeps two exports with the same timestamp and name from
        /// overwriting each other. The three XML writers below build their paths the same way
        /// inline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string SetupFileFolderExport(string FileOutput, string extension = ".html")
        {
            string datenow = DateTime.Now.ToString("d-M-yyyy");
            string timenow = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
            Guid _guid = Guid.NewGuid();

            string pathFolder = System.Windows.Forms.Application.StartupPath + "\\DOC\\" + datenow;
            if (!System.IO.Directory.Exists(pathFolder)) System.IO.Directory.CreateDirectory(pathFolder);

            string FileName = timenow + "_" + _guid.ToString() + "_" + FileOutput + extension;
            return pathFolder + "\\" + FileName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetContentTemplateFile(string NameTemplateFile)
        {
            // Templates are read from the MAU_HSQT_HTML folder under the startup path. A missing
            // file throws out of ReadAllText.
            return System.IO.File.ReadAllText(System.Windows.Forms.Application.StartupPath + @"\MAU_HSQT_HTML\" + NameTemplateFile);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetAddressTimeFormat(CommonDVi common)
        {
            // Strips every occurrence of "Thành phố" and "Tỉnh" (case-sensitive) and then trims,
            // so "Tỉnh Bình Dương" becomes "Bình Dương". Day and month come from the current clock
            // without zero padding. A null ThanhPho throws.
            return string.Format("{0}, ngày {1} tháng {2} năm {3}", common.ThanhPho
                .Replace("Thành phố", "")
                .Replace("Tỉnh", "")
                .Trim(), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
        }
        #endregion


        /// <summary>
        /// Builds the D02-TS XML. Labour rows are taken from the detail list in order, and the
        /// extra-info block comes from the last header record. The method returns the file path, or
        /// null after any error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_D02_TS_595(string fileOutput, List<hs_D02TS_595_dt> listD02_595_dt, List<hs_D02TS_595_ms> listD02_595_ms)
        {
            try
            {
                string datenow = DateTime.Now.ToString("d-M-yyyy");
                string timenow = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid _guid = Guid.NewGuid();

                string pathFolder = System.Windows.Forms.Application.StartupPath + "\\DOC\\" + datenow;
                if (!System.IO.Directory.Exists(pathFolder)) System.IO.Directory.CreateDirectory(pathFolder);

                string FileName = timenow + "_" + _guid.ToString() + "_" + fileOutput + ".xml";
                string FileName_hsqt = timenow + "_" + _guid.ToString() + "_" + fileOutput + "_HSDT.xml";
                string PathFileName = pathFolder + "\\" + FileName;

                vBHXH.Models.HoSoVN.D02_IVAN.D02_TS D02 = new vBHXH.Models.HoSoVN.D02_IVAN.D02_TS();
                D02.ThongTinKhac = new vBHXH.Models.HoSoVN.D02_IVAN.ThongTinKhac();
                vBHXH.Models.HoSoVN.D02_IVAN.ThongTinKhac ttk = new vBHXH.Models.HoSoVN.D02_IVAN.ThongTinKhac();
                D02.NoiDung = new List<vBHXH.Models.HoSoVN.D02_IVAN.LaoDong>();
                List<vBHXH.Models.HoSoVN.D02_IVAN.LaoDong> LDList = new List<vBHXH.Models.HoSoVN.D02_IVAN.LaoDong>();
                // Each header record overwrites the same ttk, so only the last one counts. With no
                // header records, ttk stays a new, unfilled ThongTinKhac.
                foreach (hs_D02TS_595_ms x in listD02_595_ms)
                {
                    ttk.SoTheBHYT = x.SoTheBHYT ?? "";
                    // Null or empty sheet counts are written as "0".
                    ttk.SoToBiaSoBHXH = !ConvertProcess.StrIsNullOrEmpty(x.SoToBiaSoBHXH) ? x.SoToBiaSoBHXH : "0";
                    ttk.SoToRoiSoBHXH = !ConvertProcess.StrIsNullOrEmpty(x.SoToRoiSoBHXH) ? x.SoToRoiSoBHXH : "0";
                }
                
                D02.ThongTinKhac = ttk;

                // STT numbers the rows from 1 in input order.
                int i = 1;
                foreach (hs_D02TS_595_dt x in listD02_595_dt)
                {
                    vBHXH.Models.HoSoVN.D02_IVAN.LaoDong ld = new vBHXH.Models.HoSoVN.D02_IVAN.LaoDong();
                    ld.STT = i;
                    ld.HoTen = x.HoTen ?? "";
                    ld.MasoBHXH = x.MaSoBHXH ?? "";
                    string cv_d02 = !ConvertProcess.StrIsNullOrEmpty(x.ChucVu) ? x.ChucVu + " - " : "";
                    string pb_d02 = !ConvertProcess.StrIsNullOrEmpty(x.MaPhongBan) ? x.MaPhongBan : "";
                    // The unbraced else at the next-to-last branch belongs to the inner if, and
                    // the final else belongs to the outer if. When CV_PB is "ChucVu", both values
                    // present give "ChucVu - MaPhongBan" (for example "Kế toán - PB01"), ChucVu
                    // alone gives ChucVu, and otherwise MaPhongBan is used as is. Any other
                    // non-empty CV_PB copies ChucVu unchanged. An empty CV_PB gives ChucVu or "".
                    if (!ConvertProcess.StrIsNullOrEmpty(x.CV_PB))
                        if (x.CV_PB == "ChucVu")
                            ld.ChucVu = !ConvertProcess.StrIsNullOrEmpty(x.ChucVu) && !ConvertProcess.StrIsNullOrEmpty(x.MaPhongBan) ? x.ChucVu + " - " + x.MaPhongBan : ConvertProcess.StrIsNullOrEmpty(x.MaPhongBan) && !ConvertProcess.StrIsNullOrEmpty(x.ChucVu) ? x.ChucVu : x.MaPhongBan;
                        else ld.ChucVu = x.ChucVu;
                    else ld.ChucVu = !ConvertProcess.StrIsNullOrEmpty(x.ChucVu) ? x.ChucVu : "";
                    ld.NoiLamViec = x.NoiLamViec ?? "";
                    // Decimal points become commas, so "4500000.5" is written as "4500000,5". A
                    // null salary becomes "0", and null allowances become "".
                    ld.TienLuong = x.TienLuong != null ? x.TienLuong.Replace(".", ",") : "0";
                    ld.PhuCapCV = x.PhuCapCV != null ? x.PhuCapCV.Replace(".", ",") : "";
                    ld.PhuCapTNVK = x.PhuCapTNVK != null ? x.PhuCapTNVK.Replace(".", ",") : "";
                    ld.PhuCapTNNghe = x.PhuCapTNNghe != null ? x.PhuCapTNNghe.Replace(".", ",") : "";
                    ld.PhuCapLuong = x.PhuCapLuong ?? "";
                    ld.PhuCapBosung = x.PhuCapBoSung ?? "";
                    ld.TuThang = x.TuThang ?? "";
                    ld.DenThang = x.DenThang ?? "";
                    ld.Ghichu = x.GhiChu ?? "";
                    ld.PA = x.PA ?? "";
                    ld.TyleDong = !ConvertProcess.StrIsNullOrEmpty(x.TyleDong) ? x.TyleDong.Replace(".", ",") : "";
                    ld.TinhLai = x.TinhLai ?? "";
                    // A true DaCoSo is written as "X" and anything else as "0". An empty
                    // CoGiamChet is written as "0".
                    ld.DaCoSo = ConvertProcess.ToBool(x.DaCoSo) ? "X" : "0";
                    ld.NgayChet = x.NgayChet ?? "";
                    ld.CoGiamChet = ConvertProcess.IsNullOrEmpty(x.CoGiamChet) ? "0" : x.CoGiamChet;
                    ld.MucHuong = x.MucHuong ?? "";
                    ld.MaPhongBan = x.MaPhongBan ?? "";
                    ld.MavungSS = x.MaVungSS ?? "";
                    ld.MavungLTT = x.MaVungLTT ?? "";
                    ld.ID = x.ID_D02 ?? "";
                    ld.Loai = x.Loai ?? "";
                    ld.NgaySinh = ConvertProcess.ToStringByCCNS2(x.NgaySinh, ConvertProcess.ToInt(x.CCNS));
                    // Gender "0" maps to "1", any other non-empty value maps to "2", and an empty
                    // value stays empty.
                    ld.GioiTinh = ConvertProcess.IsNotNullOrEmpty(x.GioiTinh) ? x.GioiTinh == "0" ? "1" : "2" : string.Empty;
                    ld.CMND = x.CMND ?? "";
                    // NhomChucVu selects which of the four position date pairs receives
                    // TuNgayChucVu/DenNgayChucVu. Values other than "0" to "3" leave every pair
                    // unset.
                    if (x.NhomChucVu == "0")
                    {
                        ld.Vtvl_nql_tungay = x.TuNgayChucVu ?? "";
                        ld.Vtvl_nql_denngay = x.DenNgayChucVu ?? "";
                    }
                    else if (x.NhomChucVu == "1")
                    {
                        ld.Vtvl_cmktbc_tungay = x.TuNgayChucVu ?? "";
                        ld.Vtvl_cmktbc_denngay = x.DenNgayChucVu ?? "";
                    }
                    else if (x.NhomChucVu == "2")
                    {
                        ld.Vtvl_cmktbt_tungay = x.TuNgayChucVu ?? "";
                        ld.Vtvl_cmktbt_denngay = x.DenNgayChucVu ?? "";
                    }
                    else if (x.NhomChucVu == "3")
                    {
                        ld.Vtvl_khac_tungay = x.TuNgayChucVu ?? "";
                        ld.Vtvl_khac_denngay = x.DenNgayChucVu ?? "";
                    }

                    ld.Nndh_tungay = x.TuNgayDocHai ?? "";
                    ld.Nndh_denngay = x.DenNgayDocHai ?? "";

                    // Contract type "0" records only a start date. Types "1" and "2" record both
                    // dates in their own fields, and any other value records none.
                    if (x.LoaiHDLD == "0")
                    {
                        ld.Hdld_tungay = x.TuNgayHDLD ?? "";
                    }
                    else if (x.LoaiHDLD == "1")
                    {
                        ld.Hdld_xdth_tungay = x.TuNgayHDLD ?? "";
                        ld.Hdld_xdth_denngay = x.DenNgayHDLD ?? "";
                    }
                    else if (x.LoaiHDLD == "2")
                    {
                        ld.Hdld_khac_tungay = x.TuNgayHDLD ?? "";
                        ld.Hdld_khac_denngay = x.DenNgayHDLD ?? "";
                    }

                    LDList.Add(ld);
                    i += 1;
                }

                D02.NoiDung = LDList;
                D02.Cky = "";

                // CreatePO writes the file. It is then reread, the exact text "<ThongTinKhac />"
                // is removed, and the file is rewritten with WriteAllText as UTF-8 without a byte
                // order mark. A ThongTinKhac element in any other form is left untouched.
                GenerateXML.CreatePO(D02, PathFileName);

                string D02_2 = System.IO.File.ReadAllText(PathFileName);
                D02_2 = D02_2.Replace("<ThongTinKhac />", "");
                System.IO.File.WriteAllText(PathFileName, D02_2);

                return PathFileName;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and reported as null, so callers must check the
                // returned path.
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds the D03-TS XML. The extra-info block is filled from header records, with the last
        /// one winning, and one labour row is written per detail record. The method returns the
        /// path, or null after any error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_D03_TS_595(string fileOutput, List<hs_D03TS_595_dt> listD03_595_dt, List<hs_D03TS_595_ms> listD03_595_ms)
        {
            try
            {
                string datenow = DateTime.Now.ToString("d-M-yyyy");
                string timenow = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid _guid = Guid.NewGuid();

                string pathFolder = System.Windows.Forms.Application.StartupPath + "\\DOC\\" + datenow;
                if (!System.IO.Directory.Exists(pathFolder)) System.IO.Directory.CreateDirectory(pathFolder);

                string FileName = timenow + "_" + _guid.ToString() + "_" + fileOutput + ".xml";
                string FileName_hsqt = timenow + "_" + _guid.ToString() + "_" + fileOutput + "_HSDT.xml";
                string PathFileName = pathFolder + "\\" + FileName;

                vBHXH.Models.HoSoVN.D03_IVAN.D03_TS D03 = new vBHXH.Models.HoSoVN.D03_IVAN.D03_TS();
                D03.ThongTinKhac = new vBHXH.Models.HoSoVN.D03_IVAN.ThongTinKhac();
                List<vBHXH.Models.HoSoVN.D03_IVAN.LaoDong> LDList = new List<vBHXH.Models.HoSoVN.D03_IVAN.LaoDong>();
                // LoaiDoiTuong keeps the last header's DoiTuongThamGia for the patch after
                // serialization. With no header records it stays "", and only SoTheBHYT is set, to
                // empty.
                string LoaiDoiTuong = "";
                if (listD03_595_ms.Count > 0)
                {
                    foreach (hs_D03TS_595_ms x in listD03_595_ms)
                    {
                        // A missing SoTheBHYT is written as empty.
                        D03.ThongTinKhac.SoTheBHYT = x.SoTheBHYT.HasValue ? x.SoTheBHYT.Value.ToString() : "";
                        // Keeps the first 7 characters, so "1234567.89" becomes "1234567". A
                        // non-empty value shorter than 7 characters throws inside Substring, and
                        // the method then returns null.
                        D03.ThongTinKhac.LuongCoSo = ConvertProcess.IsNotNullOrEmpty(x.LuongCoSo) ? x.LuongCoSo.Substring(0, 7) : "";
                        D03.ThongTinKhac.LoaiDoiTuong = x.DoiTuongThamGia ?? "";
                        D03.ThongTinKhac.HinhThucTinh = ConvertProcess.IsNullOrEmpty(x.HinhThucTinh) ? "0" : x.HinhThucTinh;
                        D03.ThongTinKhac.NguonDong = x.NguonDong ?? "";
                        D03.ThongTinKhac.TyleNSNN = ConvertProcess.IsNotNullOrEmpty(x.TyLeNSNN) ? x.TyLeNSNN.ToString() : "0";
                        D03.ThongTinKhac.TenDoiTuong = CaseClass.GetTenKhoiKCB(x.DoiTuongThamGia);
                        LoaiDoiTuong = x.DoiTuongThamGia;
                    }
                }
                else
                {
                    D03.ThongTinKhac.SoTheBHYT = "";
                }

                int i = 1;

                foreach(hs_D03TS_595_dt x in listD03_595_dt)
                {
                    vBHXH.Models.HoSoVN.D03_IVAN.LaoDong ld = new vBHXH.Models.HoSoVN.D03_IVAN.LaoDong();
                    // Post-increment gives the first row STT 1.
                    ld.STT = i++;
                    ld.HoTen = x.HoTen;
                    ld.MasoBHXH = x.MaSoBHXH ?? "";
                    ld.NgaySinh = ConvertProcess.ToStringByCCNS(x.NgaySinh, ConvertProcess.ToInt(x.CCNS));
                    ld.GioiTinh = x.GioiTinh.HasValue ? x.GioiTinh.ToString() : "";
                    // Gender "0" maps to "1", any other value maps to "2", and a missing value
                    // stays empty.
                    ld.GioiTinh = ld.GioiTinh.Equals("0") ?  "1" : ld.GioiTinh.Equals("") ? "" : "2";
                    ld.MaTinhBenhVien = x.MaTinh_BV ?? "";
                    ld.MaBenhVien = x.Ma_BV ?? "";
                    ld.NgayBienLai = x.NgayBienLai ?? "";
                    ld.SoBienLai = x.SoBienLai ?? "";
                    // The ?? operator replaces only null, so an empty TienDong stays empty. The
                    // IsNullOrEmpty checks used below turn empty values into "0" as well.
                    ld.Tiendong = x.TienDong ?? "0";
                    ld.TyleNSDP = ConvertProcess.IsNullOrEmpty(x.TyLeNSDP) ?  "0" : x.TyLeNSDP;
                    ld.TuNgay = x.TuNgay ?? "";
                    ld.Sothang = ConvertProcess.IsNullOrEmpty(x.SoThang) ? "0" : x.SoThang;
                    ld.NgayChet = x.NgayChet ?? "";
                    ld.CoGiamChet = x.CoGiamChet ?? "";
                    ld.Ghichu = x.GhiChu ?? "";
                    ld.CCNS = ConvertProcess.IsNullOrEmpty(x.CCNS) ? "0" : x.CCNS;
                    ld.PA = x.PA ?? "";
                    ld.MavungSS = x.MaVungSS ?? "";
                    ld.MucHuong = x.MucHuongBHYT ?? "";
                    ld.ID = x.ID_TK01 ?? "";
                    ld.Loai = x.Loai.HasValue ? x.Loai.Value.ToString() : "";
                    ld.MaPhongBan = x.MaPhongBan ?? "";
                    ld.Matinh_DangSS = x.MaTinh_DangSS ?? "";
                    ld.Mahuyen_DangSS = x.MaHuyen_DangSS ?? "";
                    ld.Maxa_DangSS = x.MaXa_DangSS ?? "";
                    ld.Diachi_DangSS = x.DiaChi_DangSS ?? "";
                    // Prefers TyLeHoTroKhac when it is non-empty, then HoTroKhac, and falls back
                    // to "0".
                    ld.HotroKhac = ConvertProcess.IsNotNullOrEmpty(x.TyLeHoTroKhac) ? x.TyLeHoTroKhac : (x.HoTroKhac ?? "0");
                    LDList.Add(ld);
                }

                D03.NoiDung = LDList;
                D03.Cky = "";

                GenerateXML.CreatePO(D03, PathFileName);

                string D03_2 = System.IO.File.ReadAllText(PathFileName);

                // Only this exact serialized element is rewritten, and it is replaced by the last
                // header's DoiTuongThamGia. A null or empty value yields an empty Loaidoituong
                // element. As in D02, the file is rewritten as UTF-8 without a byte order mark.
                D03_2 = D03_2.Replace("<Loaidoituong>595_D03205t</Loaidoituong>", "<Loaidoituong>"+ LoaiDoiTuong + "</Loaidoituong>");
                System.IO.File.WriteAllText(PathFileName, D03_2);

                return PathFileName;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// Writes the D01-TS list of documents (bảng kê hồ sơ) as its gateway XML: title and
        /// attachments from the last header record, one BangKe entry per document. Returns the
        /// file's path, or null after an error.
        /// </summary>
        public static string Write_XML_D01_TS_595(string fileOutput, List<hs_D01TS_595_dt> listD01_595_dt, List<hs_D01TS_595_ms> listD01_595_ms)
        {
            try
            {
                string datenow = DateTime.Now.ToString("d-M-yyyy");
                string timenow = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid _guid = Guid.NewGuid();

                string pathFolder = System.Windows.Forms.Application.StartupPath + "\\DOC\\" + datenow;
                if (!System.IO.Directory.Exists(pathFolder)) System.IO.Directory.CreateDirectory(pathFolder);
                string PathFileName = pathFolder + "\\" + timenow + "_" + _guid.ToString() + "_" + fileOutput + ".xml";

                vBHXH.Models.HoSoVN.D01_IVAN.D01_TS D01 = new vBHXH.Models.HoSoVN.D01_IVAN.D01_TS();
                // Each header record overwrites TenBangKe and KemTheo, so the last one wins. With
                // no header records, neither field is set here.
                foreach (hs_D01TS_595_ms x in listD01_595_ms)
                {
                    D01.NoiDung.TenBangKe = x.TenBangKe ?? "";
                    D01.NoiDung.KemTheo = x.KemTheo ?? "";
                }
                // BangKe is assigned a new list before filling, so it holds exactly the detail
                // rows in input order.
                D01.NoiDung.BangKe = new List<vBHXH.Models.HoSoVN.D01_IVAN.ThongTin>();
                int i = 1;
                foreach (hs_D01TS_595_dt x in listD01_595_dt)
                {
                    D01.NoiDung.BangKe.Add(new vBHXH.Models.HoSoVN.D01_IVAN.ThongTin
                    {
                        STT = (i++).ToString(),
                        HoTen = x.HoTen ?? "",
                        MasoBHXH = x.MasoBHXH ?? "",
                        TenLoaiVanBan = x.TenLoaiVanBan ?? "",
                        SoVanBan = x.SoVanBan ?? "",
                        NgayBanHanh = x.NgayBanHanh ?? "",
                        NgayHieuLuc = x.NgayHieuLuc ?? "",
                        CoQuanBanHanh = x.CoQuanBanHanh == null ? "" : x.CoQuanBanHanh.ToString(),
                        TrichYeu = x.TrichYeu ?? "",
                        NoiDungThamDinh = x.NoiDungThamDinh ?? ""
                    });
                }

                // Unlike D02 and D03, the D01 file is kept exactly as the serializer wrote it.
                GenerateXML.CreatePO(D01, PathFileName);
                return PathFileName;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and reported as null.
                FormatProcess.ShowException(ex);
                return null;
            }
        }
    }
}
