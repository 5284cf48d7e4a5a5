/*
 * Declares no members, so an instance serializes as an empty hs_DKNH_166_dt element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_DKNH_166_dt")]
	[XmlRoot("hs_DKNH_166_dt")]
	public class hs_DKNH_166_dt
	{

	}
}
