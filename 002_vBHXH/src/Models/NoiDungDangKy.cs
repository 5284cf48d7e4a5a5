using System.Collections.Generic;

namespace vBHXH.Models
{
    /// <summary>
    /// Body (NoiDung) of the e-service registration message DK_IVAN writes: the BHXH office,
    /// the unit and its contact, the dates and the IVAN. LoaiDoiTuong is 0 for an organisation
    /// ("1" in the company record) and 1 otherwise; PTNhanKetQua 1 means results by e-mail
    /// ("1" in the company record).
    /// </summary>
    public class NoiDung
    {
        public string TenCoQuan { get; set; }
        public string MaCoQuan { get; set; }
        public int LoaiDoiTuong { get; set; }
        public string TenDoiTuong { get; set; }
        public string MaSoThue { get; set; }
        public string MaSoBHXH { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public string NguoiLienHe { get; set; }
        public string DiaChi { get; set; }
        public string DiaChiLienHe { get; set; }
        public string DienThoaiLienHe { get; set; }
        public string NgayLap { get; set; }
        public string NgayDangKy { get; set; }
        public string MaIVan { get; set; }
        public string TenIVan { get; set; }
        public int PTNhanKetQua { get; set; }
    }

    /// <summary>Body of the request that changes the registration (HosoThayDoi).</summary>
    public class NoiDungThayDoi
    {
        public string TenCoQuan { get; set; }
        public string MaCoQuan { get; set; }
        public int LoaiDoiTuong { get; set; }
        public string TenDoiTuong { get; set; }
        public string MaSoThue { get; set; }
        public string MaSoBHXH { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public string NguoiLienHe { get; set; }
        public string DiaChi { get; set; }
        public string DiaChiLienHe { get; set; }
        public string DienThoaiLienHe { get; set; }
        public string NgayLap { get; set; }
        public string NgayDangKy { get; set; }
        public string NgayThayDoi { get; set; }
        public int PTNhanKetQua { get; set; }
    }

    /// <summary>Body of the request that stops the service (HosoNgung).</summary>
    public class NoiDungNgung
    {
        public string TenCoQuan { get; set; }
        public string MaCoQuan { get; set; }
        public int LoaiDoiTuong { get; set; }
        public string TenDoiTuong { get; set; }
        public string MaSoThue { get; set; }
        public string MaSoBHXH { get; set; }
        public string NgayLap { get; set; }
        public string NgayDangKy { get; set; }
        public string NgayNgung { get; set; }
        public string LyDoNgung { get; set; }
    }

    /// <summary>
    /// Body of the first-time registration (HosoDKLD), taken from the stored registration; it
    /// carries the registration form (Excel) and, when given, the PDF as ToKhais.
    /// </summary>
    public class NoiDungDKLD
    {
        public string TenCoQuan { get; set; }
        public string MaCoQuan { get; set; }
        public string LoaiDoiTuong { get; set; }
        public string TenDoiTuong { get; set; }
        public string MaSoThue { get; set; }
        public string MaSoBHXH { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public string NguoiLienHe { get; set; }
        public string DiaChi { get; set; }
        public string DiaChiLienHe { get; set; }
        public string DienThoaiLienHe { get; set; }
        public string NgayLap { get; set; }
        public string NgayDangKy { get; set; }
        public string MaIVan { get; set; }
        public string TenIVan { get; set; }
        public string PTNhanKetQua { get; set; }
        public List<FileToKhai> ToKhais { get; set; }
    }
}
