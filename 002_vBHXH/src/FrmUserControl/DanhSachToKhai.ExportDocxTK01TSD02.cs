/*
 * Builds the data for a Word declaration document from one declaration period (kykekhai) and
 * writes it with WordUltil. It loads the period's member rows and its declaration rows of type
 * LoaiHoSo.GiamDu, then turns the codes in the member rows into display text. It makes one
 * TK01_Word for each declaration row not marked deleted, and attaches the member rows whose ID_Ref
 * matches that row as its appendix list. The result of WordUltil.Write_DOCX_TK1_595 is returned;
 * an empty string is returned when there is nothing to export or when any step throws, in which
 * case the exception is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Danh sách tờ khai QD 595
    /// </summary>
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Xuất tờ khai mẫu mới
        /// </summary>
        /// <param name="kykekhai"></param>
        /// <param name="namefile"></param>
        /// <returns></returns>
        private string TK01TS_D02_595_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            // Any exception, such as a member birth date that DateTime.Parse cannot read, is
            // caught below, so the caller gets "" instead of an error.
            try
            {
                IList<ThanhVien_595> lstThanhvien = _thanhvienSv.GetListByIdRef(kykekhai.ID);

                // A null service result becomes an empty list, so the filter below finds no rows
                // and the method returns "".
                var esHsdonghoGD = _hsD02TS595Sv.GetAll_ByIDRef_XuatTk01(kykekhai.ID, ((int)LoaiHoSo.GiamDu).ToString())
                                   ?? new List<hs_D02TS_595_dt>();

                var listDataExport = new List<TK01_Word>();
                // Holds the normalized members. The objects returned by the service are changed in
                // place and added here, so the later lookup by ID_Ref sees display values instead
                // of codes.
                List<ThanhVien_595> listThanhvien = new List<ThanhVien_595>();
                if (lstThanhvien != null && lstThanhvien.Count > 0)
                {
                    foreach (var thanhvien in lstThanhvien)
                    {
                        //Chuẩn hóa NamSinh, GioiTinh
                        var namsinh = !ConvertProcess.StrIsNullOrEmpty(thanhvien.NgaySinh)
                                          ? (DateTime?)(DateTime.Parse(thanhvien.NgaySinh.ToString()))
                                          : null;
                        // Only members with a birth date are reformatted, and CCNS decides how
                        // much of the date is kept. For example, a date parsed as 15 March 1990
                        // becomes "01/01/1990" for CCNS "2" and "01/3/1990" for CCNS "1", where
                        // the month has no leading zero. For any other CCNS it becomes
                        // "15/03/1990".
                        if (namsinh != null)
                        {
                            if (thanhvien.CCNS == "2")
                                thanhvien.NgaySinh = string.Format("01/01/{0}", namsinh.Value.Year);
                            else if (thanhvien.CCNS == "1")
                                thanhvien.NgaySinh = string.Format("01/{0}/{1}",
                                                                   namsinh.Value.Month, namsinh.Value.Year);
                            else
                                thanhvien.NgaySinh = namsinh.Value.ToString("dd/MM/yyyy");
                        }
                        // "1" maps to "Nam", any other non-null value maps to "Nữ", and null maps
                        // to an empty string.
                        thanhvien.GioiTinh = thanhvien.GioiTinh != null ? (thanhvien.GioiTinh.Equals("1") ? "Nam" : "Nữ") : "";

                        // CaseClass replaces the remaining codes with their names: relationship,
                        // birth registration place (built from the province, district and commune
                        // codes), ethnicity and nationality. The appendix therefore shows text
                        // rather than codes.
                        thanhvien.MoiQuanHe = CaseClass.GetTenQuanHe(thanhvien.MoiQuanHe);
                        thanhvien.NoiCapGiayKhaiSinh = CaseClass.GetNoiDangKiKhaiSinh(thanhvien.MaTinh_KS, thanhvien.MaHuyen_KS, thanhvien.MaXa_KS);
                        thanhvien.DanToc = CaseClass.GetTenDantocByMaDantoc(thanhvien.DanToc);
                        thanhvien.QuocTich = CaseClass.GetTenTheoMa(thanhvien.QuocTich);
                        listThanhvien.Add(thanhvien);

                    }
                }
                // Rows whose XoaDuLieu is greater than zero are left out both here and in the
                // loop. If no rows remain, no document is written and the method returns "".
                if (esHsdonghoGD != null && esHsdonghoGD.Where(h => !(h.XoaDuLieu > 0)).Count() > 0)
                {
                    foreach (var d in esHsdonghoGD.Where(h => !(h.XoaDuLieu > 0)))
                    {
                        //Chuẩn hóa MaSoBHXH, HoTen, NgaySinh, GioiTinh

                        var esdata = new TK01_Word();

                        // A row without MaSoBHXH fills the plain-named fields: birth registration
                        // place, contact details, parent or guardian and household code. A row
                        // that has one fills the fields ending in 1, together with contribution
                        // level, payment method and first care facility. Both branches set
                        // NguoiKy.
                        if (ConvertProcess.IsNullOrEmpty(d.MaSoBHXH))
                        {
                            esdata.HoTen = d.HoTen.ToUpper();
                            esdata.NgaySinh = d.NgaySinhFormatShortDate;
                            esdata.GioiTinh = ConvertProcess.IsNotNullOrEmpty(d.GioiTinh)
                                                  ? "Giới tính: " + (d.GioiTinh == "1" ? "Nam" : "Nữ")
                                                  : string.Empty;
                            esdata.QuocTich = "Quốc tịch: " + CaseClass.GetTenTheoMa(d.QuocTich);
                            esdata.DanToc = "Dân tộc: " + CaseClass.GetTenDantocByMaDantoc(d.DanToc);

                            //HK
                            esdata.XaKS = "Xã (Phường, Thị trấn): " + CaseClass.GetTenXa(d.MaXa_KS, d.MaTinh_KS, d.MaHuyen_KS).Replace("Xã", "").Replace("Phường", "").TrimStart();
                            // Each place name has its administrative word removed with Replace and
                            // TrimStart, so the word does not repeat after the label. Replace
                            // removes the word anywhere in the name, not only at the start. For
                            // example, "Quận 1" becomes " 1", then "1", giving "Huyện (Q,TX,TP):
                            // 1".
                            esdata.HKS = "Huyện (Q,TX,TP): " + CaseClass.GetTenHuyen(d.MaHuyen_KS, d.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart();
                            // Both "TP" and "Tỉnh" are removed from province names, so a name
                            // beginning "TP " or "Tỉnh " keeps only what follows.
                            esdata.TKS = "Tỉnh (TP): " + CaseClass.GetTenTinh(d.MaTinh_KS).Replace("TP", "")
                                                .Replace("Tỉnh", "")
                                                .TrimStart();
                            esdata.CMND = "Số CMND, hộ chiếu hoặc căn cước công dân: " + d.CMND;
                            //Liên hệ
                            esdata.DienThoaiLienHe = "Điện thoại liên lạc: " + d.DienThoai_LH;
                            esdata.Email = "Địa chỉ Email: " + d.Email_LH;
                            esdata.HoTenChaMe = "Họ và tên bố, mẹ hoặc người giám hộ: " + d.Ten_ChaMe_GiamHo;
                            esdata.DiaChiLienHe = "Thôn (xóm, ấp, phố): " + d.DiaChi_NN;
                            esdata.XaLienHe = "Xã (Phường, Thị trấn): " + CaseClass.GetTenXa(d.MaXa_NN, d.MaTinh_NN, d.MaHuyen_NN).Replace("Xã", "").Replace("Phường", "").TrimStart();
                            esdata.HuyenLienHe = "Huyện (Q,TX,TP): " + CaseClass.GetTenHuyen(d.MaHuyen_NN, d.MaTinh_NN).Replace("Huyện", "").Replace("Quận", "").TrimStart();
                            esdata.TinhLienHe = "Tỉnh (TP): " + CaseClass.GetTenTinh(d.MaTinh_NN).Replace("TP", "")
                                                .Replace("Tỉnh", "")
                                                .TrimStart();
                            // DT keeps the bare phone number, alongside the labelled
                            // DienThoaiLienHe value.
                            esdata.DT = d.DienThoai_LH;
                            esdata.MaSoHGD = d.MaHo_GiaDinh;


                            //Người ký tờ khai

                            esdata.NguoiKy = "Người kê khai: " + esdata.HoTen;
                        }
                        else
                        {

                            // In this branch the name carries its label. In the branch above,
                            // HoTen holds the bare upper-case name, which NguoiKy reuses.
                            esdata.HoTen1 = "Họ và tên: " + d.HoTen.ToUpper();
                            if (!string.IsNullOrEmpty(d.GioiTinh))
                            {
                                esdata.GioiTinh1 = "Giới tính: " + (d.GioiTinh.Equals("1") ? "Nam" : "Nữ");
                            }
                            else
                            {
                                esdata.GioiTinh1 = "";
                            }

                            // NgaySinhFormatShortDate is used as the row provides it; the CCNS
                            // reformatting above applies only to member rows.
                            esdata.NgaySinh1 = "Ngày sinh: " + d.NgaySinhFormatShortDate;

                            //Nơi làm việc nơi cư trú
                            esdata.XaLienHe1 = "Xã (Phường, Thị trấn): " + CaseClass.GetTenXa(d.MaXa_KS, d.MaTinh_KS, d.MaHuyen_KS).Replace("Xã", "").Replace("Phường", "").TrimStart(' ');
                            // The ...LienHe1 address fields are filled from the birth registration
                            // codes (the _KS fields), not from the _NN contact codes used in the
                            // other branch.
                            esdata.HuyenLienHe1 = "Huyện (Q,TX,TP): " + CaseClass.GetTenHuyen(d.MaHuyen_KS, d.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart(' ');
                            esdata.TinhLienHe1 = "Tỉnh (TP): " + CaseClass.GetTenTinh(d.MaTinh_KS).Replace("TP", "")
                                                 .Replace("Tỉnh", "")
                                                 .TrimStart(' ');

                            //Số CMND
                            esdata.CMND1 = "Số CMND, hộ chiếu hoặc căn cước công dân: " + d.CMND;

                            //Nội dung thay đổi
                            esdata.NoiDung = "Đăng ký thay đổi: " + d.NoiDung_ThayDoi;

                            //Hồ sơ kèm theo
                            esdata.TaiLieu = "Hồ sơ kèm theo: " + d.HoSoKemTheo;

                            //Mã số BHXH
                            esdata.MaSoBHXH = "Số sổ BHXH: " + d.MaSoBHXH;

                            //Mức đóng
                            int macdinh = 0;
                            // MucDong is read as text and printed in one of several forms, checked
                            // in order. A value longer than 7 characters, such as "12000000", is
                            // formatted with ChuanHoaChuoiDangSo and "N0". A whole number shorter
                            // than 3 characters other than "2", such as "1", becomes "1 (lần mức
                            // lương cơ sở)". "2880000" and "2" print the fixed 0.5 text. Any other
                            // value containing "0.5" or "0,5" is printed unchanged, and the rest
                            // are formatted with "N0".
                            if (!string.IsNullOrEmpty(d.MucDong))
                            {
                                string mucDongsd = d.MucDong;
                                if (mucDongsd.Length > 7)
                                {
                                    esdata.MucDong = "Mức đóng a): " + ConvertProcess.ChuanHoaChuoiDangSo(d.MucDong, "N0");

                                }
                                else if (int.TryParse(mucDongsd, out macdinh) && d.MucDong.Length < 3 && !d.MucDong.Equals("2"))
                                {
                                    esdata.MucDong = "Mức đóng a): " + macdinh + " (lần mức lương cơ sở)";

                                }
                                else
                                {
                                    // "2880000" has exactly 7 characters, so it fails the length
                                    // test above and is matched here.
                                    if (d.MucDong.Equals("2880000") || d.MucDong.Equals("2"))
                                    {
                                        esdata.MucDong = "Mức đóng a): 0.5 (lần mức lương cơ sở)";
                                    }
                                    else
                                    {
                                        // For example, "1500000" is formatted with "N0", while
                                        // "0.5" or "0,5" is printed as written.
                                        if (!d.MucDong.Contains("0.5") && !d.MucDong.Contains("0,5"))
                                        {
                                            esdata.MucDong = "Mức đóng a): " + ConvertProcess.ChuanHoaChuoiDangSo(d.MucDong, "N0");

                                        }
                                        else
                                        {
                                            esdata.MucDong = "Mức đóng a): " + d.MucDong.ToString();

                                        }

                                    }


                                }
                            }
                            else
                            {
                                // An empty MucDong leaves the field blank rather than printing a
                                // bare label.
                                esdata.MucDong = "";
                            }

                            //Phương thức đóng

                            if (!string.IsNullOrEmpty(d.PhuongThuc))
                            {
                                // Only "1" and "3" have fixed texts; any other non-empty
                                // PhuongThuc is printed after the "Mức đóng khác" label.
                                if (d.PhuongThuc == "1")
                                    esdata.PhuongThucDong = "a): 01 tháng/lần";
                                else if (d.PhuongThuc == "3")
                                    esdata.PhuongThucDong = "c): 03 tháng/lần";
                                else
                                    esdata.PhuongThucDong = "Mức đóng khác: " + d.PhuongThuc + " (lần mức lương cơ sở)";

                            }
                            else
                            {
                                esdata.PhuongThucDong = "";
                            }
                            //Nơi đăng kí KCB ban đầu
                            esdata.KCBBanDau = CaseClass.GetNoiDangKiKCBBanDau(d.MaTinh_BV, d.Ma_BV);
                            //Người ký
                            esdata.NguoiKy = "Người kê khai: " + d.HoTen.ToUpper();
                        }

                        //e.Đơn vị ký tên                
                        esdata.KyGui = _CommonDvi.TenDonVi;

                        //NƠI GỬI               
                        esdata.KinhGui = "Kính gửi: " + string.Format("{0}", _CommonDvi.CoQuanQuanLy);

                        //NGÀY THÁNG NĂM               
                        esdata.DiaDiemNgayThangNam = string.Format("{0}, ngày {1} tháng {2} năm {3}",
                                new object[]   {       _CommonDvi.ThanhPho.Replace("Tỉnh", "").Replace("TP", "").Trim(),                           
                                                       DateTime.Now.Day,
                                                       DateTime.Now.Month,
                                                       DateTime.Now.Year
                                               });
                        //PhuLuc
                        esdata.PhuLuc.HoTenChuHo = d.HoTen_ChuHo;
                        // The PhuLuc household fields come from the row's household data, and
                        // codes are turned into names through CaseClass. The heading fields set
                        // above (KyGui, KinhGui, DiaDiemNgayThangNam) come from the shared
                        // _CommonDvi and DateTime.Now, so every document in one run carries the
                        // same unit details.
                        esdata.PhuLuc.SoDienThoai = d.DienThoai;
                        esdata.PhuLuc.SoSoHoKhau = d.SoGiayTo;
                        esdata.PhuLuc.MaSoHoGiaDinh = d.MaSo_HoGiaDinh;
                        esdata.PhuLuc.DiaChi = d.DiaChi_HK;
                        esdata.PhuLuc.Thon = CaseClass.GetTenThon(d.MaThon);
                        esdata.PhuLuc.Xa = CaseClass.GetTenXa(d.MaXa);
                        esdata.PhuLuc.Huyen = CaseClass.GetTenHuyen(d.MaHuyen);
                        esdata.PhuLuc.Tinh = CaseClass.GetTenTinh(d.MaTinh);

                        //lay danh sach thanh vien (nguoi phu thuoc) xuat ra pl1
                        var listMember_int = listThanhvien.Where(t => t.ID_Ref.Equals(d.ID)).ToList();

                        // Numbering restarts at 1 for each declaration row, so its members get
                        // "1", "2", "3" and so on, in the order the service returned them. The
                        // numbers are written onto the member objects themselves.
                        int i = 1;
                        listMember_int.ForEach(t => t.TTNguoiPhuThuoc_TT = i++.ToString());
                        // A row with no matching members gets an empty list, not null.
                        esdata.PhuLuc.DanhSach = listMember_int;

                        listDataExport.Add(esdata);
                    }

                    // The file name is built only when at least one undeleted row exists.
                    var fileSave = GetNameFileExport(kykekhai, namefile);

                    // Template TK01_TS_QD505 receives one TK01_Word per exported row, in the order
                    // the service returned the rows.
                    return WordUltil.Write_DOCX_TK1_595(fileSave, TemplateWord.TK01_TS_QD505, listDataExport);

                }
            }
            catch (Exception ex)
            {
                // The wrapping exception carries the method name and keeps the original as its
                // inner exception.
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + @"- Error: ", ex));
            }
            // Reached when no undeleted row exists or after a logged exception; in both cases the
            // caller gets an empty string.
            return "";
        }

    }
}
