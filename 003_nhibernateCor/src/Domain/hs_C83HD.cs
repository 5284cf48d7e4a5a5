/*
 * Holds one record's values in private fields behind public virtual properties, with no logic,
 * checks or conversions. Three values (ID, IdRef, HoSoId) are ints and every other value is a
 * string, so any parsing or formatting of numbers and dates is left to the code that reads or
 * writes the object. Callers build an instance with the empty constructor and then set properties
 * in any order, since no property depends on another.
 */
using System.Xml.XPath;
using System.Runtime.Remoting.Contexts;
using System.Runtime.CompilerServices;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// The class is public and not sealed, so a subclass can derive from it and override any of its
	/// virtual properties.
	/// </summary>
	public class hs_C83HD
	{
		#region Private Properties
		/// <summary>
		/// Int fields start at 0 on a new instance, so reading ID before it is set gives 0, which
		/// looks the same as a value explicitly set to 0.
		/// </summary>
		private int _ID;
		private int _IdRef;
		/// <summary>
		/// String fields start as null, and their getters return null until a value is assigned.
		/// Readers must therefore handle null, which is a different state from an empty string.
		/// </summary>
		private string _IDCT;
		private string _BHXHType;
		private string _ThangTinhThue;
		private string _NamTinhThue;
		private string _Dot;
		private string _So;
		private string _TenDV;
		private string _MaDV;
		private string _CapChuQuan;
		private string _DiaChiDV;
		private string _SoHieuTK;
		private string _TaiNganHang;
		/// <summary>
		/// This value is kept as text exactly as assigned, with no date parsing or format check, so
		/// any string is accepted.
		/// </summary>
		private string _NgayKy;
		private string _NguoiKy;
		private string _NgayPhatSinh;
		private string _MaCQBH;
		/// <summary>
		/// The seven numbered _DV fields match by number with the seven _CQ fields below, 01
		/// through 07. Adding a number to one set without the other breaks that one-to-one match.
		/// </summary>
		private string _CT01_DV;
		private string _CT02_DV;
		private string _CT03_DV;
		private string _CT04_DV;
		private string _CT05_DV;
		private string _CT06_DV;
		private string _CT07_DV;
		private string _CT01_CQ;
		private string _CT02_CQ;
		private string _CT03_CQ;
		private string _CT04_CQ;
		private string _CT05_CQ;
		private string _CT06_CQ;
		private string _CT07_CQ;
		/// <summary>
		/// This is the last int field and, like _ID and _IdRef, it defaults to 0 until assigned.
		/// </summary>
		private int _HoSoId;
		#endregion

		
			#region Properties
		/// <summary>
		/// Each property only reads or writes its backing field. Virtual lets a subclass override
		/// the accessor, and the call still dispatches to that override. NoInlining stops the JIT
		/// from inlining the get and set, so each access stays a real method call that shows up in
		/// stack traces.
		/// </summary>
		public virtual int ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _ID; } [MethodImpl(MethodImplOptions.NoInlining)] set { _ID = value; } }
		public virtual int IdRef { [MethodImpl(MethodImplOptions.NoInlining)] get { return _IdRef; } [MethodImpl(MethodImplOptions.NoInlining)] set { _IdRef = value; } }
		public virtual string IDCT { [MethodImpl(MethodImplOptions.NoInlining)] get { return _IDCT; } [MethodImpl(MethodImplOptions.NoInlining)] set { _IDCT = value; } }
		public virtual string BHXHType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _BHXHType; } [MethodImpl(MethodImplOptions.NoInlining)] set { _BHXHType = value; } }
		public virtual string ThangTinhThue { [MethodImpl(MethodImplOptions.NoInlining)] get { return _ThangTinhThue; } [MethodImpl(MethodImplOptions.NoInlining)] set { _ThangTinhThue = value; } }
		public virtual string NamTinhThue { [MethodImpl(MethodImplOptions.NoInlining)] get { return _NamTinhThue; } [MethodImpl(MethodImplOptions.NoInlining)] set { _NamTinhThue = value; } }
		public virtual string Dot { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Dot; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Dot = value; } }
		public virtual string So { [MethodImpl(MethodImplOptions.NoInlining)] get { return _So; } [MethodImpl(MethodImplOptions.NoInlining)] set { _So = value; } }
		public virtual string TenDV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _TenDV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _TenDV = value; } }
		public virtual string MaDV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _MaDV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _MaDV = value; } }
		public virtual string CapChuQuan { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CapChuQuan; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CapChuQuan = value; } }
		public virtual string DiaChiDV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _DiaChiDV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _DiaChiDV = value; } }
		public virtual string SoHieuTK { [MethodImpl(MethodImplOptions.NoInlining)] get { return _SoHieuTK; } [MethodImpl(MethodImplOptions.NoInlining)] set { _SoHieuTK = value; } }
		public virtual string TaiNganHang { [MethodImpl(MethodImplOptions.NoInlining)] get { return _TaiNganHang; } [MethodImpl(MethodImplOptions.NoInlining)] set { _TaiNganHang = value; } }
		public virtual string NgayKy { [MethodImpl(MethodImplOptions.NoInlining)] get { return _NgayKy; } [MethodImpl(MethodImplOptions.NoInlining)] set { _NgayKy = value; } }
		public virtual string NguoiKy { [MethodImpl(MethodImplOptions.NoInlining)] get { return _NguoiKy; } [MethodImpl(MethodImplOptions.NoInlining)] set { _NguoiKy = value; } }
		public virtual string NgayPhatSinh { [MethodImpl(MethodImplOptions.NoInlining)] get { return _NgayPhatSinh; } [MethodImpl(MethodImplOptions.NoInlining)] set { _NgayPhatSinh = value; } }
		public virtual string MaCQBH { [MethodImpl(MethodImplOptions.NoInlining)] get { return _MaCQBH; } [MethodImpl(MethodImplOptions.NoInlining)] set { _MaCQBH = value; } }
		/// <summary>
		/// The string is stored verbatim, so a value such as "1.500" comes back as the same text.
		/// No numeric conversion or rounding happens here, so comparing or totalling these values
		/// needs parsing by the caller.
		/// </summary>
		public virtual string CT01_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT01_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT01_DV = value; } }
		public virtual string CT02_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT02_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT02_DV = value; } }
		public virtual string CT03_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT03_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT03_DV = value; } }
		public virtual string CT04_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT04_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT04_DV = value; } }
		public virtual string CT05_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT05_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT05_DV = value; } }
		public virtual string CT06_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT06_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT06_DV = value; } }
		public virtual string CT07_DV { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT07_DV; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT07_DV = value; } }
		public virtual string CT01_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT01_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT01_CQ = value; } }
		public virtual string CT02_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT02_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT02_CQ = value; } }
		public virtual string CT03_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT03_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT03_CQ = value; } }
		public virtual string CT04_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT04_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT04_CQ = value; } }
		public virtual string CT05_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT05_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT05_CQ = value; } }
		public virtual string CT06_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT06_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT06_CQ = value; } }
		public virtual string CT07_CQ { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CT07_CQ; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CT07_CQ = value; } }
		/// <summary>
		/// Like the other properties, this does no validation, so a negative or zero id is stored
		/// as given.
		/// </summary>
		public virtual int HoSoId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _HoSoId; } [MethodImpl(MethodImplOptions.NoInlining)] set { _HoSoId = value; } }
		#endregion

		
			#region Constructor
			/// <summary>
			/// The public parameterless constructor assigns nothing, so every field keeps its
			/// default (0 or null). It also lets code that needs a no-argument constructor, such as
			/// reflection-based creation, build the object.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public hs_C83HD() { }
		#endregion
	}
	
}
