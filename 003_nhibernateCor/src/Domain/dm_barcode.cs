/*
 * Carries only an int ID, serialized as a dm_barcode element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_barcode")]
	[XmlRoot("dm_barcode")]
	public class dm_barcode
	{
		public virtual int ID { get; set; }
	}
}
