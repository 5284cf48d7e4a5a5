/*
 * Holds an int ID and the strings ma_vung and macodinh, serialized as dm_vungLTT.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_vungLTT")]
	[XmlRoot("dm_vungLTT")]
	public class dm_vungLTT
	{
		public virtual int ID { get; set; }
		public virtual string ma_vung { get; set; }
		public virtual string macodinh { get; set; }
	}
}
