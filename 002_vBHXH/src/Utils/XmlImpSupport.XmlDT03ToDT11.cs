/*
 * Turns lists of stored records of several kinds into XML files, one writer per form from DT03 to
 * DT11, each placed in a per-day folder under the application's startup path. Every writer builds
 * a unique file name from a timestamp text, a fresh GUID, a tag and the caller's FileOutput. It
 * then copies each input record into a new ChungTu object, replacing null strings with empty ones,
 * attaches that list as the root's NoiDung with an empty Cky, and passes the root to
 * GenerateXML.CreatePO to write the file. The DT03 to DT08 writers then read the file back and
 * rewrite it, while the DT09 to DT11 writers return straight after CreatePO. The methods share no
 * fields, so each call stands alone, and any exception is passed to FormatProcess.ShowException
 * and turned into a null return that callers must check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using nhibernateCor.Domain;
using System.Runtime.CompilerServices;
using vBHXH.Models.HoSoVN;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        #region Gray

        /// <summary>
        /// Writes the hs_GCS_636 records as one DT03 XML file and returns its full path, or null
        /// after any exception. An empty list still produces a file whose NoiDung is empty, while a
        /// null list throws at the foreach and so also returns null. NoInlining stops the JIT from
        /// inlining the method, so it keeps its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT03_595(string FileOutput, List<hs_GCS_636> lst)
        {
            // One try covers folder creation, parsing and serialization alike, so every failure
            // ends the same way: a non-numeric DanToc, a short Ma_BV or a refused disk write each
            // stops the whole batch and yields null.
            try
            {
                // Naming the folder after today's yyyyMMdd text gathers every file written on the
                // same day into one folder.
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                // TimeT comes from ConvertProcess.ConvertLongDateSignToString, which sets its
                // format, and it leads the file name.
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                // The fresh GUID keeps names apart even when two calls share the same TimeT and
                // FileOutput.
                Guid g = Guid.NewGuid();
                // The path is joined with literal backslashes relative to the folder holding the
                // executable, giving the form <startup>\bin\DAU_RA_XML\<yyyyMMdd>.
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                // Directory.CreateDirectory also creates missing bin and DAU_RA_XML parents; the
                // Exists check only skips the call when the day folder is already there.
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                // The name has the form TimeT-GUID-GXNangSuatLD-FileOutput.xml. FileOutput is
                // inserted unchanged, so characters that Windows rejects in file names make the
                // write throw and the method return null.
                string FileName = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + ".xml";
                string FileName2 = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + "-ST255.xml";
                string path = pathFolder + "\\" + FileName;
                // DT03 is the root that gets serialized; lst_ct collects one ChungTu for each
                // input record, in input order.
                vBHXH.Models.HoSoVN.DT03_IVAN.DT03 DT03 = new vBHXH.Models.HoSoVN.DT03_IVAN.DT03();
                vBHXH.Models.HoSoVN.DT03_IVAN.ChungTu ct = new vBHXH.Models.HoSoVN.DT03_IVAN.ChungTu();
                List<vBHXH.Models.HoSoVN.DT03_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT03_IVAN.ChungTu>();
                foreach (hs_GCS_636 item in lst)
                {
                    // Each record needs a fresh ChungTu: if one object were reused, the list would
                    // hold the same reference many times, and every entry would show the last
                    // record's values.
                    ct = new vBHXH.Models.HoSoVN.DT03_IVAN.ChungTu();
                    // The ?? "" pattern used throughout turns a null source field into an empty
                    // string on the output object.
                    ct.ID = item.IdC70A ?? "";
                    ct.MaTinhBenhVien = item.MaTinh_BV ?? "";
                    // Only the first three characters of Ma_BV are kept, so "ABCDE" gives "ABC". A
                    // non-empty code shorter than three characters makes Substring throw
                    // ArgumentOutOfRangeException, and the outer catch turns that into a null
                    // return for the whole batch.
                    ct.MaBenhVien = ConvertProcess.IsNotNullOrEmpty(item.Ma_BV) ? item.Ma_BV.Substring(0, 3) : "";
                    ct.So = item.So ?? "";
                    ct.Quyen = item.QuyenStr ?? "";
                    ct.HoTenMe = item.HoTenMe ?? "";
                    ct.NamSinh = item.NamSinh ?? "";
                    ct.DiaChiElbevoTru = item.DiaChi ?? "";
                    ct.SoCMND = item.SoCMND ?? "";
                    // DanToc must hold integer text. int.Parse("5") gives 5, which the D3 format
                    // pads to "005", and the literal D in front gives "D005"; "12" gives "D012". A
                    // value above 999 keeps all its digits, so "1234" gives "D1234", and
                    // non-numeric text throws FormatException.
                    ct.MaDanToc = !ConvertProcess.StrIsNullOrEmpty(item.DanToc) ? string.Format("D{0:D3}", int.Parse(item.DanToc)) ?? "" : "";
                    // Keeps the first 16 characters of the stored time text. A shorter value,
                    // such as a date alone, is kept whole.
                    ct.ThoiGianSinh = ConvertProcess.IsNotNullOrEmpty(item.ThoiGianSinh) ? item.ThoiGianSinh.Substring(0, Math.Min(16, item.ThoiGianSinh.Length)) : "";
                    // SoConSinh, HinhThucSinh and CanNangCon are written as the text that ToString
                    // returns for their type, with no padding or code prefix.
                    ct.SoConSinh = item.SoConSinh.ToString() ?? "";
                    ct.HinhThucSinh = item.HinhThucSinh.ToString() ?? "";
                    // A non-empty GioiTinhCon that contains "Nam" (a case-sensitive match) becomes
                    // "Nam". Every other non-empty value becomes "Nữ", and a null or empty value
                    // gives "".
                    if (ConvertProcess.IsNotNullOrEmpty(item.GioiTinhCon))
                        ct.GioiTinhCon = item.GioiTinhCon.Contains("Nam") ? "Nam" : "Nữ";
                    else
                        ct.GioiTinhCon = "";
                    ct.CanNangCon = item.CanNangCon.ToString() ?? "";
                    ct.TenConDuKien = item.TenConDuKien ?? "";
                    ct.GhiChu = item.GhiChu ?? "";
                    lst_ct.Add(ct);
                }
                // NoiDung is set only after the loop, and the list keeps the order of lst.
                DT03.NoiDung = lst_ct;
                // Cky is set to an empty string; nothing in this method fills it.
                DT03.Cky = "";
                // CreatePO is relied on to write the file at path, because the next line reads it
                // back from there.
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT03_IVAN.DT03>(DT03, path);
                // Reading the text and writing it back with File.WriteAllText re-saves the file as
                // UTF-8 without a byte-order mark, whatever encoding CreatePO used; ReadAllText
                // honours a byte-order mark if the file has one.
                string ten = File.ReadAllText(path);
                File.WriteAllText(path, ten);
                // The caller receives the full path of the .xml file.
                return path;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers learn of a failure only through the
                // null result.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Writes the hs_GDYK_636 records as one DT04 XML file with the same folder, naming,
        /// mapping, serialization and rewrite steps as the DT03 writer, and returns the path or
        /// null after any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT04_595(string FileOutput, List<hs_GDYK_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                // The same GXNangSuatLD tag as in the DT03 writer goes into the name, so the two
                // writers' files differ only by TimeT, GUID and FileOutput.
                string FileName = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + ".xml";
                string FileName2 = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + "-ST255.xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT04_IVAN.DT04 DT04 = new vBHXH.Models.HoSoVN.DT04_IVAN.DT04();
                vBHXH.Models.HoSoVN.DT04_IVAN.ChungTu ct = new vBHXH.Models.HoSoVN.DT04_IVAN.ChungTu();
                List<vBHXH.Models.HoSoVN.DT04_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT04_IVAN.ChungTu>();
                // dt is declared once outside the loop, but TryParse overwrites it on every pass,
                // so no date carries over from one record to the next.
                DateTime dt;
                foreach (hs_GDYK_636 item in lst)
                {
                    ct = new vBHXH.Models.HoSoVN.DT04_IVAN.ChungTu();
                    // TryParse uses the current culture and never throws. When NgayVanBan is null,
                    // empty or unparseable, dt becomes DateTime.MinValue.
                    DateTime.TryParse(item.NgayVanBan,out dt);
                    ct.ID = item.IdC70A ?? "";
                    ct.SoGDYK = item.SoGDYK ?? "";
                    ct.HDGDYK = item.HDGDYK ?? "";
                    ct.NgayGDYK = item.NgayGDYK ?? "";
                    ct.HoTen = item.HoTen ?? "";
                    ct.NgaySinh = item.NgaySinh ?? "";
                    ct.DiaChi = item.DiaChi ?? "";
                    // DinhDanh is filled from the record's SoCMND.
                    ct.DinhDanh = item.SoCMND ?? "";
                    ct.SoSoBHXH = item.SoSoBHXH ?? "";
                    ct.NguoiDeNghi = item.NguoiDeNghi ?? "";
                    // VanBanDeNghi is the parsed date as eight yyyyMMdd digits followed directly
                    // by SoVanBan with no separator, and a null SoVanBan adds nothing. If
                    // NgayVanBan is non-empty but unparseable, the prefix is "00010101", the
                    // yyyyMMdd text of DateTime.MinValue.
                    ct.VanBanDeNghi = ConvertProcess.IsNotNullOrEmpty(item.NgayVanBan) ? dt.ToString("yyyyMMdd")+item.SoVanBan : "";
                    ct.KhamGiamDinh = item.KhamGiamDinh ?? "";
                    ct.BenhCanGiamDinh = item.BenhCanGiamDinh ?? "";
                    ct.DangHuongCheDo = item.DangHuongCheDo ?? "";
                    ct.KetLuanGiamDinh = item.KetLuanGiamDinh ?? "";
                    // TyLeSuyGiam goes through Convert.ToInt32 and the same D plus three-digit
                    // format as the ethnic code, so "45" gives "D045" and "5" gives "D005". Text
                    // that is not a whole number, such as "45.5", throws FormatException and the
                    // whole call returns null.
                    ct.TyLeSuyGiam = ConvertProcess.IsNotNullOrEmpty(item.TyLeSuyGiam) ? string.Format("D{0:D3}", Convert.ToInt32(item.TyLeSuyGiam)) : "";
                    // DeNghi is filled from the record's GhiChu.
                    ct.DeNghi = item.GhiChu ?? "";
                    lst_ct.Add(ct);
                }
                DT04.NoiDung = lst_ct;
                DT04.Cky = "";
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT04_IVAN.DT04>(DT04, path);
                // The same read-back and rewrite as in the DT03 writer leaves the file as UTF-8
                // without a byte-order mark.
                string ten = File.ReadAllText(path);
                File.WriteAllText(path, ten);
               return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Writes the hs_XNDT_636 records as one DT05 XML file with the same steps as the DT03
        /// writer. Every field is copied as it is, with nulls turned into empty strings, and no
        /// field is truncated or reformatted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT05_595(string FileOutput, List<hs_XNDT_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                string FileName = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + ".xml";
                string FileName2 = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + "-ST255.xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT05_IVAN.DT05 DT05 = new vBHXH.Models.HoSoVN.DT05_IVAN.DT05();
                vBHXH.Models.HoSoVN.DT05_IVAN.ChungTu ct = new vBHXH.Models.HoSoVN.DT05_IVAN.ChungTu();
                List<vBHXH.Models.HoSoVN.DT05_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT05_IVAN.ChungTu>();
                foreach (hs_XNDT_636 item in lst)
                {
                    ct = new vBHXH.Models.HoSoVN.DT05_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    ct.HoTen = item.HoTen ?? "";
                    ct.NgaySinh = item.NgaySinh ?? "";
                    ct.SoTheBHYT = item.SoTheBHYT ?? "";
                    ct.DonViLamViec = item.DonViLamViec ?? "";
                    // ChanDoan is taken from the source property ChuanDoan.
                    ct.ChanDoan = item.ChuanDoan ?? "";
                    // SoNgayNghi is written as its ToString text.
                    ct.SoNgayNghi = item.SoNgayNghi.ToString() ?? "";
                    ct.TuNgay = item.TuNgay ?? "";
                    ct.DenNgay = item.DenNgay ?? "";
                    lst_ct.Add(ct);
                }
                DT05.NoiDung = lst_ct;
                DT05.Cky = "";
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT05_IVAN.DT05>(DT05, path);
                // The file is rewritten as UTF-8 without a byte-order mark, as in the DT03 writer.
                string ten = File.ReadAllText(path);
                File.WriteAllText(path, ten);
                return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Writes the hs_TTBA_636 records as one DT06 XML file with the same steps as the DT03
        /// writer, and returns the path or null after any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT06_595(string FileOutput, List<hs_TTBA_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                string FileName = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + ".xml";
                string FileName2 = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + "-ST255.xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT06_IVAN.DT06 DT06 = new vBHXH.Models.HoSoVN.DT06_IVAN.DT06();
                vBHXH.Models.HoSoVN.DT06_IVAN.ChungTu ct = new vBHXH.Models.HoSoVN.DT06_IVAN.ChungTu();
                List<vBHXH.Models.HoSoVN.DT06_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT06_IVAN.ChungTu>();
                foreach (hs_TTBA_636 item in lst)
                {
                    ct = new vBHXH.Models.HoSoVN.DT06_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    // Unlike the DT03 writer, this one keeps the whole Ma_BV value, so a short
                    // code cannot make it throw.
                    ct.MaBenhVien = item.Ma_BV ?? "";
                    ct.HoTen = item.HoTen ?? "";
                    // GioiTinh uses the same rule as GioiTinhCon in the DT03 writer: text
                    // containing "Nam" gives "Nam", any other non-empty text gives "Nữ", and empty
                    // gives "".
                    ct.GioiTinh = ConvertProcess.IsNotNullOrEmpty(item.GioiTinh) ? item.GioiTinh.Contains("Nam") ? "Nam" : "Nữ" : "";
                    // DanToc is formatted as D plus at least three digits, and a non-numeric value
                    // stops the whole batch.
                    ct.MaDanToc = !ConvertProcess.StrIsNullOrEmpty(item.DanToc) ? string.Format("D{0:D3}", int.Parse(item.DanToc)) ?? "" : "";
                    ct.SoTheBHYT = item.SoTheBHYT ?? "";
                    ct.NgheNghiep = item.NgheNghiep ?? "";
                    ct.NoiCongTac = item.NoiCongTac ?? "";
                    ct.DiaChi = item.DiaChi ?? "";
                    // Admission and discharge times are each cut to their first 16 characters.
                    // A shorter value, such as the date alone that the screen saves, is kept whole.
                    ct.NgayGioVaoVien = ConvertProcess.IsNotNullOrEmpty(item.NgayGioVaoVien) ? item.NgayGioVaoVien.Substring(0, Math.Min(16, item.NgayGioVaoVien.Length)) : "";
                    ct.NgayGioRaVien = ConvertProcess.IsNotNullOrEmpty(item.NgayGioRaVien) ? item.NgayGioRaVien.Substring(0, Math.Min(16, item.NgayGioRaVien.Length)) : "";
                    // The admission and discharge diagnoses come from ChuanDoanLucVao and
                    // ChuanDoanLucRa.
                    ct.ChanDoanVaoVien = item.ChuanDoanLucVao ?? "";
                    ct.ChanDoanRaVien = item.ChuanDoanLucRa ?? "";
                    ct.TomTatBenhAn = item.TomTatBenhAn ?? "";
                    ct.GhiChu = item.GhiChu ?? "";
                    lst_ct.Add(ct);
                }
                DT06.NoiDung = lst_ct;
                DT06.Cky = "";
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT06_IVAN.DT06>(DT06, path);
                // The file is rewritten as UTF-8 without a byte-order mark, as in the DT03 writer.
                string ten = File.ReadAllText(path);
                File.WriteAllText(path, ten);
                return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Writes the hs_GKSTL_636 records as one DT07 XML file with the same steps as the DT03
        /// writer, and returns the path or null after any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT07_595(string FileOutput, List<hs_GKSTL_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                string FileName = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + ".xml";
                string FileName2 = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + "-ST255.xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT07_IVAN.DT07 DT07 = new vBHXH.Models.HoSoVN.DT07_IVAN.DT07();
                vBHXH.Models.HoSoVN.DT07_IVAN.ChungTu ct = new vBHXH.Models.HoSoVN.DT07_IVAN.ChungTu();
                List<vBHXH.Models.HoSoVN.DT07_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT07_IVAN.ChungTu>();
                foreach (hs_GKSTL_636 item in lst)
                {
                    ct = new vBHXH.Models.HoSoVN.DT07_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    ct.So = item.So ?? "";
                    ct.HoTen = item.HoTen ?? "";
                    // NgaySinh is formatted by ConvertProcess.ToStringByCCNS2, which also receives
                    // the record's CCNS converted through ConvertProcess.ToInt, so the output form
                    // depends on that helper. An empty NgaySinh gives "" without calling it.
                    ct.NgaySinh = ConvertProcess.IsNotNullOrEmpty(item.NgaySinh) ? ConvertProcess.ToStringByCCNS2(item.NgaySinh, ConvertProcess.ToInt(item.CCNS)) : "";
                    ct.GioiTinh = ConvertProcess.IsNotNullOrEmpty(item.GioiTinh) ? item.GioiTinh.Contains("Nam") ? "Nam" : "Nữ" : "";
                    // The child's, mother's and father's ethnic codes all use the D plus
                    // three-digit rule, and a non-numeric value in any one of them stops the whole
                    // batch.
                    ct.MaDanToc = !ConvertProcess.StrIsNullOrEmpty(item.DanToc) ? string.Format("D{0:D3}", int.Parse(item.DanToc)) ?? "" : "";
                    // MaQuocTich, like QuocTichMe and QuocTichCha, is copied as given without the
                    // formatting that the ethnic codes receive.
                    ct.MaQuocTich = item.QuocTich ?? "";
                    ct.NoiSinh = item.NoiSinh ?? "";
                    ct.QueQuan = item.QueQuan ?? "";
                    // SoDinhDanh is filled from SoSoBHXH.
                    ct.SoDinhDanh = item.SoSoBHXH ?? "";
                    ct.HoTenMe = item.HoTenMe ?? "";
                    ct.NamSinhMe = item.NamSinhMe ?? "";
                    ct.DanTocMe = !ConvertProcess.StrIsNullOrEmpty(item.DanTocMe) ? string.Format("D{0:D3}", int.Parse(item.DanTocMe)) ?? "" : "";
                    ct.QuocTichMe = item.QuocTichMe ?? "";
                    ct.NoiCuTruMe = item.NoiCuTruMe ?? "";
                    ct.HoTenCha = item.HoTenCha ?? "";
                    ct.NamSinhCha = item.NamSinhCha ?? "";
                    ct.DanTocCha = !ConvertProcess.StrIsNullOrEmpty(item.DanTocCha) ? string.Format("D{0:D3}", int.Parse(item.DanTocCha)) ?? "" : "";
                    ct.QuocTichCha = item.QuocTichCha ?? "";
                    ct.NoiCuTruCha = item.NoiCuTruCha ?? "";
                    lst_ct.Add(ct);
                }
                DT07.NoiDung = lst_ct;
                DT07.Cky = "";
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT07_IVAN.DT07>(DT07, path);
                // The file is rewritten as UTF-8 without a byte-order mark, as in the DT03 writer.
                string ten = File.ReadAllText(path);
                File.WriteAllText(path, ten);
                return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Writes the hs_GKTTL_636 records as one DT08 XML file with the same steps as the DT03
        /// writer, and returns the path or null after any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT08_595(string FileOutput, List<hs_GKTTL_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                string FileName = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + ".xml";
                string FileName2 = TimeT + "-" + g.ToString() + "-" + "GXNangSuatLD" + "-" + FileOutput + "-ST255.xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT08_IVAN.DT08 DT08 = new vBHXH.Models.HoSoVN.DT08_IVAN.DT08();
                vBHXH.Models.HoSoVN.DT08_IVAN.ChungTu ct = new vBHXH.Models.HoSoVN.DT08_IVAN.ChungTu();
                List<vBHXH.Models.HoSoVN.DT08_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT08_IVAN.ChungTu>();
                foreach (hs_GKTTL_636 item in lst)
                {
                    ct = new vBHXH.Models.HoSoVN.DT08_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    ct.So = item.So ?? "";
                    ct.HoTen = item.HoTen ?? "";
                    ct.NgaySinh = item.NgaySinh ?? "";
                    ct.GioiTinh = ConvertProcess.IsNotNullOrEmpty(item.GioiTinh) ? item.GioiTinh.Contains("Nam") ? "Nam" : "Nữ" : "";
                    ct.MaDanToc = !ConvertProcess.StrIsNullOrEmpty(item.DanToc) ? string.Format("D{0:D3}", int.Parse(item.DanToc)) ?? "" : "";
                    ct.MaQuocTich = item.QuocTich ?? "";
                    // Unlike the DT07 writer, SoDinhDanh here comes from the record's own
                    // SoDinhDanh.
                    ct.SoDinhDanh = item.SoDinhDanh ?? "";
                    ct.GiayToTuyThan = item.GiayToTuyThan ?? "";
                    // ThoiGianChet, read from the source property ThoiGiamChet, keeps at most its
                    // first 16 characters. A 19-character value in the form yyyy-MM-dd HH:mm:ss
                    // would become yyyy-MM-dd HH:mm, and a shorter value is kept whole.
                    ct.ThoiGianChet = ConvertProcess.IsNotNullOrEmpty(item.ThoiGiamChet) ? item.ThoiGiamChet.Substring(0, Math.Min(16, item.ThoiGiamChet.Length)) : "";
                    ct.NoiChet = item.NoiChet ?? "";
                    ct.NguyenNhanChet = item.NguyenNhanChet ?? "";
                    // MaSoGiayBaoTu is filled from MaSoGBT.
                    ct.MaSoGiayBaoTu = item.MaSoGBT ?? "";
                    ct.CoQuanCapGBT = item.CoQuanCapGBT ?? "";
                    ct.NgayCapGBT = item.NgayCapGBT ?? "";
                    lst_ct.Add(ct);
                }
                DT08.NoiDung = lst_ct;
                DT08.Cky = "";
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT08_IVAN.DT08>(DT08, path);
                // The file is rewritten as UTF-8 without a byte-order mark, as in the DT03 writer.
                string ten = File.ReadAllText(path);
                File.WriteAllText(path, ten);
                return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Adoption records (nhận nuôi con). Builds one XML file and returns its full path, or null after any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT09_595(string FileOutput, List<hs_NNC_636> lst)
        {
            // The same try and catch wraps the whole body, so any exception gives a null path.
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                // This name carries the tag DT09 in place of GXNangSuatLD, and no second -ST255
                // name is built.
                string FileName = TimeT + "-" + g.ToString() + "-" + "DT09" + "-" + FileOutput + ".xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT09_IVAN.DT09 DT = new vBHXH.Models.HoSoVN.DT09_IVAN.DT09();
                List<vBHXH.Models.HoSoVN.DT09_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT09_IVAN.ChungTu>();
                foreach (hs_NNC_636 item in lst)
                {
                    // ct is declared inside the loop, so every record gets its own object.
                    var ct = new vBHXH.Models.HoSoVN.DT09_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    ct.NoiCapTrichLuc = item.NoiCapTrichLuc ?? "";
                    ct.SoTrichLuc = item.SoTrichLuc ?? "";
                    ct.TenChaNuoi = item.TenChaNuoi ?? "";
                    // The identity numbers of the adoptive father and mother come from
                    // SoCMND_ChaNuoi and SoCMND_MeNuoi.
                    ct.SoDinhDanhChaNuoi = item.SoCMND_ChaNuoi ?? "";
                    ct.TenMeNuoi = item.TenMeNuoi ?? "";
                    ct.SoDinhDanhMeNuoi = item.SoCMND_MeNuoi ?? "";
                    ct.TenConNuoi = item.TenConNuoi ?? "";
                    ct.NgaySinhConNuoi = item.NgaySinhConNuoi ?? "";
                    ct.NoiDKNhanNuoi = item.NoiDKNhanNuoi ?? "";
                    ct.TrichLucTuSoDK = item.TrichLucTuSoDK ?? "";
                    ct.NgayNhanCon = item.NgayNhanCon ?? "";
                    lst_ct.Add(ct);
                }
                DT.NoiDung = lst_ct;
                DT.Cky = "";
                // There is no read-back and rewrite after CreatePO, so the file keeps whatever
                // encoding CreatePO wrote.
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT09_IVAN.DT09>(DT, path);
                return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Surrogacy agreements (thỏa thuận mang thai hộ). Builds one XML file and returns its full path, or null after any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT10_595(string FileOutput, List<hs_TTMTH_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                // This name carries the tag DT10.
                string FileName = TimeT + "-" + g.ToString() + "-" + "DT10" + "-" + FileOutput + ".xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT10_IVAN.DT10 DT = new vBHXH.Models.HoSoVN.DT10_IVAN.DT10();
                List<vBHXH.Models.HoSoVN.DT10_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT10_IVAN.ChungTu>();
                foreach (hs_TTMTH_636 item in lst)
                {
                    var ct = new vBHXH.Models.HoSoVN.DT10_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    // Every field is copied as it is, with no date parsing, truncation or code
                    // formatting, so any text the record holds reaches the output unchanged.
                    ct.NgayLap = item.NgayLap ?? "";
                    ct.ChungThuc = item.ChungThuc ?? "";
                    ct.TenVoNMTH = item.TenVoNMTH ?? "";
                    ct.CMNDVoNMTH = item.CMNDVoNMTH ?? "";
                    ct.TenChongNMTH = item.TenChongNMTH ?? "";
                    ct.CMNDChongNMTH = item.CMNDChongNMTH ?? "";
                    ct.TenVoMTH = item.TenVoMTH ?? "";
                    ct.CMNDVoMTH = item.CMNDVoMTH ?? "";
                    ct.TenChongMTH = item.TenChongMTH ?? "";
                    ct.CMNDChongMTH = item.CMNDChongMTH ?? "";
                    lst_ct.Add(ct);
                }
                DT.NoiDung = lst_ct;
                DT.Cky = "";
                // As in the DT09 writer, the file is returned without a rewrite and keeps
                // CreatePO's encoding.
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT10_IVAN.DT10>(DT, path);
                return path;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        /// <summary>
        /// Hand-overs of a surrogate-born child (bàn giao đứa trẻ). Builds one XML file and returns its full path, or null after any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_DT11_595(string FileOutput, List<hs_TDGDT_636> lst)
        {
            try
            {
                string NgayTao = DateTime.Now.ToString("yyyyMMdd");
                string TimeT = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid g = Guid.NewGuid();
                string pathFolder = Application.StartupPath + "\\bin\\DAU_RA_XML\\" + NgayTao;
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);
                // This name carries the tag DT11.
                string FileName = TimeT + "-" + g.ToString() + "-" + "DT11" + "-" + FileOutput + ".xml";
                string path = pathFolder + "\\" + FileName;
                vBHXH.Models.HoSoVN.DT11_IVAN.DT11 DT = new vBHXH.Models.HoSoVN.DT11_IVAN.DT11();
                List<vBHXH.Models.HoSoVN.DT11_IVAN.ChungTu> lst_ct = new List<vBHXH.Models.HoSoVN.DT11_IVAN.ChungTu>();
                foreach (hs_TDGDT_636 item in lst)
                {
                    var ct = new vBHXH.Models.HoSoVN.DT11_IVAN.ChungTu();
                    ct.ID = item.IdC70A ?? "";
                    ct.TenVoNMTH = item.TenVoNMTH ?? "";
                    ct.CMNDVoNMTH = item.CMNDVoNMTH ?? "";
                    ct.TenChongNMTH = item.TenChongNMTH ?? "";
                    ct.CMNDChongNMTH = item.CMNDChongNMTH ?? "";
                    ct.TenVoMTH = item.TenVoMTH ?? "";
                    ct.CMNDVoMTH = item.CMNDVoMTH ?? "";
                    ct.TenChongMTH = item.TenChongMTH ?? "";
                    ct.CMNDChongMTH = item.CMNDChongMTH ?? "";
                    // TenDuaTre is filled from the source property HoTenDuaTre; the other fields
                    // copy properties of the same name.
                    ct.TenDuaTre = item.HoTenDuaTre ?? "";
                    ct.NgaySinhDuaTre = item.NgaySinhDuaTre ?? "";
                    ct.NoiBanGiao = item.NoiBanGiao ?? "";
                    lst_ct.Add(ct);
                }
                DT.NoiDung = lst_ct;
                DT.Cky = "";
                // As in the DT09 and DT10 writers, the file is returned without a rewrite and
                // keeps CreatePO's encoding.
                GenerateXML.CreatePO<vBHXH.Models.HoSoVN.DT11_IVAN.DT11>(DT, path);
                return path;
            }
            catch (Exception ex)
            {
                // As in every writer here, the error is passed to ShowException rather than
                // rethrown, and null tells the caller that no file path is available.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        #endregion
    }
}
