/*
 * Builds one XML declaration file from a header record and a list of detail rows, and returns the
 * path of the written file, or null on any failure. Each detail row goes into one of six lists,
 * chosen by its benefit group (item.Loai) and its new-versus-adjustment flag (PhatSinh_DieuChinh).
 * A group is admitted only when the period type (kykekhai.Loai) allows it. The lists are hung on a
 * model tree that GenerateXML.CreatePO serializes to disk. The file is then read back, selected
 * self-closing tags are rewritten as open/close pairs, and the file is saved again.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using vBHXH.Base;
using vBHXH.Models;
using System.IO;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        /// <summary>
        /// Builds the model tree, writes it under the application's Export_Xml folder and returns
        /// the full path. The caller must test for null, because any exception is caught, shown to
        /// the user and turned into a null return rather than rethrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XML_M01B_HSB_166(string fileOutput, List<hs_M01_HSB_166_dt> list_dt, hs_M01_HSB_166_ms hs_ms, kykekhai kykekhai)
        {
            // Everything up to the return sits inside this try, so a failure in directory
            // creation, number parsing, serialization or the file rewrite all end in the same null
            // result.
            try
            {
                // The export folder is per calendar day, so files written on the same day share
                // one subfolder.
                string dateExport = DateTime.Now.ToString("yyyy-MM-dd");
                string dateSign = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                // A fresh random identifier goes into the file name, so two exports in the same
                // second with the same fileOutput still get distinct names.
                Guid xmlIDOut = Guid.Parse(Guid.NewGuid().ToString());
                string folderOutput = System.Windows.Forms.Application.StartupPath + "\\Export_Xml\\" + dateExport;
                // CreateDirectory is only reached when the day's folder is missing; CreatePO needs
                // the folder to exist before it writes.
                if (!Directory.Exists(folderOutput))
                {
                    Directory.CreateDirectory(folderOutput);
                }
                // The file name is the sign-time string, the identifier, the caller's fileOutput
                // and a fixed "_966.xml" suffix, joined with underscores.
                string MyFileName = dateSign + "_" + xmlIDOut.ToString() + "_" + fileOutput + "_966.xml";
                string MyFileName505 = dateSign + "_" + xmlIDOut.ToString() + "_" + fileOutput + "_505.xml";
                // The path is joined with a backslash, matching the Windows-only startup path used
                // above.
                var fileFullPath = folderOutput + "\\" + MyFileName;
                // Root of the serialized tree; NoiDung and ThongTinKhac hang under it, and
                // PhatSinh and DieuChinh hang under NoiDung only if the loop attaches them.
                var m01B_HSB = new Models.HoSoVN.M01B_HSB_IVAN.M01B_HSB();

                var NoiDung = new Models.HoSoVN.M01B_HSB_IVAN.NoiDung();

                var PhatSinh = new Models.HoSoVN.M01B_HSB_IVAN.PhatSinh { };

                var DieuChinh = new Models.HoSoVN.M01B_HSB_IVAN.DieuChinh();

                // Header fields are copied from hs_ms, with nulls on the text fields replaced by
                // "". DotXetDuyet parses Nam, Thang and Dot as integers and joins them with
                // dashes, which drops leading zeros: a Thang of "07" becomes "7". A null or
                // non-numeric value throws, and the method then returns null.
                var ThongTinKhac = new Models.HoSoVN.M01B_HSB_IVAN.ThongTinKhac { MaDonVi = hs_ms.MaDonVi, SoDienThoai = hs_ms.SoDienThoai, SoTaiKhoan = hs_ms.SoTaiKhoan, MoTai = hs_ms.MoTai, ChiNhanh = hs_ms.ChiNhanh, ThuTruongDonVi = hs_ms.ThuTruongDonVi ?? "", KemHoSoGiay = ConvertProcess.IsNotNullOrEmpty(hs_ms.KemHoSoGiay) ? hs_ms.KemHoSoGiay.ToString() : "", LyDoGiaiTrinh = hs_ms.LyDoNopCham ?? "", DotXetDuyet = string.Format("{0}-{1}-{2}", int.Parse(hs_ms.Nam), int.Parse(hs_ms.Thang), int.Parse(hs_ms.Dot)) };
                m01B_HSB.ThongTinKhac = ThongTinKhac;


                // Six lists, one per group for new rows and one per group for adjustment rows; the
                // sections below hold references to these same lists.
                List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongOmDau> LaoDongOmDau = new List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongOmDau>();
                var LaoDongOmDauDC = new List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongOmDauDC>();

                var LaoDongThaiSan = new List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongThaiSan>();
                var LaoDongThaiSanDC = new List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongThaiSanDC>();

                var LaoDongDuongSuc = new List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongDuongSuc>();
                var LaoDongDuongSucDC = new List<Models.HoSoVN.M01B_HSB_IVAN.LaoDongDuongSucDC>();

                // Each list numbers its own rows from 1. For rows arriving as sickness-new,
                // sickness-adjustment, sickness-new, the new list gets STT 1 and 2 and the
                // adjustment list gets STT 1.
                int stt_om_dauDC = 1;
                int stt_om_dauPS = 1;
                int stt_thai_san = 1;
                int stt_thai_sanDC = 1;
                int stt_duong_suc = 1;
                int stt_duong_sucDC = 1;
                foreach (var item in list_dt)
                {
                    // Loai 1 rows are taken when the period type is 1661 or 1662, Loai 2 rows when
                    // it is 1661 or 1663, and Loai 3 rows when it is 1661 or 1664. Rows that fail
                    // their test are not added to any list.
                    if ((item.Loai == 1 && (kykekhai.Loai.Equals(1661) || kykekhai.Loai.Equals(1662))))
                    {
                        // A flag of 1 selects the new-entry shape; any other flag value falls to
                        // the adjustment shape in the else branch.
                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            // Null text fields become "" so every element is present in the
                            // output. SoCon is left empty when it is missing or zero. DotBoSung is
                            // passed through CaseClass.ReverseDatetime, and any midnight time
                            // suffix is cut off so only the date part remains.
                            var laoDong166PS = new Models.HoSoVN.M01B_HSB_IVAN.LaoDongOmDau
                            {
                                MaNhomHuong = item.MaNhomHuong ?? "",
                                SoBHXH = item.SoBHXH ?? "",
                                SoCMND = item.SoCMND ?? "",
                                HoTen = item.HoTen ?? "",
                                SoSeriCT = item.SoSeriCT ?? "",
                                TuyenBenhVien = item.TuyenBenhVien ?? "",
                                TuNgay = item.TuNgay ?? "",
                                DenNgay = item.DenNgay ?? "",
                                TuNgayDonVi = item.TuNgayDonVi ?? "",
                                NgaySinhCon = item.NgaySinhCon ?? "",
                                TheBHYTCuaCon = item.TheBHYTCuaCon ?? "",
                                SoCon = ConvertProcess.IsNotNullOrEmpty(item.SoCon) && item.SoCon != 0 ? (item.SoCon).ToString() : "",
                                MaBenhDaiNgay = item.MaBenhDaiNgay ?? "",
                                TenBenh = item.TenBenh ?? "",
                                TongSoNgay = item.TongSoNgay ?? "",
                                NgayNghiTuan = item.NgayNghiTuan ?? "",
                                DieuKienLamViec = item.DieuKienLamViec ?? "",
                                NghiDuongThai = item.NghiDuongThai ?? "",
                                DotBoSung = ConvertProcess.IsNotNullOrEmpty(item.DotBoSung) ? CaseClass.ReverseDatetime(item.DotBoSung).Replace(" 00:00:00", "").Replace("  00:00:00", "") : "",
                                HinhThucNhan = item.HinhThucNhan ?? "",
                                SoTaiKhoan = item.SoTaiKhoan ?? "",
                                TenChuTaiKhoan = item.TenChuTaiKhoan ?? "",
                                MaNganHang = item.MaNganhang ?? "",
                                MaNhanVien = item.MaNhanVien ?? "",
                                GhiChu = item.GhiChu ?? "",
                                STT = stt_om_dauPS
                            };
                            LaoDongOmDau.Add(laoDong166PS);
                            // The counter advances only after a row is added, so STT values in
                            // this list run 1, 2, 3 with no gaps.
                            stt_om_dauPS++;
                        }
                        else
                        {
                            // Adjustment rows carry fewer fields than new rows, plus the
                            // adjustment reason and prior start date. DotDaGiaiQuyet is trimmed
                            // the same way DotBoSung is for new rows.
                            var laoDong166DC = new Models.HoSoVN.M01B_HSB_IVAN.LaoDongOmDauDC
                            {
                                STT = stt_om_dauDC,
                                MaNhomHuong = item.MaNhomHuong ?? "",
                                SoBHXH = item.SoBHXH ?? "",
                                SoCMND = item.SoCMND ?? "",
                                HoTen = item.HoTen ?? "",
                                TuNgay = item.TuNgay ?? "",
                                DenNgay = item.DenNgay ?? "",
                                TongSoNgay = item.TongSoNgay ?? "",
                                DotDaGiaiQuyet = ConvertProcess.IsNotNullOrEmpty(item.DotDaGiaiQuyet) ? CaseClass.ReverseDatetime(item.DotDaGiaiQuyet).Replace(" 00:00:00", "").Replace("  00:00:00", "") : "",
                                HinhThucNhan = item.HinhThucNhan ?? "",
                                SoTaiKhoan = item.SoTaiKhoan ?? "",
                                TenChuTaiKhoan = item.TenChuTaiKhoan ?? "",
                                MaNganHang = item.MaNganhang ?? "",
                                MaNhanVien = item.MaNhanVien ?? "",
                                GhiChu = item.GhiChu ?? "",
                                LyDoDieuChinh = item.LyDoDieuChinh ?? "",
                                TuNgayDuyetTruoc = item.TuNgayDuyetTruoc ?? ""
                            };
                            LaoDongOmDauDC.Add(laoDong166DC);
                            stt_om_dauDC++;
                        }
                    }

                    else if ((item.Loai == 2 && (kykekhai.Loai.Equals(1661) || kykekhai.Loai.Equals(1663))))
                    {
                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            // The maternity new-entry shape. SoCon and SoCCHoacThaiCL are empty
                            // when missing or zero. TuoiThai is zero-padded to three digits, so 7
                            // becomes "007" and 12 becomes "012"; zero or missing gives "".
                            var laoDongThaiSanPS = new Models.HoSoVN.M01B_HSB_IVAN.LaoDongThaiSan
                            {
                                MaNhomHuong = item.MaNhomHuong ?? "",
                                SoBHXH = item.SoBHXH ?? "",
                                SoCMND = item.SoCMND ?? "",
                                HoTen = item.HoTen ?? "",
                                SoSeriCT = item.SoSeriCT ?? "",
                                TuNgay = item.TuNgay ?? "",
                                DenNgay = item.DenNgay ?? "",
                                TuNgayDonVi = item.TuNgayDonVi ?? "",
                                NgaySinhCon = item.NgaySinhCon ?? "",
                                SoCon = ConvertProcess.IsNotNullOrEmpty(item.SoCon) && item.SoCon != 0 ? (item.SoCon).ToString() : "",
                                SoCCHoacThaiCL = ConvertProcess.IsNotNullOrEmpty(item.SoCCHoacThaiCL) && item.SoCCHoacThaiCL != 0 ? (item.SoCCHoacThaiCL).ToString() : "",
                                DieuKienKhamThai = item.DieuKienKhamThai ?? "",
                                BienPhapKHHGD = item.BienPhapKHHGD ?? "",
                                TuoiThai = ConvertProcess.IsNotNullOrEmpty(item.TuoiThai) && item.TuoiThai != 0 ? string.Format("{0:d3}", item.TuoiThai) : "",
                                DieuKienSinhCon = item.DieuKienSinhCon ?? "",
                                NghiDuongThai = item.NghiDuongThai ?? "",
                                ChaNghiChamCon = item.ChaNghiChamCon ?? "",
                                NgayNhanCon = item.NgayNhanCon ?? "",
                                NgayDiLamThucTe = item.NgayDiLamThucTe ?? "",
                                NgayConChet = item.NgayConChet ?? "",
                                NgayMeChet = item.NgayMeChet ?? "",
                                MangThaiHo = item.MangThaiHo ?? "",
                                NgayKetLuan = item.NgayKetLuan ?? "",
                                MasoBHXHCuaCon = item.MasoBHXHCuaCon ?? "",
                                MasoBHXHCuaMe = item.MasoBHXHCuaMe ?? "",
                                TheBHYTCuaCon = item.TheBHYTCuaCon ?? "",
                                TheBHYTCuaMe = item.TheBHYTCuaMe ?? "",
                                SoCMNDCuaMe = item.SoCMNDCuaMe ?? "",
                                PhiGiamDinhYKhoa = item.PhiGiamDinhYKhoa ?? "",
                                SoBHXHNND = item.SoBHXHNND ?? "",
                                PhauThuatThai32 = item.PhauThuatThai32 ?? "",
                                TongSoNgay = item.TongSoNgay ?? "",
                                NgayNghiTuan = item.NgayNghiTuan ?? "",
                                DotBoSung = ConvertProcess.IsNotNullOrEmpty(item.DotBoSung) ? CaseClass.ReverseDatetime(item.DotBoSung).Replace(" 00:00:00", "").Replace("  00:00:00", "") : "",
                                HinhThucNhan = item.HinhThucNhan ?? "",
                                SoTaiKhoan = item.SoTaiKhoan ?? "",
                                TenChuTaiKhoan = item.TenChuTaiKhoan ?? "",
                                MaNganHang = item.MaNganhang ?? "",
                                MaNhanVien = item.MaNhanVien ?? "",
                                GhiChu = item.GhiChu ?? "",
                                STT = stt_thai_san
                            };
                            LaoDongThaiSan.Add(laoDongThaiSanPS);
                            stt_thai_san++;
                        }
                        else
                        {
                            // Maternity adjustment rows reuse the common adjustment fields and
                            // have their own STT counter.
                            var laoDongThaiSanDC = new Models.HoSoVN.M01B_HSB_IVAN.LaoDongThaiSanDC
                            {
                                STT = stt_thai_sanDC,
                                MaNhomHuong = item.MaNhomHuong ?? "",
                                SoBHXH = item.SoBHXH ?? "",
                                SoCMND = item.SoCMND ?? "",
                                HoTen = item.HoTen ?? "",
                                TuNgay = item.TuNgay ?? "",
                                DenNgay = item.DenNgay ?? "",
                                TongSoNgay = item.TongSoNgay ?? "",
                                DotDaGiaiQuyet = ConvertProcess.IsNotNullOrEmpty(item.DotDaGiaiQuyet) ? CaseClass.ReverseDatetime(item.DotDaGiaiQuyet).Replace(" 00:00:00", "").Replace("  00:00:00", "") : "",
                                HinhThucNhan = item.HinhThucNhan ?? "",
                                SoTaiKhoan = item.SoTaiKhoan ?? "",
                                TenChuTaiKhoan = item.TenChuTaiKhoan ?? "",
                                MaNganHang = item.MaNganhang ?? "",
                                MaNhanVien = item.MaNhanVien ?? "",
                                GhiChu = item.GhiChu ?? "",
                                LyDoDieuChinh = item.LyDoDieuChinh ?? "",
                                TuNgayDuyetTruoc = item.TuNgayDuyetTruoc ?? "",

                            };

                            LaoDongThaiSanDC.Add(laoDongThaiSanDC);
                            stt_thai_sanDC++;
                        }
                    }
                    else if ((item.Loai == 3 && (kykekhai.Loai.Equals(1661) || kykekhai.Loai.Equals(1664))))
                    {
                        if (item.PhatSinh_DieuChinh == 1)
                        {
                            // The convalescence new-entry shape. TyLeSuyGiam is written with its
                            // default ToString and is left empty when missing or zero.
                            var laoDongDuongSucPS = new Models.HoSoVN.M01B_HSB_IVAN.LaoDongDuongSuc
                            {
                                MaNhomHuong = item.MaNhomHuong ?? "",
                                SoBHXH = item.SoBHXH ?? "",
                                SoCMND = item.SoCMND ?? "",
                                HoTen = item.HoTen ?? "",
                                SoSeriCT = item.SoSeriCT ?? "",
                                NgayTroLaiLamviec = item.NgayTroLaiLamviec ?? "",
                                NgayGiamDinh = item.NgayGiamDinh ?? "",
                                TyLeSuyGiam = ConvertProcess.IsNotNullOrEmpty(item.TyLeSuyGiam) && item.TyLeSuyGiam != 0 ? (item.TyLeSuyGiam).ToString() : "",
                                TongSoNgay = item.TongSoNgay ?? "",
                                TuNgay = item.TuNgay ?? "",
                                DenNgay = item.DenNgay ?? "",
                                TuNgayDonVi = item.TuNgayDonVi ?? "",
                                DotBoSung = ConvertProcess.IsNotNullOrEmpty(item.DotBoSung) ? CaseClass.ReverseDatetime(item.DotBoSung).Replace(" 00:00:00", "").Replace("  00:00:00", "") : "",
                                HinhThucNhan = item.HinhThucNhan ?? "",
                                SoTaiKhoan = item.SoTaiKhoan ?? "",
                                TenChuTaiKhoan = item.TenChuTaiKhoan ?? "",
                                MaNganHang = item.MaNganhang ?? "",
                                MaNhanVien = item.MaNhanVien ?? "",
                                GhiChu = item.GhiChu ?? "",
                                STT = stt_duong_suc
                            };
                            LaoDongDuongSuc.Add(laoDongDuongSucPS);
                            stt_duong_suc++;
                        }
                        else
                        {
                            // Convalescence adjustment rows are built the same way as the other
                            // two adjustment shapes and have their own counter.
                            var laoDongDuongSucDC = new Models.HoSoVN.M01B_HSB_IVAN.LaoDongDuongSucDC
                            {
                                STT = stt_duong_sucDC,
                                MaNhomHuong = item.MaNhomHuong ?? "",
                                SoBHXH = item.SoBHXH ?? "",
                                SoCMND = item.SoCMND ?? "",
                                HoTen = item.HoTen ?? "",
                                TuNgay = item.TuNgay ?? "",
                                DenNgay = item.DenNgay ?? "",
                                TongSoNgay = item.TongSoNgay ?? "",
                                DotDaGiaiQuyet = ConvertProcess.IsNotNullOrEmpty(item.DotDaGiaiQuyet) ? CaseClass.ReverseDatetime(item.DotDaGiaiQuyet).Replace(" 00:00:00", "").Replace("  00:00:00", "") : "",
                                HinhThucNhan = item.HinhThucNhan ?? "",
                                SoTaiKhoan = item.SoTaiKhoan ?? "",
                                TenChuTaiKhoan = item.TenChuTaiKhoan ?? "",
                                MaNganHang = item.MaNganhang ?? "",
                                MaNhanVien = item.MaNhanVien ?? "",
                                GhiChu = item.GhiChu ?? "",
                                LyDoDieuChinh = item.LyDoDieuChinh ?? "",
                                TuNgayDuyetTruoc = item.TuNgayDuyetTruoc ?? ""
                            };

                            LaoDongDuongSucDC.Add(laoDongDuongSucDC);
                            stt_duong_sucDC++;
                        }
                    }

                    // The section is attached on every pass, based only on this row's flag, even
                    // when the row was filtered out above. Because the section holds references to
                    // the shared lists, rows added later still appear, and repeated assignment is
                    // harmless. If no row has flag 1, PhatSinh is never attached; the same holds
                    // for DieuChinh and flag 2.
                    if (item.PhatSinh_DieuChinh == 1)
                    {

                        PhatSinh.CheDoDuongSuc = LaoDongDuongSuc;
                        PhatSinh.CheDoOmDau = LaoDongOmDau;
                        PhatSinh.CheDoThaiSan = LaoDongThaiSan;
                        NoiDung.PhatSinh = PhatSinh;
                    }
                    else if (item.PhatSinh_DieuChinh == 2)
                    {
                        DieuChinh.CheDoDuongSuc = LaoDongDuongSucDC;
                        DieuChinh.CheDoOmDau = LaoDongOmDauDC;
                        DieuChinh.CheDoThaiSan = LaoDongThaiSanDC;
                        NoiDung.DieuChinh = DieuChinh;
                    }
                }

                // NoiDung is attached even when the loop set nothing on it, for example when
                // list_dt is empty; it then serializes as an empty element, which the rewrite
                // below expands.
                m01B_HSB.NoiDung = NoiDung;
                // Cky is set to an empty string and is later rewritten from a self-closing tag
                // into an open/close pair.
                m01B_HSB.Cky = "";
                // The file is written in full here; the rewrite below depends on reading it back
                // from the same path.
                GenerateXML.CreatePO(m01B_HSB, fileFullPath);

                var data = File.ReadAllText(fileFullPath);
                // Only these exact tag spellings are matched. A self-closing tag with attributes,
                // or with a space before the slash, is left unchanged, and other empty elements
                // keep their self-closing form.
                data = data.Replace("<UserName/>", "<UserName></UserName>")
                    .Replace("<NoiDung/>", "<NoiDung></NoiDung>")
                    .Replace("<DToan/>", "<DToan></DToan>")
                    .Replace("<GToan/>", "<GToan></GToan>")
                    .Replace("<TongSo/>", "<TongSo></TongSo>")
                    .Replace("<Cky/>", "<Cky></Cky>")
                    .Replace("<SoChuKy/>", "<SoChuKy></SoChuKy>")
                    .Replace("<NgayKy/>", "<NgayKy></NgayKy>");

                // The rewritten text overwrites the serialized file at the same path, so the
                // returned file is always the post-processed version.
                File.WriteAllText(fileFullPath, data);

                return fileFullPath;
            }
            catch (Exception ms)
            {
                // The exception is reported through FormatProcess.ShowException and not rethrown.
                // A partly written file may remain on disk even though null is returned.
                FormatProcess.ShowException(ms, false, "");
                return null;
            }

        }
    }
}
