/*
 * Holds one row's values as a plain data object. Every member is a public virtual auto-property
 * with no logic, so reads and writes pass straight through and nothing is validated or derived.
 * Being virtual, the members can be overridden by proxy subclasses, such as those NHibernate
 * generates for lazy loading. The Serializable and XML attributes let the same object go through
 * binary or XmlSerializer output under the table's name. Value-type members left unset read as 0,
 * while Nullable ones read as null.
 */
using nhibernateCor.Domain;
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// A class representation for table [hs_M01_HSB_166_dt].
	/// </summary>
	[Serializable]
	[XmlType("hs_M01_HSB_166_dt")]
	[XmlRoot("hs_M01_HSB_166_dt")]
	public class hs_M01_HSB_166_dt
	{
		#region Columns
		/// <summary>
		/// Non-nullable, so a new instance has ID 0 until a value is assigned. Nothing here keeps
		/// it unique or positive.
		/// </summary>
		public virtual int ID { get; set; }

		public virtual string MaNhomHuong { get; set; }

		public virtual string MaNhomHuongC2 { get; set; }

		public virtual string SoBHXH { get; set; }

		public virtual string SoCMND { get; set; }

		public virtual string M01Detail { get; set; }

		public virtual string HoTen { get; set; }

		public virtual string SoSeriCT { get; set; }

		public virtual string TuyenBenhVien { get; set; }

		/// <summary>
		/// TuNgay, DenNgay and similar columns are kept as strings, so no format or ordering check
		/// links TuNgay to DenNgay. Any parsing or comparison is left to callers.
		/// </summary>
		public virtual string TuNgay { get; set; }

		public virtual string DenNgay { get; set; }

		public virtual string TuNgayDonVi { get; set; }

		public virtual string NgaySinhCon { get; set; }

		public virtual string TheBHYTCuaCon { get; set; }

		/// <summary>
		/// Nullable&lt;int&gt; keeps "no value" (null) apart from 0, unlike the plain int
		/// properties.
		/// </summary>
		public virtual System.Nullable<int> SoCon { get; set; }

		public virtual string MaBenhDaiNgay { get; set; }

		public virtual string TenBenh { get; set; }

		public virtual string TongSoNgay { get; set; }

		public virtual string NgayNghiTuan { get; set; }

		public virtual string DieuKienLamViec { get; set; }

		public virtual string NghiDuongThai { get; set; }

		public virtual string DotBoSung { get; set; }

		public virtual string DuyetSai { get; set; }

		public virtual string HinhThucNhan { get; set; }

		public virtual string SoTaiKhoan { get; set; }

		public virtual string TenChuTaiKhoan { get; set; }

		public virtual string MaTinh_NH { get; set; }

		public virtual string MaNganhang { get; set; }

		public virtual string MaNhanVien { get; set; }

		public virtual string ChiTieuXacDinh { get; set; }

		public virtual string GhiChu { get; set; }

		public virtual System.Nullable<int> SoCCHoacThaiCL { get; set; }

		public virtual string DieuKienKhamThai { get; set; }

		public virtual string BienPhapKHHGD { get; set; }

		public virtual System.Nullable<int> TuoiThai { get; set; }

		public virtual string DieuKienSinhCon { get; set; }

		public virtual string ChaNghiChamCon { get; set; }

		public virtual string NgayNhanCon { get; set; }

		public virtual string NgayDiLamThucTe { get; set; }

		public virtual string NgayConChet { get; set; }

		public virtual string NgayMeChet { get; set; }

		public virtual string MangThaiHo { get; set; }

		public virtual string NgayKetLuan { get; set; }

		public virtual string MasoBHXHCuaCon { get; set; }

		public virtual string MasoBHXHCuaMe { get; set; }

		public virtual string TheBHYTCuaMe { get; set; }

		public virtual string SoCMNDCuaMe { get; set; }

		public virtual string PhiGiamDinhYKhoa { get; set; }

		public virtual string SoBHXHNND { get; set; }

		public virtual string PhauThuatThai32 { get; set; }

		public virtual string NgayTroLaiLamviec { get; set; }

		public virtual string NgayGiamDinh { get; set; }

		public virtual System.Nullable<int> TyLeSuyGiam { get; set; }

		public virtual System.Nullable<int> IdRef { get; set; }

		public virtual System.Nullable<int> Loai { get; set; }

		/// <summary>
		/// A plain int, unlike IdRef and Loai above it, so an unset value reads as 0 rather than
		/// null.
		/// </summary>
		public virtual int PhatSinh_DieuChinh { get; set; }

		public virtual string DotDaGiaiQuyet { get; set; }

		public virtual string LyDoDieuChinh { get; set; }

		public virtual string TuNgayDuyetTruoc { get; set; }

		#endregion
		/// <summary>
		/// Benefit kinds of the row (1 when it applies: OM/OD sickness, TS/CC/SAY maternity,
		/// DS/KH/SK/CY recovery) and the columns the M01 exports write.
		/// </summary>
		public virtual int OM { get; set; }
		/// <summary>
		/// Because these are plain ints, a new instance has every flag at 0. Under the summary's
		/// scheme, that means the kind does not apply until it is set to 1.
		/// </summary>
		public virtual int OD { get; set; }
		public virtual int TS { get; set; }
		public virtual int CC { get; set; }
		public virtual int SAY { get; set; }
		public virtual int DS { get; set; }
		public virtual int KH { get; set; }
		public virtual int SK { get; set; }
		public virtual int CY { get; set; }
		/// <summary>
		/// A nullable decimal, so a missing amount (null) stays distinct from an amount of 0. The
		/// same holds for DieuChinhTangGiam.
		/// </summary>
		public virtual decimal? SoTien { get; set; }
		public virtual decimal? DieuChinhTangGiam { get; set; }
		public virtual string HoVaTenThanhVien { get; set; }
		public virtual string LoaiHSB { get; set; }
		public virtual string MaLyDoBienDongName { get; set; }
		public virtual string MaSoNguoiHuong { get; set; }
		public virtual string MaThe { get; set; }
		public virtual string NgayBienDong { get; set; }
		/// <summary>
		/// A plain int that defaults to 0. Nothing in the class assigns or sequences it.
		/// </summary>
		public virtual int STT { get; set; }
	}

}
