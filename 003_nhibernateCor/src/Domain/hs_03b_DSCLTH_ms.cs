/*
 * Holds only two ints, DSCLTH_ID and ID, serialized as a hs_03b_DSCLTH_ms element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_03b_DSCLTH_ms")]
	[XmlRoot("hs_03b_DSCLTH_ms")]
	public class hs_03b_DSCLTH_ms
	{
		public virtual int DSCLTH_ID { get; set; }
		public virtual int ID { get; set; }
	}
}
