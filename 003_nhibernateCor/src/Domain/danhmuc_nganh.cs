/*
 * Pairs an int ID with the string TenNganh, serialized as a danhmuc_nganh element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_nganh")]
	[XmlRoot("danhmuc_nganh")]
	public class danhmuc_nganh
	{
		public virtual int ID { get; set; }
		public virtual string TenNganh { get; set; }
	}
}
