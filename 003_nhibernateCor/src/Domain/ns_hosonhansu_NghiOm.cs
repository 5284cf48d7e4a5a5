/*
 * Holds one entry with illness, care facility, admission and discharge dates, and notes.
 * IDNhanVien here is a string, while ns_hosonhansu_TaiNanLD keeps it as an int.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_NghiOm")]
	[XmlRoot("ns_hosonhansu_NghiOm")]
	public class ns_hosonhansu_NghiOm
	{
		public virtual string GhiChu { get; set; }
		public virtual string HoTenNV { get; set; }
		public virtual int ID { get; set; }
		public virtual string IDNhanVien { get; set; }
		public virtual string Ma { get; set; }
		public virtual string NgayNhapVien { get; set; }
		public virtual string NgayRaVien { get; set; }
		public virtual string NoiKCB { get; set; }
		public virtual string TenBenh { get; set; }
	}
}
