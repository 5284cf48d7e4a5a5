/*
 * Models the C70a message as a tree. C70a holds one ThongTinKhac of unit details, one NoiDung and
 * the Cky string. NoiDung splits rows into PhatSinh and DieuChinh, and each of these carries three
 * lists, one per row type: LaoDongDuongSuc, LaoDongOmDau and LaoDongThaiSan. The three row types
 * repeat the same person, bank and note fields and differ only in the fields of their own claim.
 * Every value except each row's STT is a string, so nothing in this model parses or checks dates,
 * counts or amounts.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN.C70a_IVAN
{
    /// <summary>
    /// The C70a-HD list (QĐ 636: sickness, maternity and recovery claims) as the gateway's XML
    /// message, built by XmlImpSupport.Write_XML_C70A_636_TS_595, which renames the root to
    /// C700-BHXH and ThongTinKhac to ThongTin-khac after writing.
    /// </summary>
    public class C70a
    {
        public ThongTinKhac ThongTinKhac { get; set; }
        public NoiDung NoiDung { get; set; }
        public string Cky { get; set; }
    }

    /// <summary>
    /// Holds the unit's details once per message, not once per row, and keeps every field as plain
    /// text, CoDinhKem and DotXetDuyet included.
    /// </summary>
    public class ThongTinKhac
    {
        public string MaDonVi { get; set; }
        public string SoDienThoai { get; set; }
        public string SoTaiKhoan { get; set; }
        public string MoTai { get; set; }
        public string ChiNhanh { get; set; }
        public string CoDinhKem { get; set; }
        public string DotXetDuyet { get; set; }
    }

    /// <summary>
    /// PhatSinh and DieuChinh are separate objects, and nothing here creates them or their lists.
    /// Code that walks the lists must check each one for null.
    /// </summary>
    public class NoiDung
    {
        public PhatSinh PhatSinh { get; set; }
        public DieuChinh DieuChinh { get; set; }
    }

    /// <summary>
    /// Has the same three lists, with the same element types, as DieuChinh. A row object can
    /// therefore go into either part without conversion.
    /// </summary>
    public class PhatSinh
    {
        public List<LaoDongDuongSuc> CheDoDuongSuc { get; set; }
        public List<LaoDongOmDau> CheDoOmDau { get; set; }
        public List<LaoDongThaiSan> CheDoThaiSan { get; set; }
    }

    /// <summary>
    /// Mirrors PhatSinh list for list. Because both parts share the row classes, changing a row
    /// class changes both parts at once.
    /// </summary>
    public class DieuChinh
    {
        public List<LaoDongDuongSuc> CheDoDuongSuc { get; set; }
        public List<LaoDongOmDau> CheDoOmDau { get; set; }
        public List<LaoDongThaiSan> CheDoThaiSan { get; set; }
    }

    /// <summary>
    /// One row of CheDoOmDau in either part. Besides the shared fields, it holds TuyenBenhVien,
    /// TuNgayBacSi, DenNgayBacSi, MaBenhDaiNgay, NgaySinhCon, SoCon and DieuKienLamViec.
    /// </summary>
    public class LaoDongOmDau
    {
        public string ID { get; set; }
        public string MaNhomHuong { get; set; }
        public string SoBHXH { get; set; }
        public string SoCMND { get; set; }
        public string HoTen { get; set; }
        public string TuyenBenhVien { get; set; }
        public string TuNgayBacSi { get; set; }
        public string DenNgayBacSi { get; set; }
        public string NgaySinhCon { get; set; }
        public string SoCon { get; set; }
        public string MaBenhDaiNgay { get; set; }
        public string SoNgayDonViDeNghi { get; set; }
        public string NgayNghiTuan { get; set; }
        public string DotBoSung { get; set; }
        public string DuyetSai { get; set; }
        public string HinhThucNhan { get; set; }
        public string SoTaiKhoan { get; set; }
        public string TenChuTaiKhoan { get; set; }
        public string MaNganHang { get; set; }
        public string MaNhanVien { get; set; }
        public string GhiChu { get; set; }
        public string DienGiaiNoiDung { get; set; }
        public string DieuKienLamViec { get; set; }
        public string ThoiDiemTinh { get; set; }
        public string LyDo { get; set; }
        /// <summary>
        /// STT is the only non-string field. Nothing derives it from the row's place in its list,
        /// so whoever builds the list must set it.
        /// </summary>
        public int STT { get; set; }
    }

    /// <summary>
    /// One row of CheDoThaiSan. It has the most fields of the three row types, adding fields such
    /// as TuoiThai, NgayNhanNuoi, NgayConChet, SoBHXHNND and PhauThuatThai32 to the shared ones.
    /// </summary>
    public class LaoDongThaiSan
    {
        public string ID { get; set; }
        public string MaNhomHuong { get; set; }
        public string SoBHXH { get; set; }
        public string SoCMND { get; set; }
        public string HoTen { get; set; }
        public string TuNgayBacSi { get; set; }
        public string DenNgayBacSi { get; set; }
        public string NgaySinhCon { get; set; }
        public string SoCon { get; set; }
        public string DieuKienKhamThai { get; set; }
        public string BienPhapKHHGD { get; set; }
        public string TuoiThai { get; set; }
        public string DieuKienSinhCon { get; set; }
        public string NghiDuongThai { get; set; }
        public string ChaNghiChamCon { get; set; }
        public string NgayNhanNuoi { get; set; }
        public string NgayDiLamThucTe { get; set; }
        public string NgayConChet { get; set; }
        public string SoBHXHNND { get; set; }
        public string PhauThuatThai32 { get; set; }
        public string SoNgayDonViDeNghi { get; set; }
        public string NgayNghiTuan { get; set; }
        public string DotBoSung { get; set; }
        public string DuyetSai { get; set; }
        public string HinhThucNhan { get; set; }
        public string SoTaiKhoan { get; set; }
        public string TenChuTaiKhoan { get; set; }
        public string MaNganHang { get; set; }
        public string MaNhanVien { get; set; }
        public string GhiChu { get; set; }
        public string ThoiDiemTinh { get; set; }
        public string DienGiaiNoiDung { get; set; }
        public string LyDo { get; set; }
        public int STT { get; set; }
    }

    /// <summary>
    /// One row of CheDoDuongSuc. Unlike the other two row types, it bounds the claim with
    /// TuNgayDonViDeNghi and DenNgayDonViDeNghi instead of TuNgayBacSi and DenNgayBacSi, and it
    /// adds NgayGiamDinh and TyLeSuyGiam.
    /// </summary>
    public class LaoDongDuongSuc
    {
        public string ID { get; set; }
        public string MaNhomHuong { get; set; }
        public string SoBHXH { get; set; }
        public string SoCMND { get; set; }
        public string HoTen { get; set; }
        public string NgayGiamDinh { get; set; }
        public string TyLeSuyGiam { get; set; }
        public string SoNgayDonViDeNghi { get; set; }
        public string TuNgayDonViDeNghi { get; set; }
        public string DenNgayDonViDeNghi { get; set; }
        public string DotBoSung { get; set; }
        public string DuyetSai { get; set; }
        public string HinhThucNhan { get; set; }
        public string SoTaiKhoan { get; set; }
        public string TenChuTaiKhoan { get; set; }
        public string MaNganHang { get; set; }
        public string MaNhanVien { get; set; }
        public string GhiChu { get; set; }
        public string ThoiDiemTinh { get; set; }
        public string DienGiaiNoiDung { get; set; }
        public string LyDo { get; set; }
        public int STT { get; set; }
    }
}
