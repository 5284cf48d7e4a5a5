/*
 * Carries only an int ID, serialized as a danhmuc_thamso element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_thamso")]
	[XmlRoot("danhmuc_thamso")]
	public class danhmuc_thamso
	{
		public virtual int ID { get; set; }
	}
}
