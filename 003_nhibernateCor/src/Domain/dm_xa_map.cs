/*
 * Holds an int ID and the strings ma_cu and ma_moi, serialized as a dm_xa_map element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_xa_map")]
	[XmlRoot("dm_xa_map")]
	public class dm_xa_map
	{
		public virtual int ID { get; set; }
		public virtual string ma_cu { get; set; }
		public virtual string ma_moi { get; set; }
	}
}
