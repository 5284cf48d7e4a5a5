/*
 * Record of integer ID and IdRef with two string fields, serialized under hs_D01TS_595_ms.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D01TS_595_ms")]
	[XmlRoot("hs_D01TS_595_ms")]
	public class hs_D01TS_595_ms
	{
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string KemTheo { get; set; }
		public virtual string TenBangKe { get; set; }
	}
}
