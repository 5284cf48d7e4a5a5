/*
 * Holds one record of thirty-eight string fields plus two integer keys, following the same shape
 * as HSB_13_dt. Each public virtual property reads or writes one private field and nothing more.
 * There is no validation, conversion or cross-field rule, so any combination of values, including
 * all null, is a valid object. The XmlRoot and XmlType names make XmlSerializer read and write it
 * as an HSB_14_dt element, and the Serializable attribute lets binary serializers copy the private
 * fields. The record links to other data only through the IdRef integer, which nothing here
 * resolves or checks.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// XmlRoot sets the element name used when this class is the document root, and XmlType sets
    /// the name used when it appears inside another serialized type. Renaming either changes the
    /// XML that existing readers expect.
    /// </summary>
    [Serializable]
    [XmlRoot("HSB_14_dt")]
    [XmlType("HSB_14_dt")]
    public class HSB_14_dt
    {
		/// <summary>
		/// ID and IdRef default to 0, and every string defaults to null, in a new instance.
		/// </summary>
		private int _ID;
		private int _IdRef;
		private string _HoTen;
		/// <summary>
		/// GioiTinh is a string rather than an enum or bool, so the class accepts any text and
		/// leaves interpretation to the caller.
		/// </summary>
		private string _NgaySinh;
		private string _GioiTinh;
		private string _SoDinhDanh;
		private string _SoCMND;
		private string _NgayCap;
		private string _NoiCap;
		private string _SDT;
		private string _DiaChiLH;
		/// <summary>
		/// Only three UQ-suffixed fields exist here: HoTenUQ, NgaySinhUQ and GioiTinhUQ. HSB_13_dt
		/// has nine, so code that maps between the two classes has no target for the rest.
		/// </summary>
		private string _HoTenUQ;
		private string _NgaySinhUQ;
		private string _GioiTinhUQ;
		private string _NoiDungYCGQ;
		/// <summary>
		/// BHXH1Lan, LuongHuu, TroCap1Lan, HuongLaiLH and NhanThangChuaNhan are strings, not
		/// booleans, so whether each one counts as chosen depends entirely on the text the caller
		/// stores.
		/// </summary>
		private string _BHXH1Lan;
		private string _LuongHuu;
		/// <summary>
		/// The TuThang values, here and in TuThangNhanLH and TuThangQLHuongLH, are kept as raw
		/// strings, with no month parsing or range check.
		/// </summary>
		private string _TuThangLH;
		private string _DiaChiNoiNhan;
		private string _NoiKCBLH;
		private string _TroCap1Lan;
		private string _ChuyenNoiNhanLH;
		private string _TuThangNhanLH;
		private string _DiaChiNhanLH;
		private string _ChuyenQLHuongLH;
		private string _TuThangQLHuongLH;
		/// <summary>
		/// The LH-suffixed address fields, DiaChiLH, DiaChiNhanLH and DiaChiQLHuongLH, are
		/// independent of DiaChiNoiNhan. Setting one leaves the others as they were.
		/// </summary>
		private string _DiaChiQLHuongLH;
		private string _HuongLaiLH;
		private string _NoiKCBHLLH;
		private string _NhanThangChuaNhan;
		private string _NoiKCBNTCN;
		private string _YeuCauKhac;
		private string _NoiDung;
		private string _HinhThuc;
		private string _NoiNhan;
		private string _TenChuTK;
		/// <summary>
		/// SoCMND2 is stored apart from SoCMND, and nothing compares or syncs them, so the two can
		/// hold different values.
		/// </summary>
		private string _SoCMND2;
		private string _ChiNhanh;
		/// <summary>
		/// SoTK is a string, so account-number text keeps any leading zeros or separators exactly
		/// as given.
		/// </summary>
		private string _SoTK;
		private string _NganHang;
		/// <summary>
		/// The virtual properties let a runtime subclass, such as a lazy-loading proxy, intercept
		/// access. Making one non-virtual would prevent such overriding.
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

		public virtual string HoTen
		{
			get { return _HoTen; }
			set { _HoTen = value; }
		}

		public virtual string NgaySinh
		{
			get { return _NgaySinh; }
			set { _NgaySinh = value; }
		}

		public virtual string GioiTinh
		{
			get { return _GioiTinh; }
			set { _GioiTinh = value; }
		}

		public virtual string SoDinhDanh
		{
			get { return _SoDinhDanh; }
			set { _SoDinhDanh = value; }
		}

		public virtual string SoCMND
		{
			get { return _SoCMND; }
			set { _SoCMND = value; }
		}

		public virtual string NgayCap
		{
			get { return _NgayCap; }
			set { _NgayCap = value; }
		}

		public virtual string NoiCap
		{
			get { return _NoiCap; }
			set { _NoiCap = value; }
		}

		public virtual string SDT
		{
			get { return _SDT; }
			set { _SDT = value; }
		}

		public virtual string DiaChiLH
		{
			get { return _DiaChiLH; }
			set { _DiaChiLH = value; }
		}

		public virtual string HoTenUQ
		{
			get { return _HoTenUQ; }
			set { _HoTenUQ = value; }
		}

		public virtual string NgaySinhUQ
		{
			get { return _NgaySinhUQ; }
			set { _NgaySinhUQ = value; }
		}

		public virtual string GioiTinhUQ
		{
			get { return _GioiTinhUQ; }
			set { _GioiTinhUQ = value; }
		}

		public virtual string NoiDungYCGQ
		{
			get { return _NoiDungYCGQ; }
			set { _NoiDungYCGQ = value; }
		}

		public virtual string BHXH1Lan
		{
			get { return _BHXH1Lan; }
			set { _BHXH1Lan = value; }
		}

		public virtual string LuongHuu
		{
			get { return _LuongHuu; }
			set { _LuongHuu = value; }
		}

		public virtual string TuThangLH
		{
			get { return _TuThangLH; }
			set { _TuThangLH = value; }
		}

		public virtual string DiaChiNoiNhan
		{
			get { return _DiaChiNoiNhan; }
			set { _DiaChiNoiNhan = value; }
		}

		public virtual string NoiKCBLH
		{
			get { return _NoiKCBLH; }
			set { _NoiKCBLH = value; }
		}

		public virtual string TroCap1Lan
		{
			get { return _TroCap1Lan; }
			set { _TroCap1Lan = value; }
		}

		public virtual string ChuyenNoiNhanLH
		{
			get { return _ChuyenNoiNhanLH; }
			set { _ChuyenNoiNhanLH = value; }
		}

		public virtual string TuThangNhanLH
		{
			get { return _TuThangNhanLH; }
			set { _TuThangNhanLH = value; }
		}

		public virtual string DiaChiNhanLH
		{
			get { return _DiaChiNhanLH; }
			set { _DiaChiNhanLH = value; }
		}

		public virtual string ChuyenQLHuongLH
		{
			get { return _ChuyenQLHuongLH; }
			set { _ChuyenQLHuongLH = value; }
		}

		public virtual string TuThangQLHuongLH
		{
			get { return _TuThangQLHuongLH; }
			set { _TuThangQLHuongLH = value; }
		}

		public virtual string DiaChiQLHuongLH
		{
			get { return _DiaChiQLHuongLH; }
			set { _DiaChiQLHuongLH = value; }
		}

		public virtual string HuongLaiLH
		{
			get { return _HuongLaiLH; }
			set { _HuongLaiLH = value; }
		}

		public virtual string NoiKCBHLLH
		{
			get { return _NoiKCBHLLH; }
			set { _NoiKCBHLLH = value; }
		}

		public virtual string NhanThangChuaNhan
		{
			get { return _NhanThangChuaNhan; }
			set { _NhanThangChuaNhan = value; }
		}

		public virtual string NoiKCBNTCN
		{
			get { return _NoiKCBNTCN; }
			set { _NoiKCBNTCN = value; }
		}

		public virtual string YeuCauKhac
		{
			get { return _YeuCauKhac; }
			set { _YeuCauKhac = value; }
		}

		public virtual string NoiDung
		{
			get { return _NoiDung; }
			set { _NoiDung = value; }
		}

		public virtual string HinhThuc
		{
			get { return _HinhThuc; }
			set { _HinhThuc = value; }
		}

		public virtual string NoiNhan
		{
			get { return _NoiNhan; }
			set { _NoiNhan = value; }
		}

		public virtual string TenChuTK
		{
			get { return _TenChuTK; }
			set { _TenChuTK = value; }
		}

		public virtual string SoCMND2
		{
			get { return _SoCMND2; }
			set { _SoCMND2 = value; }
		}

		public virtual string ChiNhanh
		{
			get { return _ChiNhanh; }
			set { _ChiNhanh = value; }
		}

		public virtual string SoTK
		{
			get { return _SoTK; }
			set { _SoTK = value; }
		}

		/// <summary>
		/// As with every string property here, a null value is kept as null. XmlSerializer omits
		/// the element for a null string instead of writing an empty one.
		/// </summary>
		public virtual string NganHang
		{
			get { return _NganHang; }
			set { _NganHang = value; }
		}
    }
}
