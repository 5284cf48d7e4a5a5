/*
 * Holds one record's values as plain fields behind read/write properties, with no logic,
 * validation or conversion of its own. XmlRoot and XmlType fix the element and type name that
 * XmlSerializer writes and reads, and Serializable allows runtime serialization of the private
 * fields. Every property is virtual, so a proxy subclass can override any accessor; a property
 * that isn't virtual could not be intercepted that way. The values are independent: setting one
 * never changes another.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// XmlSerializer uses the name given here instead of the class name, so renaming the class
	/// leaves the XML shape unchanged, while changing this string changes which documents
	/// deserialize.
	/// </summary>
	[XmlRoot("ns_donvi"), XmlType("ns_donvi")]
	[Serializable]
    public class ns_donvi
	{
		#region	:: bien
		/// <summary>
		/// This is the only int field and it starts at 0 until set; every other field starts as
		/// null.
		/// </summary>
		private int _ID;
		private String _MaDonVi;
		private String _MaBHXH;
		private String _TinhThanhPho;
		private String _TenDonVi;
		private String _LoaiHinhBH;
		private String _DiaChi;
		private String _DienThoai;
		private String _Fax;
		private String _NguoiSDLD;
		private String _ChucVu;
		private String _NguoiLapBieu;
		private String _CanBoThu;
		private String _LanhDaoBHXHQH;
		private String _LanhDaoBHXHTP;
		private String _GhiChu;
		private String _NoiDongBHXH;
		private String _CapQuanLy;
		/// <summary>
		/// Amounts, rates and day counts from here down are kept as text, not numbers, so nothing
		/// checks or parses them. A value such as "8" or "8,5" is stored exactly as given, and any
		/// arithmetic needs the caller to convert it first.
		/// </summary>
		private String _LuongToiThieu;
		private String _TienGiamTru;
		private String _TyLeDongBHYTCTy;
		private String _TyLeDongBHXHCTy;
		private String _TyLeDongBHTNCTy;
		private String _TyLeDongBHYTNLD;
		private String _TyLeDongBHXHNLD;
		private String _TyLeDongBHTNNLD;
		private String _SoNgayLamTrongThang;
        private String _PhiCongDoan;
        /// <summary>
        /// Dates are text too, so their format is whatever the writer supplies, and comparing two
        /// of these strings compares characters, not dates.
        /// </summary>
        private String _NgayChotSoLuong;
        private String _NgayVaoCTy;
		#endregion
		#region	:: thuoc tinh
		/// <summary>
		/// Each property reads and writes its field directly with no checks, so null, empty or
		/// out-of-range values pass through unchanged.
		/// </summary>
		public virtual int ID
		{
			get{ return this._ID;}
			set{ this._ID=value;}
		}
		public virtual String MaDonVi
		{
			get{ return this._MaDonVi;}
			set{ this._MaDonVi=value;}
		}
		public virtual String MaBHXH
		{
			get{ return this._MaBHXH;}
			set{ this._MaBHXH=value;}
		}
		public virtual String TinhThanhPho
		{
			get{ return this._TinhThanhPho;}
			set{ this._TinhThanhPho=value;}
		}
		public virtual String TenDonVi
		{
			get{ return this._TenDonVi;}
			set{ this._TenDonVi=value;}
		}
		public virtual String LoaiHinhBH
		{
			get{ return this._LoaiHinhBH;}
			set{ this._LoaiHinhBH=value;}
		}
		public virtual String DiaChi
		{
			get{ return this._DiaChi;}
			set{ this._DiaChi=value;}
		}
		public virtual String DienThoai
		{
			get{ return this._DienThoai;}
			set{ this._DienThoai=value;}
		}
		public virtual String Fax
		{
			get{ return this._Fax;}
			set{ this._Fax=value;}
		}
		public virtual String NguoiSDLD
		{
			get{ return this._NguoiSDLD;}
			set{ this._NguoiSDLD=value;}
		}
		public virtual String ChucVu
		{
			get{ return this._ChucVu;}
			set{ this._ChucVu=value;}
		}
		public virtual String NguoiLapBieu
		{
			get{ return this._NguoiLapBieu;}
			set{ this._NguoiLapBieu=value;}
		}
		public virtual String CanBoThu
		{
			get{ return this._CanBoThu;}
			set{ this._CanBoThu=value;}
		}
		public virtual String LanhDaoBHXHQH
		{
			get{ return this._LanhDaoBHXHQH;}
			set{ this._LanhDaoBHXHQH=value;}
		}
		public virtual String LanhDaoBHXHTP
		{
			get{ return this._LanhDaoBHXHTP;}
			set{ this._LanhDaoBHXHTP=value;}
		}
		public virtual String GhiChu
		{
			get{ return this._GhiChu;}
			set{ this._GhiChu=value;}
		}
		public virtual String NoiDongBHXH
		{
			get{ return this._NoiDongBHXH;}
			set{ this._NoiDongBHXH=value;}
		}
		public virtual String CapQuanLy
		{
			get{ return this._CapQuanLy;}
			set{ this._CapQuanLy=value;}
		}
		public virtual String LuongToiThieu
		{
			get{ return this._LuongToiThieu;}
			set{ this._LuongToiThieu=value;}
		}
		public virtual String TienGiamTru
		{
			get{ return this._TienGiamTru;}
			set{ this._TienGiamTru=value;}
		}
		public virtual String TyLeDongBHYTCTy
		{
			get{ return this._TyLeDongBHYTCTy;}
			set{ this._TyLeDongBHYTCTy=value;}
		}
		public virtual String TyLeDongBHXHCTy
		{
			get{ return this._TyLeDongBHXHCTy;}
			set{ this._TyLeDongBHXHCTy=value;}
		}
		public virtual String TyLeDongBHTNCTy
		{
			get{ return this._TyLeDongBHTNCTy;}
			set{ this._TyLeDongBHTNCTy=value;}
		}
		public virtual String TyLeDongBHYTNLD
		{
			get{ return this._TyLeDongBHYTNLD;}
			set{ this._TyLeDongBHYTNLD=value;}
		}
		public virtual String TyLeDongBHXHNLD
		{
			get{ return this._TyLeDongBHXHNLD;}
			set{ this._TyLeDongBHXHNLD=value;}
		}
		public virtual String TyLeDongBHTNNLD
		{
			get{ return this._TyLeDongBHTNNLD;}
			set{ this._TyLeDongBHTNNLD=value;}
		}
		public virtual String SoNgayLamTrongThang
		{
			get{ return this._SoNgayLamTrongThang;}
			set{ this._SoNgayLamTrongThang=value;}
		}
		public virtual String PhiCongDoan
        {
			get{ return this._PhiCongDoan;}
			set{ this._PhiCongDoan=value;}
		}
        public virtual String NgayChotSoLuong
        {
            get { return this._NgayChotSoLuong; }
            set { this._NgayChotSoLuong = value; }
        }
        public virtual String NgayVaoCTy
        {
            get { return this._NgayVaoCTy; }
            set { this._NgayVaoCTy = value; }
        }
        #endregion
    }
}
