/*
 * Holds the ints ID and DSCLTH_ID and a single string, CT06, serialized as hs_03qd613_dt.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_03qd613_dt")]
	[XmlRoot("hs_03qd613_dt")]
	public class hs_03qd613_dt
	{
		public virtual string CT06 { get; set; }
		public virtual int DSCLTH_ID { get; set; }
		public virtual int ID { get; set; }
	}
}
