/*
 * Builds, writes and reads the XML documents for an insurance dossier. CreatePO serializes any
 * object with XmlSerializer to a file, CreatePOString serializes it to a string, and Deserializer
 * reads a file back. ConvertToXML_PGNHS and GetHoSoIVAN fill a receipt or a dossier object from
 * caller data and pass it to CreatePO, returning the path only when a new file was written.
 * GetToKhaiIVAN, GetToKhaiIVANPGN and GetPGNHSIVAN each wrap an existing file as a FileToKhai
 * entry with its name, extension, byte length and Base64 content, and GetHoSoIVAN embeds a list of
 * such entries. The writing methods report failures through FormatProcess.ShowException and return
 * false, "" or null instead of throwing.
 */
namespace vBHXH.Utils
{
    using Base;
    using Models;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using vBHXH;
    using vBHXH.Models;
    using nhibernateCor.Domain;
    using sdenum;

    public class GenerateXML
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreatePO<T>(T po, string filename)
        {
            try
            {
                if ((po == null) || string.IsNullOrEmpty(filename))
                {
                    return false;
                }
                // The serializer is built from the type argument T, not from the runtime type of
                // po.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                string directory = Path.GetDirectoryName(filename);
                // For a bare name such as "a.xml" the directory part is empty, so nothing is
                // created and the file lands in the current working directory.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                // StreamWriter replaces any existing file at this path, and the using block
                // disposes it even when Serialize throws.
                using (TextWriter writer = new StreamWriter(filename))
                {
                    serializer.Serialize(writer, po);
                    writer.Close();
                }
                return true;
            }
            catch (Exception exception)
            {
                // Serialization, I/O and permission errors all end here and become a false result.
                FormatProcess.ShowException(exception, false, "");
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreatePOString<T>(T po)
        {
            try
            {
                if (po != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (StringWriter resultStr = new StringWriter())
                    {
                        using (XmlWriter writer = XmlWriter.Create(resultStr))
                        {
                            serializer.Serialize(writer, po);
                            return resultStr.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Deserializer<T>(FileInfo fi)
        {
            T local;
            T local2;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                if (fi.Exists)
                {
                    using (StreamReader reader = new StreamReader(fi.FullName))
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // DTDs in the file are parsed, but with no resolver set, no external DTD
                        // or entity is fetched.
                        settings.DtdProcessing = DtdProcessing.Parse;
                        settings.XmlResolver = null;
                        using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                        {
                            T local3 = (T)serializer.Deserialize(xmlReader);
                            local = (T)Convert.ChangeType(local3, typeof(T));
                        }
                    }
                }
                else
                {
                    local = (T)Convert.ChangeType(null, typeof(T));
                }
                local2 = local;
            }
            catch (Exception)
            {
                // Unlike the writing methods, this one reports no error and just returns the empty
                // result.
                return (T)Convert.ChangeType(null, typeof(T));
            }
            return local2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertToXML_PGNHS(KyKeKhai ky, ThongTinChung ttc, string filePath, CommonDVi _commonDvi)
        {
            try
            {
                PhieuGNHS po = new PhieuGNHS();
                ThongTinChung ttcPGN = new ThongTinChung();
                ttcPGN.TenDonVi = ttc.TenDonVi;
                ttcPGN.MaDonVi = ttc.MaDonVi;
                ttcPGN.DienThoai = ttc.DienThoai;
                ttcPGN.Email = ttc.Email;
                ttcPGN.ThoiHanGQHS = "";
                ttcPGN.SoHS = _commonDvi.SoHS;
                ttcPGN.SoHSGH = "";
                ttcPGN.SoHSDC = "";
                ttcPGN.ThoiHanGQHSKhac = "";
                ttcPGN.Barcode = "";
                ttcPGN.NgayTraKQ = "";
                //ky ke khai
                KyKeKhai ky1 = new KyKeKhai();
                ky1.Dot = "";
                // Formatting with "{0}" turns a null ThangQuy into "" rather than throwing.
                ky1.ThangQuy = String.Format("{0}", ky.ThangQuy);
                ky1.Nam = ky.Nam.ToString();
                ttcPGN.KyKeKhai = ky1;
                ttcPGN.NgayNop = DateTime.Now.ToString("dd/MM/yyyy");
                // Null optional texts become "", so under default XmlSerializer settings they are
                // written as empty elements instead of being left out.
                ttcPGN.NguoiNop = !string.IsNullOrEmpty(ttc.NguoiNop) ? ttc.NguoiNop : "";
                ttcPGN.BarcodeText = "";
                ttcPGN.HoSo = !string.IsNullOrEmpty(ttc.HoSo) ? ttc.HoSo : "";
                // QuyTrinh is copied as is, with no empty-string default, unlike its neighbours.
                ttcPGN.QuyTrinh = ttc.QuyTrinh;
                ttcPGN.QuyTrinhISO = !string.IsNullOrEmpty(ttc.QuyTrinhISO) ? ttc.QuyTrinhISO : "";
                ttcPGN.NgayTraKQ01 = "";
                ttcPGN.TenQTrinhHS = !string.IsNullOrEmpty(ttc.TenQTrinhHS) ? ttc.TenQTrinhHS : "";
                ttcPGN.TinhTP = !string.IsNullOrEmpty(ttc.TinhTP) ? ttc.TinhTP : "";
                ttcPGN.Fax = "";
                ttcPGN.pbanTKhaiXML = "";
                po.ThongTinChung = ttcPGN;
                ThongTinKhac ttKhac = new ThongTinKhac();
                ttKhac.SoToBiaSoBHXH = "";
                ttKhac.SoToRoiSoBHXH = "";
                ttKhac.SoTheBHYT = "";
                po.ThongTinKhac = ttKhac;
                po.CKyDTu = "";

                // An existing file is never overwritten, so to regenerate the receipt the caller
                // must remove the file or choose another path.
                if (!File.Exists(filePath))
                {
                    // The path is returned only when CreatePO reports that the receipt was
                    // written.
                    if (CreatePO(po, filePath))
                        return filePath;
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHoSoIVAN(
            List<Models.FileToKhai> dsToKhai, nhibernateCor.Domain.kykekhai kykekhai, string filePath, CommonDVi _commonDvi)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    NoiDung nd = new NoiDung();
                    BaoHiemDienTuThongTinIVAN IVAN = new BaoHiemDienTuThongTinIVAN()
                    {
                        MaIVAN = CommonIVAN.SD_IVAN_ID,
                        TenIVAN = CommonIVAN.SD_IVAN_NAME
                    };
                    nd.ThongTinIVAN = IVAN;
                    BaoHiemDienTuThongTinDonVi DV = new BaoHiemDienTuThongTinDonVi()
                    {
                        TenDoiTuong = (_commonDvi.MaSoThue == "0000000000") ? "Đơn vị mẫu" : _commonDvi.TenDonVi,
                        MaSoBHXH = _commonDvi.MaDonVi,
                        LoaiDoiTuong = "020",
                        MaSoThue = _commonDvi.MaSoThue,
                        NguoiKy = _commonDvi.NguoiKy,
                        DienThoai = _commonDvi.DienThoai,
                        CoQuanQuanLy = _commonDvi.MaCQQL
                    };
                    nd.ThongTinDonVi = DV;
                    BaoHiemDienTuThongTinHoSo HoSo = new BaoHiemDienTuThongTinHoSo()
                    {
                        TenThuTuc = _commonDvi.TenQuyTrinh,
                        MaThuTuc = _commonDvi.MaQuyTrinh,
                        KyKeKhai = String.Format("{0}/{1}", kykekhai.Thang, kykekhai.Nam),
                    };
                    HoSo.NgayLap = DateTime.Now.ToString("dd/MM/yyyy");
                    if (HoSo.NgayLap.Contains("1753"))
                        HoSo.NgayLap = ConvertProcess.ConvertDateToString(DateTime.Now);
                    // SoLuongFile is the number of entries in dsToKhai. A null list throws here
                    // and ends in the catch, so the method returns null.
                    HoSo.SoLuongFile = dsToKhai.Count.ToString();
                    HoSo.QuyTrinhISO = "";
                    // The entries are embedded as given, so each one should already carry its
                    // Base64 content, as built by the GetToKhai methods.
                    HoSo.ToKhais = dsToKhai;
                    nd.ThongTinHoSo = HoSo;

                    Hoso hoso_po = new Hoso();
                    hoso_po.CKy_Dvi = "";
                    hoso_po.NoiDung = nd;
                    if (CreatePO(hoso_po, filePath))
                        return filePath;
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Models.FileToKhai GetToKhaiIVAN(string filePath, string MaToKhai, LoaiToKhai loaiToKhai, string nameToKhai = "")
        {
            if (File.Exists(filePath))
            {
                string kieuFile = Path.GetExtension(filePath);
                Byte[] bytes = File.ReadAllBytes(filePath);

                Models.FileToKhai t = new Models.FileToKhai();

                if (loaiToKhai == LoaiToKhai.TOKHAI)
                {
                    // For a regular declaration the code comes from the CaseClass mapping of
                    // MaToKhai, and the description is whatever the caller passed.
                    t.MaToKhai = CaseClass.GetMaToKhaibyLoai(MaToKhai);
                    t.MoTaToKhai = nameToKhai;
                }
                else if (loaiToKhai == LoaiToKhai.TOKHAI_NGHI_VIEC)
                {
                    t.MaToKhai = "TK1-TS";
                    t.MoTaToKhai = "Tờ khai nghỉ việc hưởng trợ cấp BHTN";
                }
                else if (loaiToKhai == LoaiToKhai.BANGKE)
                {
                    t.MaToKhai = string.Empty;

                    // The extension is compared exactly and case-sensitively, so ".PDF" or ".xlsx"
                    // matches no branch and the description stays unset.
                    if (kieuFile.Equals(".pdf"))
                    {
                        t.MoTaToKhai = "Phụ lục thẻ bảo hiểm y tế đã cấp";
                    }
                    else if (kieuFile.Equals(".xls"))
                    {
                        // The test runs on the full path, so a directory name containing one of
                        // these markers also matches. The first marker is checked before the
                        // second.
                        if (filePath.Contains("BangKe_KhauTruDongBHXH"))
                        {
                            t.MoTaToKhai = "Bảng kê khấu trừ đóng BHXH";
                        }
                        else if (filePath.Contains("BangKeGhiSoBHXH"))
                        {
                            t.MoTaToKhai = "Bảng kê khai thời gian đóng BHXH, BHTN";
                        }
                        else
                        {
                            t.MoTaToKhai = "Bảng kê khai ghi số BHXH, BHYT, BHTN";
                        }
                    }
                    else if (kieuFile.Equals(".doc"))
                    {
                        t.MoTaToKhai = "Bảng niêm yết danh sách cấp thẻ BHYT";
                    }
                }
                t.TenFile = Path.GetFileName(filePath);
                t.LoaiFile = Path.GetExtension(filePath);
                // DoDaiFile is the raw byte count, not the Base64 length. For example, a 3000-byte
                // file gives "3000", while NoiDungFile is 4000 characters long.
                t.DoDaiFile = bytes.Length.ToString();
                t.NoiDungFile = Convert.ToBase64String(bytes);

                return t;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Models.FileToKhai GetToKhaiIVANPGN(string filePath, string MaToKhai, LoaiToKhai loaiToKhai, string nameToKhai = "")
        {
            if (File.Exists(filePath))
            {
                string kieuFile = Path.GetExtension(filePath);
                Byte[] bytes = File.ReadAllBytes(filePath);

                Models.FileToKhai t = new Models.FileToKhai();

                if (loaiToKhai == LoaiToKhai.TOKHAI)
                {
                    t.MaToKhai = CaseClass.GetMaToKhaibyLoai(MaToKhai);
                    t.MoTaToKhai = nameToKhai;
                }
                else if (loaiToKhai == LoaiToKhai.BANGKE)
                {
                    t.MaToKhai = string.Empty;
                    t.MoTaToKhai = "Bảng niêm yết danh sách cấp thẻ BHYT";
                }
                t.TenFile = Path.GetFileName(filePath);
                t.LoaiFile = Path.GetExtension(filePath);
                t.DoDaiFile = bytes.Length.ToString();
                t.NoiDungFile = Convert.ToBase64String(bytes);

                return t;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Models.FileToKhai GetPGNHSIVAN(string filePath,  string loaiKeKhai, string MaToKhai, string nameToKhai = "")
        {
            if (File.Exists(filePath))
            {
                Byte[] bytes = File.ReadAllBytes(filePath);

                Models.FileToKhai t = new Models.FileToKhai();

                string mToKhai = CaseClass.GetMaPGNHSbyLoai(loaiKeKhai);
                t.MaToKhai = mToKhai;
                t.MoTaToKhai = String.Format("Phiếu giao nhận hồ sơ lao động THÁNG {0}", MaToKhai);
                t.TenFile = Path.GetFileName(filePath);
                t.LoaiFile = Path.GetExtension(filePath);
                t.DoDaiFile = bytes.Length.ToString();
                t.NoiDungFile = Convert.ToBase64String(bytes);

                return t;
            }
            return null;
        }
    }
}
