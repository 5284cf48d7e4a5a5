/*
 * Holds eighteen strings and an int ID. Names mix casing, such as Hoten, SOCMND and NgheNghiep,
 * and XmlSerializer uses them as element names exactly, so XML must match that case.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_05AHSB_dt")]
	[XmlRoot("hs_05AHSB_dt")]
	public class hs_05AHSB_dt
	{
		public virtual string CHINHANHNH { get; set; }
		public virtual string CHUTK { get; set; }
		public virtual string DIACHI { get; set; }
		public virtual string DonVi { get; set; }
		public virtual string GHICHU { get; set; }
		public virtual string Hoten { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// A string, not an int like IDRef and IdRef in other rows, so comparing it with an int ID
		/// needs a parse.
		/// </summary>
		public virtual string idReference { get; set; }
		public virtual string LANTNLD { get; set; }
		public virtual string NGANHANG { get; set; }
		public virtual string NGAYCAP { get; set; }
		public virtual string NgheNghiep { get; set; }
		public virtual string NHIEMVU { get; set; }
		public virtual string NOICAP { get; set; }
		public virtual string SoBHXH { get; set; }
		public virtual string SOCMND { get; set; }
		public virtual string SOCV { get; set; }
		public virtual string SOTK { get; set; }
		public virtual string TomTatTNLD { get; set; }
	}
}
