using System.Collections.Generic;
using System.Xml.Serialization;

namespace vBHXH.Models.HoSoVN.M05A_HSB_IVAN
{
    /// <summary>
    /// The M05A-HSB declaration (CV 3968: labour accidents and occupational diseases) as the
    /// gateway's XML message, built by XmlImpSupport.Write_XML_M05A_HSB_3968, which strips the
    /// schema namespace from the written root.
    /// </summary>
    [XmlRoot(Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class M05A_HSB
    {
        public NoiDung NoiDung { get; set; }
        public string Cky { get; set; }
    }

    public class NoiDung
    {
        public string HoTen { get; set; }
        public string MasoBHXH { get; set; }
        public string Dienthoai_LH { get; set; }
        public string CMND { get; set; }
        public string NoiCapCMND { get; set; }
        public string NgayCapCMND { get; set; }
        public string NgheNghiep { get; set; }
        public string Diachi_DSS { get; set; }
        public string Matinh_DSS { get; set; }
        public string Mahuyen_DSS { get; set; }
        public string Maxa_DSS { get; set; }
        public string HinhThucNhan { get; set; }
        public string SoTaiKhoan { get; set; }
        public string TenChuTaiKhoan { get; set; }
        public string MaNganHang { get; set; }
        public string LyDoNopCham { get; set; }
        public List<DonVi> DSDonVi { get; set; }
        public List<TaiNanLD> DSTaiNanLD { get; set; }
        public List<BenhNN> DSBenhNN { get; set; }
    }

    /// <summary>A unit the worker worked for.</summary>
    public class DonVi
    {
        public int STT { get; set; }
        public string Ten { get; set; }
        public string Ma { get; set; }
    }

    /// <summary>A labour accident, its report and its cases.</summary>
    public class TaiNanLD
    {
        public int STT { get; set; }
        public string Ngay { get; set; }
        public string BienBan_So { get; set; }
        public string BienBan_Ngay { get; set; }
        public string NoiCap { get; set; }
        public string TruongHop { get; set; }
        public string BienBanTNGT_So { get; set; }
        public string BienBanTNGT_Ngay { get; set; }
    }

    /// <summary>An occupational disease and its examination paper.</summary>
    public class BenhNN
    {
        public int STT { get; set; }
        public string Ngay { get; set; }
        public string GiayKham_So { get; set; }
        public string GiayKham_Ngay { get; set; }
        public string NoiCap { get; set; }
    }
}
