/*
 * Record with string columns CT02 to CT07 and two integers, ID and idref, serialized under
 * hs_BBTT_dt.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_BBTT_dt")]
	[XmlRoot("hs_BBTT_dt")]
	public class hs_BBTT_dt
	{
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		public virtual string CT07 { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// idref is a non-nullable int, so it reads as 0 when its element is absent.
		/// </summary>
		public virtual int idref { get; set; }
	}
}
