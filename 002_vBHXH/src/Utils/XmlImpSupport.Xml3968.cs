/*
 * Builds XML submission files for two insurance dossier forms from domain records, plus a string
 * reversal helper. Each writer copies the record onto a serialization model, usually turning nulls
 * into empty strings, and leaves the signature field empty. It then serializes the model with
 * GenerateXML.CreatePO into a per-day folder under the application startup directory and returns
 * the file's full path. Any exception is shown to the user and turned into a null return. The M05A
 * writer also numbers three child lists from 1, stores empty lists as null, and rewrites the
 * default namespace in the written file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using vBHXH.Models.HoSoVN.M05A_HSB_IVAN;
using M05A = vBHXH.Models.HoSoVN.M05A_HSB_IVAN;
using nhibernateCor.Domain;

namespace vBHXH.Utils {
    public static partial class XmlImpSupport {
        /// <summary>
        /// Writes an M05A_HSB dossier (unit list, work-accident list, occupational-disease list) as
        /// XML and returns the written file's path, or null after an exception has been shown;
        /// NoInlining keeps this method as its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_M05A_HSB_3968(string FileOutput, hs_M05A_HSB_NoiDung noidung,
                                List<hs_M05A_HSB_DSDonVi> lstDonVi, List<hs_M05A_HSB_DSTaiNanLD> lstTaiNan, 
                                List<hs_M05A_HSB_DSBenhNN> lstBenh)
        {
            try
            {
                // The day stamp goes into the folder name, so every file written on the same
                // calendar day lands in the same folder.
                string DateStr = DateTime.Now.ToString("yyyyMMdd");
                // The sender timestamp plus a fresh Guid make each file name unique, even when the
                // same FileOutput is written twice in one second.
                string SenderDateStr = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                Guid Tempid = Guid.NewGuid();

                string Newdir = Application.StartupPath + "\\TempInFile_HS_M05A_HSB_" + DateStr;
                if (!Directory.Exists(Newdir)) Directory.CreateDirectory(@Newdir);

                string fileOut = SenderDateStr + Tempid + "__" + FileOutput +
                                 "__VT7__TotalM05A_HSB_3968__BHXH.xml";

                string fileNoiDung = Newdir + "\\" + fileOut;

                M05A_HSB M05A_HSB = new M05A_HSB();
                M05A_HSB.NoiDung = new M05A.NoiDung();

                M05A.NoiDung NoiDung = new M05A.NoiDung();
                List<DonVi> DSDonVi = new List<DonVi>();
                List<TaiNanLD> DSTaiNanLD = new List<TaiNanLD>();
                List<BenhNN> DSBenhNN = new List<BenhNN>();
                DonVi DonVi = new DonVi();
                TaiNanLD TaiNanLD = new TaiNanLD();
                BenhNN BenhNN = new BenhNN();

                NoiDung.HoTen = noidung.HoTen ?? "";
                NoiDung.MasoBHXH = noidung.MasoBhxh ?? "";
                NoiDung.Dienthoai_LH = noidung.DienthoaiLh ?? "";
                NoiDung.CMND = noidung.Cmnd ?? "";
                NoiDung.NoiCapCMND = noidung.NoiCapCmnd ?? "";
                NoiDung.NgayCapCMND = noidung.NgayCapCmnd ?? "";
                NoiDung.NgheNghiep = noidung.NgheNghiep ?? "";
                NoiDung.Diachi_DSS = noidung.DiachiDss ?? "";
                NoiDung.Matinh_DSS = noidung.MatinhDss ?? "";
                NoiDung.Mahuyen_DSS = noidung.MahuyenDss ?? "";
                NoiDung.Maxa_DSS = noidung.MaxaDss ?? "";
                // Only the exact value "----" is mapped to an empty string; unlike the
                // neighbouring fields, a null HinhThucNhan is passed through as null.
                NoiDung.HinhThucNhan = noidung.HinhThucNhan == "----" ? "" : noidung.HinhThucNhan;
                NoiDung.SoTaiKhoan = noidung.SoTaiKhoan ?? "";
                NoiDung.TenChuTaiKhoan = noidung.TenChuTaiKhoan ?? "";
                NoiDung.MaNganHang = noidung.MaNganHang ?? "";
                NoiDung.LyDoNopCham = noidung.LyDoNopCham ?? "";

                // One counter numbers all three lists. It is reset to 1 after each non-empty list,
                // so each list starts at 1. For example, two units get STT 1 and 2, and the first
                // accident still gets STT 1.
                int stt = 1;
                // A null list throws here, and the catch block turns that into a null return.
                if (lstDonVi.Count > 0)
                {
                    foreach (hs_M05A_HSB_DSDonVi dv in lstDonVi)
                    {
                        // A new instance is made on each pass so every list entry is a distinct
                        // object, not one object added repeatedly.
                        DonVi = new DonVi();
                        DonVi.STT = stt;
                        DonVi.Ten = dv.Ten ?? "";
                        DonVi.Ma = dv.Ma ?? "";
                        DSDonVi.Add(DonVi);
                        stt++;
                    }
                    stt = 1;
                }
                if (lstTaiNan.Count > 0)
                {
                    foreach (hs_M05A_HSB_DSTaiNanLD tn in lstTaiNan)
                    {
                        // TruongHop collects the texts of every set flag, TruongHop0 through
                        // TruongHop5, in that fixed order, joined by "; ". With only TruongHop1
                        // and TruongHop4 set, it becomes DM_HSB_TAINAN_LD[1] + "; " +
                        // DM_HSB_TAINAN_LD[4]. With no flag set, it stays empty.
                        string TruongHop = string.Empty;
                        TaiNanLD = new TaiNanLD();
                        TaiNanLD.STT = stt;
                        TaiNanLD.Ngay = tn.Ngay ?? "";
                        TaiNanLD.BienBan_So = tn.BienBanTnldSo ?? "";
                        TaiNanLD.BienBan_Ngay = tn.BienBanTnldNgay ?? "";
                        TaiNanLD.NoiCap = tn.NoiCap ?? "";

                        // 6 truong hop
                        if (tn.TruongHop0)
                        {
                            // The emptiness check means the first selected case gets no leading
                            // separator, and every later one is prefixed with "; ".
                            if (ConvertProcess.IsNotNullOrEmpty(TruongHop))
                            {
                                TruongHop = TruongHop + "; " + Constant.DM_HSB_TAINAN_LD[0];
                            }
                            else
                            {
                                TruongHop = Constant.DM_HSB_TAINAN_LD[0];
                            }
                        }
                        if (tn.TruongHop1)
                        {
                            if (ConvertProcess.IsNotNullOrEmpty(TruongHop))
                            {
                                TruongHop = TruongHop + "; " + Constant.DM_HSB_TAINAN_LD[1];
                            }
                            else
                            {
                                TruongHop = Constant.DM_HSB_TAINAN_LD[1];
                            }
                        }
                        if (tn.TruongHop2)
                        {
                            if (ConvertProcess.IsNotNullOrEmpty(TruongHop))
                            {
                                TruongHop = TruongHop + "; " + Constant.DM_HSB_TAINAN_LD[2];
                            }
                            else
                            {
                                TruongHop = Constant.DM_HSB_TAINAN_LD[2];
                            }
                        }
                        if (tn.TruongHop3)
                        {
                            if (ConvertProcess.IsNotNullOrEmpty(TruongHop))
                            {
                                TruongHop = TruongHop + "; " + Constant.DM_HSB_TAINAN_LD[3];
                            }
                            else
                            {
                                TruongHop = Constant.DM_HSB_TAINAN_LD[3];
                            }
                        }
                        if (tn.TruongHop4)
                        {
                            if (ConvertProcess.IsNotNullOrEmpty(TruongHop))
                            {
                                TruongHop = TruongHop + "; " + Constant.DM_HSB_TAINAN_LD[4];
                            }
                            else
                            {
                                TruongHop = Constant.DM_HSB_TAINAN_LD[4];
                            }
                        }
                        if (tn.TruongHop5)
                        {
                            if (ConvertProcess.IsNotNullOrEmpty(TruongHop))
                            {
                                TruongHop = TruongHop + "; " + Constant.DM_HSB_TAINAN_LD[5];
                            }
                            else
                            {
                                TruongHop = Constant.DM_HSB_TAINAN_LD[5];
                            }
                        }

                        // The accumulated text is stored even when empty, so an accident with no
                        // case selected gets an empty TruongHop.
                        TaiNanLD.TruongHop = TruongHop;
                        TaiNanLD.BienBanTNGT_So = tn.BienBanTngtSo ?? "";
                        TaiNanLD.BienBanTNGT_Ngay = tn.BienBanTngtNgay ?? "";
                        DSTaiNanLD.Add(TaiNanLD);
                        stt++;
                    }
                    stt = 1;
                }
                if (lstBenh.Count > 0)
                {
                    foreach (hs_M05A_HSB_DSBenhNN bn in lstBenh)
                    {
                        BenhNN = new BenhNN();
                        BenhNN.STT = stt;
                        BenhNN.Ngay = bn.Ngay ?? "";
                        BenhNN.GiayKham_So = bn.GiayKhamSo ?? "";
                        BenhNN.GiayKham_Ngay = bn.GiayKhamNgay ?? "";
                        BenhNN.NoiCap = bn.NoiCap ?? "";
                        DSBenhNN.Add(BenhNN);
                        stt++;
                    }
                }
                // Gan
                if (DSDonVi.Count > 0)
                {
                    // Empty lists are assigned as null rather than as empty collections; the same
                    // rule applies to all three lists.
                    NoiDung.DSDonVi = DSDonVi;
                }
                else
                {
                    NoiDung.DSDonVi = null;
                }
                if (DSTaiNanLD.Count > 0)
                {
                    NoiDung.DSTaiNanLD = DSTaiNanLD;
                }
                else
                {
                    NoiDung.DSTaiNanLD = null;
                }
                if (DSBenhNN.Count > 0)
                {
                    NoiDung.DSBenhNN = DSBenhNN;
                }
                else
                {
                    NoiDung.DSBenhNN = null;
                }

                // This replaces the NoiDung instance created when M05A_HSB was constructed; only
                // the filled one is serialized.
                M05A_HSB.NoiDung = NoiDung;
                M05A_HSB.Cky = ""; // Chua ky
                // The file must be fully written here before it is read back for the namespace
                // rewrite below.
                GenerateXML.CreatePO(M05A_HSB, fileNoiDung);

                // Sua lai mot so namespace
                string xmlContent = File.ReadAllText(fileNoiDung);
                // A plain text replacement of the default namespace declaration. It matches only
                // that exact attribute text, including the leading space and double quotes, and
                // leaves the file unchanged if the serializer writes it differently.
                xmlContent = xmlContent.Replace(@" xmlns=""http://tempuri.org/XMLSchema.xsd""", 
                    @" xmlns=""http://gdbhxh.gov.vn/1.0.1/xml/GDBHXHXMLSchema.xsd""");
                // The rewritten text overwrites the same file, so the returned path points at the
                // corrected XML.
                File.WriteAllText(fileNoiDung, xmlContent);

                return fileNoiDung;
            }
            catch (Exception ex)
            {
                // Failures from any step land here, including null arguments, folder creation and
                // file access. The error is shown and null is returned, so callers must check for
                // null before using the path.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }


        /// <summary>
        /// Writes a request to contract for health-insurance care (DNHDKCB, CV 3968) as its
        /// gateway XML; returns the file's path, or null after an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_DNHDKCB_3968(string FileOutput, hs_DNHDKCB hoso)
        {
            try
            {
                // Same per-day folder and unique-name scheme as the M05A writer, but with a
                // DNHDKCB folder prefix and file suffix.
                string DateStr = DateTime.Now.ToString("yyyyMMdd");
                string SenderDateStr = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                string Newdir = Application.StartupPath + "\\TempInFile_HS_DNHDKCB_" + DateStr;
                if (!Directory.Exists(Newdir)) Directory.CreateDirectory(Newdir);
                string fileNoiDung = Newdir + "\\" + SenderDateStr + Guid.NewGuid() + "__" + FileOutput + "__DNHDKCB_3968__BHXH.xml";

                // The NoiDung fields are filled in an object initializer with null mapped to empty
                // strings; a null hoso throws and ends in the catch block.
                var dnhdkcb = new vBHXH.Models.HoSoVN.DNHDKCB_IVAN.DNHDKCB();
                dnhdkcb.NoiDung = new vBHXH.Models.HoSoVN.DNHDKCB_IVAN.NoiDung
                {
                    SoYTe = hoso.SoYTe ?? "",
                    CoSoKCB = hoso.CoSoKcb ?? "",
                    CongVanSo = hoso.CongVanSo ?? "",
                    GiayPhepHD = hoso.GiayPhepHd ?? "",
                    NgayCapPhep = hoso.NgayCapPhep ?? "",
                    Diachi = hoso.Diachi ?? "",
                    Matinh = hoso.Matinh ?? "",
                    Mahuyen = hoso.Mahuyen ?? "",
                    Maxa = hoso.Maxa ?? "",
                    NamDeNghi = hoso.NamDeNghi ?? "",
                    ThuTruong = hoso.ThuTruong ?? ""
                };
                // Left unsigned. Unlike the M05A writer, this file is not read back and its
                // namespace is not rewritten.
                dnhdkcb.Cky = "";
                GenerateXML.CreatePO(dnhdkcb, fileNoiDung);
                return fileNoiDung;
            }
            catch (Exception ex)
            {
                // Shown with the default ShowException arguments, then null is returned to signal
                // failure.
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns s with its UTF-16 chars in reverse order, so "abc" gives "cba" and an empty
        /// string gives an empty string. Surrogate pairs are reversed char by char, so they come
        /// out split. A null s throws on ToCharArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ReverseString(string s) {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
