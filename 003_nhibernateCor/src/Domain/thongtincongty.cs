/*
 * Holds one company's profile: identity and tax codes, addresses, contacts, bank account, agency
 * names and declaration signers. ID is a string rather than an int. No property forwards to
 * another, so each name stores its own value, and congtyId is separate from ID.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("thongtincongty")]
	[XmlRoot("thongtincongty")]
	public class thongtincongty
	{
		public virtual int? BraverixTinh { get; set; }
		/// <summary>
		/// As a bool?, CachTinhLuong has three states: null when unset, otherwise true or false.
		/// </summary>
		public virtual bool? CachTinhLuong { get; set; }
		public virtual string ChiNhanhNganHang { get; set; }
		public virtual string ChucDanh { get; set; }
		public virtual string ChuTaiKhoan { get; set; }
		public virtual string congtyId { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string DiaChiKD { get; set; }
		public virtual string DiDong { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string Email { get; set; }
		public virtual string EmailTrinhKy { get; set; }
		public virtual string Fax { get; set; }
		public virtual string ID { get; set; }
		public virtual string LoaiDoiTuong { get; set; }
		public virtual string MaCoQuan { get; set; }
		public virtual string MaCTY { get; set; }
		public virtual string MaDonVi { get; set; }
		public virtual string ma_huyen { get; set; }
		public virtual string MaLHinhDN { get; set; }
		public virtual string MaLoaiHinhKD { get; set; }
		public virtual string MaSoThue { get; set; }
		/// <summary>
		/// GoiSanPham and MaVung are non-nullable ints, so an absent value reads as 0. The int?,
		/// bool? and decimal? members stay null instead.
		/// </summary>
		public virtual int GoiSanPham { get; set; }
		public virtual int MaVung { get; set; }
		public virtual decimal? MucLuongDonVi { get; set; }
		public virtual string NamTaiChinh { get; set; }
		public virtual string NguoiKeKhai { get; set; }
		public virtual string NguoiKyToKhai { get; set; }
		public virtual string NoiMoTaiKhoan { get; set; }
		public virtual string PhuongThucNhanKQ { get; set; }
		public virtual string PhuongXaId { get; set; }
		public virtual string QuanHuyen { get; set; }
		public virtual string QuanHuyenId { get; set; }
		public virtual string SoTaiKhoan { get; set; }
		public virtual string TenCongTy { get; set; }
		public virtual string TenCQBHXH { get; set; }
		public virtual string ThanhPhoId { get; set; }
	}
}
