/*
 * Holds the ints id, STT and Loai, the bool LaCha and the strings Ma, Ten and TenCha. Value types
 * keep 0 or false when their element is absent from the XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_tempbaocao")]
	[XmlRoot("danhmuc_tempbaocao")]
	public class danhmuc_tempbaocao
	{
		public virtual int id { get; set; }
		public virtual bool LaCha { get; set; }
		public virtual int Loai { get; set; }
		public virtual string Ma { get; set; }
		public virtual int STT { get; set; }
		public virtual string Ten { get; set; }
		public virtual string TenCha { get; set; }
	}
}
