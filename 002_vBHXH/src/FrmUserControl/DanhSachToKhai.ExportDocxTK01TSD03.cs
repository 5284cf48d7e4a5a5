/*
 * Produces a Word document for one declaration period's TK01 forms. It loads the period's
 * ThanhVien_595 members and hs_D03TS_595_dt records by the period ID. It rewrites each member's
 * codes and dates as display text. Each record then becomes one TK01_Word, with an appendix
 * listing its numbered members. All of them are written through a DOCX template. The file path
 * from WordUltil is returned, or an empty string when no record matches or any step throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Presentation;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.DOM;
using vBHXH;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Service;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Returns whatever WordUltil.Write_DOCX_TK1_595 returns. It yields an empty string both
        /// when no record belongs to the period and when an exception is caught, so callers cannot
        /// tell the two apart.
        /// </summary>
        private String TK01TS_D03_595_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {
                IList<ThanhVien_595> listTV = _thanhvienSv.GetListByIdRef(kykekhai.ID);
                List<hs_D03TS_595_dt> listHS_TS = _hsD03TS595Sv.GetAllByIDRef(kykekhai.ID).ToList();
                List<TK01_Word> dulieudocx = new List<TK01_Word>();
                List<ThanhVien_595> listtamTV = new List<ThanhVien_595>();
                // The loop overwrites fields on the member objects the service returned instead of
                // building new ones. After it runs, NgaySinh, GioiTinh, MoiQuanHe, DanToc and
                // QuocTich hold printable text, not codes.
                if (listTV != null && listTV.Count > 0)
                {

                    foreach (ThanhVien_595 item in listTV)
                    {
                        // DateTime.Parse is culture-dependent and throws on text it cannot read.
                        // Such a throw jumps to the catch block and abandons the whole export.
                        DateTime? NgaySinh = !item.NgaySinh.StrIsNullOrEmpty() ? DateTime.Parse(item.NgaySinh.ToString()) : (DateTime?)null;
                        if (NgaySinh != null)
                        {
                            // CCNS picks the precision: for a birth date of 7 May 1990, "Y" prints
                            // "1990", "M" prints "5/1990" with no zero padding, and anything else
                            // prints "07/05/1990".
                            if (item.CCNS == "Y") item.NgaySinh = string.Format("{0}", NgaySinh.Value.Year);
                            else if (item.CCNS == "M") item.NgaySinh = string.Format("{0}/{1}", NgaySinh.Value.Month, NgaySinh.Value.Year);
                            else item.NgaySinh = NgaySinh.Value.ToString("dd/MM/yyyy");
                        }

                        // Member gender code "1" means male, the same code the main record below
                        // uses in both of its branches.
                        item.GioiTinh = item.GioiTinh != null ? item.GioiTinh.Equals("1") ? "Nam" : "Nữ" : "";
                        item.MoiQuanHe = CaseClass.GetTenQuanHe(item.MoiQuanHe);
                        // Builds the birth-registration place from the province, district and
                        // commune codes.
                        item.NoiCapGiayKhaiSinh = CaseClass.GetNoiDangKiKhaiSinh(item.MaTinh_KS, item.MaHuyen_KS, item.MaXa_KS);
                        item.DanToc = CaseClass.GetTenDantocByMaDantoc(item.DanToc);
                        item.QuocTich = CaseClass.GetTenTheoMa(item.QuocTich);
                        listtamTV.Add(item);
                    }
                }

                // The records are filtered again by ID_RefKekhai. If none match, nothing is
                // written and the method returns an empty string.
                if (listHS_TS != null && listHS_TS.Where(n => n.ID_RefKekhai == kykekhai.ID).Count() > 0)
                {
                    foreach (var hs_D03TS in listHS_TS.Where(n => n.ID_RefKekhai == kykekhai.ID))
                    {

                        var data = new TK01_Word();
                        // An empty MaSoBHXH fills the unsuffixed field set. A present MaSoBHXH
                        // fills the "1"-suffixed set plus the contribution amount, payment method
                        // and initial care facility. The template evidently prints whichever set
                        // is non-empty.
                        if (ConvertProcess.IsNullOrEmpty(hs_D03TS.MaSoBHXH))
                        {
                            // A null HoTen makes ToUpper throw, which ends the export through the
                            // catch block.
                            data.HoTen = hs_D03TS.HoTen.ToUpper();
                            data.NgaySinh = hs_D03TS.NgaySinhFormatShortDate;
                            // In this branch, gender 1 prints as male and any other value as
                            // female.
                            data.GioiTinh = ConvertProcess.IsNotNullOrEmpty(hs_D03TS.GioiTinh) ? "x " + (hs_D03TS.GioiTinh.Value == 1
                                                    ? "Nam" : "Nữ")
                                                    : string.Empty;
                            // Most printed fields carry an "x " prefix. If the country lookup
                            // yields null, the ?. operator leaves the field as just "x ".
                            data.QuocTich = "x " + _dmQuocgiaService.Getbykey(hs_D03TS.QuocTich.ToInt())?.ten_quoc_gia;
                            data.DanToc = "x " + CaseClass.GetTenDantoc(hs_D03TS.DanToc.ToInt());
                            // Replace removes every occurrence of the unit words, not only a
                            // leading one, and TrimStart then drops the leftover spaces. For
                            // example, "Xã An Bình" becomes "An Bình".
                            data.XaKS = "x " + CaseClass.GetTenXa(hs_D03TS.MaXa_KS, hs_D03TS.MaTinh_KS, hs_D03TS.MaHuyen_KS).Replace("Phường", "").Replace("Xã", "").TrimStart(' ');
                            data.HKS = "x " + CaseClass.GetTenHuyen(hs_D03TS.MaHuyen_KS, hs_D03TS.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart(' ');
                            // "T." is removed before "Tỉnh", so both abbreviated and full province
                            // names lose their prefix.
                            data.TKS = "x " + CaseClass.GetTenTinh(hs_D03TS.MaTinh_KS).Replace("T.", "").Replace("Tỉnh", "").TrimStart(' ');
                            data.CMND = "x " + hs_D03TS.CMND;
                            data.DienThoaiLienHe = "x " + hs_D03TS.DienThoaiLH;
                            data.Email = "x " + hs_D03TS.Email_LH;
                            data.HoTenChaMe = "x " + hs_D03TS.Ten_ChaMe_GiamHo;
                            data.DiaChiLienHe = "x " + hs_D03TS.DiaChi_NN;
                            data.XaLienHe = "x " + CaseClass.GetTenXa(hs_D03TS.MaXa_NN, hs_D03TS.MaTinh_NN, hs_D03TS.MaHuyen_NN).Replace("Phường", "").Replace("Xã", "").TrimStart(' ');
                            data.HuyenLienHe = "x " + CaseClass.GetTenHuyen(hs_D03TS.MaHuyen_NN, hs_D03TS.MaTinh_NN).Replace("Huyện", "").Replace("Quận", "").TrimStart(' ');
                            data.TinhLienHe = "x " + CaseClass.GetTenTinh(hs_D03TS.MaTinh_NN).Replace("T.", "").Replace("Tỉnh", "").TrimStart(' ');
                            // DT and MaSoHGD are copied raw, without the "x " prefix that the
                            // other fields get.
                            data.DT = hs_D03TS.DienThoaiLH;
                            data.MaSoHGD = hs_D03TS.MaHo_GiaDinh;
                            // Uses the already uppercased data.HoTen, so the signer's name matches
                            // the printed name.
                            data.NguoiKy = "x " + data.HoTen;
                        }
                        else
                        {

                            data.HoTen1 = "x " + hs_D03TS.HoTen.ToUpper();
                            if (ConvertProcess.IsNotNullOrEmpty(hs_D03TS.GioiTinh))
                            {
                                // Here the nullable gender is compared as text with "1". The other
                                // branch compares the integer value, with the same result.
                                data.GioiTinh1 = "x " + (hs_D03TS.GioiTinh.ToString().Equals("1") ? "Nam" : "Nữ");
                            }
                            else
                            {
                                data.GioiTinh1 = "";
                            }

                            data.NgaySinh1 = "x " + hs_D03TS.NgaySinhFormatShortDate;
                            data.XaLienHe1 = "x " + CaseClass.GetTenXa(hs_D03TS.MaXa_KS, hs_D03TS.MaTinh_KS, hs_D03TS.MaHuyen_KS).Replace("Phường", "").Replace("Xã", "").TrimStart(' ');
                            data.HuyenLienHe1 = "x " + CaseClass.GetTenHuyen(hs_D03TS.MaHuyen_KS, hs_D03TS.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart(' ');
                            data.TinhLienHe1 = "x " + CaseClass.GetTenTinh(hs_D03TS.MaTinh_KS).Replace("T.", "").Replace("Tỉnh", "").TrimStart(' ');
                            data.CMND1 = "x " + hs_D03TS.CMND;
                            data.NoiDung = "x " + hs_D03TS.NoiDung_ThayDoi;
                            data.TaiLieu = "x " + hs_D03TS.HoSoKemTheo;
                            data.MaSoBHXH = "x " + hs_D03TS.MaSoBHXH;
                            if (!string.IsNullOrEmpty(hs_D03TS.MucDong))

                            {
                                string mucDong = hs_D03TS.MucDong;
                                int intResult;

                                // The branch order decides the format. Text longer than 7
                                // characters is normalised with "." as separator. Integers under 3
                                // characters other than "1" get ".000" appended, so "50" becomes
                                // "x 50.000". Text that is exactly "936000" or "1" prints as
                                // "936.000" with no "x " prefix. Other text without "," or "." is
                                // normalised. Anything else, such as "1.500", is printed as it
                                // stands.
                                if (mucDong.Length > 7)
                                {
                                    data.MucDong = "x " + ConvertProcess.ChuanHoaChuoiDangSo(hs_D03TS.MucDong, ".");
                                }
                                else if (int.TryParse(mucDong, out intResult) && hs_D03TS.MucDong.Length < 3 && !hs_D03TS.MucDong.Equals("1"))
                                {
                                    data.MucDong = "x " + intResult.ToString() + ".000";
                                }
                                else if (hs_D03TS.MucDong.Equals("936000") || hs_D03TS.MucDong.Equals("1"))
                                {
                                    data.MucDong = "936.000";
                                }
                                else if (!hs_D03TS.MucDong.Contains(",") && !hs_D03TS.MucDong.Contains("."))
                                {
                                    data.MucDong = "x " + ConvertProcess.ChuanHoaChuoiDangSo(hs_D03TS.MucDong, ".");
                                }
                                else
                                {
                                    data.MucDong = "x " + hs_D03TS.MucDong.ToString();
                                }
                            }
                            else
                            {
                                data.MucDong = "";
                            }

                            if (!string.IsNullOrEmpty(hs_D03TS.PhuongThuc))
                            {
                                // Codes "B" and "C" become fixed 6-month and 12-month sentences
                                // with no prefix. Any other code is embedded in the longer
                                // sentence about amounts paid before 30/6/2013.
                                if (hs_D03TS.PhuongThuc == "B") data.PhuongThucDong = "Theo phương thức đóng 6 tháng";
                                else if (hs_D03TS.PhuongThuc == "C") data.PhuongThucDong = "Theo phương thức đóng 12 tháng";
                                else data.PhuongThucDong = "x " + hs_D03TS.PhuongThuc + ". Số tiền đã đóng cam kết trước 30/6/2013 sẽ được bảo lưu";
                            }
                            else
                            {
                                data.PhuongThucDong = "";
                            }
                            // Unlike the first branch, this sets KCBBanDau from the hospital
                            // province and hospital code.
                            data.KCBBanDau = CaseClass.GetNoiDangKiKCBBanDau(hs_D03TS.MaTinh_BV, hs_D03TS.Ma_BV);
                            data.NguoiKy = "x " + hs_D03TS.HoTen.ToUpper();
                        }



                        // The header values come from the shared _CommonDvi unit settings, so
                        // every record in the file gets the same sender, recipient and place. The
                        // date part is today's date at export time.
                        data.KyGui = _CommonDvi.TenDonVi;
                        data.KinhGui = "x " + string.Format("Kính gửi: Bảo hiểm xã hội {0}.", _CommonDvi.CoQuanQuanLy);
                        data.DiaDiemNgayThangNam = string.Format("{0} ngày {1} tháng {2} năm {3}",
                            _CommonDvi.ThanhPho.Replace("Tỉnh", "").Replace("T.", "").Trim(), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);

                        // The appendix is filled for both branches from the record's household
                        // fields.
                        data.PhuLuc.HoTenChuHo = hs_D03TS.HoTen_ChuHo;
                        data.PhuLuc.SoDienThoai = hs_D03TS.DienThoai;
                        data.PhuLuc.SoSoHoKhau = hs_D03TS.SoGiayTo;
                        data.PhuLuc.MaSoHoGiaDinh = hs_D03TS.MaSo_HoGiaDinh;
                        data.PhuLuc.DiaChi = hs_D03TS.DiaChi_HK;
                        // The appendix place names come from single-code lookups, unlike the
                        // multi-code lookups used for the birth and contact addresses.
                        data.PhuLuc.Thon = CaseClass.GetTenThon(hs_D03TS.MaThon);
                        data.PhuLuc.Xa = CaseClass.GetTenXa(hs_D03TS.MaXa);
                        data.PhuLuc.Huyen = CaseClass.GetTenHuyen(hs_D03TS.MaHuyen);
                        data.PhuLuc.Tinh = CaseClass.GetTenTinh(hs_D03TS.MaTinh);
                        // Members are linked to this record by comparing their reference string
                        // with the record ID converted to text.
                        var dataBraverixTV = listtamTV.Where(n => n.ID_Ref_hs_D03TS_595_dt == hs_D03TS.ID.ToString()).ToList();
                        int i = 1;
                        // STT is numbered 1, 2, 3 and so on per record. The count restarts for
                        // each record because i is re-created on every pass.
                        dataBraverixTV.ForEach(col =>
                        {
                            col.STT = i.ToString();
                            i++;
                        });
                        data.PhuLuc.DanhSach = dataBraverixTV;
                        dulieudocx.Add(data);

                    }


                    var pathFile = GetNameFileExport(kykekhai, namefile);

                    // Every TK01_Word collected is written into one file using the TK01_TS_QD505
                    // template.
                    return WordUltil.Write_DOCX_TK1_595(pathFile, TemplateWord.TK01_TS_QD505, dulieudocx);
                }
                return "";
            }
            catch (Exception ex)
            {
                // The method name is recorded with the original exception attached as the inner
                // exception.
                log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + "=> Error", ex));
                return "";
            }
        }
    }
}
