/*
 * Carries one wide row for the hs_D07TS_595 element: mostly strings, the nullable bools DaCoPhuLuc
 * and XuatTK01, and the ints ID, IdRef and IsDel. XmlSerializer maps each property to a same-named
 * child element. The class holds no logic, so flags and codes are neither checked nor derived
 * here.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D07TS_595")]
	[XmlRoot("hs_D07TS_595")]
	public class hs_D07TS_595
	{
		public virtual string CCNS { get; set; }
		public virtual string CMND { get; set; }
		/// <summary>
		/// DaCoPhuLuc and XuatTK01 are bool? here but strings on hs_D03TS_595_dt and
		/// hs_D05TS_595_dt, so moving values between these classes needs conversion, for example
		/// from the text "true" to true.
		/// </summary>
		public virtual bool? DaCoPhuLuc { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string DenThang { get; set; }
		public virtual string DiaChi_HK { get; set; }
		public virtual string DiaChi_KS { get; set; }
		public virtual string DiaChi_NN { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string DienThoaiLH { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoSoKemTheo { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string HoTen_ChuHo { get; set; }
		public virtual int ID { get; set; }
		public virtual string ID_TK01 { get; set; }
		public virtual int IdRef { get; set; }
		/// <summary>
		/// IsDel is a plain int, so the class allows any value, not just 0 and 1, and an absent
		/// element reads as 0.
		/// </summary>
		public virtual int IsDel { get; set; }
		public virtual string LoaiGiayTo { get; set; }
		public virtual string Ma_BV { get; set; }
		public virtual string MaHo_GiaDinh { get; set; }
		public virtual string MaHuyen { get; set; }
		/// <summary>
		/// This class has MaTinh_HK, MaHuyen_HK and MaXa_HK where hs_D03TS_595_dt and
		/// hs_D05TS_595_dt have _DangSS variants, so these _HK fields have no same-named
		/// counterpart there.
		/// </summary>
		public virtual string MaHuyen_HK { get; set; }
		public virtual string MaHuyen_KS { get; set; }
		public virtual string MaHuyen_NN { get; set; }
		public virtual string MaNV { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaThon { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaTinh_BV { get; set; }
		public virtual string MaTinh_HK { get; set; }
		public virtual string MaTinh_KS { get; set; }
		public virtual string MaTinh_NN { get; set; }
		public virtual string MaXa { get; set; }
		public virtual string MaXa_HK { get; set; }
		public virtual string MaXa_KS { get; set; }
		public virtual string MaXa_NN { get; set; }
		public virtual string MucDong { get; set; }
		public virtual string NgayCap_CMND { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NoiCap_CMND { get; set; }
		public virtual string NoiDung_ThayDoi { get; set; }
		public virtual string PhongBan { get; set; }
		public virtual string PhuLuc { get; set; }
		public virtual string PhuongThuc { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string SoGiayTo { get; set; }
		public virtual string SoTheBHYT { get; set; }
		public virtual string Ten_ChaMe_GiamHo { get; set; }
		public virtual string TuThang { get; set; }
		public virtual bool? XuatTK01 { get; set; }
	}
}
