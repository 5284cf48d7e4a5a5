/*
 * Holds one flat record with no behaviour of its own. Each property is a public virtual
 * auto-property that a runtime subclass can override, and the serializable mark lets whole
 * instances be serialized. No value is checked or converted, so dates and counts stay plain
 * strings.
 */
using System;

namespace nhibernateCor.Domain
{
	[Serializable]
	public class bc_sdld_dt
	{
		/// <summary>
		/// The integer keys ID, IdRef and IdMas start at 0 on a new instance, so an unset key looks
		/// the same as a stored 0.
		/// </summary>
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string LoaiTK { get; set; }
		public virtual string MaCongTy { get; set; }
		public virtual string ThangTinhThue { get; set; }
		public virtual string NamTinhThue { get; set; }
		public virtual string LanPhatSinh { get; set; }
		/// <summary>
		/// The date fields, such as NgayPhatSinh, NgayKy and NgayTraKQ, are strings, so comparing
		/// two of them compares text rather than calendar order.
		/// </summary>
		public virtual string NgayPhatSinh { get; set; }
		public virtual string NguoiKy { get; set; }
		public virtual string NgayKy { get; set; }
		public virtual string NgayTraKQ { get; set; }
		public virtual string NgayTraKQHS { get; set; }
		public virtual string BHXHType { get; set; }
		public virtual string SOHS102THU { get; set; }
		public virtual string MaDonVi { get; set; }
		public virtual string TenDonVi { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string Email { get; set; }
		public virtual string CT01 { get; set; }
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
		public virtual string CT13 { get; set; }
		public virtual string CT14 { get; set; }
		public virtual string CT15 { get; set; }
		public virtual string CT16 { get; set; }
		public virtual string SOHS { get; set; }
		public virtual string BCLanDau { get; set; }
		public virtual string KhongXuatBC { get; set; }
		public virtual string frmType { get; set; }
		/// <summary>
		/// The TongLD counts are strings too, so callers must parse them before doing arithmetic,
		/// and an unset count is null rather than 0.
		/// </summary>
		public virtual string TongLDDangKy { get; set; }
		public virtual string TongLDDangKy_Nu { get; set; }
		public virtual string TongLDTDLanDau { get; set; }
		public virtual string TongLDHienTai { get; set; }
		public virtual string TongLDHienTai_Nu { get; set; }
		public virtual string tHanGQHS { get; set; }
		public virtual string SOHSBS { get; set; }
		public virtual int IdMas { get; set; }
	}
}
