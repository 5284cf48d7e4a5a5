/*
 * Carries one row as virtual auto-properties that XmlSerializer writes under hs_DK04_959_dt; apart
 * from ID, IdRef and two bool flags, every value is free text. Address data comes in three
 * parallel groups by suffix, _HK, _KS and _LH, each with Tinh, Huyen and Xa parts, and only _HK
 * and _LH also have a DiaChi line.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_DK04_959_dt")]
	[XmlRoot("hs_DK04_959_dt")]
	public class hs_DK04_959_dt
	{
		/// <summary>
		/// CCNS and ChiCoNamSinh are separate bool properties with no link between them; both start
		/// false, and setting one leaves the other unchanged.
		/// </summary>
		public virtual bool CCNS { get; set; }
		public virtual bool ChiCoNamSinh { get; set; }
		public virtual string CMT { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string DenThang { get; set; }
		public virtual string DiaChi_HK { get; set; }
		public virtual string DiaChi_LH { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string Huyen_HK { get; set; }
		public virtual string Huyen_KS { get; set; }
		public virtual string Huyen_LH { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// ID_REF (string) and IdRef (int) are distinct members that XmlSerializer writes as two
		/// elements, and nothing here keeps them in step.
		/// </summary>
		public virtual string ID_REF { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string ma { get; set; }
		public virtual string MaBenhVienKCB { get; set; }
		public virtual string MaHoGiaDinh { get; set; }
		public virtual string MaNV { get; set; }
		public virtual string MaPB { get; set; }
		public virtual string MapTK01 { get; set; }
		public virtual string MaThon { get; set; }
		public virtual string MaTinhKCB { get; set; }
		public virtual string MaVung { get; set; }
		public virtual string MaXa { get; set; }
		public virtual string MucHuongBHYT { get; set; }
		/// <summary>
		/// NgaySinh and NgayThuTien, and the month bounds TuThang and DenThang, are strings, so
		/// parsing and range checks fall to callers.
		/// </summary>
		public virtual string NgaySinh { get; set; }
		public virtual string NgayThuTien { get; set; }
		public virtual string PhuongAn { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string SoDinhDanh { get; set; }
		public virtual string SoKCB { get; set; }
		/// <summary>
		/// SoThangDong and SoTienDong are text too, so arithmetic on them needs parsing that copes
		/// with empty or non-numeric values.
		/// </summary>
		public virtual string SoThangDong { get; set; }
		public virtual string SothutuHGD { get; set; }
		public virtual string SothutuNguoiThamGia { get; set; }
		public virtual string SoTienDong { get; set; }
		public virtual string TenBenhVienKCB { get; set; }
		public virtual string TenChuHo { get; set; }
		public virtual string TenHuyen { get; set; }
		public virtual string TenThon { get; set; }
		public virtual string TenTinh { get; set; }
		public virtual string TenTinhKCB { get; set; }
		public virtual string TenXa { get; set; }
		public virtual string Tinh_HK { get; set; }
		public virtual string Tinh_KS { get; set; }
		public virtual string Tinh_LH { get; set; }
		public virtual string TuThang { get; set; }
		public virtual string Xa_HK { get; set; }
		public virtual string Xa_KS { get; set; }
		public virtual string Xa_LH { get; set; }
	}
}
