/*
 * Turns the stored declarations of one kykekhai period into export files: a Word form with a
 * member annex for D05, XML or HTML for D02, TK01 XML and TK03 XML or HTML. Each method loads its
 * rows from the services by kykekhai.ID, copies them into lists, builds a path with
 * GetNameFileExport and returns whatever the writer returns. Each method returns an empty string
 * when there are no rows, or, after logging, when anything throws. The D05 method rewrites member
 * and record objects in place before export, and _CommonDvi supplies the unit name, agency and
 * place shown on the forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.Models;
using System.Runtime.CompilerServices;
using System.Reflection;
namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// NoInlining keeps this method in its own stack frame, so
        /// MethodBase.GetCurrentMethod().Name in the catch logs this method's name rather than a
        /// caller's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK01TS_D05_595_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try {
                IList<ThanhVien_595> listtvs = _thanhvienSv.GetListByIdRef(kykekhai.ID);
                // If the service returned null, ToList would throw ArgumentNullException and the
                // export would end in the catch with an empty result.
                var dtlist = _hsD05TS595Sv.GetAllByIDRef(kykekhai.ID).ToList();
                // One TK01_Word per named record, in record order. The whole list goes to the
                // writer in a single call.
                List<TK01_Word> _TKtDOCX = new List<TK01_Word>();
                // Holds the converted members, which are later matched to records by Id_TK01.
                var tvlist = new List<ThanhVien_595>();
                // With no members the loop is skipped and every annex is empty, but declarations
                // are still written.
                if (listtvs != null && listtvs.Count > 0) {
                    foreach (var tv in listtvs) {
                        // A birth date that is present but not parseable throws here. The whole
                        // export then falls to the catch and returns an empty string.
                        var dt = !ConvertProcess.StrIsNullOrEmpty(tv.NgaySinh) ? DateTime.Parse(tv.NgaySinh.ToString()) : (DateTime?) null;
                        if (dt != null) {
                            // CCNS "4" prints only the year and "3" prints month/year. Anything
                            // else prints the full date, so a date of 1990-07-05 becomes "Năm
                            // 1990", "Tháng 7/1990" or "05/07/1990".
                            if (tv.CCNS == "4") tv.NgaySinh = string.Format("Năm {0}", dt.Value.Year);
                            else if (tv.CCNS == "3") tv.NgaySinh = string.Format("Tháng {0}/{1}", dt.Value.Month, dt.Value.Year);
                            else tv.NgaySinh = dt.Value.ToString("dd/MM/yyyy");
                        }
                        // Any value other than "1" counts as female. Null gives an empty string.
                        tv.GioiTinh = tv.GioiTinh != null ? tv.GioiTinh.Equals("1") ? "NAM" : "NỮ" : "";
                        // Members are rewritten in place from codes to display names. Any later
                        // use of these same objects sees names, not codes.
                        tv.MoiQuanHe = CaseClass.GetTenQuanHe(tv.MoiQuanHe);
                        // Birth registration place is looked up from the province, district and
                        // commune codes, passed in that order.
                        tv.NoiCapGiayKhaiSinh = CaseClass.GetNoiDangKiKhaiSinh(tv.MaTinh_KS, tv.MaHuyen_KS, tv.MaXa_KS);
                        tv.DanToc = CaseClass.GetTenDantocByMaDantoc(tv.DanToc);
                        tv.QuocTich = CaseClass.GetTenTheoMa(tv.QuocTich);
                        tvlist.Add(tv);
                    }
                }
                // Records with a null name are skipped entirely. If every record lacks a name, no
                // file is written.
                if (dtlist != null && dtlist.Where(x => x.HoTen != null).Count() > 0) {
                    // This is a lazy query, so the foreach enumerates dtlist and applies the
                    // filter again.
                    var list = dtlist.Where(x => x.HoTen != null);
                    foreach (var dt in list) {
                        TK01_Word tK01_Word = new TK01_Word();
                        List<ThanhVien_595> ds;
                        // An empty social-insurance number selects the first-registration layout.
                        // Otherwise the change-registration layout fills the fields with suffix
                        // "1".
                        if (dt.MasoBHXH.IsNullOrEmpty()) {
                            // The name filter above guarantees HoTen is not null here.
                            tK01_Word.HoTen = dt.HoTen.ToUpper();
                            tK01_Word.NgaySinh = dt.NgaySinhFormatShortDate;
                            // Gender is compared as a string here. "1" gives "Giới tính: NAM", any
                            // other non-empty value gives "Giới tính: NỮ", and empty gives an
                            // empty string.
                            tK01_Word.GioiTinh = dt.GioiTinh.IsNotNullOrEmpty() ? "Giới tính: " + (dt.GioiTinh == "1" ? "NAM" : "NỮ") : string.Empty;
                            // Nationality uses the same code-to-name lookup as the members above.
                            tK01_Word.QuocTich = "Quốc tịch: " + CaseClass.GetTenTheoMa(dt.QuocTich);
                            tK01_Word.DanToc = "Dân tộc: " + CaseClass.GetTenDantocByMaDantoc(dt.DanToc);
                            // Administrative prefixes are stripped so the label is not doubled.
                            // Replace removes every occurrence, including any inside the name
                            // itself.
                            tK01_Word.XaKS = "Xã/ Phường: " + CaseClass.GetTenXa(dt.MaXa_KS, dt.MaTinh_KS, dt.MaHuyen_KS).Replace("Xã", "").Replace("Phường","").TrimStart();
                            tK01_Word.HKS = "Huyện/ Quận: " + CaseClass.GetTenHuyen(dt.MaHuyen_KS, dt.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart();
                            // Province names lose "Tỉnh" and "Thành phố", not "T.". For example,
                            // "Thành phố Hà Nội" becomes " Hà Nội", and TrimStart then gives
                            // "Tỉnh/ Thành: Hà Nội".
                            tK01_Word.TKS = "Tỉnh/ Thành: " + CaseClass.GetTenTinh(dt.MaTinh_KS).Replace("Tỉnh", "").Replace("Thành phố", "").TrimStart(' ');
                            tK01_Word.CMND = "Số CMND/Số CCCD: " + dt.CMND;
                            tK01_Word.DienThoaiLienHe = "Điện thoại liên hệ: " + dt.DienThoaiLH;
                            tK01_Word.Email = "Email: " + dt.Email_LH;
                            tK01_Word.HoTenChaMe = "Họ tên người giám hộ: " + dt.Ten_ChaMe_GiamHo;
                            tK01_Word.DiaChiLienHe = "Địa chỉ liên hệ: " + dt.DiaChi_NN;
                            tK01_Word.XaLienHe = "Xã/ Phường: " + CaseClass.GetTenXa(dt.MaXa_NN, dt.MaTinh_NN, dt.MaHuyen_NN).Replace("Xã", "").Replace("Phường", "").TrimStart();
                            tK01_Word.HuyenLienHe = "Huyện/ Quận: " + CaseClass.GetTenHuyen(dt.MaHuyen_NN, dt.MaTinh_NN).Replace("Huyện", "").Replace("Quận", "").TrimStart();
                            tK01_Word.TinhLienHe = "Tỉnh/ Thành: " + CaseClass.GetTenTinh(dt.MaTinh_NN).Replace("Tỉnh", "").Replace("Thành phố", "").TrimStart();
                            // DT carries the raw phone number without a label, while
                            // DienThoaiLienHe carries the labelled one.
                            tK01_Word.DT = dt.DienThoaiLH;
                            tK01_Word.MaSoHGD = dt.MaHo_GiaDinh;
                            // The signer line reuses the name already upper-cased above.
                            tK01_Word.NguoiKy = "Họ tên người kê khai: " + tK01_Word.HoTen;
                        } 
                        else {
                            // Change layout: each field gets its Vietnamese label as a prefix
                            // instead of being left bare.
                            tK01_Word.HoTen1 = "Họ tên: " + dt.HoTen.ToUpper();
                            tK01_Word.GioiTinh1 = !string.IsNullOrEmpty(dt.GioiTinh) ? "Giới tính: " + (dt.GioiTinh.Equals("1") ? "NAM" : "NỮ") : "";
                            tK01_Word.NgaySinh1 = "Ngày sinh: " + dt.NgaySinhFormatShortDate;
                            tK01_Word.XaLienHe1 = "Xã/ Phường: " + CaseClass.GetTenXa(dt.MaXa_KS, dt.MaTinh_KS, dt.MaHuyen_KS).Replace("Xã", "").Replace("Phường", "").TrimStart(' ');
                            tK01_Word.HuyenLienHe1 = "Huyện/ Quận: " + CaseClass.GetTenHuyen(dt.MaHuyen_KS, dt.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart(' ');
                            tK01_Word.TinhLienHe1 = "Tỉnh/ Thành: " + CaseClass.GetTenTinh(dt.MaTinh_KS).Replace("Tỉnh", "").Replace("Thành phố", "").TrimStart(' ');
                            tK01_Word.CMND1 = "Số CMND/Số CCCD: " + dt.CMND;
                            tK01_Word.NoiDung = "Nội dung thay đổi đăng ký: " + dt.NoiDung_ThayDoi;
                            tK01_Word.TaiLieu = "Tài liệu kèm theo: " + dt.HoSoKemTheo;
                            // The social-insurance number is printed with its label in the change
                            // layout only.
                            tK01_Word.MaSoBHXH = "Mã số BHXH: " + dt.MasoBHXH;

                            // MucDong formatting depends on its length and content, as each branch
                            // below shows.
                            if (!string.IsNullOrEmpty(dt.MucDong)) {
                                string input = dt.MucDong;
                                // Values longer than 7 characters are grouped with "." by
                                // ChuanHoaChuoiDangSo.
                                if (input.Length > 7) {
                                    tK01_Word.MucDong = "Mức đóng: " + ConvertProcess.ChuanHoaChuoiDangSo(dt.MucDong, ".");
                                }
                                else if (int.TryParse(input, out var result) && dt.MucDong.Length < 3 && !dt.MucDong.Equals("1")) {
                                    // For example, "50" fails the first test (length 2), parses,
                                    // is shorter than 3 and is not "1", so it prints "Mức đóng:
                                    // 50/tháng". "1" skips this branch and reaches the next one.
                                    tK01_Word.MucDong = "Mức đóng: " + result.ToString() + "/tháng";
                                }
                                else if (dt.MucDong.Equals("Tự chọn") || dt.MucDong.Equals("1")) {
                                    // "Tự chọn" and "1" print nothing, not even the label.
                                    tK01_Word.MucDong = "";
                                }
                                else {
                                    // Longer bare digit strings of three to seven characters get
                                    // separators added. Text that already has "." or "," is
                                    // printed as typed.
                                    if (!dt.MucDong.Contains(".") && !dt.MucDong.Contains(",")) {
                                        // For example, "1500000" has length 7, so it skips the
                                        // first branch, fails the length-under-3 test and has no
                                        // separators, so it is formatted by ChuanHoaChuoiDangSo.
                                        tK01_Word.MucDong = "Mức đóng: " + ConvertProcess.ChuanHoaChuoiDangSo(dt.MucDong, ".");
                                    }
                                    else {
                                        // For example, "936.000" has length 7, so it is not caught
                                        // by the first branch and is printed as typed: "Mức đóng:
                                        // 936.000".
                                        tK01_Word.MucDong = "Mức đóng: " + dt.MucDong.ToString();
                                    }

                                }
                            }
                            else {
                                tK01_Word.MucDong = "";
                            }
                            // Initial care place is looked up from the hospital's province code
                            // and hospital code.
                            tK01_Word.KCBBanDau = CaseClass.GetNoiDangKiKCBBanDau(dt.MaTinh_BV, dt.Ma_BV);
                            // Signer is the upper-cased record name with its label.
                            tK01_Word.NguoiKy = "Họ tên người kê khai: " + dt.HoTen.ToUpper();
                        }
                        // PhuongThucTK1, when present, overwrites Phuongthuc on the record itself
                        // before the payment method is chosen.
                        if (dt.PhuongThucTK1.IsNotNullOrEmpty())  {
                            // The override is written onto the record object, so it stays on that
                            // object after the export.
                            dt.Phuongthuc = dt.PhuongThucTK1;
                        }
                        // Only codes in phuongthucBHYT are printed, and "6" is always blank. "2"
                        // and "1" get fixed wording, and other codes print the code with the
                        // agency text.
                        if (!string.IsNullOrEmpty(dt.Phuongthuc) && CaseClass.phuongthucBHYT.Exists(x => x.Ma == dt.Phuongthuc) && dt.Phuongthuc != "6")
                        {
                            if (dt.Phuongthuc == "2") {
                                // "2" and "1" print fixed wording with a trailing space and no
                                // "Phương thức đóng" label.
                                tK01_Word.PhuongThucDong = "Ủy quyền ";
                            }
                            else if (dt.Phuongthuc == "1") {
                                tK01_Word.PhuongThucDong = "Trích chuyển ";
                            }
                            else {
                                // A listed code c prints as "Phương thức đóng: c - Qua cơ quan Bảo
                                // hiểm xã hội".
                                tK01_Word.PhuongThucDong = "Phương thức đóng: " + dt.Phuongthuc + " - Qua cơ quan Bảo hiểm xã hội";
                            }
                        } else {
                            tK01_Word.PhuongThucDong = "";
                        }
                        // Both branches share the unit and agency fields taken from _CommonDvi.
                        tK01_Word.KyGui = _CommonDvi.TenDonVi;
                        // The agency name is used as stored, with no "Bảo hiểm xã hội" text added
                        // in front.
                        tK01_Word.KinhGui = "Kính gửi: " + string.Format("{0}", _CommonDvi.CoQuanQuanLy);
                        // The place name drops "Thành phố" and "Tỉnh" prefixes. The date is the
                        // export time, not the declaration period.
                        tK01_Word.DiaDiemNgayThangNam = string.Format("{0}, ngày {1} tháng {2} năm {3}", _CommonDvi.ThanhPho.Replace("Thành phố", "").Replace("Tỉnh", "").Trim(), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
                        // Annex header comes from the record's household fields, not from the
                        // members.
                        tK01_Word.PhuLuc.HoTenChuHo = dt.HoTen_ChuHo;
                        tK01_Word.PhuLuc.SoDienThoai = dt.DienThoai;
                        tK01_Word.PhuLuc.SoSoHoKhau = dt.SoGiayTo;
                        tK01_Word.PhuLuc.MaSoHoGiaDinh = dt.MaSo_HoGiaDinh;
                        tK01_Word.PhuLuc.DiaChi = dt.DiaChi_HK;
                        // These annex lookups take one code each, unlike the birth and contact
                        // lookups above, which pass the parent codes too.
                        tK01_Word.PhuLuc.Thon = CaseClass.GetTenThon(dt.MaThon);
                        tK01_Word.PhuLuc.Xa = CaseClass.GetTenXa(dt.MaXa);
                        tK01_Word.PhuLuc.Huyen = CaseClass.GetTenHuyen(dt.MaHuyen);
                        tK01_Word.PhuLuc.Tinh = CaseClass.GetTenTinh(dt.MaTinh);
                        // Members are attached by the row's ID_TK01, the key the form gives its
                        // members.
                        ds = tvlist.Where(x => x.Id_TK01 == dt.ID_TK01).ToList();
                        // Numbering restarts at 1 for each household. It writes ThutuThanhVien
                        // onto the shared member objects, so a member matched by two records keeps
                        // the later number.
                        var i = 1;
                        ds.ForEach(x => {
                            // Post-increment gives the first member 1, the second 2, and so on.
                            x.ThutuThanhVien = i++;
                        });
                        tK01_Word.PhuLuc.DanhSach = ds;
                        _TKtDOCX.Add(tK01_Word);
                    }
                    // The path is built only after every record has been converted. An exception
                    // on any record skips writing entirely.
                    var fileName = GetNameFileExport(kykekhai, namefile);
                    // Uses the same template and writer as the D03 Word export and returns the
                    // writer's result as the path.
                    return WordUltil.Write_DOCX_TK1_595(fileName, TemplateWord.TK01_TS_QD505, _TKtDOCX);
                }
                else {
                    // No record has a name, so no file is produced.
                    return "";
                }
            }
            catch (Exception ex) {
                // The cause is wrapped with the method name and logged. The caller sees only an
                // empty string.
                vBHXH.Utils.log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": IOExceptions error", ex));
                return "";
            }
        }
        
        /// <summary>
        /// NoInlining keeps the method name in the log accurate, for the same reason as above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string D02TS_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try {
                // Master rows. A null or empty result leaves _msList empty, but the export still
                // runs if there are detail rows.
                IList<hs_D02TS_595_ms> mslist     = _hsD02MS595Sv.GetAll_D02TS595_ByIDRef(kykekhai.ID);
                // A null detail result is replaced by an empty list, so the count check below
                // decides whether anything is written.
                IList<hs_D02TS_595_dt> hsBhxhList = _hsD02TS595Sv.GetAll_ByIDRef(kykekhai.ID) ?? new List<hs_D02TS_595_dt>();
                List<hs_D02TS_595_dt> list        = new List<hs_D02TS_595_dt>();
                List<hs_D02TS_595_ms> _msList     = new List<hs_D02TS_595_ms>();
                if (mslist != null && mslist.Count > 0) {
                    foreach (var item in mslist) {
                        _msList.Add(item);
                    }
                }
                if (hsBhxhList != null && hsBhxhList.Count > 0) {
                    // Detail rows are changed in place before being passed to the writer.
                    foreach (var dt in hsBhxhList) {
                        // Rows 211 and 231 need an explicit "No" for an empty salary. Other rows
                        // keep TienLuong unchanged.
                        if (dt.STT == 211 || dt.STT == 231) {
                            dt.TienLuong = dt.TienLuong.IsNullOrEmpty() ? "No" : dt.TienLuong;
                        }
                        // Only "x" marks interest as charged as "1". Every other value, including
                        // one already converted, becomes "No", so running this twice on the same
                        // objects loses the flag.
                        dt.TinhLai =  dt.TinhLai == "x" ? "1": "No";
                        // Every detail row is exported. None are filtered out here.
                        list.Add(dt);
                    }
                    // The path is built from the period and the requested name before the format
                    // is chosen.
                    var fileName = GetNameFileExport(kykekhai, namefile);
                    // The format is chosen by a case-insensitive substring of the requested name,
                    // not by its extension.
                    return namefile.ToLower().Contains(".html") ? XmlImpSupport.Write_HTML_D02_TS_595(fileName, list, _msList, _CommonDvi) : XmlImpSupport.Write_XML_D02_TS_595(fileName, list, _msList);
                }
                else {
                    // Without detail rows nothing is written, even when master rows exist.
                    return "";
                }
            }
            catch (Exception ex) {
                // Same logging pattern: the method name plus the cause, then an empty result.
                vBHXH.Utils.log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": IOExceptions error", ex));
                return "";
            }
        }

        /// <summary>
        /// NoInlining again keeps the method name in the log accurate. Unlike the D05 Word export,
        /// this method passes members and records to the writer unchanged, with their codes intact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK01TS_D02_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try {
                // All members of the period are loaded. Pairing them with records is left to the
                // writer.
                IList<ThanhVien_595> listtvs = _thanhvienSv.GetListByIdRef(kykekhai.ID);
                IList<hs_D02TS_595_dt> hsBhxhList = _hsD02TS595Sv.GetAll_ByIDRef(kykekhai.ID) ?? new List<hs_D02TS_595_dt>();
                List<hs_D02TS_595_dt> list = new List<hs_D02TS_595_dt>();
                var tvlist = new List<ThanhVien_595>();
                if (listtvs != null && listtvs.Count > 0) {
                    foreach (var tv in listtvs) {
                        tvlist.Add(tv);
                    }
                }
                // Members alone do not produce a file. At least one detail row is required.
                if (hsBhxhList != null && hsBhxhList.Count > 0) {

                    foreach (var dt in hsBhxhList) {
                        list.Add(dt);
                    }
                    var fileName = GetNameFileExport(kykekhai, namefile);
                    // The writer receives the copied detail list and the full member list.
                    return XmlImpSupport.Write_XML_TK01TS_D02_595(fileName, list, tvlist);
                }
                else {
                    return "";
                }
            }
            catch (Exception ex) {
                vBHXH.Utils.log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": IOExceptions error", ex));
                return "";
            }
        }

        /// <summary>
        /// NoInlining again keeps the logged method name accurate. Same flow as the D02 variant,
        /// but the records come from the TK01 service and the XML writer is the TK01 one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK01TS_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try {
                IList<ThanhVien_595> listtvs = _thanhvienSv.GetListByIdRef(kykekhai.ID);
                // A null result becomes an empty list, which leads to the empty-string return
                // below.
                IList<hs_TK01TS_595_dt> hsBhxhList = _hstk01595Sv.GetAll_hs_TK01TS_595_dt_ByIDRef(kykekhai.ID) ?? new List<hs_TK01TS_595_dt>();
                List<hs_TK01TS_595_dt> list = new List<hs_TK01TS_595_dt>();
                var tvlist = new List<ThanhVien_595>();
                if (listtvs != null && listtvs.Count > 0) {
                    foreach (var tv in listtvs) {
                        tvlist.Add(tv);
                    }
                }
                // Members alone do not produce a file. At least one TK01 row is required.
                if (hsBhxhList != null && hsBhxhList.Count > 0) {

                    foreach (var dt in hsBhxhList) {
                        list.Add(dt);
                    }
                    var fileName = GetNameFileExport(kykekhai, namefile);
                    // The writer gets every TK01 row and every member of the period. No format
                    // switch is made on the requested name here.
                    return XmlImpSupport.Write_XML_TK01TS_595(fileName, list, tvlist);
                }
                else {
                    // No TK01 rows, so no file is produced.
                    return "";
                }
            }
            catch (Exception ex) {
                vBHXH.Utils.log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": IOExceptions error", ex));
                return "";
            }
        }

        /// <summary>
        /// NoInlining again keeps the logged method name accurate. TK03 export uses no member list
        /// and relies only on the TK03 rows and _CommonDvi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK03TS_595_ExportXML(kykekhai kykekhai, string namefile)
        {
            try {
                // Unlike the other loaders, there is no null fallback here. Null is handled by the
                // check below.
                IList<hs_TK03TS_595_dt> tK03TS_595_DTs = _hsTK03TS595Sv.GetAllByIdRef(kykekhai.ID);
                List<hs_TK03TS_595_dt> tK03TS_QD490_DTs = new List<hs_TK03TS_595_dt>();
                // A null or empty result skips straight to the empty-string return.
                if (tK03TS_595_DTs != null && tK03TS_595_DTs.Count > 0) {
                    foreach (hs_TK03TS_595_dt tK03TS_595 in tK03TS_595_DTs) {
                        tK03TS_QD490_DTs.Add(tK03TS_595);
                    }
                    // The path is built only once at least one TK03 row exists.
                    var fileName = GetNameFileExport(kykekhai, namefile);
                    // The HTML form renders only the first record. The XML form includes every
                    // record.
                    return namefile.ToLower().Contains(".html") ? XmlImpSupport.Write_HTML_TK3_TS_595(fileName, tK03TS_QD490_DTs.FirstOrDefault(), _CommonDvi) : XmlImpSupport.Wrire_XML_TK03_TS_595(fileName, tK03TS_QD490_DTs);
                }
                else {
                    // No TK03 rows, so no file is produced.
                    return "";
                }
            }
            catch (Exception ex) {
                // Errors from loading, path building or writing all end here and give an empty
                // string.
                vBHXH.Utils.log2File.LogExceptionToFile(new Exception(MethodBase.GetCurrentMethod().Name + ": IOExceptions error", ex));
                return "";
            }
        }
    }
}
