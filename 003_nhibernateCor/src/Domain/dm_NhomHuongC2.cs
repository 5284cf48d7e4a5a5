/*
 * XML-serializable record where MaPhucap and manhomc2 are aliases that read and write
 * MaNhomHuongC2, so the three properties always hold one value.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [XmlType("dm_NhomHuongC2")]
    [XmlRoot("dm_NhomHuongC2")]
    [Serializable]
    public class dm_NhomHuongC2
    {
        public virtual int ID { get; set; }
        public virtual string MaNhomHuong { get; set; }
        public virtual string MaNhomHuongC2 { get; set; }
        public virtual string TenNhomHuongC2 { get; set; }
		/// <summary>
		/// XmlSerializer leaves out MaPhucap; manhomc2 has no XmlIgnore, so the shared value is
		/// emitted under both MaNhomHuongC2 and manhomc2.
		/// </summary>
		[XmlIgnore]
		public virtual string MaPhucap { get { return MaNhomHuongC2; } set { MaNhomHuongC2 = value; } }
		public virtual string manhomc2 { get { return MaNhomHuongC2; } set { MaNhomHuongC2 = value; } }
    }
}
