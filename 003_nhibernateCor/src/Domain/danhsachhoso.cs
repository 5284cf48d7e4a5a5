/*
 * Holds one row of seventeen stored values plus the IdRef alias. XmlSerializer skips that alias,
 * so RefID alone carries the shared value in XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhsachhoso")]
	[XmlRoot("danhsachhoso")]
	public class danhsachhoso
	{
		public virtual string BangDuLieu { get; set; }
		public virtual string BoSung1 { get; set; }
		public virtual string DuongDan { get; set; }
		public virtual string DuongDanXuat { get; set; }
		public virtual int HoSoId { get; set; }
		public virtual int ID { get; set; }
		/// <summary>The screens set the period under this name, the queries read it as RefID: one column.</summary>
		[XmlIgnore]
		public virtual int IdRef { get { return RefID; } set { RefID = value; } }
		public virtual int LoaiHienThi { get; set; }
		public virtual string LoaiVanBan { get; set; }
		/// <summary>
		/// Setting IdRef to 5 makes RefID 5, and only the name RefID appears in the serialized
		/// element.
		/// </summary>
		public virtual int RefID { get; set; }
		public virtual string SoHoSo { get; set; }
		public virtual int SoLuong { get; set; }
		public virtual string STT { get; set; }
		public virtual string Ten { get; set; }
		public virtual string Ten2 { get; set; }
		/// <summary>
		/// The three TrangThai flags are plain bool, so a missing element reads as false rather
		/// than null, unlike the bool? TrangThaiChon of hoso.
		/// </summary>
		public virtual bool TrangThaiChon { get; set; }
		public virtual bool TrangThaiGui { get; set; }
		public virtual bool TrangThaiKy { get; set; }
	}
}
