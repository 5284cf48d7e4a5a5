/*
 * Carries only an int ID, serialized as a dm_NganHang_v1 element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_NganHang_v1")]
	[XmlRoot("dm_NganHang_v1")]
	public class dm_NganHang_v1
	{
		public virtual int ID { get; set; }
	}
}
