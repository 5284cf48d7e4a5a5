/*
 * Holds one row as plain auto-properties that XmlSerializer reads and writes under the element
 * name hs_D07TS_dt; every member is virtual so NHibernate can proxy it, and the implicit public
 * parameterless constructor serves both.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D07TS_dt")]
	[XmlRoot("hs_D07TS_dt")]
	public class hs_D07TS_dt
	{
		public virtual string CanCuDieuChinh { get; set; }
		public virtual string Cu { get; set; }
		/// <summary>
		/// DenThangNam, TuThangNam, NgaySinh and NgayCongVan are plain strings, so no date or month
		/// format is checked here; an unset ID or IdRef reads 0.
		/// </summary>
		public virtual string DenThangNam { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string ma { get; set; }
		public virtual string MaBenhVien { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaTinhBenhVien { get; set; }
		public virtual string Moi { get; set; }
		public virtual string NgayCongVan { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NoiDung { get; set; }
		public virtual string SoBHYT { get; set; }
		public virtual string SoCongVan { get; set; }
		public virtual string TuThangNam { get; set; }
	}
}
