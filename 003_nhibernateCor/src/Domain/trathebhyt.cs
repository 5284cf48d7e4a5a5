/*
 * Three string fields, guildid, phuongan and trathe, with no ID property of their own.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("trathebhyt")]
	[XmlRoot("trathebhyt")]
	public class trathebhyt
	{
		public virtual string guildid { get; set; }
		public virtual string phuongan { get; set; }
		public virtual string trathe { get; set; }
	}
}
