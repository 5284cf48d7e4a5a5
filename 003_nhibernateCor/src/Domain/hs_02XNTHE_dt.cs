/*
 * Holds the ints ID and IDRef and seven strings. NgayBDThamGiaBH and NgayKTThamGiaBH are separate
 * text values, so no order between them is enforced.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_02XNTHE_dt")]
	[XmlRoot("hs_02XNTHE_dt")]
	public class hs_02XNTHE_dt
	{
		public virtual string DiaChi { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual int ID { get; set; }
		public virtual int IDRef { get; set; }
		public virtual string MaThe { get; set; }
		public virtual string NgayBDThamGiaBH { get; set; }
		public virtual string NgayKTThamGiaBH { get; set; }
		public virtual string TenCoQuan { get; set; }
		public virtual string TenDV { get; set; }
	}
}
