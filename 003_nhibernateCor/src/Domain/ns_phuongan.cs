/*
 * Lookup row with integer ID and Index, a code Ma, a name Ten and a ViTri string, serialized as
 * ns_phuongan.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_phuongan")]
	[XmlRoot("ns_phuongan")]
	public class ns_phuongan
	{
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string Ma { get; set; }
		public virtual string Ten { get; set; }
		public virtual string ViTri { get; set; }
	}
}
