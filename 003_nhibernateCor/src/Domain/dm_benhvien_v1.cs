/*
 * Holds an int ID and the strings ma_bv, ma_tinh and ten_bv, with no alias properties.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_benhvien_v1")]
	[XmlRoot("dm_benhvien_v1")]
	public class dm_benhvien_v1
	{
		public virtual int ID { get; set; }
		public virtual string ma_bv { get; set; }
		public virtual string ma_tinh { get; set; }
		public virtual string ten_bv { get; set; }
	}
}
