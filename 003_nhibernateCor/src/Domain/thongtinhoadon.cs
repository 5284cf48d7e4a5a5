/*
 * Holds only a company key CongTyId and an integer ID.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("thongtinhoadon")]
	[XmlRoot("thongtinhoadon")]
	public class thongtinhoadon
	{
		public virtual string CongTyId { get; set; }
		public virtual int ID { get; set; }
	}
}
