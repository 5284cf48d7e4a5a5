/*
 * Data record of six settable properties, serialized under the class's own name; Thang, Nam and
 * both SoLuong values are plain strings, and the class does no parsing or checking of them.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [Serializable]
    [XmlRoot("hs_BanCamKetThuTheBHYT_ms")]
    [XmlType("hs_BanCamKetThuTheBHYT_ms")]
    public class hs_BanCamKetThuTheBHYT_ms
    {
        public virtual int ID { get; set; }
        public virtual int IdRef { get; set; }
        public virtual string SoLuongDaThu { get; set; }
        public virtual string Thang { get; set; }
        public virtual string Nam { get; set; }
        public virtual string SoLuongChuaThu { get; set; }
    }
}
