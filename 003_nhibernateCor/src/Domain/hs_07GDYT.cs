/*
 * Holds a flat record of string fields and an integer ID for XML exchange. XmlSerializer writes
 * each public property as a child element named exactly like the property under an hs_07GDYT root,
 * and reads it back the same way.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_07GDYT")]
	[XmlRoot("hs_07GDYT")]
	public class hs_07GDYT
	{
		public virtual string ChanDoan { get; set; }
		public virtual string CMT { get; set; }
		public virtual string CoSoKCB { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string DiaDiemKCB { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string DonViBHXH { get; set; }
		public virtual string GiayUyQuyen { get; set; }
		public virtual string GioiTinhNB { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string HoTenNB { get; set; }
		/// <summary>
		/// ID is an int, so an element with empty or non-numeric text makes deserialization fail,
		/// while the string members accept any text.
		/// </summary>
		public virtual int ID { get; set; }
		public virtual string idReference { get; set; }
		public virtual string KCBNoiTru { get; set; }
		public virtual string LyDo { get; set; }
		public virtual string MaDoiTuong { get; set; }
		public virtual string MaTheBHYT { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NoiDKKCB { get; set; }
		public virtual string QuanHe { get; set; }
		public virtual string SoTien { get; set; }
		public virtual string ThoiHanDen { get; set; }
		public virtual string ThoiHanTu { get; set; }
	}
}
