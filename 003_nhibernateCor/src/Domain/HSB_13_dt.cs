/*
 * Holds one record as plain data: two integer keys and nineteen string fields, with each public
 * virtual property reading and writing its private field and nothing else. The class runs no
 * logic, so values set by a caller or a serializer come back exactly as stored, with no trimming,
 * parsing or checks. It can be written as XML under the element name HSB_13_dt, and as a binary
 * graph through its private fields. Its twin class HSB_14_dt follows the same pattern with a
 * different field set.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Serializable lets binary formatters copy the private fields directly, while XmlSerializer
    /// goes through the public read/write properties; both need the implicit parameterless
    /// constructor this class keeps by declaring none.
    /// </summary>
    [Serializable]
    [XmlRoot("HSB_13_dt")]
    [XmlType("HSB_13_dt")]
    public class HSB_13_dt
    {
		/// <summary>
		/// The two ints start at 0 in a new instance, and the strings start at null, so a fresh
		/// object cannot be told apart from one where ID was set to 0 on purpose.
		/// </summary>
		private int _ID;
		private int _IdRef;
		private string _HoTen;
		/// <summary>
		/// Date-like values such as NgaySinh and NgayCap are plain strings, so any text, including
		/// empty or malformed values, is stored and returned unchanged.
		/// </summary>
		private string _NgaySinh;
		private string _SoDinhDanh;
		private string _Loai;
		private string _SDT;
		private string _SoCMND;
		private string _NgayCap;
		private string _NoiCap;
		private string _DiaChi;
		private string _SoTheBHYT;
		/// <summary>
		/// The UQ-suffixed fields repeat most of the first group: HoTen, NgaySinh, SDT, SoCMND,
		/// NgayCap, NoiCap and DiaChi. Each is a separate string, and nothing copies values between
		/// the two sets.
		/// </summary>
		private string _HoTenUQ;
		private string _NgaySinhUQ;
		private string _SDTUQ;
		private string _SoCMNDUQ;
		private string _NgayCapUQ;
		private string _NoiCapUQ;
		private string _DiaChiUQ;
		private string _NoiDungUQ;
		private string _ThoiHanUQ;
		/// <summary>
		/// Every property is virtual, so a runtime subclass such as an ORM proxy can override it,
		/// and it adds no behaviour beyond returning or assigning its backing field.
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

		public virtual string SoDinhDanh
		{
			get { return _SoDinhDanh; }
			set { _SoDinhDanh = value; }
		}

		public virtual string Loai
		{
			get { return _Loai; }
			set { _Loai = value; }
		}

		public virtual string SDT
		{
			get { return _SDT; }
			set { _SDT = value; }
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

		public virtual string DiaChi
		{
			get { return _DiaChi; }
			set { _DiaChi = value; }
		}

		public virtual string SoTheBHYT
		{
			get { return _SoTheBHYT; }
			set { _SoTheBHYT = value; }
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

		public virtual string SDTUQ
		{
			get { return _SDTUQ; }
			set { _SDTUQ = value; }
		}

		public virtual string SoCMNDUQ
		{
			get { return _SoCMNDUQ; }
			set { _SoCMNDUQ = value; }
		}

		public virtual string NgayCapUQ
		{
			get { return _NgayCapUQ; }
			set { _NgayCapUQ = value; }
		}

		public virtual string NoiCapUQ
		{
			get { return _NoiCapUQ; }
			set { _NoiCapUQ = value; }
		}

		public virtual string DiaChiUQ
		{
			get { return _DiaChiUQ; }
			set { _DiaChiUQ = value; }
		}

		public virtual string NoiDungUQ
		{
			get { return _NoiDungUQ; }
			set { _NoiDungUQ = value; }
		}

		public virtual string ThoiHanUQ
		{
			get { return _ThoiHanUQ; }
			set { _ThoiHanUQ = value; }
		}
    }
}
