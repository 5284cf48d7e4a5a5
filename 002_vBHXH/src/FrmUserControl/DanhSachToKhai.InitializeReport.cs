/*
 * Gathers the values a printed report needs for the record selected in this control: one record
 * fetched by id, the logged-in company and that company's province lookup. InitializeReport writes
 * them into the shared fields _thamSoPhieuGiaoNhan, _phieugiaonhan, _thongtincty, _TenThanhPho and
 * _CommonDvi, which other code in the partial class can read once it returns. PhieuGiaoNhanThamSo
 * is the flat string holder for those values, and FileSign carries one file path.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Fills the report fields for record idRef, with loaiKeKhai stored as its form code; it
        /// returns nothing, and any failure is shown to the user instead of being thrown.
        /// </summary>
        private void InitializeReport(int idRef, int loaiKeKhai)
        {
            try
            {
                // A new instance on each call means any parameter this call does not set starts as
                // "" rather than keeping the previous report's value.
                _thamSoPhieuGiaoNhan = new PhieuGiaoNhanThamSo();
                _phieugiaonhan = _hsPhieugiaonhanSrv.ThongTinHsPhieugiaonhan(idRef);
                _thamSoPhieuGiaoNhan.MaVach = _phieugiaonhan.CT1;
                _thamSoPhieuGiaoNhan.NguoiNop = _phieugiaonhan.CT5;
                // The invariant culture keeps the digits plain, so loaiKeKhai 3 becomes "3"
                // whatever the user's regional settings are.
                _thamSoPhieuGiaoNhan.MauHoSo = loaiKeKhai.ToString(CultureInfo.InvariantCulture);
                // The note is built in two appended parts and replaces any earlier value.
                _thamSoPhieuGiaoNhan.BoSungSauLuuY = "- Trường hợp sau khi kết thúc hợp đồng lao động, Công ty được phép lựa chọn giữ sổ BHXH của người lao động (NLĐ) đến thời điểm ngừng đóng BHXH mới bàn giao lại cho NLĐ thì: Khi bàn giao sổ BHXH của NLĐ, UBND cấp huyện tại thời điểm NLĐ ";
                _thamSoPhieuGiaoNhan.BoSungSauLuuY += "làm thủ tục hưởng trợ cấp thôi việc, mất việc lần cuối có trách nhiệm điều chỉnh đóng vào sổ BHXH của NLĐ và giữ nguyên mức tiền lương đóng BHXH trong thời gian NLĐ giữ sổ BHXH; Thủ tục điều chỉnh mức đóng thực hiện theo hướng dẫn của Tổng Giám đốc BHXH Việt Nam tại Công văn số ...../BHXH-CSXH ngày ...../01/2023.";
                // If CT6 cannot be converted, ngay falls back to the current time, but the check
                // below then leaves Ngay, Thang and Nam as "" rather than filling them with today.
                var ngay = ConvertProcess.ConvertCultureVN(_phieugiaonhan.CT6) ?? DateTime.Now;
                if (ConvertProcess.ConvertCultureVN(_phieugiaonhan.CT6) != null)
                {
                    // The parts are written without zero padding, so day 5 and month 3 give "5"
                    // and "3".
                    _thamSoPhieuGiaoNhan.Ngay = (ngay.Day).ToString(CultureInfo.InvariantCulture);
                    _thamSoPhieuGiaoNhan.Thang = (ngay.Month).ToString(CultureInfo.InvariantCulture);
                    _thamSoPhieuGiaoNhan.Nam = (ngay.Year).ToString(CultureInfo.InvariantCulture);
                }

                var thongtincty = DangNhap.ThongTinCongTy;
                // FirstOrDefault yields null when no province matches ThanhPhoId, and the lines
                // below turn that null into an empty province name.
                var tinh = _tinhSrv.layTinh_TheoMa(thongtincty.ThanhPhoId).FirstOrDefault();
                _thamSoPhieuGiaoNhan.TenThuTruongDV = thongtincty.NguoiKyToKhai;
                if (thongtincty != null)
                {
                    // The first matching province is kept in the field _TenThanhPho for use
                    // outside this method.
                    _TenThanhPho = _tinhSrv.layTinh_TheoMa(thongtincty.ThanhPhoId).ToList().FirstOrDefault();
                    _thamSoPhieuGiaoNhan.TenDonVi = thongtincty.TenCongTy;
                    _thamSoPhieuGiaoNhan.MaDonVi = thongtincty.MaDonVi;
                    _thamSoPhieuGiaoNhan.DienThoai = thongtincty.DienThoai;
                    _thamSoPhieuGiaoNhan.Email = thongtincty.Email;
                    _thamSoPhieuGiaoNhan.TinhThanhPho = tinh == null ? "" : tinh.ten_tinh;
                    // The values are copied into the existing _thongtincty instance, so that field
                    // must already hold an object before this runs.
                    _thongtincty.DiaChi = thongtincty.DiaChi;
                    _thongtincty.TenCongTy = thongtincty.TenCongTy;
                    _thongtincty.NguoiKyToKhai = thongtincty.NguoiKyToKhai;
                    _thongtincty.Email = thongtincty.Email;
                    _thongtincty.DienThoai = thongtincty.DienThoai;
                    // The unit record mixes the logged-in user name with the company's details and
                    // uses the same empty-name fallback for the province.
                    _CommonDvi = new CommonDVi
                    {
                        UserName = DangNhap.UserLogin.UserName,
                        IdDonVi = thongtincty.ID,
                        TenDonVi = thongtincty.TenCongTy,
                        MaDonVi = thongtincty.MaDonVi,
                        MaSoThue = thongtincty.MaSoThue,
                        DienThoai = thongtincty.DienThoai,
                        DiaChi = thongtincty.DiaChi,
                        Email = thongtincty.Email,
                        ThanhPho = tinh == null ? "" : tinh.ten_tinh,
                        CoQuanQuanLy = thongtincty.MaCoQuan,

                    };

                }
            }
            catch (Exception ex)
            {
                // Whatever the method assigned before the failure stays assigned, so the fields
                // may hold a partly built report.
                FormatProcess.ShowException(ex);
            }
        }

        //phan quy trình tham số in người nộp tờ khai!
        private class PhieuGiaoNhanThamSo
        {
            /// <summary>
            /// Every property starts as "", so a report reading them gets empty text, except
            /// MaDonVi, FileDL, FileDL2 and KieuHoSo2, which stay null until something assigns
            /// them.
            /// </summary>
            public PhieuGiaoNhanThamSo()
            {
                MaVach = "";
                ThoiHanGiaiQuyet = "";
                LoaiHoSo = "";
                BoSungSauLoaiHoSo = "";
                ChinhThucBoSung = "";
                Ngay = "";
                Thang = "";
                Nam = "";
                MauHoSo = "";
                MaQt = "";
                TenDonVi = "";
                DienThoai = "";
                Email = "";
                LyDoCapLai = "";
                TroCap = "";
                LuuY = "";
                BoSungSauLuuY = "";
                TenNguoiNopHoSo = "";
                TenNguoiDuocHuong = "";
                DiaChiNguoiHuong = "";
                OngBa = "";
                DiChuyen = "";
                SoSoBhxh = "";
                BoSungTruocLuuY = "";
                QuyetDinh = "";
                NguoiNop = "";
                KieuHoSo = "";
                TenThuTruongDV = "";
                HoTen = "";
                DiaChi = "";
                TinhThanhPho = "";
                NgayApDung = "";
            }

            public string MaVach { get; set; }
            public string ThoiHanGiaiQuyet { get; set; }
            public string LoaiHoSo { get; set; }
            public string BoSungSauLoaiHoSo { get; set; }
            public string ChinhThucBoSung { get; set; }
            public string Ngay { get; set; }
            public string Thang { get; set; }
            public string Nam { get; set; }
            public string MauHoSo { get; set; }
            public string MaQt { get; set; }
            public string TenDonVi { get; set; }
            public string MaDonVi { get; set; }
            public string DienThoai { get; set; }
            public string Email { get; set; }
            public string LyDoCapLai { get; set; }
            public string TroCap { get; set; }
            public string LuuY { get; set; }
            public string BoSungSauLuuY { get; set; }
            public string TenNguoiNopHoSo { get; set; }
            public string TenNguoiDuocHuong { get; set; }
            public string DiaChiNguoiHuong { get; set; }
            public string OngBa { get; set; }
            public string DiChuyen { get; set; }
            public string SoSoBhxh { get; set; }
            public string BoSungTruocLuuY { get; set; }
            public string QuyetDinh { get; set; }
            public string FileDL { get; set; }
            public string FileDL2 { get; set; }
            public string NguoiNop { get; set; }
            public string KieuHoSo { get; set; }
            //thông tin đơn vị 
            public string TenThuTruongDV { get; set; }
            public string HoTen { get; set; }
            public string DiaChi { get; set; }
            public string TinhThanhPho { get; set; }
            public string NgayApDung { get; set; }
            public string KieuHoSo2 { get; set; }
        }
        public partial class FileSign
        {
            /// <summary>
            /// Holds the path to a single file and nothing else.
            /// </summary>
            public string PathFile { get; set; }
        }
    }
}
