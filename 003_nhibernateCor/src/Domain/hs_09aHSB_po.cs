/*
 * Holds only an integer ID, serialized as element hs_09aHSB_po.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_09aHSB_po")]
	[XmlRoot("hs_09aHSB_po")]
	public class hs_09aHSB_po
	{
		public virtual int ID { get; set; }
	}
}
