/*
 * Holds one row read or written by XmlSerializer under the element and root name HSB_12_dt, with
 * each property written as a child element named after it.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("HSB_12_dt")]
	[XmlRoot("HSB_12_dt")]
	public class HSB_12_dt
	{
		/// <summary>
		/// ID is the only non-string member; dates such as NgaySinh and TuNgay stay as text.
		/// </summary>
		public virtual int ID { get; set; }
		public virtual string ID_HSB12 { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string SoDinhDanh { get; set; }
		public virtual string ChucVu { get; set; }
		public virtual string TuNgay { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string MaBV { get; set; }
		public virtual string PhuongThuc { get; set; }
		public virtual string TroCap1Lan { get; set; }
		public virtual string ChucDanhLienQuan { get; set; }
	}
}
