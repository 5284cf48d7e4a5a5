/*
 * ID here is a string, not an int as in most of these classes; Index is a separate int that
 * defaults to 0.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_quocgia")]
	[XmlRoot("danhmuc_quocgia")]
	public class danhmuc_quocgia
	{
		public virtual string ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string Ten { get; set; }
		public virtual string TenVN { get; set; }
	}
}
