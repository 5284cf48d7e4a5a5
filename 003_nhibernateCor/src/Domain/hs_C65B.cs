/*
 * Holds one record's values as a plain data object with six string fields and three int fields.
 * Each value is stored and returned unchanged through virtual properties, which NHibernate can
 * override in proxy subclasses. The Serializable and Xml attributes give the type fixed names for
 * binary and XML serialization.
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
	/// The XML type and root names are fixed to hs_C65B.
	/// </summary>
	[Serializable]
	[XmlType("hs_C65B")]
	[XmlRoot("hs_C65B")]
	public class hs_C65B
	{
		#pragma warning disable 1591


		#pragma warning restore 1591
		private int _ID;		
		private string _SoHoSo;		
		private string _KinhGui;		
		private string _CongVanSo;		
		/// <summary>
		/// _Ngay is a string, so any text is accepted and nothing is parsed as a date.
		/// </summary>
		private string _Ngay;		
		private string _BenhVien;		
		/// <summary>
		/// _SoLuong is kept as text, so no numeric range or sign is enforced.
		/// </summary>
		private string _SoLuong;		
		/// <summary>
		/// Here _IdRef is declared after the string fields. It still defaults to 0, like _HoSoId.
		/// </summary>
		private int _IdRef;		
		private int _HoSoId;
	

		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}	

		public virtual string SoHoSo
		{
			get { return _SoHoSo; }
			set { _SoHoSo = value; }
		}	

		public virtual string KinhGui
		{
			get { return _KinhGui; }
			set { _KinhGui = value; }
		}	

		public virtual string CongVanSo
		{
			get { return _CongVanSo; }
			set { _CongVanSo = value; }
		}	

		public virtual string Ngay
		{
			get { return _Ngay; }
			set { _Ngay = value; }
		}	

		public virtual string BenhVien
		{
			get { return _BenhVien; }
			set { _BenhVien = value; }
		}	

		public virtual string SoLuong
		{
			get { return _SoLuong; }
			set { _SoLuong = value; }
		}	

		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}	

		public virtual int HoSoId
		{
			get { return _HoSoId; }
			set { _HoSoId = value; }
		}
	}

}
