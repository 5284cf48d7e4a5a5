/*
 * Holds one reward or discipline entry: decision number and date, form, detail and amount, with
 * the amount kept as a string.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_KTKL")]
	[XmlRoot("ns_hosonhansu_KTKL")]
	public class ns_hosonhansu_KTKL
	{
		public virtual string ChiTiet { get; set; }
		public virtual string HinhThuc { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string Loai { get; set; }
		public virtual int MaNhanVien { get; set; }
		public virtual string NgayQuyetDinh { get; set; }
		public virtual int ns_hosonhansu_ID { get; set; }
		/// <summary>
		/// ns_hosonhansuKTKL_Type_ID is a plain int, so an unset entry carries 0.
		/// </summary>
		public virtual int ns_hosonhansuKTKL_Type_ID { get; set; }
		public virtual string SoQuyetDinh { get; set; }
		public virtual string SoTien { get; set; }
	}
}
