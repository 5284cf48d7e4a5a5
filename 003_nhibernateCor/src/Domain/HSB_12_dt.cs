using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("HSB_12_dt")]
	[XmlRoot("HSB_12_dt")]
	public class HSB_12_dt
	{
		public virtual int ID { get; set; }
		public virtual string ID_HSB12 { get; set; }
	}
}
