/*
 * Has no alias properties, so pairs such as ma_thon and MaThon, or MA_XA and MaXa, are independent
 * values. Isdelete is a plain bool that is false when absent.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_thon")]
	[XmlRoot("dm_thon")]
	public class dm_thon
	{
		public virtual int ID { get; set; }
		public virtual bool Isdelete { get; set; }
		public virtual string ma_thon { get; set; }
		public virtual string MA_XA { get; set; }
		public virtual string MaHuyen { get; set; }
		public virtual string MaThon { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaXa { get; set; }
		public virtual string TenThon { get; set; }
	}
}
