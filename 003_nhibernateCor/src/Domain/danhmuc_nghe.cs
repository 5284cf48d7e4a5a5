/*
 * Holds an int ID and two strings, MaNganh and TenNghe, serialized as a danhmuc_nghe element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_nghe")]
	[XmlRoot("danhmuc_nghe")]
	public class danhmuc_nghe
	{
		public virtual int ID { get; set; }
		public virtual string MaNganh { get; set; }
		public virtual string TenNghe { get; set; }
	}
}
