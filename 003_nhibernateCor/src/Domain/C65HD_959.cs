/*
 * Holds one record as a plain data class, serializable by the runtime and by XmlSerializer under
 * the element and type name C65HD_959.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [Serializable]
    [XmlRoot("C65HD_959")]
    [XmlType("C65HD_959")]
    public class C65HD_959
    {
        /// <summary>
        /// Every member is virtual, so a generated proxy subclass can override it.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int IdRef { get; set; }
        public virtual string HoTen { get; set; }
        /// <summary>
        /// Date and count values are kept as plain strings, so no format is checked.
        /// </summary>
        public virtual string NgaySinh { get; set; }
        public virtual string DonVi { get; set; }
        public virtual string LyDoNghiViec { get; set; }
        public virtual string SoNgayNghi { get; set; }
        public virtual string TuNgay { get; set; }
        public virtual string DenNgay { get; set; }
        public virtual string QuyenSo { get; set; }
        public virtual string So { get; set; }
    }
}
