/*
 * Small record of integer ID and IdRef plus two strings, serialized as the hs_BangKe_959_ms
 * element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_BangKe_959_ms")]
	[XmlRoot("hs_BangKe_959_ms")]
	public class hs_BangKe_959_ms
	{
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string KemTheo { get; set; }
		public virtual string NoiDung { get; set; }
	}
}
