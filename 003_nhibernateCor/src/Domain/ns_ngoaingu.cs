/*
 * Lookup row with integer ID and Index, a code Ma, a name Ten and a ViTri string, serialized as
 * ns_ngoaingu.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_ngoaingu")]
	[XmlRoot("ns_ngoaingu")]
	public class ns_ngoaingu
	{
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string Ma { get; set; }
		public virtual string Ten { get; set; }
		public virtual string ViTri { get; set; }
	}
}
