/*
 * Three plain data classes each keep their values as public properties over private fields, with
 * no logic, validation or parsing of their own. Each class carries XML type and root names equal
 * to its own class name, so XmlSerializer reads and writes its public read/write properties under
 * that element name. The Serializable mark lets field-based serializers copy the private fields
 * instead. Every public member is virtual, so a subclass built at run time can override it. Values
 * such as NgaySinh, Nam and Thang stay strings, so any format check falls to callers.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// Each property stores and returns its field unchanged, so a new instance has 0 in every int
	/// and null in every string until set. XmlSerializer needs a public parameterless constructor,
	/// which here is the implicit one. Adding a constructor with parameters and no parameterless
	/// one would break XML reads.
	/// </summary>
	[Serializable()]
	[XmlTypeAttribute("CapTheMau01_dt")]
	[XmlRootAttribute("CapTheMau01_dt")]
	public class CapTheMau01_dt
	{
		#region style
        
		/// <summary>
		/// The underscore fields back the properties one to one. XmlSerializer skips them because
		/// they are private, but field-based serialization under the Serializable mark stores them
		/// by these names, so renaming one changes that stored form.
		/// </summary>
		private int _ID;
		private int _IdRef;
		private string _CT01;
		private int _STT;
		private string _HoTen;
		private string _SoDinhDanh;
		private string _SoKCB;
		private string _NgaySinh;
		private string _CCNS;
		private string _GioiTinh;
		private string _CMND;
		private string _QuocTich;
		private string _Tinh_LH;
		private string _Huyen_LH;
		private string _Xa_LH;
		private string _DiaChi_LH;
		private string _Tinh_HK;
		private string _Huyen_HK;
		private string _Xa_HK;
		private string _DiaChi_HK;
		private string _Tinh_BenhVien;
		private string _BenhVien;
		private string _NoiDung;
		private string _GhiChu;

        public virtual int ID
        {
            get { return _ID; }
			set {_ID = value;}
        }
        
        public virtual int IdRef
        {
            get { return _IdRef; }
			set {_IdRef = value;}
        }
        
        public virtual string CT01
        {
            get { return _CT01; }
			set {_CT01 = value;}
        }
        
        /// <summary>
        /// STT is an int while most neighbouring values are strings, so rows sort by it numerically
        /// without conversion, and an unset row reads 0.
        /// </summary>
        public virtual int STT
        {
            get { return _STT; }
			set {_STT = value;}
        }
        
        public virtual string HoTen
        {
            get { return _HoTen; }
			set {_HoTen = value;}
        }
        
        public virtual string SoDinhDanh
        {
            get { return _SoDinhDanh; }
			set {_SoDinhDanh = value;}
        }
        
        public virtual string SoKCB
        {
            get { return _SoKCB; }
			set {_SoKCB = value;}
        }
        
        /// <summary>
        /// NgaySinh is free text, so no date check or parse happens here and any format reaches
        /// storage as given.
        /// </summary>
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
			set {_NgaySinh = value;}
        }
        
        public virtual string CCNS
        {
            get { return _CCNS; }
			set {_CCNS = value;}
        }
        
        public virtual string GioiTinh
        {
            get { return _GioiTinh; }
			set {_GioiTinh = value;}
        }
        
        public virtual string CMND
        {
            get { return _CMND; }
			set {_CMND = value;}
        }
        
        public virtual string QuocTich
        {
            get { return _QuocTich; }
			set {_QuocTich = value;}
        }
        
        public virtual string Tinh_LH
        {
            get { return _Tinh_LH; }
			set {_Tinh_LH = value;}
        }
        
        public virtual string Huyen_LH
        {
            get { return _Huyen_LH; }
			set {_Huyen_LH = value;}
        }
        
        public virtual string Xa_LH
        {
            get { return _Xa_LH; }
			set {_Xa_LH = value;}
        }
        
        public virtual string DiaChi_LH
        {
            get { return _DiaChi_LH; }
			set {_DiaChi_LH = value;}
        }
        
        public virtual string Tinh_HK
        {
            get { return _Tinh_HK; }
			set {_Tinh_HK = value;}
        }
        
        public virtual string Huyen_HK
        {
            get { return _Huyen_HK; }
			set {_Huyen_HK = value;}
        }
        
        public virtual string Xa_HK
        {
            get { return _Xa_HK; }
			set {_Xa_HK = value;}
        }
        
        public virtual string DiaChi_HK
        {
            get { return _DiaChi_HK; }
			set {_DiaChi_HK = value;}
        }
        
        public virtual string Tinh_BenhVien
        {
            get { return _Tinh_BenhVien; }
			set {_Tinh_BenhVien = value;}
        }
        
        public virtual string BenhVien
        {
            get { return _BenhVien; }
			set {_BenhVien = value;}
        }
        
        public virtual string NoiDung
        {
            get { return _NoiDung; }
			set {_NoiDung = value;}
        }
        
        public virtual string GhiChu
        {
            get { return _GhiChu; }
			set {_GhiChu = value;}
        }
        
		#endregion
		/// <summary>
		/// 1 when the person is listed for no card (IsKCT) or for long-term sickness (IsOD).
		/// </summary>
		public virtual int IsKCT { get; set; }
		/// <summary>
		/// Unlike the members in the region, IsKCT and IsOD are auto-properties, so field-based
		/// serialization keeps them in hidden backing fields rather than underscore names; both
		/// start at 0.
		/// </summary>
		public virtual int IsOD { get; set; }
		
		/// <summary>Grid column names of the rows.</summary>
		public static class Columns
		{
		    /// <summary>
		    /// The value matches the name of the STT property, so code that finds a column or
		    /// property by this string lands on STT; renaming either one alone breaks that match.
		    /// </summary>
		    public const string STT = "STT";
		}
	}

	/// <summary>
	/// Same pattern and XML naming as the row class, holding one set of summary values. TongLD and
	/// TongDNC are plain ints that nothing here computes or checks against any rows, so callers
	/// must keep them in step.
	/// </summary>
	[Serializable()]
	[XmlTypeAttribute("CapTheMau01_ms")]
	[XmlRootAttribute("CapTheMau01_ms")]
	public class CapTheMau01_ms
	{
		#region style
        
		private int _ID;
		private int _IdRef;
		private string _Nam;
		private string _Thang;
		private string _Dot;
		private int _TongLD;
		private int _TongDNC;
		/// <summary>
		/// The month and year values are strings, so comparing them orders by text: "10" comes
		/// before "9", and a range check needs parsing first.
		/// </summary>
		private string _QuanLyDenThang;
		private string _TuThang;
		private string _DenThang;
		private string _NamCapThe;
		private string _NamKCT;
		private string _NamOD;
		private string _NguoiKCT;
		private string _NguoiOD;

        public virtual int ID
        {
            get { return _ID; }
			set {_ID = value;}
        }
        
        public virtual int IdRef
        {
            get { return _IdRef; }
			set {_IdRef = value;}
        }
        
        public virtual string Nam
        {
            get { return _Nam; }
			set {_Nam = value;}
        }
        
        public virtual string Thang
        {
            get { return _Thang; }
			set {_Thang = value;}
        }
        
        public virtual string Dot
        {
            get { return _Dot; }
			set {_Dot = value;}
        }
        
        public virtual int TongLD
        {
            get { return _TongLD; }
			set {_TongLD = value;}
        }
        
        public virtual int TongDNC
        {
            get { return _TongDNC; }
			set {_TongDNC = value;}
        }
        
        public virtual string QuanLyDenThang
        {
            get { return _QuanLyDenThang; }
			set {_QuanLyDenThang = value;}
        }
        
        public virtual string TuThang
        {
            get { return _TuThang; }
			set {_TuThang = value;}
        }
        
        public virtual string DenThang
        {
            get { return _DenThang; }
			set {_DenThang = value;}
        }
        
        public virtual string NamCapThe
        {
            get { return _NamCapThe; }
			set {_NamCapThe = value;}
        }
        
        public virtual string NamKCT
        {
            get { return _NamKCT; }
			set {_NamKCT = value;}
        }
        
        public virtual string NamOD
        {
            get { return _NamOD; }
			set {_NamOD = value;}
        }
        
        public virtual string NguoiKCT
        {
            get { return _NguoiKCT; }
			set {_NguoiKCT = value;}
        }
        
        public virtual string NguoiOD
        {
            get { return _NguoiOD; }
			set {_NguoiOD = value;}
        }

		#endregion
	}

	/// <summary>
	/// The smallest of the three shapes, with the same property-over-field pattern and class-named
	/// XML element as the other two.
	/// </summary>
	[Serializable()]
	[XmlTypeAttribute("hs_BanCamKetChuaThuTheBHYT_dt")]
	[XmlRootAttribute("hs_BanCamKetChuaThuTheBHYT_dt")]
	public class hs_BanCamKetChuaThuTheBHYT_dt
	{
		#region style
        
		/// <summary>
		/// As in the other classes, ID and IdRef start at 0 on a new instance, so a stored 0 cannot
		/// be told apart from a value never set.
		/// </summary>
		private int _ID;
		private int _IdRef;
		private string _HoTen;
		private string _MaTheBHYT;
		private string _IDD02;

        public virtual int ID
        {
            get { return _ID; }
			set {_ID = value;}
        }
        
        public virtual int IdRef
        {
            get { return _IdRef; }
			set {_IdRef = value;}
        }
        
        public virtual string HoTen
        {
            get { return _HoTen; }
			set {_HoTen = value;}
        }
        
        public virtual string MaTheBHYT
        {
            get { return _MaTheBHYT; }
			set {_MaTheBHYT = value;}
        }
        
        /// <summary>
        /// IDD02 is kept as text while ID and IdRef are ints; nothing here converts between them.
        /// </summary>
        public virtual string IDD02
        {
            get { return _IDD02; }
			set {_IDD02 = value;}
        }
        
		#endregion
	}

}
