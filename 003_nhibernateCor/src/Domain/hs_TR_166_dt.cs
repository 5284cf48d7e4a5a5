/*
 * Has no members, so its XML form is an empty hs_TR_166_dt element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_TR_166_dt")]
	[XmlRoot("hs_TR_166_dt")]
	public class hs_TR_166_dt
	{

	}
}
