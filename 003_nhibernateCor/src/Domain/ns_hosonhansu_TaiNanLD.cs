/*
 * Holds one entry with care facility, admission and discharge dates as strings. IDNhanVien is an
 * int here, while ns_hosonhansu_NghiOm keeps it as a string.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_TaiNanLD")]
	[XmlRoot("ns_hosonhansu_TaiNanLD")]
	public class ns_hosonhansu_TaiNanLD
	{
		public virtual string GhiChu { get; set; }
		public virtual int ID { get; set; }
		public virtual int IDNhanVien { get; set; }
		public virtual string LoaiChanElbevo { get; set; }
		public virtual string NgayNhapVien { get; set; }
		public virtual string NgayRaVien { get; set; }
		public virtual string NoiKCB { get; set; }
	}
}
