/*
 * Holds an int ID and the strings loai, loai_vanban and ma_pgnhs, serialized as a dm_hoso element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_hoso")]
	[XmlRoot("dm_hoso")]
	public class dm_hoso
	{
		public virtual int ID { get; set; }
		public virtual string loai { get; set; }
		public virtual string loai_vanban { get; set; }
		public virtual string ma_pgnhs { get; set; }
	}
}
