/*
 * Builds the printable output for one stored declaration, identified by idRef. GenerateReport
 * picks the route. When loaiHoSo is exactly the receipt title, it fills the shared
 * _thamSoPhieuGiaoNhan object for the given loaiKeKhai and calls PhieuGiaoNhanHoSo. Any other
 * title is matched by prefix to a single per-form method. The per-form methods shown here fetch
 * the declaration's rows from their data services and pass them to XemHoSo, which binds them as
 * "main" and an optional "sub" source, loads the template, then previews it or writes a PDF named
 * by GetNameExport when _export is set. Both levels show errors through ShowException and do not
 * rethrow them.
 */
using System;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Turns one declaration into output. If loaiHoSo equals the receipt-form type exactly, the
        /// shared _thamSoPhieuGiaoNhan is filled for loaiKeKhai and the receipt is printed.
        /// Otherwise loaiHoSo is matched by prefix against the known form types, and the
        /// declaration goes to that form's generator. idRef is passed through unchanged to
        /// whichever routine runs.
        /// </summary>
        private void GenerateReport(int idRef, int loaiKeKhai, string loaiHoSo)
        {
            // Every failure is shown to the user by ShowException and is not rethrown, so a caller
            // cannot tell whether a form was produced.
            try
            {
                // The receipt form is chosen by an exact, case-sensitive comparison. Every other
                // form type is chosen by prefix below, so a receipt title with any extra text
                // falls through to the prefix chain.
                if (loaiHoSo == MainResource.txtHoaSonBoSungGhiDieuChinh)
                {
                    // Each case sets only the fields its form uses. _thamSoPhieuGiaoNhan is a
                    // field, so anything a case leaves unset keeps whatever an earlier call
                    // stored. A field that must be blank for a form has to be assigned explicitly,
                    // as case 333 does. A loaiKeKhai with no case prints nothing; only NguoiNop is
                    // assigned after the switch.
                    switch (loaiKeKhai)
                    {
                            #region Giao nhận hồ sơ CQBHXH

                        // Case 101 takes the company name, phone and email from _thongtincty, and
                        // the day count from _phieugiaonhan.CT8. KieuHoSo is txtNguoiSDLD here, as
                        // in the 10x, 2011/2012, 202, 2031/2032 and 3111/3112 cases, while most of
                        // the 30x and 31x cases use txt312UyQuyen instead.
                        case 101:
                            // Cases 104, 105 and 108 do not assign NgayApDung, and neither do most
                            // of the 30x cases. After one of them runs, this field still holds the
                            // text of the last case that did assign it.
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txtNgayThangNamNopPGN;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtHoSoChung;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            // Phone and email here come from the company record. Cases 314, 316,
                            // 500, 602, 608, 623 and 624 write the same two fields from the
                            // declaration's CT columns instead, so the source of DienThoai and
                            // Email depends on which case ran last.
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            // The deadline text is built around the number of days held in CT8.
                            // For example, CT8 = "5" gives txtThoiHanGiaiQuyet + "5" +
                            // txtNgaydeNghiCoQuanBHXH. A null CT8 is concatenated as an empty
                            // string, not as an error.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtThoiHanGiaiQuyet +
                                                                    _phieugiaonhan.CT8 +
                                                                    MainResource.txtNgaydeNghiCoQuanBHXH;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txtpgnLuuY;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt101;
                            // Every print call in the switch runs before the NguoiNop assignment
                            // that follows the switch. The receipt therefore sees whatever
                            // NguoiNop held before this call, except in the 103x cases, which set
                            // it from CT5 first.
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // These ten codes share one receipt layout and differ only in loaiKeKhai.
                        // A new code in this series must be added here as well, or it prints
                        // nothing.
                        case 1031:
                        case 1032:
                        case 1033:
                        case 1034:
                        case 1035:
                        case 1036:
                        case 1037:
                        case 1038:
                        case 1039:
                        case 10310:
                            // Codes 1031 to 10310 are listed value by value, not tested as a
                            // numeric range. 10310 is far larger than 1039, so a range test
                            // spanning these codes would also take in every value between them.
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txtNgayThangNamNopPGN;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtKhaiBaoBhyt;
                            // Example with CT8 = "3" and CT9 = "7": this line gives
                            // txtThoiHanGiaiQuyet + "3" + txtNgaydeNghiCoQuanBHYT, and the next
                            // statement appends txtNgaydeNghiO + "7" + txtNgaydeNghiCoQuanBHXH to
                            // that text.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtThoiHanGiaiQuyet +
                                                                    _phieugiaonhan.CT8 +
                                                                    MainResource.txtNgaydeNghiCoQuanBHYT;
                            // This appends a second deadline clause after the first. CT8 gives the
                            // days at the BHYT office and CT9 the days at the BHXH office, so both
                            // values appear in one string, in this order.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet += MainResource.txtNgaydeNghiO +
                                                                     _phieugiaonhan.CT9 +
                                                                     MainResource.txtNgaydeNghiCoQuanBHXH;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt103LuuY;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt103;
                            // NguoiNop is taken from CT5 here, but it is assigned again after the
                            // switch from TenThuTruongDV once the print call has returned.
                            _thamSoPhieuGiaoNhan.NguoiNop = _phieugiaonhan.CT5;
                            // BoSungSauLuuY is built from two resources in sequence, with the
                            // adjustment type before the BHYT start date. Swapping the two lines
                            // changes the printed order.
                            _thamSoPhieuGiaoNhan.BoSungSauLuuY = MainResource.txtLoaiBoSungDieuChinh;
                            _thamSoPhieuGiaoNhan.BoSungSauLuuY += MainResource.txtNgayBatDauThamGiaBHYT;
                            // The 103x cases do not assign TenDonVi, DienThoai or Email. Their
                            // receipt carries whatever the shared object already holds for those
                            // fields.
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Case 104 uses the fixed txtSauThoiHanXemXet text for ThoiHanGiaiQuyet,
                        // so the result depends on no CT column. Cases 106, 108, 310, 312, 607,
                        // 608 and 624 use the same text.
                        case 104:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtCapLaiTheBhyt;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt104;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 105:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtBaoHiemBaoHiemYTQuanSuCoQuan;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            // BoSungSauLoaiHoSo is assigned only in case 105. Nothing else in the
                            // switch writes it, so once set, the value stays on the shared object
                            // for every later receipt printed through this method.
                            _thamSoPhieuGiaoNhan.BoSungSauLoaiHoSo = MainResource.txtNgayThangNamBoSung;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txtPgnBhytQsCqLuuY;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt105;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Cases 106, 107, 109 and 302 use the NgayApDung resource
                        // txtNgayPhatSinhChayTheCu. They differ in LoaiHoSo, ThoiHanGiaiQuyet and
                        // MauHoSo.
                        case 106:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txtNgayPhatSinhChayTheCu;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt106CapLaiTheBhyt;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt106;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Case 107 uses txtDieuChinhTuNgay for ThoiHanGiaiQuyet. Cases 2031/2032,
                        // 506, 601, 604, 605, 612 and 617 use the same resource.
                        case 107:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txtNgayPhatSinhChayTheCu;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txCapLaiTheBhytViTri;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt107;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 108:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtCapLaiTheBhytMat;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt108;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 109:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txtNgayPhatSinhChayTheCu;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtCapDungCM;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauNgayKyQuyet;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt109;
                            // QuyetDinh is written only here, and it is copied straight from CT8.
                            // Unlike the fields that use the `== null ? ""` pattern, a null CT8 is
                            // stored as null, and the value stays on the shared object for later
                            // receipts.
                            _thamSoPhieuGiaoNhan.QuyetDinh = _phieugiaonhan.CT8;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                            #endregion

                            #region CAP NHAT THONG TIN CUA NGUOI THAM GIA BHXH

                        // Codes 2011 and 2012 print the same receipt with template txt201. Their
                        // NgayApDung resource, txt2011ngayxuly, is also used by 3111/3112, 313 and
                        // 401, and their ThoiHanGiaiQuyet text, txtSauNgayXuLy, is also used by
                        // 402.
                        case 2011:
                        case 2012:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt2011ngayxuly;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtHoSoChung;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txtKhaiBaoBhyt;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauNgayXuLy;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt201;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 202:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt202NgayBatDauThamGia;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt202ThamGiaBhxhtn;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt202ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            // KieuHoSo2 is assigned only in case 202. No other case resets it, so
                            // after a 202 receipt the text stays on the shared object for later
                            // calls.
                            _thamSoPhieuGiaoNhan.KieuHoSo2 = MainResource.txt202UyQuyenDongBHYTSVHSSV;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt202;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Cases 2031 and 2032 share one body. CT9 and CT10 are each compared with
                        // the same txtHoanTraBhxh resource, and each column controls its own part
                        // of TroCap.
                        case 2031:
                        case 2032:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt203BHYTChuaXuLy;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            // _pgn collects the refund types for the receipt: the BHXH part when
                            // CT9 equals txtHoanTraBhxh, and the BHYT part when CT10 does. Both
                            // set gives txt203Bhxh + Semicolonans + txt203Bhyt. Only CT10 gives
                            // txt203Bhyt alone. Only CT9 gives txt203Bhxh followed by the
                            // separator. Neither gives an empty TroCap.
                            string _pgn = string.Empty;
                            if (!String.IsNullOrEmpty(_phieugiaonhan.CT9) && _phieugiaonhan.CT9 == MainResource.txtHoanTraBhxh)
                                _pgn = MainResource.txt203Bhxh;

                            // The separator is added only when the BHXH part is present, so a
                            // BHYT-only result never starts with a separator.
                            if (!String.IsNullOrEmpty(_pgn))
                                _pgn = _pgn + MainResource.Semicolonans;

                            if (!String.IsNullOrEmpty(_phieugiaonhan.CT10) && _phieugiaonhan.CT10 == MainResource.txtHoanTraBhxh)
                                _pgn = _pgn + MainResource.txt203Bhyt;

                            // TroCap is assigned only here, so after a 2031/2032 receipt it keeps
                            // _pgn, which may be empty, until this case runs again.
                            _thamSoPhieuGiaoNhan.TroCap = _pgn;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt203;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                            #endregion

                            #region CAP-DIEU-CHINH-SO-BHXH-THE-BHYT

                        case 301:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt301CapBhtn;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt301ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt301LuuY;
                            // Besides the 103x cases, only case 301 sets BoSungSauLuuY. Its text
                            // here replaces the value those cases built by appending.
                            _thamSoPhieuGiaoNhan.BoSungSauLuuY = MainResource.txt301ThamGiaBhxhtn;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt301;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // For case 302, LoaiHoSo and ThoiHanGiaiQuyet use resources whose names
                        // begin with txt308, while MauHoSo is txt302. The label texts and the
                        // template key therefore come from different resource groups, and changing
                        // the txt308 resources also changes this receipt.
                        case 302:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txtNgayPhatSinhChayTheCu;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt308DieuChinhSoBHXH;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt308LyDoDieuChinh;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt302LuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt302;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // The ThoiHanGiaiQuyet resource txt303ThoiHanGiaiQuyet is shared with case
                        // 306, so editing that resource changes both receipts.
                        case 303:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt303DieuChinhBHYT;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt303ThoiHanGiaiQuyet;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt303;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Cases 304 and 315 assign the same LoaiHoSo, ThoiHanGiaiQuyet, company
                        // fields and KieuHoSo. They differ only in LuuY and MauHoSo.
                        case 304:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt304DieuChinhThongTinTH;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt304ThongTinThoitGianGiaiQuyet;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt304LuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt304;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Cases 305 and 306 share NgayApDung txt305NgayApDung. loaiKeKhai 305 is
                        // also tested in the D01-TS branch below, but that branch runs only when
                        // loaiHoSo is not the receipt title, so this case and that test never both
                        // act in one call.
                        case 305:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt305NgayApDung;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt305DieuChinhThongTinTHChuyenCq;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt305ThongTinThoitGianGiaiQuyet;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt305LuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt305;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 306:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt305NgayApDung;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt306KhaiBaoBhychHstg;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt303ThoiHanGiaiQuyet;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt306LuuY;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt306;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Case 307 assigns just four fields. Its ThoiHanGiaiQuyet resource,
                        // txt307ThongTinThoitGianGiaiQuyet, is also used by 401 and 403.
                        case 307:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt307DieuChinhDanhMuc;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt307ThongTinThoitGianGiaiQuyet;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt307;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // The MauHoSo resource txt308 set here is also the prefix key of the
                        // HoSo_308 branch in the chain below. The two never meet in one call,
                        // because that chain is reached only when loaiHoSo is not the receipt
                        // title.
                        case 308:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt308DieuChinhNgoaiGioiHanTG;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt308ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt308;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 309:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt309DieuChinhNgoaiTht;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt309LoaiHoSoKhac;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt309ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt309;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Case 310 sets KieuHoSo after MauHoSo. The order of these plain
                        // assignments has no effect, because neither reads the other and both are
                        // complete before the print call.
                        case 310:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt310KhongDuocCapTheBhyt;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt310;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Codes 3111 and 3112 share template txt311. Their ThoiHanGiaiQuyet text,
                        // txt311ThoitGianGiaiQuyetLuuY, is also used by case 317.
                        case 3111:
                        case 3112:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt2011ngayxuly;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt311CopyBienBanGiamDinh;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt311ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txtNguoiSDLD;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt311;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // txt312UyQuyen, the KieuHoSo resource set here, is the value most of the
                        // 30x and 31x cases use.
                        case 312:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt312DiChuyenNguon;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt312LuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt312;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 313:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt2011ngayxuly;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt313DieuChinhTinTangGiam;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt313ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt313LuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt313;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 314:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt314DieuChinhTtNguoiLaoDong;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt314ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt314LuuY;
                            // Submitter details for this form come from the declaration itself,
                            // not from the company record. Null CT values become "" so the
                            // template receives empty text rather than null.
                            _thamSoPhieuGiaoNhan.HoTen = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt314;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 315:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt304DieuChinhThongTinTH;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt304ThongTinThoitGianGiaiQuyet;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt315LuuY;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt315;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 316:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt316KhaiBaoBhychHstg_KhongTheBhxh;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt316ThoiGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt316LuuY;
                            // TenNguoiNopHoSo is set by cases 316, 608, 623 and 624, each from CT5
                            // with the same empty-string fallback.
                            _thamSoPhieuGiaoNhan.TenNguoiNopHoSo = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt316;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 317:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt317DieuChinhTheoQd595;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt311ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt317Luuay;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt317;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // The switch has no cases for 318 to 320 or 322 to 332. Those codes leave
                        // the switch without printing, and only the NguoiNop assignment after it
                        // runs.
                        case 321:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt321KhaiBaoNguoiHuongHstc;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt321ThoitGianGiaiQuyetLuuY;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt312UyQuyen;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt321LuuY;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt321;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 333:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt333KhongPhatHanhPhieuBhyt;
                            // The deadline is cleared on purpose. Without this line, the value
                            // left by a previous call would print on this form.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = "";
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt333;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                            #endregion

                            #region THU HUONG CHI AN CUA NGUOI THAM GIA BHXH


                        // Cases 401, 402 and 403 share KieuHoSo txt401Uyquyen. 401 and 402 also
                        // set LuuY; 403 does not.
                        case 401:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt2011ngayxuly;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt401CaNhan;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt307ThongTinThoitGianGiaiQuyet;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt401;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt401Uyquyen;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt401LuuY;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // NgayApDung txt402NgayApDung is used only by case 402. Its
                        // ThoiHanGiaiQuyet text, txtSauNgayXuLy, is the same as in 2011/2012.
                        case 402:
                            _thamSoPhieuGiaoNhan.NgayApDung = MainResource.txt402NgayApDung;
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt402CoQuan;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauNgayXuLy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt402;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt401Uyquyen;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt402LuuY;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 403:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt403DieuChinh;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt307ThongTinThoitGianGiaiQuyet;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt403;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt401Uyquyen;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                            #endregion

                            #region GIAI QUYET CHE DO OM DAU TK

                        case 500:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt500DoiTuongHuongCdom;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt500ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt500Luuy;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt404UyQuyenTruCSYT;
                            // On this form, CT5 is the person's name, CT8 the phone, CT9 the email
                            // and CT10 the address.
                            _thamSoPhieuGiaoNhan.HoTen = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            // DiaChi is assigned only in case 500. Cases 602, 609 and 617 write
                            // DiaChiNguoiHuong, which is a separate field.
                            _thamSoPhieuGiaoNhan.DiaChi = _phieugiaonhan.CT10 == null ? "" : _phieugiaonhan.CT10;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt500;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 506:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt506DieuChinhChedom;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            // Cases 500, 506 and 507 share KieuHoSo txt404UyQuyenTruCSYT. Case 506
                            // otherwise sets only LoaiHoSo, ThoiHanGiaiQuyet and MauHoSo.
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt404UyQuyenTruCSYT;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt506;
                            PhieuGiaoNhanHoSo(idRef);
                            break;

                        case 507:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt507KhamChuaBenhTra;
                            // This is txtSauThoiHanXemXetPhieu, a different resource from the
                            // txtSauThoiHanXemXet used by 104 and the cases that share its text.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXetPhieu;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt404UyQuyenTruCSYT;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt507LuuyGiaiQuyetCdom;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt507;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // From 601 on, every case in the switch sets KieuHoSo to
                        // txt400UyQuyenTruNoiSinh except 618 and 619. Cases 601, 604 and 612 also
                        // share LuuY txt601LuuYGqtc.
                        case 601:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt601QuyetDinhTroCap;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt601LuuYGqtc;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt601;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 602:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt602GiayGoiTienTroCap;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.Txt602ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.Txt602Luuy;
                            // On this form, CT10 is the email and CT9 the beneficiary address, the
                            // reverse of the forms where CT9 is the email. The CT indexes must
                            // match the declaration's column order.
                            _thamSoPhieuGiaoNhan.OngBa = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT10 == null ? "" : _phieugiaonhan.CT10;
                            _thamSoPhieuGiaoNhan.DiaChiNguoiHuong = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt602;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Case 604 matches 601 field for field, except for LoaiHoSo and MauHoSo.
                        case 604:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt604DeNghiTttc;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt601LuuYGqtc;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt604;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 605:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt605Quyetdinh;
                            // LoaiHoSo is two resources joined with no separator, so any spacing
                            // must already be inside the resource text.
                            _thamSoPhieuGiaoNhan.LoaiHoSo += MainResource.txt605DeNghi;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt605;
                            // The note is built from three resources in this fixed order, and each
                            // one is appended to the last.
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txtCdttt1Luuy;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txtCdttt2Luuy;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txtCdttt3Luuy;
                            // Among the cases from 601 on, 605, 606, 607, 612, 615, 616 and 620
                            // take company fields from _thongtincty. Every other case in that
                            // range that sets DienThoai takes it from the declaration's CT
                            // columns.
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 606:
                            // The five note parts are appended in order to form one LuuY string.
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt606tttc11Ngay;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt505ThongTinThoitGianGiaiQuyet;
                            // Example: five parts A, B, C, D and E give LuuY = ABCDE with nothing
                            // between them, so any spacing or line break must already be inside
                            // each resource.
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt606Luuy;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt606Luuy1;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt606Luuy2;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt606Luuy3;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt606Luuy4;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt606;
                            PhieuGiaoNhanHoSo(idRef);
                            break;

                        case 607:
                            // LoaiHoSo and LuuY are both built by appending in order. Each `+=`
                            // depends on the plain assignment above it to reset the text first.
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt607PhieuCung;
                            _thamSoPhieuGiaoNhan.LoaiHoSo += MainResource.txt607DeNghi;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt607;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt607Luuy;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt607Luuy1;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt607Luuy2;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt607Luuy3;
                            _thamSoPhieuGiaoNhan.LuuY += MainResource.txt607Luuy4;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 608:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt608GiayChungNhan;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt608Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt608;
                            _thamSoPhieuGiaoNhan.TenNguoiNopHoSo = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            // Here the email comes from CT10 and the phone from CT8. CT9 is not
                            // read for this form.
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT10 == null ? "" : _phieugiaonhan.CT10;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;

                        // Cases 609 and 617 fill the same three declaration-based fields,
                        // TenNguoiDuocHuong, DienThoai and DiaChiNguoiHuong, from CT5, CT8 and
                        // CT9.
                        case 609:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt609GiayChungNhanChuyen;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt609ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt609Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt609;
                            // The beneficiary's name, phone and address come from CT5, CT8 and
                            // CT9.
                            _thamSoPhieuGiaoNhan.TenNguoiDuocHuong = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.DiaChiNguoiHuong = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Cases 610, 614 and 621 read only CT5 into OngBa and CT8 into DienThoai
                        // from the declaration. Cases 602 and 622 also set OngBa from CT5.
                        case 610:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt610GiayChuyenTien;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt610ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt610Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt610;
                            _thamSoPhieuGiaoNhan.OngBa = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 612:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt612DeNghiChuyenTienTc;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt601LuuYGqtc;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt612;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 614:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt614GiayNghiHuongTc;
                            // txt614ThoiHanXuLy is the ThoiHanGiaiQuyet text for cases 614, 615
                            // and 620.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt614ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt614Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt614;
                            _thamSoPhieuGiaoNhan.OngBa = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 615:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt615CongNhanHuongTc;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt614ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt615Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt615;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 616:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt616GiayNghiHoTroTc;
                            // txt616ThoiHanXuLy is also used by case 622.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt616ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt616Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt616;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 617:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt617GiayXnnhTroCapTinhTrang;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt617Luuy;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtDieuChinhTuNgay;
                            _thamSoPhieuGiaoNhan.TenNguoiDuocHuong = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.DiaChiNguoiHuong = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt617;
                            PhieuGiaoNhanHoSo(idRef);
                            break;

                        case 618:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt618HoTroThaiSanNghiHoc;
                            // txtSauNgayKyQuyet is the ThoiHanGiaiQuyet text for cases 109, 618
                            // and 623.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauNgayKyQuyet;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt618;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 619:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt619TroCapThaiSanDoi;
                            // This uses the same day-count pattern as case 101, with CT8 placed
                            // between the two fixed texts, but it ends with the BHYT office
                            // suffix.
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtThoiHanGiaiQuyet +
                                                                    _phieugiaonhan.CT8 +
                                                                    MainResource.txtNgaydeNghiCoQuanBHYT;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt619;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 620:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt620KhaiBaoThaiSanSdlao;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt614ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt620Luuy;
                            _thamSoPhieuGiaoNhan.TenDonVi = _thongtincty.TenCongTy;
                            _thamSoPhieuGiaoNhan.MaDonVi = _thamSoPhieuGiaoNhan.MaDonVi;
                            _thamSoPhieuGiaoNhan.DienThoai = _thongtincty.DienThoai;
                            _thamSoPhieuGiaoNhan.Email = _thongtincty.Email;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt620;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 621:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt621XacNhanThaisanTheoHs;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt621ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt621Luuy;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt621;
                            _thamSoPhieuGiaoNhan.OngBa = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 622:
                            // LoaiHoSo joins two resources. For this form the phone comes from
                            // CT9, not CT8.
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt622DecuNuocNgoai;
                            _thamSoPhieuGiaoNhan.LoaiHoSo += MainResource.txt622GiayXacNhanThaiSan;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txt616ThoiHanXuLy;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt622Luuy;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.OngBa = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt622;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        // Cases 623 and 624 differ only in LoaiHoSo, ThoiHanGiaiQuyet, LuuY and
                        // MauHoSo. Both take the submitter's name, phone and email from CT5, CT8
                        // and CT9.
                        case 623:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt623GiayRutBhxhLd;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauNgayKyQuyet;
                            _thamSoPhieuGiaoNhan.TenNguoiNopHoSo = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt623Luu;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt623;
                            PhieuGiaoNhanHoSo(idRef);
                            break;
                            
                        case 624:
                            _thamSoPhieuGiaoNhan.LoaiHoSo = MainResource.txt624DeNghiRutBhxhLd;
                            _thamSoPhieuGiaoNhan.ThoiHanGiaiQuyet = MainResource.txtSauThoiHanXemXet;
                            _thamSoPhieuGiaoNhan.TenNguoiNopHoSo = _phieugiaonhan.CT5 == null ? "" : _phieugiaonhan.CT5;
                            _thamSoPhieuGiaoNhan.DienThoai = _phieugiaonhan.CT8 == null ? "" : _phieugiaonhan.CT8;
                            _thamSoPhieuGiaoNhan.Email = _phieugiaonhan.CT9 == null ? "" : _phieugiaonhan.CT9;
                            _thamSoPhieuGiaoNhan.KieuHoSo = MainResource.txt400UyQuyenTruNoiSinh;
                            _thamSoPhieuGiaoNhan.LuuY = MainResource.txt624Luu;
                            _thamSoPhieuGiaoNhan.MauHoSo = MainResource.txt624;
                            PhieuGiaoNhanHoSo(idRef);
                            break;

                            #endregion
                    }

                    // This runs after the switch, and so after any print call in it, for every
                    // loaiKeKhai including unknown ones. It overwrites NguoiNop on the shared
                    // object, including the CT5 value set for the 103x codes.
                    _thamSoPhieuGiaoNhan.NguoiNop = _thamSoPhieuGiaoNhan.TenThuTruongDV;
                }
                else if (loaiHoSo.StartsWith(MainResource.txt01DKBB))
                {
                    // A null loaiHoSo fails the exact receipt test and then throws at this first
                    // StartsWith call. The catch at the end of the method shows that error, and
                    // nothing is printed.
                    HS_01DKBB(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc15ats))
                {
                    // The branches are tried from top to bottom, and only the first key that
                    // matches runs. If a later key begins with an earlier one, titles for the
                    // later key are taken by the earlier branch, so a new key must go above any
                    // shorter key it begins with.
                    Ho_So_C15aTS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd02ts))
                {
                    HoSo_D02TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txta01ats))
                {
                    // StartsWith with a single string argument is case-sensitive and uses the
                    // current culture. Only the branches that lower-case the title ignore letter
                    // case.
                    Ho_So_A01aTS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txta01ts))
                {
                    // txta01ts is tested after txta01ats, so a title that begins with txta01ats
                    // goes to Ho_So_A01aTS, even if it also begins with txta01ts.
                    HoSo_A01TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd02bts))
                {
                    // txtd02ts is tested before txtd02bts. If txtd02bts began with txtd02ts,
                    // D02bTS titles would go to HoSo_D02TS, so the order of these two branches
                    // matters.
                    HoSo_D02BTs(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtbbtt))
                {
                    HoSo_BBTT_BHYT(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd07ts))
                {
                    HoSo_D07TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtbth_bhyt_hssv))
                {
                    HS_BTH_BHYT_HSSV(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtGDNCHPHTT_BHYT))
                {
                    GDNCHPHTT_BHYT(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc83hd) )
                {
                    C83_HD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtD03TS_HS))
                {
                    // Four D03TS keys have separate branches: txtD03TS_HS and txtD03TS_DTK here,
                    // and txtD03TS_TNM and txtD03TS_TNGH further down, each with its own
                    // generator.
                    D03TS_HS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtD03TS_DTK))
                {
                    D03TS_DTK(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd01ts1) || loaiHoSo.StartsWith(MainResource.txtd01ts2) || loaiHoSo.StartsWith(MainResource.txtd01ts))
                {
                    // For loaiKeKhai 305, only the two exact variant titles are handled, and each
                    // picks its own tail resource. A title that only starts with txtd01ts runs no
                    // generator in that case. Every other loaiKeKhai uses the default overload.
                    if (loaiHoSo.StartsWith(MainResource.txtd01ts) && loaiKeKhai == 305)
                    {
                        if (loaiHoSo == MainResource.txtd01ts1)
                            HoSo_D01TS(idRef, MainResource.txtd01ts3051);
                        else if (loaiHoSo == MainResource.txtd01ts2)
                            HoSo_D01TS(idRef, MainResource.txtd01ts3052);
                    }
                    else
                        HoSo_D01TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt02dktn))
                {
                    HS_02_DKTN(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd05ts))
                {
                    D05TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txta02ts))
                {
                    HoSo_A02TS(idRef);
                }
                else if (loaiHoSo.ToLower().StartsWith(MainResource.txt07sbh.ToLower()) )
                {
                    // Both the title and the key are lower-cased with the current culture before
                    // the prefix test, so this branch matches regardless of letter case.
                    HoSo_07SBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.xnths))
                {
                    HoSo_01XN_THS(idRef);
                }
                else if (loaiHoSo.ToLower().StartsWith(MainResource.dsxns))
                {
                    Ho_So_01DSXNS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt02gcdsbh))
                {
                    HoSo_02GCD_SBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt06bsbh))
                {
                    HoSo_06bSBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt02BXNTHE))
                {
                    HoSo_02bXNTHE(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt308))
                {
                    HoSo_308(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd09ats))
                {
                    HoSo_D09aTS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt04SBHTS))
                {
                    HoSo_04SBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt01atbh))
                {
                    HoSo_01a_TBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt314SBH))
                {
                    HoSo_314SBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt401athe))
                {
                    HoSo_401aTHE(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt401bthe))
                {
                    HoSo_401bTHE(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt03bds_clth))
                {
                    HoSo_03bDS_CLTH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc70ahd))
                {
                    HoSo_C70aHD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc65hd))
                {
                    HoSo_C65HD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt11ahsb))
                {
                    HoSo_11aHSB(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt5bhsb))
                {
                    HoSo_5bHSB(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt11bhsb))
                {
                    HoSo_11bHSB(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt5ahsb))
                {
                    HoSo_5aHSB(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt13hsb) || loaiHoSo.StartsWith(MainResource.txt12hsb))
                {
                }
                else if (loaiHoSo.StartsWith(MainResource.txt09ahsb))
                {
                    HoSo_09aHSB(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt14hsb))
                {
                }
                else if (loaiHoSo.StartsWith(MainResource.txt02bhkv))
                {
                    HoSo_02BHKV(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt01QD613))
                {
                    // Each QD613 and QD52 key has its own generator. txt03qd613 is tested much
                    // later, so its titles reach HoSo_03QD613 only if they begin with neither
                    // txt01QD613 nor txt02QD613.
                    HoSo_01QD613(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt02QD613))
                {
                    HoSo_02QD613(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt19chb))
                {
                    HoSo_19CBH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt01QD52))
                {
                    HoSo_01QD52(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt02QD52))
                {
                    HoSo_02QD52(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtd01dts))
                {
                    // Any title that begins with txtd01ts is already taken by the D01-TS branch
                    // above. This branch receives only txtd01dts titles that do not also begin
                    // with txtd01ts.
                    HoSo_D01dTS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtxncd01))
                {
                    // The three XNCD keys are tested in numeric order, and each one maps to a
                    // single generator with no variant argument.
                    HoSo_XNCD01(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtxncd02))
                {
                    HoSo_XNCD02(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtxncd03))
                {
                    HoSo_XNCD03(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txta01ats1) || loaiHoSo.StartsWith(MainResource.txta01ats2))
                {
                    // This branch sends txta01ats1 and txta01ats2 titles to the same generator as
                    // the txta01ats branch above. It receives only titles that matched none of the
                    // keys tested before it.
                    Ho_So_A01aTS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtiBCLD1))
                {
                    // The first two iBCLD keys share one generator and differ only in the tail
                    // text passed to it. The third and fourth go to separate generators.
                    HoSo_SDLD(idRef, MainResource.txtiBCLD1_Tail);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtiBCLD2))
                {
                    HoSo_SDLD(idRef, MainResource.txtiBCLD2_Tail);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtiBCLD3))
                {
                    HoSo_KGLD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtiBCLD4))
                {
                    HoSo_DCDV(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txta03ts))
                {
                    HoSo_A03TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc66hd))
                {
                    HoSo_C66HD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtD03TS_TNM))
                {
                    // txtD03TS_TNM leads to HoSo_D03TS, while txtD03TS_HS, txtD03TS_DTK and
                    // txtD03TS_TNGH call methods named after their own keys.
                    HoSo_D03TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtD03TS_TNGH))
                {
                    D03TS_TNGH(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc65bhd))
                {
                    // txtc65hd is tested above this branch, so a title that begins with txtc65hd
                    // goes to HoSo_C65HD and never reaches this one.
                    HoSo_C65bHD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtc04ts))
                {
                    C04_TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txtC84bHD))
                {
                    HoSo_C84bHD(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt07gdyt))
                {
                    HoSo_07GDYT(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txttk02ts))
                {
                    // The sub-variant is found by exact comparison with the shared format, with
                    // {0} replaced by the form label. The labels 02-TS, 04-TS and 05-TS map to
                    // variant 1, 2 and 3, the fixed title txttk02tsSaoLucMau4 maps to 4, and
                    // anything else uses the default overload.
                    if (loaiHoSo == MainResource.txttk02tsSaoLucFormat.Replace("{0}", " (Mẫu 02-TS)"))
                    {
                        // Replace substitutes every {0} in the format string. The == test then
                        // needs the whole title to match, including the leading space inside each
                        // label.
                        HoSo_tk02ts(idRef, 1);
                    }
                    else if (loaiHoSo == MainResource.txttk02tsSaoLucFormat.Replace("{0}", " (Mẫu 04-TS)"))
                    {
                        HoSo_tk02ts(idRef, 2);
                    }
                    else if (loaiHoSo == MainResource.txttk02tsSaoLucFormat.Replace("{0}", " (Mẫu 05-TS)"))
                    {
                        HoSo_tk02ts(idRef, 3);
                    }
                    else if (loaiHoSo == MainResource.txttk02tsSaoLucMau4)
                    {
                        // txttk02tsSaoLucMau4 is compared as it stands, with no Replace, so the
                        // resource must hold the complete title text.
                        HoSo_tk02ts(idRef, 4);
                    }
                    else
                    {
                        // Any other title under this prefix prints through the default overload,
                        // including one that differs from a variant only in letter case or
                        // spacing.
                        HoSo_tk02ts(idRef);
                    }
                }
                else if (loaiHoSo.StartsWith(MainResource.txttk01ts))
                {
                    // txttk02ts is tested before txttk01ts, so a title that begins with both keys
                    // goes to the tk02ts branch.
                    HoSo_TK01TS(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt03qd613))
                {
                    // HoSo_03QD613 is reached only by titles that match none of the keys above,
                    // including txt01QD613 and txt02QD613.
                    HoSo_03QD613(idRef);
                }
                else if (loaiHoSo.StartsWith(MainResource.txt03adscls))
                {
                    HoSo_03aDD_CLS(idRef);
                }
                else if (loaiHoSo.ToLower().StartsWith(MainResource.txtd01bts.ToLower()))
                {
                    // The exact title is passed as it is. A longer title gets Liend and loaiKeKhai
                    // appended, separated by spaces. For example, txtd01bts + "X" with loaiKeKhai
                    // 305 becomes that text + " " + Liend + " 305". The prefix test ignores case,
                    // but the exact test does not, so a title that differs only in case takes the
                    // suffixed path.
                    HoSo_D01bTS(idRef, loaiHoSo == MainResource.txtd01bts 
                        ? loaiHoSo 
                        : loaiHoSo + " " + MainResource.Liend + " " + loaiKeKhai);
                }
            }
            catch (Exception ex)
            {
                // false and "" are passed straight to ShowException. The method then returns
                // normally after showing the error.
                vBHXH.Utils.FormatProcess.ShowException(ex,false,"");
            }
        }

        /// <summary>
        /// File that a print method writes when _export is set:
        /// "&lt;StartupPath&gt;\Export\&lt;barcode&gt;\&lt;nameReport&gt;_&lt;idRef&gt;.pdf".
        /// </summary>
        private string GetNameExport(string nameReport, int idRef)
        {
            // Example: StartupPath C:\App and _maVach "123" give the folder C:\App\Export\123.
            // When _maVach is null, ?? gives "", and Path.Combine returns the Export folder
            // itself, so files land directly in it.
            string folderPath = System.IO.Path.Combine(Application.StartupPath + "\\Export\\", _maVach ?? "");
            // CreateDirectory also creates the Export folder and any other absent parent, so the
            // first export needs no setup. When the folder already exists, this step is skipped.
            if (!System.IO.Directory.Exists(folderPath)) System.IO.Directory.CreateDirectory(folderPath);
            // Example: nameReport "D02TS" and idRef 42 give D02TS_42.pdf in that folder. Exporting
            // the same dossier again targets the same path.
            return System.IO.Path.Combine(folderPath, string.Format("{0}_{1}.pdf", nameReport, idRef));
        }

        /// <summary>
        /// The common tail of the print methods below: binds the dossier's rows as "main" (and the
        /// second part, if any, as "sub"), loads the template from Report\ReportVN, fills the receipt
        /// parameters and previews the report, or writes it to the export file when _export is set.
        /// </summary>
        private void XemHoSo(PerpetuumSoft.Reporting.Components.FileReportSlot report, string template, string nameReport, int idRef, object main, object sub = null)
        {
            try
            {
                // reportManager1 is shared by every print method here. Clearing it first keeps a
                // "sub" source added by an earlier call from staying bound when this call passes
                // none.
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("main", main);
                // "sub" is registered only when a second list is given. In this code, the two-part
                // callers are HoSo_D02TS and HoSo_C70aHD.
                if (sub != null) reportManager1.DataSources.Add("sub", sub);
                // Example: template "HoSo_D02TS.rpx" resolves to
                // <StartupPath>\Report\ReportVN\HoSo_D02TS.rpx. The path is set before Prepare so
                // that the file loaded is the template for this form.
                report.FilePath = Application.StartupPath + "\\Report\\ReportVN\\" + template;
                // The using block creates and disposes the preview form on both paths, even when
                // _export sends the report to a file and the form is never shown.
                using (var frmReportPre = new PerpetuumSoft.Reporting.View.PreviewForm(report))
                {
                    frmReportPre.WindowState = FormWindowState.Maximized;
                    // The same report object is passed on every call. Removing the handler before
                    // adding it keeps exactly one subscription from this method; without the -=,
                    // each print would add another copy, and the handler would run once more each
                    // time.
                    report.GetReportParameter -= rptPhieuGiaoNhan_GetReportParameter;
                    report.GetReportParameter += rptPhieuGiaoNhan_GetReportParameter;
                    // Prepare runs before either output, so the export and the preview both use
                    // the report as prepared here with the data sources bound above.
                    report.Prepare();
                    // _export selects the output. ShowDialog blocks until the user closes the
                    // preview, so in preview mode the method returns only after that.
                    if (_export) report.ExportTo(GetNameExport(nameReport, idRef));
                    else frmReportPre.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                // Only errors raised inside this method are shown here, for example while loading
                // the template or preparing. The data-service calls in each caller's arguments run
                // before XemHoSo starts, so their errors reach GenerateReport's catch instead.
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }

        private void HS_01DKBB(int idRef)
        {
            // The service returns one record for the string id, so it is wrapped in a one-item
            // list to give the template a list as its "main" source. idRef is formatted with
            // InvariantCulture so the id text does not depend on the current culture.
            XemHoSo(rptPhieuGiaoNhan101_01DKBB, "HS_01DKBB.rpx", "01DKBB", idRef, new System.Collections.Generic.List<nhibernateCor.Domain.hs_01DKBB_ms> { _hs_01DKBB_msSrv.Get_DangKi_BaoHiem_ByIDref(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)) });
        }

        private void Ho_So_C15aTS(int idRef)
        {
            // This service takes the int id directly, unlike the GetList services below, which
            // take it as invariant-culture text.
            XemHoSo(rptHoSo_C15aTS, "HoSo_C15aTS.rpx", "C15aTS", idRef, _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(idRef));
        }

        private void HoSo_D02TS(int idRef)
        {
            // The detail list binds as "main" and the master list as "sub". Both queries run, in
            // argument order, before XemHoSo is entered.
            XemHoSo(rptHoSo_D02TS, "HoSo_D02TS.rpx", "D02TS", idRef, _hs_D02TS_dtSrv.GetAll_hs_d02tsdt_ByIDRef(idRef), _hs_D02TS_msSrv.GetAll_D02TS_ByIDRef(idRef));
        }

        private void HoSo_D02BTs(int idRef)
        {
            // Only the detail rows are bound. With no "sub" argument, the template sees a single
            // data source.
            XemHoSo(rptD02bTS, "HoSo_D02bTS.rpx", "D02bTS", idRef, _hsd02BTsDtSrv.GetAll_hs_D02bTS_dt_ByIDRef(idRef));
        }

        private void HS_BTH_BHYT_HSSV(int idRef)
        {
            // As in HS_01DKBB, a single loaded record is wrapped in a list so that "main" is a
            // one-item collection.
            XemHoSo(rptHS_BTH_BHYT_HSSV, "HS_BTH_BHYT_HSSV.rpx", "BTH_BHYT_HSSV", idRef, new System.Collections.Generic.List<nhibernateCor.Domain.hs_bth_bhyt_hssv> { _ttbhBthBhytHssvSrv.Load_hs_bth_bhyt_hssv(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)) });
        }

        /// <summary>loai picks one of the two D01-TS lists of a 305 dossier; without it the whole list prints.</summary>
        private void HoSo_D01TS(int idRef, string loai = null)
        {
            // Example: from GenerateReport with loaiKeKhai 305 and title txtd01ts1, loai is
            // txtd01ts3051 and the typed query runs. On every other path loai is null, and the
            // full list for idRef is loaded.
            XemHoSo(rptD01TS, "HoSo_D01TS.rpx", "D01TS", idRef, loai == null ? _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef(idRef) : _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(idRef, loai));
        }

        private void HoSo_D09aTS(int idRef)
        {
            // Each GetList service takes the id as invariant-culture text, and each method repeats
            // the conversion before the call.
            XemHoSo(rptD09aTS, "HoSo_D09aTS.rpx", "D09aTS", idRef, _hsD09aTsDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_04SBH(int idRef)
        {
            // Export files for this form are named 04SBH_<idRef>.pdf, because nameReport is
            // "04SBH" and GetNameExport joins the name and id with an underscore.
            XemHoSo(rpt04SBH_TS, "HoSo_04SBH.rpx", "04SBH", idRef, _hs04SbhtsDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_01a_TBH(int idRef)
        {
            XemHoSo(rpt01aTBH, "HoSo_01aTBH.rpx", "01aTBH", idRef, _hs01ATbhDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_314SBH(int idRef)
        {
            XemHoSo(rpt314SBH, "HoSo_314SBH.rpx", "314SBH", idRef, _hs314SbhDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_401aTHE(int idRef)
        {
            XemHoSo(rpt401aTHE, "HoSo_401aTHE.rpx", "401aTHE", idRef, _hs401ATheDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_401bTHE(int idRef)
        {
            XemHoSo(rpt401bTHE, "HoSo_401bTHE.rpx", "401bTHE", idRef, _hs401BTheDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_03bDS_CLTH(int idRef)
        {
            XemHoSo(rpt03bDS_CLTH, "HoSo_03bDS_CLTH.rpx", "03bDS_CLTH", idRef, _hs03BDsclthDtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_C70aHD(int idRef)
        {
            // The id text is built once and reused for both queries, so the two parts are always
            // loaded for the same id.
            string id = idRef.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The same service is queried twice, once for each TypeGrid value. Phan1 rows become
            // "main" and Phan2 rows become "sub", so the template must read each part from its own
            // source name.
            XemHoSo(rptC70aHD, "HoSo_C70aHD.rpx", "C70aHD", idRef, _hsC70AHdDtSrv.GetList(id, nhibernateCor.ServiceImp.hs_C70aHD_dtService.TypeGrid.Phan1), _hsC70AHdDtSrv.GetList(id, nhibernateCor.ServiceImp.hs_C70aHD_dtService.TypeGrid.Phan2));
        }

        private void HoSo_09aHSB(int idRef)
        {
            XemHoSo(rpt09aHSB, "HoSo_09aHSB.rpx", "09aHSB", idRef, _hs_09aHSB_dtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void HoSo_A03TS(int idRef)
        {
            XemHoSo(rptA03TS, "HoSo_A03TS.rpx", "A03TS", idRef, _hsA03TSdtSrv.GetList(idRef.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>loai is the dossier title, which the stored record is kept under.</summary>
        private void HoSo_D01bTS(int idRef, string loai)
        {
            // Load_ThongTinHoSo returns one record for the id and title, which is wrapped in a
            // one-item list. Example: for title txtd01bts + "X" and loaiKeKhai 305, loai is the
            // suffixed text built in GenerateReport, not the bare title.
            XemHoSo(rptHoSo_D01bTS, "HoSo_D01bTS.rpx", "D01bTS", idRef, new System.Collections.Generic.List<nhibernateCor.Domain.hs_D01bTS_ms> { _hs_D01bTS_msSrv.Load_ThongTinHoSo(idRef, loai) });
        }
    }
}
