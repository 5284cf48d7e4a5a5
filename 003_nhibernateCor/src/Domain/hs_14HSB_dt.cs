/*
 * Record for hs_14HSB_dt that combines six numbered columns, CT01 to CT06, with upper-case named
 * string fields and an integer ID, all serialized as same-named elements.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_14HSB_dt")]
	[XmlRoot("hs_14HSB_dt")]
	public class hs_14HSB_dt
	{
		public virtual string CT01 { get; set; }
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		/// <summary>
		/// XML names are case-sensitive, so these upper-case names only match elements spelled the
		/// same way, such as HOTEN and not HoTen.
		/// </summary>
		public virtual string DIACHI { get; set; }
		public virtual string DIENTHOAI { get; set; }
		public virtual string HOTEN { get; set; }
		public virtual int ID { get; set; }
		public virtual string NGAYCAP { get; set; }
		public virtual string NGAYSINH { get; set; }
		public virtual string NOICAP { get; set; }
		public virtual string SOBHXH { get; set; }
		public virtual string SOCMND { get; set; }
	}
}
