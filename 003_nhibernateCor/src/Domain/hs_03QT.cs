/*
 * Holds only two ints, ID and DSCLTH_ID, both 0 when unset.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_03QT")]
	[XmlRoot("hs_03QT")]
	public class hs_03QT
	{
		public virtual int DSCLTH_ID { get; set; }
		public virtual int ID { get; set; }
	}
}
