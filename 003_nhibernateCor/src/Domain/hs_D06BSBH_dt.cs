/*
 * Holds only an integer ID, serialized as element hs_D06BSBH_dt.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D06BSBH_dt")]
	[XmlRoot("hs_D06BSBH_dt")]
	public class hs_D06BSBH_dt
	{
		public virtual int ID { get; set; }
	}
}
