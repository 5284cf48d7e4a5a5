/*
 * Builds two kinds of XML declaration files, D05 and TK01, from lists of database records, and
 * saves each one into a folder for the current month under the application's startup path. Each
 * writer makes a file name from the current time and a new Guid, and creates the folder if it is
 * missing. It then copies each source row into the model classes, turning null or empty values
 * into fixed defaults. It hands the filled object to GenerateXML.CreatePO to write the file, then
 * reads the text back and rewrites the XML header in place. The writers share no state, so either
 * can be called on its own, and each returns the full path or null after reporting any exception.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static vBHXH.Models.HoSoVN.TK01_IVAN;
using D05Ivan = vBHXH.Models.HoSoVN.D05_IVAN;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        #region ghi file
        /// <summary>
        /// Returns the full path of the D05 file it wrote. On any exception, including one thrown
        /// while writing or rewriting the file, it shows the error through
        /// FormatProcess.ShowException and returns null, so callers must check for null before
        /// using the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_D05_TS_595(string fileOutput, List<hs_D05TS_595_dt> listD05_595_dt, List<hs_D05TS_595_ms> listD05_595_ms)
        {
            try
            {
                // The folder name is "XML" followed by the two-digit month and four-digit year, so
                // every file written in the same month lands in the same folder.
                string strTuNgayCuoiThang = DateTime.Now.ToString("MMyyyy"); //cái này cho tên thư mục
                string strPO = ConvertProcess.ConvertLongDateSignToString(DateTime.Now); //phiên giao dịch
                Guid id = Guid.NewGuid();
                // This is a string concatenation with a backslash, so it assumes Windows path
                // separators, the same way as the join just below.
                string pathcon = Application.StartupPath + @"\XML" + strTuNgayCuoiThang;

                // The timestamp plus a new Guid keeps file names unique even when two files are
                // written in the same instant. The "_999" suffix is fixed; the sign takes its XML by
                // the extension ".xml".
                string _fileNameOutput = strPO + id.ToString() + "_" + fileOutput + "_999.xml";

                string _pathName = pathcon + "\\" + _fileNameOutput;

                // Creating the folder before serialization is needed because CreatePO writes
                // straight to _pathName and would fail if the folder does not exist yet.
                if (!Directory.Exists(pathcon))
                    Directory.CreateDirectory(pathcon);

                var objD05_TS = new D05Ivan.D05_TS();
                List<D05Ivan.LaoDong> listLaoDong = new List<D05Ivan.LaoDong>();

                // With an empty detail-header list, SoSoBHXH is set to an empty string explicitly
                // rather than left at the model's default.
                if (listD05_595_ms.Count > 0)
                {
                    foreach (var item in listD05_595_ms)
                    {
                        // Only the last row's SoSoBHXH survives the loop, since each pass
                        // overwrites the previous value. A missing SoSoBHXH is written as empty.
                        objD05_TS.ThongTinKhac.SoSoBHXH = item.SoSoBHXH.HasValue ? item.SoSoBHXH.Value.ToString() : "";
                    }
                }
                else
                {
                    objD05_TS.ThongTinKhac.SoSoBHXH = "";
                }

                // The worker STT numbering starts at 1 and follows the order of listD05_595_dt, so
                // three rows get 1, 2 and 3.
                int solaodong = 1;


                foreach (var itemD05TS595dt in listD05_595_dt)
                {
                    D05Ivan.LaoDong newLD = new D05Ivan.LaoDong();
                    newLD.STT = solaodong++;

                    newLD.HoTen = itemD05TS595dt.HoTen;
                    newLD.MasoBHXH = itemD05TS595dt.MasoBHXH ?? "";
                    newLD.Heso = itemD05TS595dt.Heso ?? "";

                    // Money fields go through ConvertProcess.ToDecimal and then
                    // decimal.ToString(), which uses the current culture's number format.
                    newLD.MucTien = ConvertProcess.ToDecimal(itemD05TS595dt.MucTien).ToString();
                    newLD.Phuongthuc = itemD05TS595dt.Phuongthuc ?? "";
                    newLD.TienHotro = ConvertProcess.ToDecimal(itemD05TS595dt.TienHotro).ToString();
                    newLD.TienTudong = ConvertProcess.ToDecimal(itemD05TS595dt.TienTudong).ToString();
                    newLD.Tyle = itemD05TS595dt.Tyle ?? "";
                    newLD.Tongtien = ConvertProcess.ToDecimal(itemD05TS595dt.Tongtien).ToString();
                    newLD.Tuthang = itemD05TS595dt.Tuthang ?? "";
                    newLD.Sothang = itemD05TS595dt.Sothang ?? "";
                    newLD.TyleNSNN = itemD05TS595dt.TyleNSNN ?? "";
                    newLD.Sothang = itemD05TS595dt.Sothang ?? "";
                    newLD.Ghichu = itemD05TS595dt.Ghichu ?? "";
                    // A missing CCNS is written as "0", while a missing Loai just below becomes an
                    // empty string.
                    newLD.CCNS = itemD05TS595dt.CCNS.HasValue ? itemD05TS595dt.CCNS.Value.ToString() : "0";
                    newLD.PA = itemD05TS595dt.PA ?? "";
                    newLD.TyleNSDP = itemD05TS595dt.TyLeNSDP ?? "";
                    newLD.TienNSDP = itemD05TS595dt.TienNSDP ?? "";
                    newLD.TyleHotroKhac = itemD05TS595dt.TyLeHoTroKhac ?? "";
                    newLD.TienHotroKhac = itemD05TS595dt.TienHoTroKhac ?? "";
                    newLD.Matinh_DangSS = itemD05TS595dt.MaTinh_DangSS ?? "";
                    newLD.Mahuyen_DangSS = itemD05TS595dt.MaHuyen_DangSS ?? "";
                    newLD.Maxa_DangSS = itemD05TS595dt.MaXa_DangSS ?? "";
                    newLD.Diachi_DangSS = itemD05TS595dt.DiaChi_DangSS ?? "";
                    // The row's ID_TK01 value is stored in the worker's ID field.
                    newLD.ID = itemD05TS595dt.ID_TK01 ?? "";
                    newLD.Loai = itemD05TS595dt.Loai.HasValue ? itemD05TS595dt.Loai.Value.ToString() : "";

                    listLaoDong.Add(newLD);
                }
                objD05_TS.NoiDung = listLaoDong;
                objD05_TS.Cky = "";

                // The object must be fully filled before this call, because the file is written
                // here and only its header text is changed afterwards.
                GenerateXML.CreatePO<D05Ivan.D05_TS>(objD05_TS, _pathName);

                // The file is read back and rewritten so that, if the header is exactly the plain
                // version-only declaration, it gains an encoding attribute. Any other header form
                // is left unchanged.
                string xmlContent = File.ReadAllText(_pathName);
                xmlContent = xmlContent.Replace("<?xml version=\"1.0\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                File.WriteAllText(_pathName, xmlContent);
                return _pathName;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return null;
            }
        }

        /// <summary>
        /// Returns the full path of the TK01 file built from D02 rows, or null after showing the
        /// exception. Family members in listthanhvien_595 are joined to each worker by matching
        /// their stt to the worker's STT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XML_TK01TS_D02_595(string fileOutput, List<hs_D02TS_595_dt> listD02_595_dt, List<ThanhVien_595> listthanhvien_595)
        {
            try
            {
                string strTuNgayCuoiThang = DateTime.Now.ToString("MMyyyy"); //cái này cho tên thư mục
                string strPO = ConvertProcess.ConvertLongDateSignToString(DateTime.Now); //phiên giao dịch
                Guid id = Guid.NewGuid();
                string pathcon = Application.StartupPath + @"\XML" + strTuNgayCuoiThang;

                // This name is built like the D05 one, but it ends with an upper-case ".XML"
                // extension.
                string _fileNameOutput = strPO + id.ToString() + "_" + fileOutput + "_999.XML";

                string _pathName = pathcon + "\\" + _fileNameOutput;

                if (!Directory.Exists(pathcon))
                    Directory.CreateDirectory(pathcon);


                var objTK01 = new TK01_TS();
                var listLaoDong = new List<LaoDong>();

                int solaodong = 1;

                // Only rows whose PhuongThuc is non-empty and converts to 3 are written. Every
                // other row is skipped and does not use up an STT number.
                foreach (var itemD02595dt in listD02_595_dt.Where(r => ConvertProcess.IsNotNullOrEmpty(r.PhuongThuc) && ConvertProcess.ToInt(r.PhuongThuc) == 3))
                {
                    LaoDong newLD = new LaoDong();
                    // solaodong goes up only after a row is added, so the written rows are
                    // numbered 1, 2, 3 with no gaps left by filtered-out rows.
                    newLD.STT = solaodong;

                    newLD.HoTen = itemD02595dt.HoTen;
                    newLD.NgaySinh = ConvertProcess.ToStringByCCNS(itemD02595dt.NgaySinh, ConvertProcess.ToInt(itemD02595dt.CCNS));
                    // Sex codes are swapped: "1" becomes "0", any other non-empty value becomes
                    // "1", and an empty value stays empty.
                    newLD.GioiTinh = ConvertProcess.IsNotNullOrEmpty(itemD02595dt.GioiTinh) ? itemD02595dt.GioiTinh == "1" ? "0" : "1" : string.Empty;
                    newLD.QuocTich = itemD02595dt.QuocTich ?? "";
                    // DanToc is parsed as an integer and given a leading zero, so "5" becomes "05"
                    // and "05" also becomes "05". A non-numeric value makes int.Parse throw, and
                    // then the whole file fails through the catch below.
                    newLD.DanToc = !ConvertProcess.IsNullOrEmpty(itemD02595dt.DanToc) ? string.Format("0{0}", int.Parse(itemD02595dt.DanToc)) ?? "" : "";
                    newLD.Matinh_KS = itemD02595dt.MaTinh_KS ?? "";
                    newLD.Mahuyen_KS = itemD02595dt.MaHuyen_KS ?? "";
                    // An empty commune code is written as "000". The same default is used for
                    // Maxa_NN, the appendix MaXa and each member's Maxa_KS.
                    newLD.Maxa_KS = ConvertProcess.IsNotNullOrEmpty(itemD02595dt.MaXa_KS) ? itemD02595dt.MaXa_KS : "000";
                    newLD.Diachi_NN = itemD02595dt.DiaChi_NN ?? "";
                    newLD.Matinh_NN = itemD02595dt.MaTinh_NN ?? "";
                    newLD.Mahuyen_NN = itemD02595dt.MaHuyen_NN ?? "";
                    newLD.Maxa_NN = ConvertProcess.IsNotNullOrEmpty(itemD02595dt.MaXa_NN) ? itemD02595dt.MaXa_NN : "000";
                    newLD.Diachi_KS = itemD02595dt.DiaChi_KS ?? "";
                    newLD.Ten_ChaMe_Giamho = itemD02595dt.Ten_ChaMe_GiamHo ?? "";
                    newLD.MasoBHXH = itemD02595dt.MaSoBHXH ?? "";
                    newLD.Dienthoai_LH = itemD02595dt.DienThoai_LH ?? "";
                    newLD.Email_LH = itemD02595dt.Email_LH ?? "";
                    newLD.CMND = itemD02595dt.CMND ?? "";
                    newLD.Maho_Giadinh = itemD02595dt.MaHo_GiaDinh ?? "";
                    // An empty contribution level is written as "0".
                    newLD.Mucdong = ConvertProcess.StrIsNullOrEmpty(itemD02595dt.MucDong) ? "0" : itemD02595dt.MucDong;
                    newLD.Phuongthuc = itemD02595dt.PhuongThuc ?? "";
                    newLD.MaTinhBenhVien = itemD02595dt.MaTinh_BV ?? "";
                    newLD.MaBenhVien = itemD02595dt.Ma_BV ?? "";
                    newLD.Noidung_Thaydoi = itemD02595dt.NoiDung_ThayDoi ?? "";
                    newLD.HosoKemtheo = itemD02595dt.HoSoKemTheo ?? "";
                    newLD.CCNS = !ConvertProcess.StrIsNullOrEmpty(itemD02595dt.CCNS) ? itemD02595dt.CCNS.ToString() : "0";
                    newLD.ID = itemD02595dt.ID_D02 ?? "";

                    PhuLuc phuLuc = new PhuLuc();
                    // The household appendix is built only when a household-head name is present.
                    // Otherwise PhuLuc is set to null, and household and member data for that
                    // worker are not written.
                    if (!ConvertProcess.StrIsNullOrEmpty(itemD02595dt.HoTen_ChuHo))
                    {
                        phuLuc.Hoten_Chuho = itemD02595dt.HoTen_ChuHo ?? "";
                        phuLuc.Maso_HoGiadinh = itemD02595dt.MaSo_HoGiaDinh ?? "";
                        // LoaiGiayTo is converted with ConvertProcess.ToInt and formatted with
                        // "0", so it is written as a plain whole number.
                        phuLuc.LoaiGiayTo = ConvertProcess.IsNotNullOrEmpty(itemD02595dt.LoaiGiayTo) ? ConvertProcess.ToInt(itemD02595dt.LoaiGiayTo).ToString("0") : "";
                        phuLuc.SoGiayTo = itemD02595dt.SoGiayTo ?? "";
                        phuLuc.Diachi_HK = itemD02595dt.DiaChi_HK ?? "";
                        phuLuc.MaTinh = itemD02595dt.MaTinh ?? "";
                        phuLuc.MaXa = ConvertProcess.IsNotNullOrEmpty(itemD02595dt.MaXa) ? itemD02595dt.MaXa : "000";
                        phuLuc.MaHuyen = itemD02595dt.MaHuyen ?? "";
                        phuLuc.MaThon = itemD02595dt.MaThon ?? "";
                        phuLuc.DienThoai = itemD02595dt.DienThoai ?? "";
                        phuLuc.DSThanhVien = new List<ThanhVien>();
                        ThanhVien thanhVien;
                        // Member numbering restarts at 1 for each worker's appendix.
                        int demduoi6 = 1;

                        // The match uses the source row's STT, not the renumbered solaodong, so
                        // members stay attached to the right worker even when filtered rows shift
                        // the numbering.
                        if (listthanhvien_595.Where(r => r.stt == itemD02595dt.STT).ToList().Count > 0)
                        {
                            // The list is filtered a second time here. Members keep the order in
                            // which they appear in listthanhvien_595.
                            foreach (var item in listthanhvien_595.Where(r => r.stt == itemD02595dt.STT).ToList())
                            {
                                thanhVien = new ThanhVien();
                                thanhVien.STT = demduoi6.ToString();
                                demduoi6++;

                                thanhVien.HoTen = item.HoTen ?? "";
                                thanhVien.MasoBHXH = item.MaSoBHXH ?? "";


                                if (!ConvertProcess.StrIsNullOrEmpty(item.NgaySinh))
                                {

                                    // CCNS selects how much of the birth date is kept, assuming
                                    // NgaySinh starts with "dd/MM/yyyy". With "1", "15/03/1990"
                                    // becomes "00/03/1990". With "2", it becomes "00/00/1990".
                                    // Otherwise the first 10 characters are kept. A shorter string
                                    // throws in Substring.
                                    if (item.CCNS == "1")
                                    {
                                        // Substring(3, 7) keeps the month, the slash and the year,
                                        // which is the "03/1990" part of "15/03/1990".
                                        thanhVien.NgaySinh = string.Format("00/{0}", item.NgaySinh.Substring(3, 7));
                                    }
                                    else if (item.CCNS == "2")
                                    {
                                        thanhVien.NgaySinh = string.Format("00/00/{0}", item.NgaySinh.Substring(6, 4));
                                    }
                                    else
                                    {
                                        thanhVien.NgaySinh = item.NgaySinh.Substring(0, 10);
                                    }
                                }
                                else
                                    thanhVien.NgaySinh = "";

                                // Members use the same sex-code swap and DanToc padding as the
                                // worker row, so a non-numeric member DanToc also ends the whole
                                // write.
                                thanhVien.GioiTinh = ConvertProcess.IsNotNullOrEmpty(item.GioiTinh) ? item.GioiTinh == "1" ? "0" : "1" : string.Empty;
                                thanhVien.DanToc = !ConvertProcess.IsNullOrEmpty(item.DanToc) ? string.Format("0{0}", int.Parse(item.DanToc)) ?? "" : "";
                                thanhVien.QuocTich = item.QuocTich ?? "";
                                thanhVien.Matinh_KS = item.MaTinh_KS ?? "";
                                thanhVien.Mahuyen_KS = item.MaHuyen_KS ?? "";
                                thanhVien.Maxa_KS = ConvertProcess.IsNotNullOrEmpty(item.MaXa_KS) ? item.MaXa_KS : "000";
                                thanhVien.MoiQuanHe = item.MoiQuanHe ?? "";
                                thanhVien.CMND = item.CMND ?? "";
                                thanhVien.DiachiDK_KS = item.DiaChiDK_KS ?? "";
                                thanhVien.Ghichu = item.GhiChu ?? "";
                                // CCNS and NguoiThamGia are passed through ConvertProcess.ToInt,
                                // so they are written as integer strings instead of the raw text.
                                thanhVien.CCNS = ConvertProcess.ToInt(item.CCNS).ToString();
                                thanhVien.NguoiThamGia = ConvertProcess.ToInt(item.NguoiThamGia).ToString();

                                phuLuc.DSThanhVien.Add(thanhVien);
                            }
                        }
                        else
                        {
                            // If the head of household has no matching members, DSThanhVien
                            // becomes null rather than staying an empty list, while the rest of
                            // the appendix is kept.
                            phuLuc.DSThanhVien = null;
                        }
                    }
                    else
                    {
                        phuLuc = null;
                    }

                    newLD.PhuLuc = phuLuc;


                    listLaoDong.Add(newLD);
                    solaodong++;
                }

                objTK01.NoiDung = listLaoDong;
                objTK01.Cky = "";

                // The whole worker list, with each appendix attached, is serialized in one call to
                // the final path.
                GenerateXML.CreatePO<TK01_TS>(objTK01, _pathName);

                string xmlContent = File.ReadAllText(_pathName);
                // The serializer's header already names utf-8, so this replace finds nothing and
                // the file stays UTF-8 as declared.
                xmlContent = xmlContent.Replace("<?xml version=\"1.0\"?>", "<?xml version=\"1.0\" encoding=\"utf-16\"?>");
                // The changed text is written back over the same file, and the path returned
                // points to that rewritten file.
                File.WriteAllText(_pathName, xmlContent);
                return _pathName;
            }
            catch (Exception ex)
            {
                // Errors are reported with ShowException(ex, false) and not rethrown. A partly
                // written file may still be left in the month folder.
                FormatProcess.ShowException(ex, false);
                return null;
            }

        }
        #endregion
    }
}
