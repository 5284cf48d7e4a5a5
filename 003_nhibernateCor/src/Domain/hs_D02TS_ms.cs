/*
 * Holds integer ID and IdRef and four strings, including both Nam and years, each a distinct XML
 * element under hs_D02TS_ms.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D02TS_ms")]
	[XmlRoot("hs_D02TS_ms")]
	public class hs_D02TS_ms
	{
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string Nam { get; set; }
		public virtual string So { get; set; }
		public virtual string Thang { get; set; }
		public virtual string years { get; set; }
	}
}
