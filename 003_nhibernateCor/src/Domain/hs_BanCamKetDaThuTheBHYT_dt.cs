/*
 * Data record of five settable properties that XmlSerializer reads and writes under an element
 * named exactly as the class; it holds values only, with no logic.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [Serializable]
    [XmlRoot("hs_BanCamKetDaThuTheBHYT_dt")]
    [XmlType("hs_BanCamKetDaThuTheBHYT_dt")]
    public class hs_BanCamKetDaThuTheBHYT_dt
    {
        public virtual int ID { get; set; }
        public virtual int IdRef { get; set; }
        public virtual string HoTen { get; set; }
        public virtual string MaTheBHYT { get; set; }
        public virtual string IDD02 { get; set; }
    }
}
