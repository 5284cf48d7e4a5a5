/*
 * Holds one row of text fields with integer Id and IdRef, serialized as hs_BangKe_959_dt. The
 * property names Id and IdRef become elements spelled with exactly that casing, and the XML must
 * match it.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_BangKe_959_dt")]
	[XmlRoot("hs_BangKe_959_dt")]
	public class hs_BangKe_959_dt
	{
		public virtual string CoQuanVanBan { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int Id { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string NgayVanBan { get; set; }
		public virtual string SoDinhDanh { get; set; }
		public virtual string SoVanBan { get; set; }
		public virtual string TenLoaiVanBan { get; set; }
		public virtual string TrichYeuVanBan { get; set; }
	}
}
