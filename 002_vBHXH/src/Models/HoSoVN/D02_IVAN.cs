/*
 * Models the D02-TS message as one ThongTinKhac with three fields, a flat NoiDung list of LaoDong
 * rows, and the Cky string. Each row carries one person's salary, allowance and period fields as
 * text; only STT is an int. No XmlSerializer attributes appear on these classes, so under
 * XmlSerializer each property is written under its own name, and renaming a property changes the
 * message.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace vBHXH.Models.HoSoVN.D02_IVAN
{
    /// <summary>
    /// The D02-TS declaration (QĐ 595) as the gateway's XML message, built by XmlImpSupport.Write_XML_D02_TS_595.
    /// </summary>
    public class D02_TS
    {
        public ThongTinKhac ThongTinKhac { get; set; }
        /// <summary>
        /// Under XmlSerializer, this list becomes a NoiDung element with one LaoDong child per row.
        /// A null list is left out of the message entirely.
        /// </summary>
        public List<LaoDong> NoiDung { get; set; }
        public string Cky { get; set; }
    }

    public class ThongTinKhac
    {
        public string SoTheBHYT { get; set; }
        public string SoToBiaSoBHXH { get; set; }
        public string SoToRoiSoBHXH { get; set; }
    }

    public class LaoDong
    {
        /// <summary>
        /// STT is an int, so under XmlSerializer it is always written, as 0 when not set. Null
        /// string fields, by contrast, are left out of the message.
        /// </summary>
        public int STT { get; set; }
        public string HoTen { get; set; }
        public string MasoBHXH { get; set; }
        public string ChucVu { get; set; }
        public string NoiLamViec { get; set; }
        public string TienLuong { get; set; }
        public string PhuCapCV { get; set; }
        public string PhuCapTNVK { get; set; }
        public string PhuCapTNNghe { get; set; }
        public string PhuCapLuong { get; set; }
        public string PhuCapBosung { get; set; }
        public string TuThang { get; set; }
        public string DenThang { get; set; }
        public string Ghichu { get; set; }
        public string PA { get; set; }
        public string TyleDong { get; set; }
        public string TinhLai { get; set; }
        public string DaCoSo { get; set; }
        public string NgayChet { get; set; }
        public string CoGiamChet { get; set; }
        public string MucHuong { get; set; }
        public string MaPhongBan { get; set; }
        public string MavungSS { get; set; }
        public string MavungLTT { get; set; }
        public string ID { get; set; }
        public string Loai { get; set; }
        public string NgaySinh { get; set; }
        public string GioiTinh { get; set; }
        public string CMND { get; set; }
        /// <summary>
        /// The Vtvl_, Nndh_ and Hdld_ periods come as _tungay/_denngay pairs. The exception is
        /// Hdld_tungay, which has no matching end field.
        /// </summary>
        public string Vtvl_nql_tungay { get; set; }
        public string Vtvl_nql_denngay { get; set; }
        public string Vtvl_cmktbc_tungay { get; set; }
        public string Vtvl_cmktbc_denngay { get; set; }
        public string Vtvl_cmktbt_tungay { get; set; }
        public string Vtvl_cmktbt_denngay { get; set; }
        public string Vtvl_khac_tungay { get; set; }
        public string Vtvl_khac_denngay { get; set; }
        public string Nndh_tungay { get; set; }
        public string Nndh_denngay { get; set; }
        public string Hdld_tungay { get; set; }
        public string Hdld_xdth_tungay { get; set; }
        public string Hdld_xdth_denngay { get; set; }
        public string Hdld_khac_tungay { get; set; }
        public string Hdld_khac_denngay { get; set; }
    }
}
