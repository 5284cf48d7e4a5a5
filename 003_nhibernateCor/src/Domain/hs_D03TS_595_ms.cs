/*
 * Record for hs_D03TS_595_ms with string fields and the nullable ints IdRef, SoTheBHYT and
 * TyLeNSNN beside a non-nullable ID, all serialized as same-named elements.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D03TS_595_ms")]
	[XmlRoot("hs_D03TS_595_ms")]
	public class hs_D03TS_595_ms
	{
		public virtual string DoiTuongThamGia { get; set; }
		public virtual string Dot { get; set; }
		public virtual string HinhThucTinh { get; set; }
		public virtual int ID { get; set; }
		public virtual int? IdRef { get; set; }
		public virtual string LuongCoSo { get; set; }
		public virtual string Nam { get; set; }
		public virtual string NguonDong { get; set; }
		public virtual string NhomDoiTuong { get; set; }
		public virtual int? SoTheBHYT { get; set; }
		public virtual string Ten_DoiTuongThamGia { get; set; }
		public virtual string Thang { get; set; }
		/// <summary>
		/// TyLeNSNN is an int?, so it holds whole numbers only, and a value such as 12.5 in the XML
		/// fails to deserialize.
		/// </summary>
		public virtual int? TyLeNSNN { get; set; }
	}
}
