/*
 * Declares no members, so XmlSerializer writes an empty chucvu element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("chucvu")]
	[XmlRoot("chucvu")]
	public class chucvu
	{

	}
}
