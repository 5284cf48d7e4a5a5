/*
 * Holds one record's values as a plain data object with twelve string fields and three int fields.
 * Each field is exposed through a virtual get/set property that passes the value straight through.
 * The virtual members allow NHibernate proxy subclasses to override them. The Serializable and Xml
 * attributes give the type fixed names for XML serialization. No property checks or derives
 * anything from another property.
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
	/// These attributes pin the XML root and type names to hs_C15aTS_ms, independent of the class
	/// name.
	/// </summary>
	[Serializable]
	[XmlRoot("hs_C15aTS_ms")]
	[XmlType("hs_C15aTS_ms")]
	public class hs_C15aTS_ms
	{
		#pragma warning disable 1591


		#pragma warning restore 1591
		/// <summary>
		/// _ID and _IdRef default to 0 on a new instance.
		/// </summary>
		private int _ID;		
		private int _IdRef;		
		private string _TenBHXH;		
		private string _MaSoBHXH;		
		private string _HoTen;		
		/// <summary>
		/// Values that look like dates are held as plain strings and are never parsed here.
		/// </summary>
		private string _NgaySinh;		
		private string _DiaChi;		
		private string _QuyetDinhSo;		
		private string _QuyetDinhNgay;		
		/// <summary>
		/// These four fields come in two pairs with the same shape. They are separate strings, so
		/// no total or comparison between them is computed or enforced.
		/// </summary>
		private string _BHTNChuaHuongThang;		
		private string _BHTNChuaHuongNam;		
		private string _BHTNTongThang;		
		private string _BHTNTongNam;		
		/// <summary>
		/// This field is a string, not a bool, so it accepts any text, including null.
		/// </summary>
		private string _DaHuongBHXH;		
		private int _HoSoId;
	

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

		public virtual string TenBHXH
		{
			get { return _TenBHXH; }
			set { _TenBHXH = value; }
		}	

		public virtual string MaSoBHXH
		{
			get { return _MaSoBHXH; }
			set { _MaSoBHXH = value; }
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

		public virtual string DiaChi
		{
			get { return _DiaChi; }
			set { _DiaChi = value; }
		}	

		public virtual string QuyetDinhSo
		{
			get { return _QuyetDinhSo; }
			set { _QuyetDinhSo = value; }
		}	

		public virtual string QuyetDinhNgay
		{
			get { return _QuyetDinhNgay; }
			set { _QuyetDinhNgay = value; }
		}	

		public virtual string BHTNChuaHuongThang
		{
			get { return _BHTNChuaHuongThang; }
			set { _BHTNChuaHuongThang = value; }
		}	

		public virtual string BHTNChuaHuongNam
		{
			get { return _BHTNChuaHuongNam; }
			set { _BHTNChuaHuongNam = value; }
		}	

		public virtual string BHTNTongThang
		{
			get { return _BHTNTongThang; }
			set { _BHTNTongThang = value; }
		}	

		public virtual string BHTNTongNam
		{
			get { return _BHTNTongNam; }
			set { _BHTNTongNam = value; }
		}	

		public virtual string DaHuongBHXH
		{
			get { return _DaHuongBHXH; }
			set { _DaHuongBHXH = value; }
		}	

		/// <summary>
		/// HoSoId is an int whose default is 0, so a missing value cannot be told apart from 0.
		/// </summary>
		public virtual int HoSoId
		{
			get { return _HoSoId; }
			set { _HoSoId = value; }
		}
	}

}
