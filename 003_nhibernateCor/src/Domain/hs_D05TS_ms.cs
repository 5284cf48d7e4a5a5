/*
 * Record for hs_D05TS_ms that carries both a string ID_REF and an int IdRef, which XmlSerializer
 * treats as two separate elements.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D05TS_ms")]
	[XmlRoot("hs_D05TS_ms")]
	public class hs_D05TS_ms
	{
		public virtual string Dot { get; set; }
		public virtual int ID { get; set; }
		public virtual string ID_REF { get; set; }
		public virtual int IdRef { get; set; }
		public virtual int Nam { get; set; }
		public virtual int Thang { get; set; }
	}
}
