/*
 * Lookup row pairing an integer ID with a code Ma and a name Ten.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_loaitainanlaodong")]
	[XmlRoot("ns_loaitainanlaodong")]
	public class ns_loaitainanlaodong
	{
		public virtual int ID { get; set; }
		public virtual string Ma { get; set; }
		public virtual string Ten { get; set; }
	}
}
