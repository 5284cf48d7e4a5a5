/*
 * Models the D03-TS message as one ThongTinKhac of values that apply to the whole declaration, a
 * NoiDung list of LaoDong rows, and the Cky string. The declaration-wide part carries the group
 * fields LoaiDoiTuong, HinhThucTinh, NguonDong, TyleNSNN and TenDoiTuong, while each row holds one
 * person's amounts, dates and location codes as text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace vBHXH.Models.HoSoVN.D03_IVAN
{
    /// <summary>
    /// The D03-TS declaration (QĐ 595) as the gateway's XML message, built by XmlImpSupport.Write_XML_D03_TS_595.
    /// </summary>
    public class D03_TS
    {
        public ThongTinKhac ThongTinKhac { get; set; }
        public List<LaoDong> NoiDung { get; set; }
        public string Cky { get; set; }
    }

    public class ThongTinKhac
    {
        public string SoTheBHYT { get; set; }
        public string LuongCoSo { get; set; }
        /// <summary>
        /// XmlElement fixes the element name to Loaidoituong, with a lowercase d. The property can
        /// be renamed without changing the message, but editing this string changes what the
        /// gateway receives.
        /// </summary>
        [XmlElement("Loaidoituong")]
        public string LoaiDoiTuong { get; set; }
        public string HinhThucTinh { get; set; }
        public string NguonDong { get; set; }
        public string TyleNSNN { get; set; }
        public string TenDoiTuong { get; set; }
    }

    public class LaoDong
    {
        public int STT { get; set; }
        public string HoTen { get; set; }
        public string MasoBHXH { get; set; }
        public string NgaySinh { get; set; }
        public string GioiTinh { get; set; }
        public string MaTinhBenhVien { get; set; }
        public string MaBenhVien { get; set; }
        public string NgayBienLai { get; set; }
        public string SoBienLai { get; set; }
        public string Tiendong { get; set; }
        public string TyleNSDP { get; set; }
        public string TuNgay { get; set; }
        public string Sothang { get; set; }
        public string NgayChet { get; set; }
        public string CoGiamChet { get; set; }
        public string Ghichu { get; set; }
        public string CCNS { get; set; }
        public string PA { get; set; }
        public string MavungSS { get; set; }
        public string MucHuong { get; set; }
        public string ID { get; set; }
        public string Loai { get; set; }
        public string MaPhongBan { get; set; }
        /// <summary>
        /// The four _DangSS fields are separate strings, and nothing here ties them together or
        /// checks them. The same four fields appear on D05's rows.
        /// </summary>
        public string Matinh_DangSS { get; set; }
        public string Mahuyen_DangSS { get; set; }
        public string Maxa_DangSS { get; set; }
        public string Diachi_DangSS { get; set; }
        public string HotroKhac { get; set; }
    }
}
