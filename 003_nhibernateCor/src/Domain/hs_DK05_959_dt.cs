/*
 * Holds only the ints id and iDRef; XML element names are case-sensitive, so these do not match ID
 * and IdRef in the other row types.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_DK05_959_dt")]
	[XmlRoot("hs_DK05_959_dt")]
	public class hs_DK05_959_dt
	{
		public virtual int id { get; set; }
		public virtual int iDRef { get; set; }
	}
}
