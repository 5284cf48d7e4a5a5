/*
 * Defines two plain record types that only store values. Each public property reads and writes one
 * private field, with no checks, defaults or derived values. The classes carry attributes for both
 * XML serialization and runtime serialization, so an instance can be written as an XML element
 * named after its class or copied field by field. Every property is virtual and every accessor is
 * kept out of JIT inlining. The two types share no state and nothing here links them, though both
 * repeat the ID, IdRef, Ma, IdC70A and IdSort members.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace nhibernateCor.Domain
{
    /// <summary>
    /// XmlRoot names the element hs_TTBA_636 when an instance is the document root, and XmlType
    /// gives the same name when the type is nested or described in a schema. Serializable lets
    /// runtime formatters copy the private fields directly, bypassing the properties.
    /// </summary>
    [Serializable]
    [XmlRoot("hs_TTBA_636")]
    [XmlType("hs_TTBA_636")]
    public class hs_TTBA_636
    {
        	/// <summary>
        	/// The fields are hidden from debugger variable windows, so the debugger shows each
        	/// value once, through its property. The constructor assigns nothing, so an unset int
        	/// field reads 0 and an unset string field reads null.
        	/// </summary>
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _IdRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Ma;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MaTinh_BV;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Ma_BV;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HoTen;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _GioiTinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DanToc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SoTheBHYT;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NgheNghiep;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NoiCongTac;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DiaChi;

		/// <summary>
		/// Like every other string here, this is stored as given. Nothing parses or checks its
		/// format on set, so serialization writes back exactly the text the caller stored.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NgayGioVaoVien;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NgayGioRaVien;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChuanDoanLucVao;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChuanDoanLucRa;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TomTatBenhAn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _GhiChu;

		/// <summary>
		/// Nothing in the class keeps IdSort, ID and IdRef consistent with each other; each one is
		/// set on its own.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _IdSort;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _IdC70A;


		/// <summary>
		/// Being virtual lets a derived type override reads and writes. NoInlining keeps each
		/// accessor as its own call, so it shows in stack traces and can hold breakpoints.
		/// </summary>
		public virtual int ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ID = value;
			}
		}

		/// <summary>
		/// IdRef is stored apart from ID. The class does not check that it refers to anything or
		/// that it differs from ID.
		/// </summary>
		public virtual int IdRef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IdRef;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IdRef = value;
			}
		}

		public virtual string Ma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Ma;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_Ma = value;
			}
		}

		public virtual string MaTinh_BV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _MaTinh_BV;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_MaTinh_BV = value;
			}
		}

		public virtual string Ma_BV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Ma_BV;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_Ma_BV = value;
			}
		}

		public virtual string HoTen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _HoTen;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_HoTen = value;
			}
		}

		public virtual string GioiTinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _GioiTinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_GioiTinh = value;
			}
		}

		public virtual string DanToc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _DanToc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_DanToc = value;
			}
		}

		/// <summary>
		/// The setter accepts any string, including null or empty. By default XmlSerializer leaves
		/// out the element for a null string instead of writing an empty one, so null and empty do
		/// not serialize the same way.
		/// </summary>
		public virtual string SoTheBHYT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _SoTheBHYT;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_SoTheBHYT = value;
			}
		}

		public virtual string NgheNghiep
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _NgheNghiep;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_NgheNghiep = value;
			}
		}

		public virtual string NoiCongTac
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _NoiCongTac;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_NoiCongTac = value;
			}
		}

		public virtual string DiaChi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _DiaChi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_DiaChi = value;
			}
		}

		public virtual string NgayGioVaoVien
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _NgayGioVaoVien;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_NgayGioVaoVien = value;
			}
		}

		public virtual string NgayGioRaVien
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _NgayGioRaVien;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_NgayGioRaVien = value;
			}
		}

		public virtual string ChuanDoanLucVao
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ChuanDoanLucVao;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ChuanDoanLucVao = value;
			}
		}

		public virtual string ChuanDoanLucRa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ChuanDoanLucRa;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ChuanDoanLucRa = value;
			}
		}

		public virtual string TomTatBenhAn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TomTatBenhAn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TomTatBenhAn = value;
			}
		}

		public virtual string GhiChu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _GhiChu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_GhiChu = value;
			}
		}

		public virtual int IdSort
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IdSort;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IdSort = value;
			}
		}

		/// <summary>
		/// IdC70A is a string, while ID, IdRef and IdSort are ints, so comparing it with them needs
		/// a conversion. Comparisons between two IdC70A values are text comparisons. The same holds
		/// in hs_TTMTH_636.
		/// </summary>
		public virtual string IdC70A
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IdC70A;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IdC70A = value;
			}
		}


		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create an instance before
		/// it fills the properties. If it were removed, or only constructors with parameters were
		/// left, XML serialization of this type would fail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public hs_TTBA_636()
		{
		}
        
    }
    /// <summary>
    /// This is a second record type that uses the same attribute pattern and is serialized under
    /// the element name hs_TTMTH_636. It does not derive from hs_TTBA_636 or refer to it.
    /// </summary>
    [Serializable]
	[XmlType("hs_TTMTH_636")]
	[XmlRoot("hs_TTMTH_636")]
	public class hs_TTMTH_636
	{
		    	/// <summary>
		    	/// The conventions match the first class: hidden backing fields, values of 0 or
		    	/// null until set, and no validation on assignment.
		    	/// </summary>
		    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _IdRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Ma;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NgayLap;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChungThuc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TenVoNMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CMNDVoNMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TenChongNMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CMNDChongNMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TenVoMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CMNDVoMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TenChongMTH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CMNDChongMTH;

		/// <summary>
		/// IdC70A and IdSort match the same-named members of hs_TTBA_636 in name and type. No code
		/// here copies values between the two classes, so any caller that relies on them matching
		/// must set both.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _IdC70A;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _IdSort;


		public virtual int ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ID = value;
			}
		}

		public virtual int IdRef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IdRef;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IdRef = value;
			}
		}

		public virtual string Ma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Ma;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_Ma = value;
			}
		}

		public virtual string NgayLap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _NgayLap;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_NgayLap = value;
			}
		}

		public virtual string ChungThuc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ChungThuc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ChungThuc = value;
			}
		}

		/// <summary>
		/// The Ten and CMND properties for Vo and Chong, in the NMTH and MTH variants, make four
		/// independent pairs. Nothing ties a Ten value to its matching CMND value or requires both
		/// to be set together.
		/// </summary>
		public virtual string TenVoNMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TenVoNMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TenVoNMTH = value;
			}
		}

		public virtual string CMNDVoNMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _CMNDVoNMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_CMNDVoNMTH = value;
			}
		}

		public virtual string TenChongNMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TenChongNMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TenChongNMTH = value;
			}
		}

		public virtual string CMNDChongNMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _CMNDChongNMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_CMNDChongNMTH = value;
			}
		}

		public virtual string TenVoMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TenVoMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TenVoMTH = value;
			}
		}

		public virtual string CMNDVoMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _CMNDVoMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_CMNDVoMTH = value;
			}
		}

		public virtual string TenChongMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TenChongMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TenChongMTH = value;
			}
		}

		public virtual string CMNDChongMTH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _CMNDChongMTH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_CMNDChongMTH = value;
			}
		}

		public virtual string IdC70A
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IdC70A;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IdC70A = value;
			}
		}

		/// <summary>
		/// IdSort reads 0 until it is assigned. For example, sorting three records where only one
		/// has IdSort set to 5 puts the two unset ones first, both at 0.
		/// </summary>
		public virtual int IdSort
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IdSort;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IdSort = value;
			}
		}


		/// <summary>
		/// As in the first class, XmlSerializer relies on this parameterless constructor to create
		/// instances during deserialization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public hs_TTMTH_636()
		{
		}
        
    }

}
