/*
 * Holds one record's values as a plain data object with thirty-three string fields and three int
 * fields. Each field sits behind a virtual get/set property that stores and returns the value
 * unchanged, with no checks, defaults or conversion. The members are virtual so that NHibernate
 * can build proxy subclasses that override them. The Serializable and Xml attributes let the same
 * object pass through binary serialization or XmlSerializer. The properties do not depend on each
 * other, and they can be read and written in any order.
 */
#pragma warning disable CS1591
#pragma warning disable NH1300


namespace nhibernateCor.Domain {
    # pragma warning disable 1591
    
    using nhibernateCor.Domain;
    using nhibernateDa;
    using NHibernate;
    using NHibernate.Linq;
    using NHibernate.Linq.Functions;
    using System;
    using System.Linq.Expressions;
    using System.Xml.Serialization;

    # pragma warning restore 1591
	/// <summary>
	/// XmlType and XmlRoot fix the XML names to hs_C04TS. If the class is renamed, the serialized
	/// element names stay the same.
	/// </summary>
	[Serializable]
	[XmlType("hs_C04TS")]
	[XmlRoot("hs_C04TS")]
	public class hs_C04TS
	{
		#pragma warning disable 1591


		#pragma warning restore 1591
		/// <summary>
		/// A new instance holds 0 here until a value is assigned.
		/// </summary>
		private int _ID;		
		private int _IdRef;		
		private string _IDCT;		
		private string _BHXHType;		
		/// <summary>
		/// Date-like and period-like values are kept as text. Any string, including null or empty,
		/// is stored as given, with no parsing or range check.
		/// </summary>
		private string _ThangTinhThue;		
		private string _NamTinhThue;		
		private string _SoHDBHXH;		
		private string _BenA;		
		private string _DiaChi_A;		
		/// <summary>
		/// Each _A field has a matching _B field of the same type. Nothing connects the two sides,
		/// so setting one leaves its partner unchanged.
		/// </summary>
		private string _DienThoai_A;		
		private string _Fax_A;		
		private string _TaiKhoanSo_A;		
		private string _Tai_A;		
		private string _DaiDien_A;		
		private string _ChucVu_A;		
		private string _GiayUyQuyen_A;		
		private string _Ngay_A;		
		private string _BenB;		
		private string _DiaChi_B;		
		private string _DienThoai_B;		
		private string _Fax_B;		
		private string _TaiKhoanSo_B;		
		private string _Tai_B;		
		private string _DaiDien_B;		
		private string _ChucVu_B;		
		private string _GiayUyQuyen_B;		
		private string _Ngay_B;		
		/// <summary>
		/// The _NDD fields form their own group of plain strings. They are not validated or tied to
		/// the _A and _B groups.
		/// </summary>
		private string _OngBa_NDD;		
		private string _SoCMND_NDD;		
		private string _Do_NDD;		
		private string _NgayCap_NDD;		
		/// <summary>
		/// The start and end values are separate strings. Nothing here checks that one comes before
		/// the other.
		/// </summary>
		private string _TuNgay_HD;		
		private string _DenNgay_HD;		
		private string _NguoiKy;		
		private string _NgayKy;		
		/// <summary>
		/// _HoSoId is an int, so it cannot be null. An unset value reads as 0 and cannot be told
		/// apart from an assigned 0.
		/// </summary>
		private int _HoSoId;
	

		/// <summary>
		/// Every property follows this pattern: a virtual accessor over its private field.
		/// NHibernate requires mapped members to be overridable, so removing virtual would stop
		/// proxies from working.
		/// </summary>
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}	

		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}	

		public virtual string IDCT
		{
			get { return _IDCT; }
			set { _IDCT = value; }
		}	

		public virtual string BHXHType
		{
			get { return _BHXHType; }
			set { _BHXHType = value; }
		}	

		public virtual string ThangTinhThue
		{
			get { return _ThangTinhThue; }
			set { _ThangTinhThue = value; }
		}	

		public virtual string NamTinhThue
		{
			get { return _NamTinhThue; }
			set { _NamTinhThue = value; }
		}	

		public virtual string SoHDBHXH
		{
			get { return _SoHDBHXH; }
			set { _SoHDBHXH = value; }
		}	

		public virtual string BenA
		{
			get { return _BenA; }
			set { _BenA = value; }
		}	

		public virtual string DiaChi_A
		{
			get { return _DiaChi_A; }
			set { _DiaChi_A = value; }
		}	

		public virtual string DienThoai_A
		{
			get { return _DienThoai_A; }
			set { _DienThoai_A = value; }
		}	

		public virtual string Fax_A
		{
			get { return _Fax_A; }
			set { _Fax_A = value; }
		}	

		public virtual string TaiKhoanSo_A
		{
			get { return _TaiKhoanSo_A; }
			set { _TaiKhoanSo_A = value; }
		}	

		public virtual string Tai_A
		{
			get { return _Tai_A; }
			set { _Tai_A = value; }
		}	

		public virtual string DaiDien_A
		{
			get { return _DaiDien_A; }
			set { _DaiDien_A = value; }
		}	

		public virtual string ChucVu_A
		{
			get { return _ChucVu_A; }
			set { _ChucVu_A = value; }
		}	

		public virtual string GiayUyQuyen_A
		{
			get { return _GiayUyQuyen_A; }
			set { _GiayUyQuyen_A = value; }
		}	

		public virtual string Ngay_A
		{
			get { return _Ngay_A; }
			set { _Ngay_A = value; }
		}	

		public virtual string BenB
		{
			get { return _BenB; }
			set { _BenB = value; }
		}	

		public virtual string DiaChi_B
		{
			get { return _DiaChi_B; }
			set { _DiaChi_B = value; }
		}	

		public virtual string DienThoai_B
		{
			get { return _DienThoai_B; }
			set { _DienThoai_B = value; }
		}	

		public virtual string Fax_B
		{
			get { return _Fax_B; }
			set { _Fax_B = value; }
		}	

		public virtual string TaiKhoanSo_B
		{
			get { return _TaiKhoanSo_B; }
			set { _TaiKhoanSo_B = value; }
		}	

		public virtual string Tai_B
		{
			get { return _Tai_B; }
			set { _Tai_B = value; }
		}	

		public virtual string DaiDien_B
		{
			get { return _DaiDien_B; }
			set { _DaiDien_B = value; }
		}	

		public virtual string ChucVu_B
		{
			get { return _ChucVu_B; }
			set { _ChucVu_B = value; }
		}	

		public virtual string GiayUyQuyen_B
		{
			get { return _GiayUyQuyen_B; }
			set { _GiayUyQuyen_B = value; }
		}	

		public virtual string Ngay_B
		{
			get { return _Ngay_B; }
			set { _Ngay_B = value; }
		}	

		public virtual string OngBa_NDD
		{
			get { return _OngBa_NDD; }
			set { _OngBa_NDD = value; }
		}	

		public virtual string SoCMND_NDD
		{
			get { return _SoCMND_NDD; }
			set { _SoCMND_NDD = value; }
		}	

		public virtual string Do_NDD
		{
			get { return _Do_NDD; }
			set { _Do_NDD = value; }
		}	

		public virtual string NgayCap_NDD
		{
			get { return _NgayCap_NDD; }
			set { _NgayCap_NDD = value; }
		}	

		public virtual string TuNgay_HD
		{
			get { return _TuNgay_HD; }
			set { _TuNgay_HD = value; }
		}	

		public virtual string DenNgay_HD
		{
			get { return _DenNgay_HD; }
			set { _DenNgay_HD = value; }
		}	

		public virtual string NguoiKy
		{
			get { return _NguoiKy; }
			set { _NguoiKy = value; }
		}	

		public virtual string NgayKy
		{
			get { return _NgayKy; }
			set { _NgayKy = value; }
		}	

		/// <summary>
		/// HoSoId exposes the same int as _HoSoId. A new object returns 0 until it is set.
		/// </summary>
		public virtual int HoSoId
		{
			get { return _HoSoId; }
			set { _HoSoId = value; }
		}
	}

}
