/*
 * Flat row for hs_D03TS_dt: string fields, numbered columns CT02 to CT12 and integer ID and IdRef,
 * each mapped by XmlSerializer to a child element of the same name.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D03TS_dt")]
	[XmlRoot("hs_D03TS_dt")]
	public class hs_D03TS_dt
	{
		public virtual string CMND { get; set; }
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		public virtual string CT07 { get; set; }
		public virtual string CT08 { get; set; }
		public virtual string CT09 { get; set; }
		public virtual string CT10 { get; set; }
		public virtual string CT11 { get; set; }
		public virtual string CT12 { get; set; }
		public virtual string doituong { get; set; }
		public virtual string DT { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HinhThuc { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// IdRef is a plain int here, so an absent IdRef reads as 0 rather than null, unlike the
		/// nullable IdRef of hs_D03TS_595_dt.
		/// </summary>
		public virtual int IdRef { get; set; }
		public virtual string Loai { get; set; }
		public virtual string MaBV { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaThe { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string Nghiduong70Pt { get; set; }
		public virtual string NoiDK { get; set; }
		public virtual string QuyenLoi { get; set; }
		/// <summary>
		/// SoTien is a string, so no numeric format is enforced, and text such as "1.000.000" is
		/// stored and written unchanged.
		/// </summary>
		public virtual string SoTien { get; set; }
		public virtual string ThoiGianDongTuNgay { get; set; }
		public virtual string TinhBV { get; set; }
	}
}
