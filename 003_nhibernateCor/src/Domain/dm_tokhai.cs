/*
 * Holds an int ID and the strings BangDuLieu and MaToKhai, serialized as dm_tokhai.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_tokhai")]
	[XmlRoot("dm_tokhai")]
	public class dm_tokhai
	{
		public virtual string BangDuLieu { get; set; }
		public virtual int ID { get; set; }
		public virtual string MaToKhai { get; set; }
	}
}
