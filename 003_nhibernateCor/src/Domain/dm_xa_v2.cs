/*
 * Holds an int ID and the strings ma_tinh and ma_xa, serialized as dm_xa_v2.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_xa_v2")]
	[XmlRoot("dm_xa_v2")]
	public class dm_xa_v2
	{
		public virtual int ID { get; set; }
		public virtual string ma_tinh { get; set; }
		public virtual string ma_xa { get; set; }
	}
}
