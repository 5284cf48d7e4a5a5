/*
 * Carries one wide row for the hs_D05TS_595_dt element: mainly strings, with the nullable ints
 * CCNS, IdRef, Loai and STT and the non-nullable ints hs_D05TS_id and ID. XmlSerializer maps each
 * property to a same-named child element and leaves unset members null or 0 on reading. The class
 * computes and checks nothing.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D05TS_595_dt")]
	[XmlRoot("hs_D05TS_595_dt")]
	public class hs_D05TS_595_dt
	{
		/// <summary>
		/// CCNS is an int? here but a string on hs_D03TS_595_dt and hs_D07TS_595, so copying it
		/// between them needs a conversion. Text that is not a whole number cannot be stored here.
		/// </summary>
		public virtual int? CCNS { get; set; }
		public virtual string CheckChuHo { get; set; }
		public virtual string CMND { get; set; }
		public virtual string CT01 { get; set; }
		public virtual string DaCoPhuLuc { get; set; }
		public virtual string DaCoSo { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string DiaChi_DangSS { get; set; }
		public virtual string DiaChi_HK { get; set; }
		public virtual string DiaChi_KS { get; set; }
		public virtual string DiaChi_NN { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string DienThoaiLH { get; set; }
		public virtual string Email_LH { get; set; }
		/// <summary>
		/// Casing differs from hs_D03TS_595_dt. This class has Ghichu, MasoBHXH, Phuongthuc and
		/// Sothang where that class has GhiChu, MaSoBHXH, PhuongThuc and SoThang, and XML element
		/// names are case-sensitive.
		/// </summary>
		public virtual string Ghichu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string Heso { get; set; }
		public virtual string HoSoKemTheo { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string HoTen_ChuHo { get; set; }
		/// <summary>
		/// hs_D05TS_id and ID are the only non-nullable ints here, so they always appear in the
		/// output and read as 0 when absent.
		/// </summary>
		public virtual int hs_D05TS_id { get; set; }
		public virtual int ID { get; set; }
		public virtual string Id_HoSo { get; set; }
		public virtual string ID_TK01 { get; set; }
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
		public virtual string MaNV { get; set; }
		public virtual string MaSo_HoGiaDinh { get; set; }
		public virtual string MasoBHXH { get; set; }
		public virtual string MaThon { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaTinh_BV { get; set; }
		public virtual string MaTinh_DangSS { get; set; }
		public virtual string MaTinh_KS { get; set; }
		public virtual string MaTinh_NN { get; set; }
		public virtual string MaXa { get; set; }
		public virtual string MaXa_DangSS { get; set; }
		public virtual string MaXa_KS { get; set; }
		public virtual string MaXa_NN { get; set; }
		public virtual string MucDong { get; set; }
		public virtual string MucTien { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NgaySinhFormatShortDate { get; set; }
		public virtual string Noi_cu_trict_chuyen_phan { get; set; }
		public virtual string NoiDung_ThayDoi { get; set; }
		public virtual string PA { get; set; }
		public virtual string PhuLuc { get; set; }
		public virtual string Phuongthuc { get; set; }
		public virtual string PhuongThucTK1 { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string SoGiayTo { get; set; }
		public virtual string Sothang { get; set; }
		/// <summary>
		/// STT is an int?, so numbering compares numerically, and null means no number was set.
		/// </summary>
		public virtual int? STT { get; set; }
		public virtual string Ten_ChaMe_GiamHo { get; set; }
		public virtual string TienHotro { get; set; }
		public virtual string TienHoTroKhac { get; set; }
		public virtual string TienNSDP { get; set; }
		public virtual string TienTudong { get; set; }
		/// <summary>
		/// Tongtien is a string that this class does not derive from TienHotro, TienNSDP or the
		/// other Tien* fields, so each is set independently.
		/// </summary>
		public virtual string Tongtien { get; set; }
		public virtual string Tuthang { get; set; }
		public virtual string Tyle { get; set; }
		public virtual string TyLeHoTroKhac { get; set; }
		public virtual string TyLeNSDP { get; set; }
		public virtual string TyleNSNN { get; set; }
		public virtual string XuatTK01 { get; set; }
	}
}
