/*
 * Turns in-memory declaration rows into XML upload files of three kinds (C70a, DT01 and DT02),
 * each written into a per-day folder under Data_upload beside the application. Every writer
 * follows the same path: it makes the day folder if needed, builds a unique file name, and copies
 * each row into the serializable model, mostly turning nulls into empty strings. It then hands the
 * model to GenerateXML.CreatePO and returns the written path. The C70a writer also sorts rows into
 * six numbered lists and renames two tags in the written text. Calls share no state, and any
 * exception is shown to the user and gives null instead of a path.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Models.HoSoVN.C70a_IVAN;
using C70aMsg = vBHXH.Models.HoSoVN.C70a_IVAN;
using static vBHXH.Models.HoSoVN.DT01_IVAN;
using static vBHXH.Models.HoSoVN.DT02_IVAN;

namespace vBHXH.Utils
{
   public static partial class XmlImpSupport
    {

        /// <summary>
        /// The attribute stops the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_C70A_636_TS_595(string fileOutput, List<C70A_636_dt> listC70A_595_dt, nhibernateCor.Domain.C70A_636_ms C70A_595_ms, nhibernateCor.Domain.kykekhai kykekha)
        {
            try
            {
                // The day string names the folder, so every file written on the same day lands in
                // one directory.
                var id = DateTime.Now.ToString("yyyyMMdd");
                // The timestamp t and the GUID g are used only to build the file name below.
                var t = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                var g = Guid.NewGuid();
                // The parts are joined with backslashes, giving a Windows path of the form startup
                // path, Data_upload, then the yyyyMMdd folder.
                string direct = Application.StartupPath + @"\Data_upload" + @"\" + id;
                // The folder is created only when it is missing, so later calls on the same day
                // reuse it.
                if (!Directory.Exists(direct))
                    Directory.CreateDirectory(direct);
                // The name is the timestamp string, a fresh GUID, ".P.", the caller's name and
                // ".xml", the extension by which the sign takes it. The GUID keeps two files
                // written in the same second from colliding in the day folder.
                var detail = t + "." + g + ".P." + fileOutput + @".xml";
                var file = direct + @"\" + detail;

                // u is the document root, noidung is its body, and tt_khac is the header that is
                // filled once from the master record.
                var u = new C70a();
                var noidung = new C70aMsg.NoiDung();
                var phatsinh = new PhatSinh();
                var dieuchinh = new DieuChinh();
                var tt_khac = new ThongTinKhac();
                // The six lists cover three categories, each with one list for rows where
                // PhatSinh_DieuChinh is 1 and one for all other rows.
                var lao_dong_bhxh = new List<LaoDongOmDau>();
                var lao_dong_bhxh_dieu_chinh = new List<LaoDongOmDau>();
                var lao_dong_bhxh_TS = new List<LaoDongThaiSan>();
                var lao_dong_bhxh_TS_dieu_chinh = new List<LaoDongThaiSan>();
                var lao_dong_bhxh_DS = new List<LaoDongDuongSuc>();
                var lao_dong_bhxh_DS_dieu_chinh = new List<LaoDongDuongSuc>();

                {
                    tt_khac.MaDonVi = C70A_595_ms.MaDonVi;
                    tt_khac.SoDienThoai = C70A_595_ms.SoDienThoai;
                    tt_khac.SoTaiKhoan = C70A_595_ms.SoTaiKhoan;
                    tt_khac.MoTai = C70A_595_ms.MoTai;
                    tt_khac.ChiNhanh = C70A_595_ms.ChiNhanh;
                    // Only CoDinhKem is turned from null into an empty string; the other header
                    // fields are copied as they are, nulls included.
                    tt_khac.CoDinhKem = C70A_595_ms.CoDinhKem??"";
                    // Each part goes through int.Parse, which drops leading zeros, so a month of
                    // "03" and a batch of "02" come out as "3" and "2". A null or non-numeric part
                    // throws, and the catch then returns null.
                    tt_khac.DotXetDuyet = $"{int.Parse(C70A_595_ms.Nam)}-{int.Parse(C70A_595_ms.Thang)}-{int.Parse(C70A_595_ms.Dot)}";
                }
                // Each counter numbers STT within one list, starting at 1. no3, no4 and no5 serve
                // the PhatSinh_DieuChinh = 1 lists for categories 1, 2 and 3, while no, no1 and
                // no2 serve the other lists in the same order.
                var no = 1;
                var no1 = 1;
                var no2 = 1;
                var no3 = 1;
                var no4 = 1;
                var no5 = 1;

                // Rows are handled in list order, so STT follows each row's position among the
                // rows that reach the same list.
                foreach (var item in listC70A_595_dt)
                {
                    #region O Dau
                    // Category 1 is taken only when the period type is 6301 or 6302.
                    if (item.Loai == 1
                        && (kykekha.Loai.Equals(6301) || kykekha.Loai.Equals(6302)))
                    {
                        var lao_dong_om_dau = new LaoDongOmDau();

                        lao_dong_om_dau.ID = item.IdC70A ?? "";
                        lao_dong_om_dau.MaNhomHuong = item.MaNhomHuong ?? "";
                        lao_dong_om_dau.SoBHXH = item.SoBHXH ?? "";
                        lao_dong_om_dau.SoCMND = item.SoCMND ?? "";
                        lao_dong_om_dau.HoTen = item.HoTen ?? "";
                        lao_dong_om_dau.TuyenBenhVien = item.TuyenBenhVien ?? "";
                        lao_dong_om_dau.TuNgayBacSi = item.TuNgayBacSy ?? "";
                        lao_dong_om_dau.DenNgayBacSi = item.DenNgayBacSy ?? "";
                        lao_dong_om_dau.NgaySinhCon = item.NgaySinhCon ?? "";
                        lao_dong_om_dau.SoCon = item.SoCon ?? "";
                        lao_dong_om_dau.MaBenhDaiNgay = item.MaBenhDaiNgay ?? "";
                        // A null or empty SoNgayDonViDeNghi is written as ""; any other value goes
                        // through ToString.
                        lao_dong_om_dau.SoNgayDonViDeNghi = !ConvertProcess.IsNotNullOrEmpty(item.SoNgayDonViDeNghi) ? "" : item.SoNgayDonViDeNghi.ToString();
                        lao_dong_om_dau.NgayNghiTuan = item.NgayNghiTuan ?? "";
                        // When present, DotBoSung is passed through ReverseDatetime, and every
                        // single and double quote is then stripped from the result.
                        lao_dong_om_dau.DotBoSung = ConvertProcess.IsNotNullOrEmpty(item.DotBoSung) ? item.DotBoSung.ReverseDatetime().Replace("'", "").Replace(@"""", "") : "";
                        lao_dong_om_dau.DuyetSai = ConvertProcess.IsNotNullOrEmpty(item.DuyetSai) ? item.DuyetSai.ToString() : "";
                        lao_dong_om_dau.HinhThucNhan = item.HinhThucNhan ?? "";
                        lao_dong_om_dau.SoTaiKhoan = item.SoTaiKhoan ?? "";
                        lao_dong_om_dau.TenChuTaiKhoan = item.TenChuTaiKhoan ?? "";
                        lao_dong_om_dau.MaNganHang = item.MaNganhang ?? "";
                        lao_dong_om_dau.MaNhanVien = item.MaNhanVien ?? "";
                        lao_dong_om_dau.GhiChu = item.GhiChu ?? "";
                        lao_dong_om_dau.DienGiaiNoiDung = item.DienGiaiNoiDung ?? "";
                        lao_dong_om_dau.DieuKienLamViec = item.DieuKienLamViec ?? "";

                        // A value of 1 sends the entry to the first list with ThoiDiemTinh kept.
                        // Any other value sends it to the second list with the explanation and
                        // reason kept instead.
                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            lao_dong_om_dau.ThoiDiemTinh = item.ThoiDiemTinh ?? "";
                            // This overwrites the DienGiaiNoiDung set a few lines earlier, so for
                            // these entries the explanation and reason are null rather than "".
                            lao_dong_om_dau.DienGiaiNoiDung = null;
                            lao_dong_om_dau.LyDo = null;
                            lao_dong_om_dau.STT = no3;
                            lao_dong_bhxh.Add(lao_dong_om_dau);
                            no3 += 1;
                        }
                        else
                        {
                            lao_dong_om_dau.ThoiDiemTinh = null;
                            lao_dong_om_dau.DienGiaiNoiDung = item.DienGiaiNoiDung ?? "";
                            lao_dong_om_dau.LyDo = item.LyDo ?? "";
                            lao_dong_om_dau.STT = no;
                            lao_dong_bhxh_dieu_chinh.Add(lao_dong_om_dau);
                            no += 1;
                        }
                    }
                    #endregion

                    #region Thai San
                    // Category 2 is taken only when the period type is 6301 or 6303.
                    if (item.Loai == 2
                        && (kykekha.Loai.Equals(6301) || kykekha.Loai.Equals(6303)))
                    {
                        var lao_dong_thai_san = new LaoDongThaiSan();

                        lao_dong_thai_san.ID = item.IdC70A ?? "";
                        lao_dong_thai_san.MaNhomHuong = item.MaNhomHuong ?? "";
                        lao_dong_thai_san.SoBHXH = item.SoBHXH ?? "";
                        lao_dong_thai_san.SoCMND = item.SoCMND ?? "";
                        lao_dong_thai_san.HoTen = item.HoTen ?? "";
                        lao_dong_thai_san.TuNgayBacSi = item.TuNgayBacSy ?? "";
                        lao_dong_thai_san.DenNgayBacSi = item.DenNgayBacSy ?? "";
                        lao_dong_thai_san.NgaySinhCon = item.NgaySinhCon ?? "";
                        lao_dong_thai_san.SoCon = item.SoCon ?? "";
                        lao_dong_thai_san.DieuKienKhamThai = item.DieuKienKhamThai ?? "";
                        lao_dong_thai_san.BienPhapKHHGD = item.BienPhapKHHGD ?? "";
                        // TuoiThai is written through string interpolation when present, otherwise
                        // as "".
                        lao_dong_thai_san.TuoiThai = ConvertProcess.IsNotNullOrEmpty(item.TuoiThai) ? $"{item.TuoiThai}" : "";
                        lao_dong_thai_san.DieuKienSinhCon = item.DieuKienSinhCon ?? "";
                        lao_dong_thai_san.NghiDuongThai = item.NghiDuongThai ?? "";
                        lao_dong_thai_san.ChaNghiChamCon = item.ChaNghiChamCon ?? "";
                        lao_dong_thai_san.NgayNhanNuoi = item.NgayNhanNuoi ?? "";
                        lao_dong_thai_san.NgayDiLamThucTe = item.NgayDiLamThucTe ?? "";
                        lao_dong_thai_san.NgayConChet = item.NgayConChet ?? "";
                        lao_dong_thai_san.SoBHXHNND = item.SoBHXHNND ?? "";
                        lao_dong_thai_san.PhauThuatThai32 = item.PhauThuatThai32 ?? "";
                        lao_dong_thai_san.SoNgayDonViDeNghi = !ConvertProcess.IsNotNullOrEmpty(item.SoNgayDonViDeNghi) ? "" : item.SoNgayDonViDeNghi.ToString();
                        lao_dong_thai_san.NgayNghiTuan = item.NgayNghiTuan ?? "";
                        lao_dong_thai_san.DotBoSung = ConvertProcess.IsNotNullOrEmpty(item.DotBoSung) ? item.DotBoSung.ReverseDatetime().Replace("'", "").Replace(@"""", ""): "";
                        lao_dong_thai_san.DuyetSai = ConvertProcess.IsNotNullOrEmpty(item.DuyetSai) ? item.DuyetSai.ToString() : "";
                        lao_dong_thai_san.HinhThucNhan = item.HinhThucNhan ?? "";
                        lao_dong_thai_san.SoTaiKhoan = item.SoTaiKhoan ?? "";
                        lao_dong_thai_san.TenChuTaiKhoan = item.TenChuTaiKhoan ?? "";
                        lao_dong_thai_san.MaNganHang = item.MaNganhang ?? "";
                        lao_dong_thai_san.MaNhanVien = item.MaNhanVien ?? "";
                        lao_dong_thai_san.GhiChu = item.GhiChu ?? "";

                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            lao_dong_thai_san.ThoiDiemTinh = item.ThoiDiemTinh ?? "";
                            lao_dong_thai_san.DienGiaiNoiDung = null;
                            lao_dong_thai_san.LyDo = null;
                            lao_dong_thai_san.STT = no4;
                            lao_dong_bhxh_TS.Add(lao_dong_thai_san);
                            no4 += 1;
                        }
                        else
                        {
                            lao_dong_thai_san.ThoiDiemTinh = null;
                            lao_dong_thai_san.DienGiaiNoiDung = item.DienGiaiNoiDung ?? "";
                            lao_dong_thai_san.LyDo = item.LyDo ?? "";
                            lao_dong_thai_san.STT = no1;
                            lao_dong_bhxh_TS_dieu_chinh.Add(lao_dong_thai_san);
                            no1 += 1;
                        }
                    }
                    #endregion

                    #region Duong Suc
                    // Category 3 is taken only when the period type is 6301 or 6304.
                    if (item.Loai == 3
                        && (kykekha.Loai.Equals(6301) || kykekha.Loai.Equals(6304)))
                    {
                        var lao_dong_duong_suc = new LaoDongDuongSuc();
                        lao_dong_duong_suc.ID = item.IdC70A ?? "";
                        lao_dong_duong_suc.MaNhomHuong = item.MaNhomHuong ?? "";
                        lao_dong_duong_suc.SoBHXH = item.SoBHXH ?? "";
                        lao_dong_duong_suc.SoCMND = item.SoCMND ?? "";
                        lao_dong_duong_suc.HoTen = item.HoTen ?? "";
                        lao_dong_duong_suc.NgayGiamDinh = item.NgayGiamDinh ?? "";
                        // Concatenating with "" already turns a null TyLeSuyGiam into "", so a
                        // missing rate is written as an empty string.
                        lao_dong_duong_suc.TyLeSuyGiam = item.TyLeSuyGiam + "" ?? "";
                        lao_dong_duong_suc.SoNgayDonViDeNghi = !ConvertProcess.IsNotNullOrEmpty(item.SoNgayDonViDeNghi) ? "" : item.SoNgayDonViDeNghi.ToString();
                        lao_dong_duong_suc.TuNgayDonViDeNghi = item.TuNgayDonViDeNghi ?? "";
                        lao_dong_duong_suc.DenNgayDonViDeNghi = item.DenNgayDonViDeNghi ?? "";
                        lao_dong_duong_suc.DotBoSung = ConvertProcess.IsNotNullOrEmpty(item.DotBoSung) ? item.DotBoSung.ReverseDatetime().Replace("'", "").Replace(@"""", "") : "";
                        lao_dong_duong_suc.DuyetSai = ConvertProcess.IsNotNullOrEmpty(item.DuyetSai) ? item.DuyetSai.ToString() : "";
                        lao_dong_duong_suc.HinhThucNhan = item.HinhThucNhan ?? "";
                        lao_dong_duong_suc.SoTaiKhoan = item.SoTaiKhoan ?? "";
                        lao_dong_duong_suc.TenChuTaiKhoan = item.TenChuTaiKhoan ?? "";
                        lao_dong_duong_suc.MaNganHang = item.MaNganhang ?? "";
                        lao_dong_duong_suc.MaNhanVien = item.MaNhanVien ?? "";
                        lao_dong_duong_suc.GhiChu = item.GhiChu ?? "";
                        // Unlike the other two categories, ThoiDiemTinh is set here for both
                        // branches.
                        lao_dong_duong_suc.ThoiDiemTinh = item.ThoiDiemTinh ?? "";

                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            lao_dong_duong_suc.DienGiaiNoiDung = null;
                            lao_dong_duong_suc.LyDo = null;
                            lao_dong_duong_suc.STT = no5;
                            lao_dong_bhxh_DS.Add(lao_dong_duong_suc);
                            no5 += 1;
                        }
                        else
                        {
                            lao_dong_duong_suc.DienGiaiNoiDung = item.DienGiaiNoiDung ?? "";
                            lao_dong_duong_suc.LyDo = item.LyDo ?? "";
                            lao_dong_duong_suc.STT = no2;
                            lao_dong_bhxh_DS_dieu_chinh.Add(lao_dong_duong_suc);
                            no2 += 1;
                        }
                    }
                    #endregion

                    #region
                    {
                        // The lists are attached by reference on every pass, so rows added later
                        // still reach the output. The PhatSinh section is attached only if some
                        // row has the value 1, and the DieuChinh section only if some row has the
                        // value 2. This holds even when that row's category was filtered out.
                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            phatsinh.CheDoDuongSuc = lao_dong_bhxh_DS;
                            phatsinh.CheDoOmDau = lao_dong_bhxh;
                            phatsinh.CheDoThaiSan = lao_dong_bhxh_TS;
                            noidung.PhatSinh = phatsinh;
                        }
                        else if (item.PhatSinh_DieuChinh == 2)
                        {
                            dieuchinh.CheDoDuongSuc = lao_dong_bhxh_DS_dieu_chinh;
                            dieuchinh.CheDoOmDau = lao_dong_bhxh_dieu_chinh;
                            dieuchinh.CheDoThaiSan = lao_dong_bhxh_TS_dieu_chinh;
                            noidung.DieuChinh = dieuchinh;
                        }
                    }
                    #endregion
                }
                // The header and body are assembled only after the loop, so both sections hold
                // every row that was kept.
                u.ThongTinKhac = tt_khac;
                u.NoiDung = noidung;
                u.Cky = "";
                // CreatePO writes the file, and the tag renaming below works on that file's raw
                // text, so it must come after this call.
                GenerateXML.CreatePO<C70a>(u, file);
                var text = File.ReadAllText(file);
                // Plain string replacement changes only these exact opening and closing tags: the
                // root becomes C700-BHXH and the header becomes ThongTin-khac. Every other element
                // keeps its serialized name.
                text = text.Replace(@"<C70a>", @"<C700-BHXH>").Replace(@"<ThongTinKhac>", @"<ThongTin-khac>").Replace(@"</C70a>", @"</C700-BHXH>").Replace(@"</ThongTinKhac>", @"</ThongTin-khac>");
                File.WriteAllText(file, text);
                return file;
            }
            catch (Exception ex)
            {
                // Any failure, such as a parse error or an IO error, is shown to the user, and the
                // caller gets null instead of a path.
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        #region DT01
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_DT01_595(string FileOutput,List<hs_BV01_636> lstDT01)
        {
            try
            {
                var id = DateTime.Now.ToString("yyyyMMdd");
                var t = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                var g = Guid.NewGuid();
                string direct = Application.StartupPath + @"\Data_upload" + @"\" + id;
                if (!Directory.Exists(direct))
                    Directory.CreateDirectory(direct);
                var detail = t + "." + g + ".P." + FileOutput + @".xml";
                var file = direct + @"\" + detail;
                var u = new DT01();
                var dt01 = new vBHXH.Models.HoSoVN.DT01_IVAN.ChungTu();
                var lst = new List<vBHXH.Models.HoSoVN.DT01_IVAN.ChungTu>();
                foreach (var item in lstDT01)
                {
                    // A new ChungTu is made on each pass so that every list entry is its own
                    // object rather than one shared instance.
                    dt01 = new vBHXH.Models.HoSoVN.DT01_IVAN.ChungTu();
                    dt01.ID = item.IdC70A ?? "";
                    dt01.MaTinhBenhVien = item.MaTinh_BV ?? "";
                    // Only the first three characters of Ma_BV are kept. A non-empty code shorter
                    // than three characters makes Substring throw, and the call then returns null.
                    dt01.MaBenhVien = ConvertProcess.IsNotNullOrEmpty(item.Ma_BV) ? item.Ma_BV.Substring(0, 3) : "";
                    dt01.Khoa = item.Khoa ?? "";
                    dt01.SoLuuTru = item.SoLuuTru ?? "";
                    dt01.MaYTE = item.MaYTe ?? "";
                    dt01.HoTen = item.HoTen ?? "";
                    dt01.Tuoi = !ConvertProcess.IsNotNullOrEmpty(item.Tuoi) ? "" : item.Tuoi.ToString();
                    // An unset sex is written as "", as in DT02. Only the value 1 gives "Nam".
                    dt01.GioiTinh = ConvertProcess.IsNotNullOrEmpty(item.GioiTinh) ? (item.GioiTinh == 1 ? "Nam" : "Nữ") : "";
                    // DanToc is parsed to an int and printed back, so "05" is written as "5". A
                    // non-numeric value throws.
                    dt01.MaDanToc = !ConvertProcess.StrIsNullOrEmpty(item.DanToc) ? $"{int.Parse(item.DanToc)}" ?? "" : "";
                    dt01.NgheNghiep = item.NgheNghiep ?? "";
                    dt01.SoTheBHYT = item.SoTheBHYT ?? "";
                    dt01.GiaTriTuNgay = item.GiaTriTuNgay ?? "";
                    dt01.GiaTriDenNgay = item.GiaTriDenNgay ?? "";
                    dt01.DiaChi = item.DiaChi ?? "";
                    // Every "SA" and "CH" is removed from the admission and discharge text,
                    // wherever it appears in the string.
                    dt01.NgayGioVaoVien = ConvertProcess.IsNotNullOrEmpty(item.NgayGioVaoVien) ? item.NgayGioVaoVien.Replace("SA", "").Replace("CH", "") : "";
                    dt01.NgayGioRaVien = ConvertProcess.IsNotNullOrEmpty(item.NgayGioRaVien) ? item.NgayGioRaVien.Replace("SA", "").Replace("CH", "") : "";
                    dt01.ChanDoan = item.ChanDoan ?? "";
                    dt01.PhuongPhapDieuTri = item.PhuongPhapDieuTri ?? "";
                    dt01.GhiChu = item.GhiChu ?? "";
                    lst.Add(dt01);
                }
                u.NoiDung = lst;
                u.Cky = "";
                GenerateXML.CreatePO<DT01>(u, file);
                File.WriteAllText(file, File.ReadAllText(file));
               
                return file;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }
        #endregion

        #region DT02
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_DT02_595(string FileOutput, List<hs_GCN2_636> lst)
        {
            try
            {
                var id = DateTime.Now.ToString("yyyyMMdd");
                var t = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                var g = Guid.NewGuid();
                string direct = Application.StartupPath + @"\Data_upload" + @"\" + id;
                if (!Directory.Exists(direct))
                    Directory.CreateDirectory(direct);
                var detail = t + "." + g + ".P." + FileOutput + @".xml";
                var file = direct + @"\" + detail;
                var u = new DT02();
                var dt02 = new vBHXH.Models.HoSoVN.DT02_IVAN.ChungTu();
                var lstDT02 = new List<vBHXH.Models.HoSoVN.DT02_IVAN.ChungTu>();

                foreach (var item in lst)
                {
                    dt02 = new vBHXH.Models.HoSoVN.DT02_IVAN.ChungTu();
                    dt02.ID = item.IdC70A ?? "";
                    dt02.MaTinhBenhVien = item.MaTinh_BV ?? "";
                    // As in DT01, only the first three characters of the hospital code are
                    // written, and a shorter non-empty code throws.
                    dt02.MaBenhVien = ConvertProcess.IsNotNullOrEmpty(item.Ma_BV) ? item.Ma_BV.Substring(0, 3) : "";
                    dt02.SoKCB = item.SoKCB ?? "";
                    dt02.SoLuuTru = item.SoLuuTru ?? "";
                    dt02.HoTen = item.HoTen ?? "";
                    dt02.NgaySinh = item.NgaySinh ?? "";
                    dt02.SoTheBHYT = item.SoTheBHYT ?? "";
                    if (ConvertProcess.IsNotNullOrEmpty(item.GioiTinh))
                        dt02.GioiTinh = item.GioiTinh == 1 ? "Nam" : "Nữ";
                    else
                        dt02.GioiTinh = "";
                    dt02.DonViLamViec = item.DonViLamViec ?? "";
                    dt02.ChanDoan = item.ChanDoan ?? "";
                    // The concatenation turns a null SoNgayNghi into "" and any other value into
                    // its string form.
                    dt02.SoNgayNghi = item.SoNgayNghi + "" ?? "";
                    dt02.TuNgay = item.TuNgay ?? "";
                    dt02.DenNgay = item.DenNgay ?? "";
                    dt02.HoTenCha = item.HoTenCha ?? "";
                    dt02.HoTenMe = item.HoTenMe ?? "";

                    lstDT02.Add(dt02);

                }
                u.NoiDung = lstDT02;
                u.Cky = "";
                GenerateXML.CreatePO<DT02>(u, file);
                File.WriteAllText(file, File.ReadAllText(file));
                return file;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }
     
        #endregion
    }
}
