/*
 * Holds one record tied to a person through both the numeric MaNhanVien and the text MaNV and
 * HoTenNV, with date and amount values kept as strings and no logic of its own. It carries the
 * same XmlType, XmlRoot and Serializable markers and virtual properties as the other domain
 * records, so XmlSerializer uses the given name and proxy subclasses can override the accessors.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[XmlType( "ns_ds_nghithaisan"), XmlRoot( "ns_ds_nghithaisan")]
	[Serializable]
    public class ns_ds_nghithaisan
	{
		#region	:: bien
		private int _ID;
		/// <summary>
		/// All dates here are strings, so no ordering between them is enforced, and comparing them
		/// compares characters rather than dates.
		/// </summary>
		private String _NgayNghiTu;
		private String _NgayNghiDen;
		private String _SoThangNghi;
		private String _NgayDiLamDK;
		private String _NgayDiLamTT;
		private String _NgaySinh;
		private String _NgayKetThucCheDo;
		private String _NgayBatDauCheDo;
		private String _HoTro;
		private String _GhiChu;
		private int _MaNhanVien;
		private String _MaNV;
		private String _HoTenNV;
        /// <summary>
        /// DebuggerBrowsable(Never) hides only this field from debugger variable windows; its value
        /// still shows through the Index property. Unlike in ns_hopdong, no constructor sets it, so
        /// it stays 0 until assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Index;
		#endregion
		#region	:: thuoc tinh
		public virtual int Index
		{
			get { return this._Index; }
			set { this._Index = value; }
		}
		public virtual int ID
		{
			get{ return this._ID;}
			set{ this._ID=value;}
		}
		public virtual String NgayNghiTu
		{
			get{ return this._NgayNghiTu;}
			set{ this._NgayNghiTu=value;}
		}
		public virtual String NgayNghiDen
		{
			get{ return this._NgayNghiDen;}
			set{ this._NgayNghiDen=value;}
		}
		public virtual String SoThangNghi
		{
			get{ return this._SoThangNghi;}
			set{ this._SoThangNghi=value;}
		}
		public virtual String NgayDiLamDK
		{
			get{ return this._NgayDiLamDK;}
			set{ this._NgayDiLamDK=value;}
		}
		public virtual String NgayDiLamTT
		{
			get{ return this._NgayDiLamTT;}
			set{ this._NgayDiLamTT=value;}
		}
		public virtual String NgaySinh
		{
			get{ return this._NgaySinh;}
			set{ this._NgaySinh=value;}
		}
		public virtual String NgayKetThucCheDo
		{
			get{ return this._NgayKetThucCheDo;}
			set{ this._NgayKetThucCheDo=value;}
		}
		public virtual String NgayBatDauCheDo
		{
			get{ return this._NgayBatDauCheDo;}
			set{ this._NgayBatDauCheDo=value;}
		}
		public virtual String HoTro
		{
			get{ return this._HoTro;}
			set{ this._HoTro=value;}
		}
		public virtual String GhiChu
		{
			get{ return this._GhiChu;}
			set{ this._GhiChu=value;}
		}
		public virtual int MaNhanVien
		{
			get{ return this._MaNhanVien;}
			set{ this._MaNhanVien=value;}
		}
		public virtual String MaNV
		{
			get{ return this._MaNV;}
			set{ this._MaNV=value;}
		}
		public virtual String HoTenNV
		{
			get{ return this._HoTenNV;}
			set{ this._HoTenNV=value;}
		}
		#endregion
	}
}
