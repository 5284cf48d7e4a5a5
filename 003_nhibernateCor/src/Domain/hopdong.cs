/*
 * Declares no members, so XmlSerializer writes an empty hopdong element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hopdong")]
	[XmlRoot("hopdong")]
	public class hopdong
	{

	}
}
