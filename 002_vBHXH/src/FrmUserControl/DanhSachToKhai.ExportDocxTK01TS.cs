/*
 * Builds a Word export for one kykekhai. It loads the ThanhVien_595 records and the
 * hs_TK01TS_595_dt rows tied to kykekhai.ID, then rewrites each member's fields into display text.
 * Each row becomes a TK01_Word, and its PhuLuc lists the members that share the row's HoTen_ChuHo.
 * Rows with an empty MaSoBHXH fill the form's plain fields; rows with a MaSoBHXH fill the fields
 * suffixed 1. The list goes to WordUltil with the TK01_TS_QD505 template and the returned path is
 * passed back. No rows, or any exception, yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.XPath;
using Infragistics.Win;
using Infragistics.Win.Misc;
using vBHXH.Utils;
using qualaza;
using System.Data;
using System.Globalization;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Base;
using sdenum;
using vBHXH.Models;


namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {

        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so MethodBase.GetCurrentMethod() in
        /// the catch block reports this method's name and not a caller's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string TK01TS_595_ExportDOCX(kykekhai kykekhai, string namefile)
        {
            try
            {

                // The culture is set before any parsing, so the DateTime.Parse of NgaySinh below
                // reads dates by vi-VN rules, day before month.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                IList<ThanhVien_595> ts_thanhviens = _thanhvienSv.GetListByIdRef(kykekhai.ID);

                IList<hs_TK01TS_595_dt> ts_dt = _hstk01595Sv.GetAll_hs_TK01TS_595_dt_ByIDRef(kykekhai.ID);
                // A null result is replaced with an empty list, so the method then returns ""
                // instead of throwing.
                if ((ts_dt == null)) ts_dt = new List<hs_TK01TS_595_dt>();


                // Receives one TK01_Word per declaration row, in row order, and is the only data
                // passed to the Word writer.
                List<TK01_Word> lt = new List<TK01_Word>();

                List<ThanhVien_595> ts_thanhvienList = new List<ThanhVien_595>();
                if (ts_thanhviens != null && ts_thanhviens.Count > 0)
                {
                    foreach (ThanhVien_595 item in ts_thanhviens)
                    {
                        // Each member object is changed in place. Its NgaySinh, GioiTinh,
                        // MoiQuanHe, NoiCapGiayKhaiSinh, DanToc and QuocTich are overwritten with
                        // display names before it is added to ts_thanhvienList.
                        DateTime? d = ConvertProcess.StrIsNullOrEmpty(item.NgaySinh) ? default(DateTime?) : DateTime.Parse(item.NgaySinh.ToString());

                        if (d.HasValue)
                        {
                            // CCNS picks how much of the birth date to keep. With "0", 15/03/1990
                            // becomes "01/01/1990". With "1" it becomes "01/3/1990", with the
                            // month unpadded. Any other CCNS keeps the full "15/03/1990".
                            if (item.CCNS == "0")
                                item.NgaySinh = $"01/01/{d.Value.Year}";
                            else if (item.CCNS == "1")
                                item.NgaySinh = $"01/{d.Value.Month}/{d.Value.Year}";
                            else
                                item.NgaySinh = d.Value.ToString("dd/MM/yyyy");


                        }

                        // "0" maps to Nữ and any other non-null value to Nam. A null value becomes
                        // an empty string.
                        item.GioiTinh = item.GioiTinh != null ? item.GioiTinh.Equals("0") ? "Nữ" : "Nam" : "";
                        item.MoiQuanHe = CaseClass.GetTenQuanHe(item.MoiQuanHe);
                        item.NoiCapGiayKhaiSinh = CaseClass.GetNoiDangKiKhaiSinh(item.MaTinh_KS, item.MaHuyen_KS, item.MaXa_KS);

                        item.DanToc = CaseClass.GetTenDantocByMaDantoc(item.DanToc);

                        item.QuocTich = CaseClass.GetTenTheoMa(item.QuocTich);

                        ts_thanhvienList.Add(item);
                    }
                }

                if (ts_dt != null && ts_dt.Count > 0)
                {
                    foreach (hs_TK01TS_595_dt dt in ts_dt)
                    {


                        TK01_Word addItemTk01 = new TK01_Word();

                        // The MaSoBHXH check chooses which set of template fields is filled. An
                        // empty MaSoBHXH fills the unsuffixed fields (birth place, contact
                        // address). A present MaSoBHXH fills the fields suffixed 1, plus the
                        // change content, attachments, payment level, payment method and KCB
                        // place.
                        if (ConvertProcess.IsNullOrEmpty(dt.MaSoBHXH))
                        {
                            addItemTk01.HoTen = dt.HoTen.ToUpper();                            
                            addItemTk01.NgaySinh = dt.NgaySinhFormatShortDate;


                            addItemTk01.GioiTinh = !string.IsNullOrEmpty(dt.GioiTinh) ? $": {(dt.GioiTinh.Equals("0") ? "Nữ" : "Nam")}" : "";
                            addItemTk01.QuocTich = ": " + _dmQuocgiaService.Getbykey(dt.QuocTich.ToInt())?.ten_quoc_gia;
                            addItemTk01.DanToc = ": " + CaseClass.GetTenDantoc(dt.DanToc.ToInt());
                            // The unit words in TenDonVi (Xa/Phuong, Huyen/ThanhPho,
                            // ThanhPho/Tinh) are stripped from the looked-up names and leading
                            // spaces trimmed. The template therefore shows only the bare name
                            // after the ": " prefix.
                            addItemTk01.XaKS = ": " + CaseClass.GetTenXa(dt.MaXa_KS, dt.MaTinh_KS, dt.MaHuyen_KS).Replace(TenDonVi.Xa, "").Replace(TenDonVi.Phuong, "").TrimStart(' ');
                            addItemTk01.HKS = ": " + CaseClass.GetTenHuyen(dt.MaHuyen_KS, dt.MaTinh_KS).Replace(TenDonVi.Huyen, "").Replace(TenDonVi.ThanhPho, "").TrimStart(' ');
                            addItemTk01.TKS = ": " + CaseClass.GetTenTinh(dt.MaTinh_KS).Replace(TenDonVi.ThanhPho, "").Replace(TenDonVi.Tinh, "").TrimStart(' ');
                            addItemTk01.CMND = ": " + dt.CMND;
                            addItemTk01.DienThoaiLienHe = ": " + dt.DienThoaiLH;
                            addItemTk01.Email = ": " + dt.Email_LH;
                            addItemTk01.HoTenChaMe = ": " + dt.Ten_ChaMe_GiamHo;
                            addItemTk01.DiaChiLienHe = ": " + dt.DiaChi_NN;
                            addItemTk01.XaLienHe = ": " + CaseClass.GetTenXa(dt.MaXa_NN, dt.MaTinh_NN, dt.MaHuyen_NN).Replace(TenDonVi.Xa, "").Replace(TenDonVi.Phuong, "").TrimStart(' ');
                            addItemTk01.HuyenLienHe = ": " + CaseClass.GetTenHuyen(dt.MaHuyen_NN, dt.MaTinh_NN).Replace(TenDonVi.Huyen, "").Replace(TenDonVi.ThanhPho, "").TrimStart(' ');
                            addItemTk01.TinhLienHe = ": " + CaseClass.GetTenTinh(dt.MaTinh_NN).Replace(TenDonVi.ThanhPho, "").Replace(TenDonVi.Tinh, "").TrimStart(' ');
                            addItemTk01.DT = dt.DienThoaiLH;
                            addItemTk01.MaSoHGD = dt.MaHo_GiaDinh;
                            // HoTen has no ": " prefix, so it is added here. In the other branch
                            // HoTen1 already carries it. Both branches therefore give NguoiKy the
                            // form ": NAME".
                            addItemTk01.NguoiKy = ": " + addItemTk01.HoTen;

                        }
                        else
                        {
                            addItemTk01.HoTen1 = ": " + dt.HoTen.ToUpper();
                            addItemTk01.GioiTinh1 = !string.IsNullOrEmpty(dt.GioiTinh) ? $": {(dt.GioiTinh.Equals("0") ? "Nữ" : "Nam")}" : "";
                            addItemTk01.NgaySinh1 = ": " + dt.NgaySinhFormatShortDate;
                            addItemTk01.XaLienHe1 = ": " + CaseClass.GetTenXa(dt.MaXa_KS, dt.MaTinh_KS, dt.MaHuyen_KS).Replace(TenDonVi.Xa, "").Replace(TenDonVi.Phuong, "").TrimStart(' ');
                            addItemTk01.HuyenLienHe1 = ": " + CaseClass.GetTenHuyen(dt.MaHuyen_KS, dt.MaTinh_KS).Replace(TenDonVi.Huyen, "").Replace(TenDonVi.ThanhPho, "").TrimStart(' ');
                            addItemTk01.TinhLienHe1 = ": " + CaseClass.GetTenTinh(dt.MaTinh_KS).Replace(TenDonVi.ThanhPho, "").Replace(TenDonVi.Tinh, "").TrimStart(' ');
                            addItemTk01.CMND1 = ": " + dt.CMND;
                            addItemTk01.NoiDung = ": " + dt.NoiDung_ThayDoi;
                            addItemTk01.TaiLieu = ": " + dt.HoSoKemTheo;
                            addItemTk01.MaSoBHXH = ": " + dt.MaSoBHXH;

                            if (!string.IsNullOrEmpty(dt.MucDong))
                            {
                                string mucdong = dt.MucDong;

                                // Values of seven characters or fewer are sorted by shape; longer
                                // ones always go to ChuanHoaChuoiDangSo.
                                if (mucdong.Length <= 7)
                                {
                                    int vl = 0;
                                    // Only a one- or two-digit number other than "0" takes this
                                    // path. It appends the literal text, so "15" becomes ": 150 0
                                    // 0 đồng".
                                    if (int.TryParse(mucdong, out vl) && (dt.MucDong.Length < 3 && !dt.MucDong.Equals("0")))
                                    {
                                        addItemTk01.MucDong = ": " + vl.ToString() + "0 0 0 đồng";
                                    }
                                    else if (dt.MucDong.Equals("CL") || dt.MucDong.Equals("0"))
                                    {
                                        // Both "CL" and "0" give this fixed text without the ": "
                                        // prefix. "0" parses as a number, but the first test
                                        // excludes it, so it lands here.
                                        addItemTk01.MucDong = "Chênh lệch về tiền!";
                                    }
                                    else
                                    {
                                        // Text that already contains "do" or "dong" is printed as
                                        // typed. Other values, such as "123", are passed to
                                        // ChuanHoaChuoiDangSo.
                                        if (!dt.MucDong.Contains("do") && !dt.MucDong.Contains("dong"))
                                        {
                                            addItemTk01.MucDong = ": " + ConvertProcess.ChuanHoaChuoiDangSo(dt.MucDong, "0 0 0");
                                        }
                                        else
                                        {
                                            addItemTk01.MucDong = ": " + dt.MucDong.ToString();
                                        }
                                    }

                                }
                                else
                                {
                                    addItemTk01.MucDong = ": " + ConvertProcess.ChuanHoaChuoiDangSo(dt.MucDong, "0 0 0");
                                }
                            }
                            else
                            {
                                addItemTk01.MucDong = "";
                            }

                            if (!string.IsNullOrEmpty(dt.PhuongThuc))
                            {
                                // The codes "BD" and "BO" map to fixed three- and six-month texts
                                // without the ": " prefix. Any other code is printed as ": <code>
                                // tháng một lần".
                                if (dt.PhuongThuc == "BD")
                                    addItemTk01.PhuongThucDong = "Ba tháng một lần";
                                else if (dt.PhuongThuc == "BO")
                                    addItemTk01.PhuongThucDong = "Sáu tháng một lần";
                                else
                                    addItemTk01.PhuongThucDong = ": " + dt.PhuongThuc + " tháng một lần";
                            }
                            else
                            {
                                addItemTk01.PhuongThucDong = "";
                            }

                            addItemTk01.KCBBanDau = CaseClass.GetNoiDangKiKCBBanDau(dt.MaTinh_BV, dt.Ma_BV);
                            // HoTen1 already holds ": " and the upper-cased name.
                            addItemTk01.NguoiKy = addItemTk01.HoTen1;

                        }

                        addItemTk01.KyGui = _CommonDvi.TenDonVi;
                        // The recipient is the unit's managing BHXH office: CoQuanQuanLy holds its code
                        // (ma_co_quan_bhxh), the office catalogue its name ("Bảo hiểm xã hội quận ...").
                        addItemTk01.KinhGui = ": " + CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(_CommonDvi.CoQuanQuanLy);
                        // The place comes from _CommonDvi.ThanhPho with the Tinh and ThanhPho unit
                        // words removed. The date is today's, read from DateTime.Now, giving for
                        // example "<place>, Ngày 5 tháng 3 năm <year>".
                        addItemTk01.DiaDiemNgayThangNam = string.Format("{0}, Ngày {1} tháng {2} năm {3}", _CommonDvi.ThanhPho.Replace(TenDonVi.Tinh, "").Replace(TenDonVi.ThanhPho, "").Trim(), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);

                        // These PhuLuc values are copied raw for both branches, with no ": "
                        // prefix.
                        addItemTk01.PhuLuc.HoTenChuHo = dt.HoTen_ChuHo;
                        addItemTk01.PhuLuc.SoDienThoai = dt.DienThoai;
                        addItemTk01.PhuLuc.SoSoHoKhau = dt.SoGiayTo;
                        addItemTk01.PhuLuc.MaSoHoGiaDinh = dt.MaSo_HoGiaDinh;
                        addItemTk01.PhuLuc.DiaChi = dt.DiaChi_HK;

                        addItemTk01.PhuLuc.Thon = CaseClass.GetTenThon(dt.MaThon);
                        addItemTk01.PhuLuc.Xa = CaseClass.GetTenXa(dt.MaXa);
                        addItemTk01.PhuLuc.Huyen = CaseClass.GetTenHuyen(dt.MaHuyen);
                        addItemTk01.PhuLuc.Tinh = CaseClass.GetTenTinh(dt.MaTinh);


                        // Members are matched by exact, case-sensitive equality of HoTen_ChuHo.
                        // Members whose HoTen_ChuHo is null never match.
                        var mainfile = ts_thanhvienList.Where(z => z.HoTen_ChuHo != null && z.HoTen_ChuHo.Equals(dt.HoTen_ChuHo)).ToList();
                        int stt = 1;
                        // STT numbering restarts at 1 for each row's matched list, in the order
                        // the members were loaded, giving "1", "2", "3".
                        mainfile.ForEach(x =>
                        {
                            x.STT = (stt++).ToString();
                        });


                        // The list holds the same member objects as ts_thanhvienList; they are not
                        // copies.
                        addItemTk01.PhuLuc.DanhSach = mainfile;



                        lt.Add(addItemTk01);
                    }

                    // The export file is written only when at least one declaration row exists.
                    string nameFileExport = GetNameFileExport(kykekhai, namefile);
                    return WordUltil.Write_DOCX_TK1_595(nameFileExport, TemplateWord.TK01_TS_QD505, lt);


                }
                // Reached only when there are no declaration rows, so an empty string means
                // nothing was written.
                return "";
            }
            catch (Exception fi)
            {
                // The exception is wrapped under this method's name and logged to file. The caller
                // gets "" rather than an exception, so it cannot tell a failure from an empty
                // period.
                Exception e = new Exception(MethodBase.GetCurrentMethod().Name + ": ERROR METHOD", fi);
                log2File.LogExceptionToFile(e);
                return "";
            }
        }
    }
}
