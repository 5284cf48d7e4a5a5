/*
 * Builds printable HTML forms for social insurance records. Each form is made by reading a
 * template text file from the application's XML folder, replacing placeholder tokens with field
 * values, and writing the result into a per-day subfolder. Write_HTML_TK3_TS_595 and
 * Write_HTML_C70AHD_636 each write a uniquely named file and return its path, or null after
 * showing the exception. The C70 path expands a master template by swapping group keys for row
 * blocks built by Write_Part_HTML_C70AHD_636, which formats each row through Write_Row_HTML.
 * Write_HTML_DT01_636 passes In_DT01_636 to PrintDocument as its per-record filler, and
 * In_D05_TS_595 renders a single table row.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using nhibernateCor.Domain;
using vBHXH.Base;
using Newtonsoft.Json;
using static vBHXH.Frm.DangNhap;
using System.IO;
using Ionic.Zip;
using PerpetuumSoft.Reporting;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        #region Mẫu 09c

        /// <summary>
        /// Returns one sixteen-cell table row for dt. Money fields are parsed to decimal and
        /// printed with the current culture's group separator; under a comma-group culture
        /// "1500000" becomes "1,500,000". Empty money fields give blank cells. IsBold bolds only
        /// the name cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string In_D05_TS_595(string STT, nhibernateCor.Domain.hs_D05TS_595_dt dt, bool IsBold = false)
        {
            // The bold style is concatenated into the format string before formatting. This works
            // only because the literal contains no braces, which String.Format would otherwise
            // reject.
            return String.Format(
                    @"<tr>
						<td>{0}</td>
						<td style='font-family: Times New Roman !important;" + (IsBold ? "font-weight: bold;" : "") + @"'>{1}</td>
						<td style='font-family: Times New Roman !important;'>{2}</td>
						<td style='font-family: Times New Roman !important;'>{3}</td>
						<td style='font-family: Times New Roman !important;'>{4}</td>
						<td>{5}</td>
						<td>{6}</td>
						<td>{7}</td>
						<td>{8}</td>
						<td>{9}</td>
						<td>{10}</td>
                        <td>{11}</td>
                        <td>{12}</td>
                        <td>{13}</td>
                        <td>{14}</td> 
                        <td style='font-family: Times New Roman !important;'>{15}</td>  
					</tr>",
                    STT,
                    dt.HoTen,
                    dt.MasoBHXH,
                    CaseClass.GetNoiDangSinhSong(dt.DiaChi_DangSS, dt.MaTinh_DangSS, dt.MaHuyen_DangSS, dt.MaXa_DangSS),
                    ConvertProcess.IsNotNullOrEmpty(dt.MucTien) ? ConvertProcess.ToDecimal(dt.MucTien).ToString("#,##0") : String.Empty,
                    dt.Sothang,
                    dt.Tuthang,
                    ConvertProcess.IsNotNullOrEmpty(dt.Tongtien) ? ConvertProcess.ToDecimal(dt.Tongtien).ToString("#,##0") : String.Empty,
                    ConvertProcess.IsNotNullOrEmpty(dt.TienTudong) ? ConvertProcess.ToDecimal(dt.TienTudong).ToString("#,##0") : String.Empty,
                    dt.TyleNSNN,
                    ConvertProcess.IsNotNullOrEmpty(dt.TienHotro) ? ConvertProcess.ToDecimal(dt.TienHotro).ToString("#,##0") : String.Empty,
                    dt.TyLeNSDP,
                    ConvertProcess.IsNotNullOrEmpty(dt.TienNSDP) ? ConvertProcess.ToDecimal(dt.TienNSDP).ToString("#,##0") : String.Empty,
                    dt.TyLeHoTroKhac,
                    ConvertProcess.IsNotNullOrEmpty(dt.TienHoTroKhac) ? ConvertProcess.ToDecimal(dt.TienHoTroKhac).ToString("#,##0") : String.Empty,
                    dt.Ghichu);
        }

        /// <summary>
        /// Fills the Mau09c_BHYT_TK3 template with unit details from dt, the current date, the
        /// signer and place from _commonDvi, and a mark for the payment method. It saves the page
        /// and returns its full path, or null on any exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_HTML_TK3_TS_595(string FileOutput, nhibernateCor.Domain.hs_TK03TS_595_dt dt, CommonDVi _commonDvi)
        {
            try
            {
                // x marks the chosen payment option, and the dotted string fills the options not
                // chosen.
                string x = "X";
                string empty = "...........";
                // yyyyMMdd gives one output folder per calendar day under XML.
                string today = DateTime.Now.ToString("yyyyMMdd");
                string NgayKy = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);

                // A fresh GUID in the file name keeps repeated calls with the same FileOutput on
                // the same day from overwriting each other's file.
                Guid guid = Guid.NewGuid();
                string currentFolder = Application.StartupPath + @"\XML\" + today;
                if (!Directory.Exists(currentFolder))
                    Directory.CreateDirectory(currentFolder);

                string file_intact_name = NgayKy + guid.ToString() + @"_" + FileOutput + ".html";
                string _fileOutput_ = currentFolder + @"\" + file_intact_name;

                // A missing template throws here, and the catch below turns that into a null
                // return.
                string mauNoVuotQuy = File.ReadAllText(Application.StartupPath + "/XML/Mau09c_BHYT_TK3.txt");

                // A null field simply removes its token, because String.Replace treats a null
                // replacement as empty.
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ten_cqbh}", dt.TenDonVi);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ma_so_thue}", dt.MaSoThue);
                // This replace runs first, so every {ho_chi_minh} token is already filled with
                // the agency name. The later replace of the same token finds nothing.
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ho_chi_minh}", ThongTinCongTy.TenCQBHXH);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ma_cqbh}", dt.MaDonVi);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{dia_chi}", dt.DiaChi);
                // The braces keep "{dia_chi}" from matching inside "{dia_chi_lh}", so these two
                // replaces can run in either order.
                mauNoVuotQuy = mauNoVuotQuy.Replace("{dia_chi_lh}", dt.DiaChiLienHe);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{loai_hinh}", dt.LoaiHinh);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{dien_thoai}", dt.DienThoai);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{email}", dt.Email ?? "");
                mauNoVuotQuy = mauNoVuotQuy.Replace("{so_quyet_dinh}", dt.SoQuyetDinh);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{noi_ban_hanh_qd}", dt.NoiCapQuyetDinh);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{noi_dung}", dt.NoiDung);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ho_so_kem}", dt.HoSoKemTheo);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{nganh_nghe}", dt.NganhNgheSX);
                // Day and month are zero-padded to two digits and the year is not, so the 5th of
                // the month prints as "05".
                mauNoVuotQuy = mauNoVuotQuy.Replace("{NgayHC}", DateTime.Now.Day.ToString("00"));
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ThangHC}", DateTime.Now.Month.ToString("00"));
                mauNoVuotQuy = mauNoVuotQuy.Replace("{NamHC}", DateTime.Now.Year.ToString());
                // The "TỈNH " and "THÀNH PHỐ " prefixes are stripped so that only the place name
                // stands before the signing date. ThanhPho must not be null here.
                mauNoVuotQuy = mauNoVuotQuy.Replace("{dia_danh_ngay_ki}", _commonDvi.ThanhPho.Replace("TỈNH ", "").Replace("THÀNH PHỐ ", "").TrimStart());
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ten_nguoidaidien}", _commonDvi.NguoiKy);
                mauNoVuotQuy = mauNoVuotQuy.Replace("{ho_chi_minh}", ThongTinCongTy.TenCQBHXH);

                // Value 1 leaves both boxes dotted, 3 marks the first and 6 marks the second. Any
                // other value leaves both tokens unreplaced in the output.
                if (dt.PhuongThucDong == 1)
                {
                    mauNoVuotQuy = mauNoVuotQuy.Replace("{PhuongThucDong1}", empty);
                    mauNoVuotQuy = mauNoVuotQuy.Replace("{PhuongThucDong2}", empty);
                }
                else if (dt.PhuongThucDong == 3)
                {
                    mauNoVuotQuy = mauNoVuotQuy.Replace("{PhuongThucDong1}", x);
                    mauNoVuotQuy = mauNoVuotQuy.Replace("{PhuongThucDong2}", empty);
                }
                else if (dt.PhuongThucDong == 6)
                {
                    mauNoVuotQuy = mauNoVuotQuy.Replace("{PhuongThucDong1}", empty);
                    mauNoVuotQuy = mauNoVuotQuy.Replace("{PhuongThucDong2}", x);
                }

                // An existing file at this path would be overwritten.
                File.WriteAllText(_fileOutput_, mauNoVuotQuy);
                return _fileOutput_;
            }
            catch (Exception ex)
            {
                // The error is shown to the user here, so callers only see a null path and must
                // check for it.
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        #endregion Mẫu 09c

        #region MẪU 01 ĐTUT
        /// <summary>
        /// Prints the list of hospital records with the Mau01DT_HSBV_636 template. On exception it
        /// returns an empty string rather than null, unlike the other writers here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT01_636(string FileOutput, List<hs_BV01_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument(FileOutput, "Mau01DT_HSBV_636", dt, _commonDvi, In_DT01_636);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns a copy of content with bare tokens such as "ho_ten_ts" replaced by this record's
        /// fields. The tokens have no delimiters, so every occurrence of the text anywhere in
        /// content is replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string In_DT01_636(string content, hs_BV01_636 dt, CommonDVi Common)
        {
            DateTime ngaygiovao;
            // When parsing fails the value stays DateTime.MinValue, so a missing date prints as
            // "0h:0 ngày 1 tháng 1 năm 1". Minutes are not padded, so 8:05 prints as "8h:5".
            DateTime.TryParse(dt.NgayGioVaoVien, out ngaygiovao);
            string Ngayvao = string.Format("{0}h:{1} ngày {2} tháng {3} năm {4}", ngaygiovao.Hour, ngaygiovao.Minute, ngaygiovao.Day, ngaygiovao.Month, ngaygiovao.Year);
            DateTime ngaygioravien;
            DateTime.TryParse(dt.NgayGioRaVien, out ngaygioravien);
            string Ngayra = string.Format("{0}h:{1} ngày {2} tháng {3} năm {4}", ngaygioravien.Hour, ngaygioravien.Minute, ngaygioravien.Day, ngaygioravien.Month, ngaygioravien.Year);
            // Ma_BV.Substring(0, 3) throws when Ma_BV is null or shorter than three characters.
            // GioiTinh 1 prints "Nam" and any other non-empty value prints "Nữ".
            string new_fileContent = content.Clone().ToString()
                                    .Replace("ma_khoa_ts", dt.Khoa)
                                    .Replace("ma_hsba_ts", dt.SoLuuTru)
                                    .Replace("ten_tinh_ts", CaseClass.GetTenBenhVienTheoDM(dt.Ma_BV.Substring(0, 3), dt.MaTinh_BV))
                                    .Replace("ma_the_bhyt_ts", dt.MaYTe)
                                    .Replace("ho_ten_ts", dt.HoTen)
                                    .Replace("tuoi_ts", String.Format("{0}", dt.Tuoi))
                                    .Replace("nam_ts", String.Format("{0}", ConvertProcess.IsNotNullOrEmpty(dt.GioiTinh) ? (dt.GioiTinh == 1 ? "Nam" : "Nữ") : ""))
                                    .Replace("dan_toc_ts", CaseClass.GetTenDantocByMaDantoc(dt.DanToc))
                                    .Replace("nghe_nghiep_ts", dt.NgheNghiep)
                                    .Replace("so_the_bhyt_ts", dt.SoTheBHYT)
                                    .Replace("tu_ngay_ts", dt.GiaTriTuNgay)
                                    .Replace("den_ngay_ts", dt.GiaTriDenNgay)
                                    .Replace("dia_chi_ts", dt.DiaChi)
                                    .Replace("tgian_vao_bv_ts", Ngayvao)
                                    .Replace("tgian_ra_bv_ts", Ngayra)
                                    .Replace("chuan_doan_ts", dt.ChanDoan)
                                    .Replace("phuong_phap_ts", dt.PhuongPhapDieuTri)
                                    .Replace("ghi_chu_ts", dt.GhiChu);
            return new_fileContent;
        }
        #endregion

        #region FORM C70 HAO DAT

        /// <summary>
        /// Fills the C70 master template's header from ms and _commonDvi. It then replaces each
        /// group key in the body with a block of rows for that group, saves the page, and returns
        /// the path, or null on exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_HTML_C70AHD_636(string FileOutput, List<C70A_636_dt> dt, C70A_636_ms ms, CommonDVi _commonDvi)
        {
            try
            {
                string today = DateTime.Now.ToString("yyyyMMdd");
                string NgayKy = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);

                Guid guid = Guid.NewGuid();
                string currentFolder = Application.StartupPath + @"\XML\" + today;
                if (!Directory.Exists(currentFolder))
                    Directory.CreateDirectory(currentFolder);

                string file_intact_name = NgayKy + guid.ToString() + @"_" + FileOutput + ".html";
                string _fileOutput_ = currentFolder + @"\" + file_intact_name;

                // The master holds the page and group keys. The other two templates are row format
                // strings with slots {0} to {9}.
                string mauC70AHD = File.ReadAllText(Application.StartupPath + "/XML/Mau03C70AHD_636.txt");
                string TemplateThai = File.ReadAllText(Application.StartupPath + "/XML/Mau03C70AHD_636_THAI.txt");
                string TemplateDieuTri = File.ReadAllText(Application.StartupPath + "/XML/Mau03C70AHD_636_DT.txt");

                // The date prints as day-month-year with two-digit day and month, such as
                // 05-03-YYYY.
                mauC70AHD = mauC70AHD.Replace("{day_start}", string.Format("{0:00}-{1:00}-{2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                mauC70AHD = mauC70AHD.Replace("{thangDotVC}", string.Format("ĐỢT {0} THÁNG {1} NĂM {2}", ms.Dot, ms.Thang, ms.Nam));
                mauC70AHD = mauC70AHD.Replace("{SoTaiKhoan}", ms.SoTaiKhoan);
                mauC70AHD = mauC70AHD.Replace("{MoTai}", ms.MoTai);
                mauC70AHD = mauC70AHD.Replace("{ChiNhanh}", ms.ChiNhanh);
                mauC70AHD = mauC70AHD.Replace("{ten_cqbh}", _commonDvi.TenDonVi);
                mauC70AHD = mauC70AHD.Replace("{ma_cqbh}", _commonDvi.MaDonVi);
                mauC70AHD = mauC70AHD.Replace("{dien_thoai}", _commonDvi.DienThoai);
                mauC70AHD = mauC70AHD.Replace("{ten_nguoidaidien}", _commonDvi.NguoiKy);
                mauC70AHD = mauC70AHD.Replace("{nguoi_ke_khai}", ThongTinCongTy.NguoiKeKhai);

                // A StringBuilder lets each group key be replaced in place without copying the
                // whole page for every key.
                StringBuilder content = new StringBuilder(mauC70AHD);
                // Keys are the placeholders in the master and values are group codes matched
                // against MaNhomhuong. Each Ngoai_Tuyen and Noi_Tuyen pair maps to the same code,
                // so both sections receive the same rows. Adding a duplicate key would throw.
                Dictionary<string, string> listSubTemplate = new Dictionary<string, string>();
                listSubTemplate.Add("NHom_01_Ngoai_Tuyen", "NHOM_01");
                listSubTemplate.Add("NHom_02_Ngoai_Tuyen", "NHOM_02");
                listSubTemplate.Add("NHom_03_Ngoai_Tuyen", "NHOM_03");
                listSubTemplate.Add("NHom_07_Ngoai_Tuyen", "NHOM_07");
                listSubTemplate.Add("NHom_09_Ngoai_Tuyen", "NHOM_09");

                listSubTemplate.Add("NHom_04_Ngoai_Tuyen", "NHOM_04");
                listSubTemplate.Add("NHom_06_Ngoai_Tuyen", "NHOM_06");
                listSubTemplate.Add("NHom_05_Ngoai_Tuyen", "NHOM_05");
                listSubTemplate.Add("NHom_10_Ngoai_Tuyen", "NHOM_10");
                listSubTemplate.Add("NHom_11_Ngoai_Tuyen", "NHOM_11");

                listSubTemplate.Add("NHom_12_Ngoai_Tuyen", "NHOM_12");
                listSubTemplate.Add("NHom_13_Ngoai_Tuyen", "NHOM_13");
                listSubTemplate.Add("NHom_14_Ngoai_Tuyen", "NHOM_14");
                listSubTemplate.Add("NHom_15_Ngoai_Tuyen", "NHOM_15");
                listSubTemplate.Add("NHom_16_Ngoai_Tuyen", "NHOM_16");

                listSubTemplate.Add("NHom_17_Ngoai_Tuyen", "NHOM_17");
                listSubTemplate.Add("NHom_18_Ngoai_Tuyen", "NHOM_18");

                listSubTemplate.Add("NHom_01_Noi_Tuyen", "NHOM_01");
                listSubTemplate.Add("NHom_02_Noi_Tuyen", "NHOM_02");
                listSubTemplate.Add("NHom_03_Noi_Tuyen", "NHOM_03");
                listSubTemplate.Add("NHom_07_Noi_Tuyen", "NHOM_07");
                listSubTemplate.Add("NHom_09_Noi_Tuyen", "NHOM_09");

                listSubTemplate.Add("NHom_04_Noi_Tuyen", "NHOM_04");
                listSubTemplate.Add("NHom_06_Noi_Tuyen", "NHOM_06");
                listSubTemplate.Add("NHom_05_Noi_Tuyen", "NHOM_05");
                listSubTemplate.Add("NHom_10_Noi_Tuyen", "NHOM_10");
                listSubTemplate.Add("NHom_11_Noi_Tuyen", "NHOM_11");

                listSubTemplate.Add("NHom_12_Noi_Tuyen", "NHOM_12");
                listSubTemplate.Add("NHom_13_Noi_Tuyen", "NHOM_13");
                listSubTemplate.Add("NHom_14_Noi_Tuyen", "NHOM_14");
                listSubTemplate.Add("NHom_15_Noi_Tuyen", "NHOM_15");
                listSubTemplate.Add("NHom_16_Noi_Tuyen", "NHOM_16");

                listSubTemplate.Add("NHom_17_Noi_Tuyen", "NHOM_17");
                listSubTemplate.Add("NHom_18_Noi_Tuyen", "NHOM_18");

                foreach (KeyValuePair<string, string> item in listSubTemplate)
                {
                    string template;
                    int phatsinh_di;
                    // Keys containing "NHom_00" use TemplateDieuTri with flag 2, and all other
                    // keys use TemplateThai with flag 1. The flag is printed in slot {9} of every
                    // row.
                    if (item.Key.Contains("NHom_00"))
                    {
                        template = TemplateDieuTri;
                        phatsinh_di = 2;
                    }
                    else
                    {
                        template = TemplateThai;
                        phatsinh_di = 1;
                    }
                    // StringBuilder.Replace is case-sensitive and replaces every occurrence of the
                    // key in the page.
                    content.Replace(item.Key, Write_Part_HTML_C70AHD_636(dt, template, item.Value, phatsinh_di));
                }

                File.WriteAllText(_fileOutput_, content.ToString());
                return _fileOutput_;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds the rows for one group. It filters dt by exact MaNhomhuong, numbers rows from 1,
        /// and formats each row through template. Unless the group is 04, 05 or 06, it ends with a
        /// total row. A group with no records yields only that total row, or an empty string for
        /// those three groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Write_Part_HTML_C70AHD_636(List<C70A_636_dt> dt, string template, string MaNhomHuong, int PhatSinh_DieuChinh)
        {
            // Copies of the parameters are captured by the lambda below.
            string MaNhomHuong1 = MaNhomHuong, template1 = template;
            int PhatSinh_DieuChinh1 = PhatSinh_DieuChinh;
            StringBuilder tempSB = new StringBuilder();
            int stt = 0;
            object[] para = new object[10];
            // This match is case-sensitive, while the group checks below compare upper-cased
            // codes.
            dt.Where(p => p.MaNhomhuong == MaNhomHuong1).ToList().ForEach(p => {
                stt += 1;
                para = new object[10];
                para[0] = stt;
                para[1] = p.HO;
                para[2] = p.TEN;
                // The insurance number gets a "0x" prefix except in groups 00, 01 and 07, where
                // the check below writes it bare.
                para[3] = "0x" + p.MASOBHXH;
                para[4] = p.NGAYTHAMGIA;
                para[5] = p.GIOITINH;
                para[6] = p.NGAYSINH;
                // The coefficient is multiplied by 100 before printing.
                para[7] = (p.HESO * 100).ToString();
                para[8] = p.MUCLUONG;
                para[9] = PhatSinh_DieuChinh1.ToString();

                if (MaNhomHuong1.ToUpper() == "NHOM_00" || MaNhomHuong1.ToUpper() == "NHOM_01" || MaNhomHuong1.ToUpper() == "NHOM_07")
                {
                    para[3] = p.MASOBHXH;
                }

                tempSB.Append(Write_Row_HTML(template1, para));
            });
            // Only slot {1} of the total row is set. The null slots format as empty strings, so
            // its other cells come out blank.
            para = new object[10];
            para[1] = "Tổng số";

            if (MaNhomHuong1.ToUpper() == "NHOM_04" || MaNhomHuong1.ToUpper() == "NHOM_05"
                || MaNhomHuong1.ToUpper() == "NHOM_06")
            {
                return tempSB.ToString();
            }
            tempSB.Append(Write_Row_HTML(template1, para));
            return tempSB.ToString();
        }
        #endregion

        /// <summary>
        /// Fills template with parameters through String.Format. Literal braces in template must be
        /// written as {{ and }}, and any index at or above parameters.Length throws
        /// FormatException. The C70 callers pass ten values, so rows can use {0} to {9}.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_Row_HTML(string template, object[] parameters)
        {
            string NewTemplate = template;
            return String.Format(NewTemplate, parameters);
        }
    }
}
