/*
 * Holds one family member row of an employee record, with identity, insurance, birthplace codes
 * and relationship as strings. Some names come in two spellings, such as Ho_Ten and HoTen or
 * Quan_He and QuanHe. These are separate stored values, not aliases.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_GiaDinh")]
	[XmlRoot("ns_hosonhansu_GiaDinh")]
	public class ns_hosonhansu_GiaDinh
	{
		public virtual int CCNS { get; set; }
		public virtual string CMND { get; set; }
		public virtual string CMND_So { get; set; }
		public virtual string CongTyId { get; set; }
		public virtual string DiaChi { get; set; }
		/// <summary>
		/// DM_Ma_NhanVien forwards to Ma_GiaDinh, not to Ma_NhanVien, so assigning it overwrites
		/// Ma_GiaDinh. XmlIgnore keeps that value from appearing twice in XML.
		/// </summary>
		[XmlIgnore]
		public virtual string DM_Ma_NhanVien { get { return Ma_GiaDinh; } set { Ma_GiaDinh = value; } }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string Ho_Ten { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual string LoaiGiayTo { get; set; }
		public virtual string Ma_GiaDinh { get; set; }
		public virtual string Ma_NhanVien { get; set; }
		public virtual string MaHuyen_KS { get; set; }
		/// <summary>
		/// MaNhanVien (int) and Ma_NhanVien (string) are independent, so setting one leaves the
		/// other unchanged.
		/// </summary>
		public virtual int MaNhanVien { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaTinh_KS { get; set; }
		public virtual string MaXa_KS { get; set; }
		public virtual string NamSinh { get; set; }
		public virtual string NgheNghiep { get; set; }
		public virtual string PhuThuoc { get; set; }
		public virtual string Quan_He { get; set; }
		public virtual string QuanHe { get; set; }
		public virtual string So_BHXH { get; set; }
		public virtual string status { get; set; }
		public virtual string TenNguoiGiaDinh { get; set; }
	}
}
