/*
 * Record of an integer ID and the string fields CT08 and ID_REF, serialized under hs_D06BSBH_ms.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D06BSBH_ms")]
	[XmlRoot("hs_D06BSBH_ms")]
	public class hs_D06BSBH_ms
	{
		public virtual string CT08 { get; set; }
		public virtual int ID { get; set; }
		public virtual string ID_REF { get; set; }
	}
}
