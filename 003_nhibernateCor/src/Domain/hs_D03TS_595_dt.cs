/*
 * Carries one wide row for the hs_D03TS_595_dt element: mostly strings, five nullable ints, and
 * three non-nullable ints. XmlSerializer writes each property as a same-named child element, and
 * on reading it fills only the properties whose elements appear, leaving the rest null or 0. The
 * class itself parses, checks and computes nothing.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D03TS_595_dt")]
	[XmlRoot("hs_D03TS_595_dt")]
	public class hs_D03TS_595_dt
	{
		public virtual string BraverixTinh { get; set; }
		public virtual string CCNS { get; set; }
		public virtual string CheckChuHo { get; set; }
		public virtual string ChiMeTruocGhiTang { get; set; }
		public virtual string CMND { get; set; }
		public virtual string CoGiamChet { get; set; }
		public virtual string CT01 { get; set; }
		public virtual string DaCoPhuLuc { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string DiaChi_DangSS { get; set; }
		public virtual string DiaChi_HK { get; set; }
		public virtual string DiaChi_KS { get; set; }
		public virtual string DiaChi_NN { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string DienThoaiLH { get; set; }
		public virtual string Email_LH { get; set; }
		public virtual string GhiChu { get; set; }
		/// <summary>
		/// GioiTinh is a nullable int, so it can stay null instead of 0. Other classes in this
		/// namespace declare GioiTinh as a string, so values copied across need conversion.
		/// </summary>
		public virtual int? GioiTinh { get; set; }
		public virtual string HoSoKemTheo { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string HoTen_ChuHo { get; set; }
		public virtual string HoTroKhac { get; set; }
		/// <summary>
		/// hs_D03TS_id, ID and ID_RefKekhai are the only non-nullable ints here, so they are always
		/// written and default to 0 when not set.
		/// </summary>
		public virtual int hs_D03TS_id { get; set; }
		public virtual int ID { get; set; }
		public virtual string Id_HoSo { get; set; }
		public virtual string Id_NhanKhau { get; set; }
		public virtual int ID_RefKekhai { get; set; }
		public virtual string ID_TK01 { get; set; }
		/// <summary>
		/// IdRef is nullable here, unlike the plain int IdRef on several other classes in this
		/// namespace, so a null IdRef is distinct from 0.
		/// </summary>
		public virtual int? IdRef { get; set; }
		public virtual int? Loai { get; set; }
		public virtual string LoaiBHXH { get; set; }
		public virtual string LoaiGiayTo { get; set; }
		public virtual string Ma_BV { get; set; }
		public virtual string MaHo_GiaDinh { get; set; }
		public virtual string MaHuyen { get; set; }
		public virtual string MaHuyen_DangSS { get; set; }
		public virtual string MaHuyen_KS { get; set; }
		public virtual string MaHuyen_NN { get; set; }
		public virtual string MaLoai { get; set; }
		public virtual string MaNhanSu { get; set; }
		public virtual string MaNV { get; set; }
		public virtual string MaPhongBan { get; set; }
		public virtual string MaSo_HoGiaDinh { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaThon { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaTinh_BV { get; set; }
		public virtual string MaTinh_DangSS { get; set; }
		public virtual string MaTinh_KS { get; set; }
		public virtual string MaTinh_NN { get; set; }
		public virtual string MaVungSS { get; set; }
		public virtual string MaXa { get; set; }
		public virtual string MaXa_DangSS { get; set; }
		public virtual string MaXa_KS { get; set; }
		public virtual string MaXa_NN { get; set; }
		public virtual string MucDong { get; set; }
		public virtual string MucHuongBHYT { get; set; }
		public virtual string NgayBienLai { get; set; }
		public virtual string NgayChet { get; set; }
		public virtual string NgaySinh { get; set; }
		/// <summary>
		/// NgaySinh and NgaySinhFormatShortDate are separate strings. Nothing here derives one from
		/// the other, so setting one leaves the other unchanged.
		/// </summary>
		public virtual string NgaySinhFormatShortDate { get; set; }
		public virtual string NoiDung_ThayDoi { get; set; }
		public virtual string PA { get; set; }
		public virtual string PhuLuc { get; set; }
		public virtual string PhuongThuc { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string sdeBase { get; set; }
		public virtual int? Siselact { get; set; }
		public virtual string SoBienLai { get; set; }
		public virtual string SoGiayTo { get; set; }
		public virtual string SoThang { get; set; }
		/// <summary>
		/// STT is a nullable int, so ordering by it is numeric and 2 comes before 10, unlike the
		/// string STT on hs_D03TSDTK_dt.
		/// </summary>
		public virtual int? STT { get; set; }
		public virtual string Ten_ChaMe_GiamHo { get; set; }
		public virtual string ThuMetTruoc { get; set; }
		/// <summary>
		/// TienDong, MucDong and the TyLe* fields are strings, so the class does no numeric
		/// parsing, and any arithmetic on them needs conversion first.
		/// </summary>
		public virtual string TienDong { get; set; }
		public virtual string TuNgay { get; set; }
		public virtual string TyLeHoTroKhac { get; set; }
		public virtual string TyLeMienGiam { get; set; }
		public virtual string TyLeNSDP { get; set; }
		public virtual string XuatTK01 { get; set; }
		public virtual string YBTuNguyen { get; set; }
	}
}
