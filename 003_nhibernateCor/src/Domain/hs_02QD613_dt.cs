/*
 * Holds seventeen strings and an int ID. Numbering runs CT01 to CT09 here, unlike the CT02-based
 * rows, and NgayRaQD and NgaySinh are text with no format checked.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_02QD613_dt")]
	[XmlRoot("hs_02QD613_dt")]
	public class hs_02QD613_dt
	{
		/// <summary>
		/// Free text, also present in hs_03a_DSCLTH_dt, and nothing here limits its values.
		/// </summary>
		public virtual string BHXHType { get; set; }
		public virtual string CT01 { get; set; }
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		public virtual string CT07 { get; set; }
		public virtual string CT08 { get; set; }
		public virtual string CT09 { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual string MaPhi { get; set; }
		public virtual string NgayRaQD { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string SoHoSoMSLD { get; set; }
		public virtual string SoQDBHXH { get; set; }
	}
}
