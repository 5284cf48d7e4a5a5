/*
 * Flat record for hs_16bHSB_dt with upper-case string fields, a lower-case int id and a string
 * idrefmaster, each mapped to an element of the same name.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_16bHSB_dt")]
	[XmlRoot("hs_16bHSB_dt")]
	public class hs_16bHSB_dt
	{
		public virtual string CMND { get; set; }
		public virtual string CQBHXHMOI { get; set; }
		public virtual string DIACHIHOSO { get; set; }
		public virtual string DIACHIMOI { get; set; }
		public virtual string DIENTHOAI { get; set; }
		public virtual string HOTEN { get; set; }
		public virtual string HOTENHOSO { get; set; }
		public virtual string HUONGCHEDO { get; set; }
		public virtual int id { get; set; }
		/// <summary>
		/// idrefmaster is text, so no numeric check happens when it is set or read from XML.
		/// </summary>
		public virtual string idrefmaster { get; set; }
		public virtual string NGAYCAP { get; set; }
		public virtual string NGAYSINH { get; set; }
		public virtual string NGAYSINHHOSO { get; set; }
		public virtual string SOBHXH { get; set; }
		public virtual string TINHCAP { get; set; }
	}
}
