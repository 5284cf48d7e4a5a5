/*
 * Holds five strings, CT02 to CT06, and two ints, ID and DSCLTH_ID, which read as 0 when missing
 * from the XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_04SBHTS_dt")]
	[XmlRoot("hs_04SBHTS_dt")]
	public class hs_04SBHTS_dt
	{
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		public virtual int DSCLTH_ID { get; set; }
		public virtual int ID { get; set; }
	}
}
