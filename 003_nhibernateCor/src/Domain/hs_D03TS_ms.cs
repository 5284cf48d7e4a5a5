/*
 * Record for hs_D03TS_ms with string fields and integer ID and IdRef, serialized by XmlSerializer
 * as one element per property.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D03TS_ms")]
	[XmlRoot("hs_D03TS_ms")]
	public class hs_D03TS_ms
	{
		public virtual string DKChung { get; set; }
		public virtual string DKDuongDan { get; set; }
		public virtual string DoiTuong { get; set; }
		public virtual string DoiTuongThamGia { get; set; }
		public virtual string Dot { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string LoaiHoSo { get; set; }
		/// <summary>
		/// LuongToiThieu and TyLeNSHoTro are strings, so no numeric validation happens when they
		/// are set or read from XML.
		/// </summary>
		public virtual string LuongToiThieu { get; set; }
		public virtual string NamTinhThue { get; set; }
		public virtual string ThangTinhThue { get; set; }
		public virtual string TyLeNSHoTro { get; set; }
	}
}
