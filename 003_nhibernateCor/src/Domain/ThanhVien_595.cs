/*
 * Holds one member row for XmlSerializer under the element and root name ThanhVien_595, with each
 * public read-write property written as a child element named after it. Five properties, HOTEN,
 * Id, MaSoBhxh, QuanHe and stt, are marked XmlIgnore. They only forward to HoTen, ID, MaSoBHXH,
 * QUANHE and STT, so code can use either spelling while the XML holds each value once. Other
 * look-alike pairs, such as CCCD and CanCuocCongDanID, checkCH and CheckChuHo, or HoTen and
 * HoVaTen, are separate stored values, and nothing here keeps them in step.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ThanhVien_595")]
	[XmlRoot("ThanhVien_595")]
	public class ThanhVien_595
	{
		public virtual string CanCuocCongDanID { get; set; }
		public virtual string CCCD { get; set; }
		public virtual string CCNS { get; set; }
		public virtual int checkCH { get; set; }
		public virtual int CheckChuHo { get; set; }
		public virtual bool chon { get; set; }
		public virtual string CMND { get; set; }
		public virtual string DanToc { get; set; }
		public virtual bool DaPS { get; set; }
		public virtual string DiaChiDK_KS { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoTen { get; set; }
		/// <summary>
		/// Without XmlIgnore this alias would be serialised too, writing the same name under both
		/// HoTen and HOTEN.
		/// </summary>
		[XmlIgnore]
		public virtual string HOTEN { get { return HoTen; } set { HoTen = value; } }
		public virtual string HoTen_ChuHo { get; set; }
		public virtual string HoTenVC5 { get; set; }
		public virtual string HoVaTen { get; set; }
		public virtual int hs_D02TS_ID { get; set; }
		public virtual int hs_D03TS_ID { get; set; }
		public virtual int hs_D05TS_ID { get; set; }
		public virtual string hs_D07TS_595 { get; set; }
		public virtual int ID { get; set; }
		[XmlIgnore]
		public virtual int Id { get { return ID; } set { ID = value; } }
		public virtual string ID_Cha { get; set; }
		public virtual string ID_DanhSach { get; set; }
		public virtual string Id_DoiTuong { get; set; }
		public virtual string Id_HoSo { get; set; }
		public virtual string ID_Ref { get; set; }
		public virtual string ID_Ref_hs_D03TS_595_dt { get; set; }
		public virtual string Id_TK01 { get; set; }
		public virtual string IdD05 { get; set; }
		public virtual int IdGiaDinh { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string IdThanhVien { get; set; }
		public virtual string IdThanhVien_595 { get; set; }
		public virtual string LaTreEm { get; set; }
		public virtual string TTS { get; set; }
		public virtual int Loai { get; set; }
		public virtual string Ma_HoGiaDinh { get; set; }
		public virtual string MaBHXH { get; set; }
		public virtual string MaHuyen { get; set; }
		public virtual string MaHuyen_KS { get; set; }
		public virtual string MaMQH { get; set; }
		public virtual string MaNgheNghiep { get; set; }
		public virtual string MaSoBHXH { get; set; }
		[XmlIgnore]
		public virtual string MaSoBhxh { get { return MaSoBHXH; } set { MaSoBHXH = value; } }
		public virtual string MaThanhVien { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaTinh_Ho { get; set; }
		public virtual string MaTinh_KS { get; set; }
		public virtual string MaXa_KS { get; set; }
		public virtual string MoiQuanHe { get; set; }
		public virtual string NamSinh { get; set; }
		/// <summary>
		/// NgayCapNhat is a non-nullable DateTime, so an unset row carries DateTime.MinValue. It is
		/// written in XML date-time form, unlike the string dates around it.
		/// </summary>
		public virtual DateTime NgayCapNhat { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NguoiCapNhat { get; set; }
		public virtual string NguoiThamGia { get; set; }
		public virtual string NoiCapGiayKhaiSinh { get; set; }
		public virtual string QHHGD { get; set; }
		/// <summary>
		/// quan_he is an int stored apart from the QUANHE string and its QuanHe alias, and the
		/// three are not linked.
		/// </summary>
		public virtual int quan_he { get; set; }
		public virtual string QUANHE { get; set; }
		[XmlIgnore]
		public virtual string QuanHe { get { return QUANHE; } set { QUANHE = value; } }
		public virtual string QuocTich { get; set; }
		public virtual int SoAnhDD { get; set; }
		public virtual string SoTienDaDong { get; set; }
		public virtual string STT { get; set; }
		/// <summary>
		/// Reads STT through int.TryParse, so null, empty or non-numeric text gives 0: "12" gives
		/// 12 and "abc" gives 0. The setter stores the number as text, so stt = 0 leaves STT as
		/// "0", not null.
		/// </summary>
		[XmlIgnore]
		public virtual int stt { get { int v; int.TryParse(STT, out v); return v; } set { STT = value.ToString(); } }
		public virtual string ten_tv { get; set; }
		public virtual string Ten_ChaMe_GiamHo { get; set; }
		public virtual string ThucChi { get; set; }
		public virtual string ThucThu { get; set; }
		public virtual int ThutuThanhVien { get; set; }
		public virtual int TrangThai { get; set; }
		public virtual string TTNguoiPhuThuoc_TT { get; set; }
		public virtual string TypeReport { get; set; }
	}
}
