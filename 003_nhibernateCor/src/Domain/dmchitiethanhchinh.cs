using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dmchitiethanhchinh")]
	[XmlRoot("dmchitiethanhchinh")]
	public class dmchitiethanhchinh
	{

	}
}
