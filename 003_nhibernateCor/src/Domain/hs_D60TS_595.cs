/*
 * Hold rows of values in two serializable classes, each with an int ID, an int IdRef and a set of
 * text fields, where each private backing field sits behind a virtual get/set property that stores
 * and returns the value unchanged. The classes share no state and never call each other. The only
 * logic beyond storage is hs_D60TS_595.GioiTinhNamNu, which maps GioiTinh to one of two looked-up
 * strings or to an empty string. Both constructors make one static call and stay public and
 * parameterless, so XmlSerializer can create instances while reading XML.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using tEmJcLITC8aeWAqhPA;
using shukHIH51G8MGYO6l6;
using System;



namespace nhibernateCor.Domain
{
	/// <summary>
	/// XmlType and XmlRoot fix the XML element name to hs_D60TS_595, so renaming the class leaves
	/// the serialized form unchanged. Every property is virtual, so a subclass can override any of
	/// them, and XmlSerializer writes only the public read/write ones.
	/// </summary>
	[Serializable]
	[XmlType("hs_D60TS_595")]
	[XmlRoot("hs_D60TS_595")]
	public class hs_D60TS_595
	{
		/// <summary>
		/// DebuggerBrowsable Never hides each backing field from debugger variable windows, so the
		/// matching property is what shows there. XmlSerializer ignores private fields, so values
		/// travel through the properties instead.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _id;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _idRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoTen;

		/// <summary>
		/// These text fields accept any string, null included. No setter trims, parses or checks
		/// format, so the content is whatever the caller stored.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maSoBHXH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ngaySinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _gioiTinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _tuThang;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _denThang;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ghiChu;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maNV;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maTinhBV;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maBV;

		/// <summary>
		/// ID and IdRef are plain ints that start at 0 on a new instance, and nothing in this class
		/// ties IdRef to another object's ID.
		/// </summary>
		public virtual int ID
		{
			// NoInlining stops the JIT from inlining this accessor, so it stays a real call with
			// its own stack frame. Every accessor and both constructors in the two classes carry
			// the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_id = value;
			}
		}

		public virtual int IdRef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _idRef;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_idRef = value;
			}
		}

		public virtual string HoTen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hoTen;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hoTen = value;
			}
		}

		public virtual string MaSoBHXH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maSoBHXH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maSoBHXH = value;
			}
		}

		/// <summary>
		/// NgaySinh, TuThang and DenThang are held as text like the other fields, so any comparison
		/// or sorting on them is string-based rather than by value.
		/// </summary>
		public virtual string NgaySinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ngaySinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ngaySinh = value;
			}
		}

		public virtual string GioiTinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _gioiTinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_gioiTinh = value;
			}
		}

		public virtual string TuThang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _tuThang;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_tuThang = value;
			}
		}

		public virtual string DenThang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _denThang;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_denThang = value;
			}
		}

		public virtual string GhiChu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ghiChu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ghiChu = value;
			}
		}

		public virtual string MaNV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maNV;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maNV = value;
			}
		}

		public virtual string MaTinh_BV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maTinhBV;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maTinhBV = value;
			}
		}

		public virtual string Ma_BV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maBV;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maBV = value;
			}
		}

		/// <summary>
		/// Read-only and recomputed from GioiTinh on each read, so it has no backing field.
		/// XmlSerializer leaves it out of the XML because it has no setter.
		/// </summary>
		public virtual string GioiTinhNamNu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A null or empty GioiTinh gives string.Empty. Otherwise GioiTinh is compared with
				// the first looked-up string using ordinal, case-sensitive ==. A match yields the
				// second looked-up string and any other value yields the third, so a trailing
				// space or different casing falls into that last branch.
				return string.IsNullOrEmpty(GioiTinh) ? string.Empty : ((GioiTinh == GOZuFrNRq1XKEntOOO.RKjsGMCY9(28946)) ? GOZuFrNRq1XKEntOOO.RKjsGMCY9(92996) : GOZuFrNRq1XKEntOOO.RKjsGMCY9(93004));
			}
		}

		/// <summary>
		/// Public and parameterless, which XmlSerializer needs so it can build the object before
		/// filling in the properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public hs_D60TS_595()
		{
			// No field is assigned here, so every field starts at its default: 0 for ID, IdRef and
			// IsDel, and null for each string.
			o2gnkm49wKAohVBvNL.apJ6PADzhKIUJ();
		}
		/// <summary>
		/// 1 marks a row deleted by the service; deletes only set it.
		/// </summary>
		public virtual int IsDel { get; set; }
	}
	/// <summary>
	/// Follows the same pattern as hs_D60TS_595 under the XML name hs_DK04_HSSV12_959_dt, with its
	/// own text fields, no derived property and no IsDel.
	/// </summary>
	[Serializable]
	[XmlType("hs_DK04_HSSV12_959_dt")]
	[XmlRoot("hs_DK04_HSSV12_959_dt")]
	public class hs_DK04_HSSV12_959_dt
	{
		/// <summary>
		/// As in the first class, these private backing fields are hidden from the debugger and
		/// hold exactly what the properties get and set.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _id;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _idRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoTen;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _soDinhDanh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ngaySinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _gioiTinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _soThangDong;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _soTienDong;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maTinhKCB;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maBenhVienKCB;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ghiChu;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _phuongAn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _cmt;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maLop;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _tenLop;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _giaTriSDTuThang;

		/// <summary>
		/// STT and STTHSSVTheoLop are strings, so any ordering by them is textual: under ordinal
		/// comparison "10" sorts before "9".
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _stt;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sttHSSVTheoLop;

		/// <summary>
		/// Starts at 0 until set, and the same applies to IdRef below.
		/// </summary>
		public virtual int ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_id = value;
			}
		}

		public virtual int IdRef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _idRef;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_idRef = value;
			}
		}

		public virtual string HoTen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hoTen;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hoTen = value;
			}
		}

		public virtual string SoDinhDanh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _soDinhDanh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_soDinhDanh = value;
			}
		}

		public virtual string NgaySinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ngaySinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ngaySinh = value;
			}
		}

		public virtual string GioiTinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _gioiTinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_gioiTinh = value;
			}
		}

		public virtual string SoThangDong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _soThangDong;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_soThangDong = value;
			}
		}

		public virtual string DiaChi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _diaChi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_diaChi = value;
			}
		}

		public virtual string SoTienDong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _soTienDong;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_soTienDong = value;
			}
		}

		public virtual string MaTinhKCB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maTinhKCB;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maTinhKCB = value;
			}
		}

		public virtual string MaBenhVienKCB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maBenhVienKCB;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maBenhVienKCB = value;
			}
		}

		public virtual string GhiChu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ghiChu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ghiChu = value;
			}
		}

		public virtual string PhuongAn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _phuongAn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_phuongAn = value;
			}
		}

		/// <summary>
		/// CMT, SoDinhDanh and the other text properties store their value exactly as given, null
		/// included, without any check.
		/// </summary>
		public virtual string CMT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cmt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_cmt = value;
			}
		}

		public virtual string MaLop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maLop;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maLop = value;
			}
		}

		public virtual string TenLop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _tenLop;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_tenLop = value;
			}
		}

		public virtual string GiaTriSDTuThang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _giaTriSDTuThang;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_giaTriSDTuThang = value;
			}
		}

		public virtual string STT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _stt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_stt = value;
			}
		}

		public virtual string STTHSSVTheoLop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sttHSSVTheoLop;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sttHSSVTheoLop = value;
			}
		}

		/// <summary>
		/// Leaves every field at its default, null for the strings and 0 for ID and IdRef, after
		/// the same static call the first class makes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public hs_DK04_HSSV12_959_dt()
		{
			o2gnkm49wKAohVBvNL.apJ6PADzhKIUJ();
		}
	}
}
