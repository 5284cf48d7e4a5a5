/*
 * Declares an empty XML-serialisable type named D03TS_166_dt as both element and root.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("D03TS_166_dt")]
	[XmlRoot("D03TS_166_dt")]
	public class D03TS_166_dt
	{

	}
}
