/*
 * Record for hs_D05TS_595_ms with string fields, a non-nullable ID and the nullable ints IdRef and
 * SoSoBHXH, serialized as one element per property.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D05TS_595_ms")]
	[XmlRoot("hs_D05TS_595_ms")]
	public class hs_D05TS_595_ms
	{
		public virtual string Dot { get; set; }
		public virtual int ID { get; set; }
		public virtual int? IdRef { get; set; }
		public virtual string MucChuanNgheo { get; set; }
		public virtual string Nam { get; set; }
		public virtual int? SoSoBHXH { get; set; }
		public virtual string Thang { get; set; }
	}
}
