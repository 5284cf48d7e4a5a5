/*
 * Holds an int ID and three strings, MaDoiTuong, nam and dtuong, serialized as a dm_muchuongBHYT
 * element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_muchuongBHYT")]
	[XmlRoot("dm_muchuongBHYT")]
	public class dm_muchuongBHYT
	{
		public virtual int ID { get; set; }
		public virtual string MaDoiTuong { get; set; }
		public virtual string nam { get; set; }
		public virtual string dtuong { get; set; }
	}
}
