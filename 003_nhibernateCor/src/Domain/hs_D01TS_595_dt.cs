/*
 * Flat record for hs_D01TS_595_dt: string fields plus integer Id and IdRef, each written by
 * XmlSerializer as a child element named after its property.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D01TS_595_dt")]
	[XmlRoot("hs_D01TS_595_dt")]
	public class hs_D01TS_595_dt
	{
		public virtual string CoQuanBanHanh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int Id { get; set; }
		public virtual int IdRef { get; set; }
		/// <summary>
		/// Spelled MasoBHXH with a lower-case s, which is the exact element name used in the XML.
		/// </summary>
		public virtual string MasoBHXH { get; set; }
		public virtual string NgayBanHanh { get; set; }
		public virtual string NgayHieuLuc { get; set; }
		public virtual string NoiDungThamDinh { get; set; }
		public virtual string SoVanBan { get; set; }
		public virtual string TenLoaiVanBan { get; set; }
		public virtual string TrichYeu { get; set; }
	}
}
