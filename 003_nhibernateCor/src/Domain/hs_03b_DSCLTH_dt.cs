/*
 * Holds one row with three ints, ID, IdRef and DSCLTH_ID, and twenty-four strings, among them CT02
 * to CT12 with no CT01. None of the members are aliases, so each name is its own value and its own
 * XML element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_03b_DSCLTH_dt")]
	[XmlRoot("hs_03b_DSCLTH_dt")]
	public class hs_03b_DSCLTH_dt
	{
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
		public virtual string DenNgay { get; set; }
		public virtual int DSCLTH_ID { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string Ma { get; set; }
		/// <summary>
		/// MaBenhVien, TenBenhVien and Tinh are plain strings on the row; no member here references
		/// a dm_benhvien object.
		/// </summary>
		public virtual string MaBenhVien { get; set; }
		public virtual string MaTheBHYT { get; set; }
		public virtual string NgaySinh { get; set; }
		/// <summary>
		/// NgaySinh, NgaysinhNam and NgaysinhNu are three independent strings; setting one does not
		/// fill the others.
		/// </summary>
		public virtual string NgaysinhNam { get; set; }
		public virtual string NgaysinhNu { get; set; }
		public virtual string SoSoBHXH { get; set; }
		public virtual string TenBenhVien { get; set; }
		public virtual string Tinh { get; set; }
		public virtual string TuNgay { get; set; }
	}
}
