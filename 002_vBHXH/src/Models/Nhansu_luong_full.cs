/*
 * Holds one record as a flat set of public read-write auto-properties: one int, STT, and all other
 * values as strings, with no logic, conversion or validation linking them. Every get and set
 * accessor carries MethodImplOptions.NoInlining, so the JIT compiles each one as a separate method
 * call instead of folding it into the caller. Data enters only through the setters and leaves only
 * through the getters. The empty constructor leaves STT at 0 and every string at null until a
 * caller assigns them.
 */
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
	/// <summary>
	/// The class has no members besides accessors and the constructor, so any formatting, parsing
	/// or checking of these values has to happen in the code that fills or reads an instance.
	/// </summary>
	public class Nhansu_luong_full
	{
		/// <summary>
		/// STT is the only non-string property, and it defaults to 0 when never set, so an unset
		/// value cannot be told apart from an explicit 0.
		/// </summary>
		public int STT
		{
			// This attribute appears on every accessor in the class, so each property read or
			// write costs a real call; new properties would need the same attributes to behave
			// like the rest.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// No format check is made, so null, an empty string and any other text are all accepted
		/// and kept as separate states.
		/// </summary>
		public string MaSoBHXH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HovaTen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string SoSoBHXH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The date is kept as text, not DateTime, so whatever format the caller supplies is stored
		/// as given; sorting by this property follows character order, so "10/01" comes before
		/// "2/01".
		/// </summary>
		public string NgaySinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string GioiTinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string TonGiao
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HonNhan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string SoTheBHYT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string CMT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// NgayCap is text, the same as NgaySinh, and is never compared with it or checked against
		/// it here.
		/// </summary>
		public string NgayCap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string NoiCap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string DanToc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string QuocTich
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The KhaiSinh, HoKhau and DiaChi groups each split a location into three strings, and
		/// HoKhau and DiaChi also have a single combined property; setting one of these never
		/// updates the others.
		/// </summary>
		public string KhaiSinhTinhThanh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string KhaiSinhQuanHuyen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string KhaiSinhPhuongXa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HoKhauTinhThanh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HoKhauQuanHuyen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HoKhauPhuongXa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HoKhau
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string DiaChiTinhThanh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string DiaChiQuanHuyen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string DiaChiPhuongXa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string DiaChi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string TinhThanhNoiKCB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string NoiKhamChuaBenh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string CCNS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string ChucVuNew
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string NoiSinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// MucLuong, HSL_CB and the PC_ values are strings, so any arithmetic requires the caller
		/// to parse each one, and an unset value is null rather than "0".
		/// </summary>
		public string MucLuong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HSL_CB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_CV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_TNVK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_TNN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_Luong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_Khac
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string CacKhoanBoSung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string NguoiGiamHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// SoDienThoai_ChuHo, SoDienThoaiLH and DienThoai are separate, independent strings, and
		/// none of them is derived from or copied into another.
		/// </summary>
		public string SoDienThoai_ChuHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string MaSoHoGiaDinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HoTen_ChuHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string SoGiayTo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string LoaiGiayTo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The four _ChuHo code strings are unrelated in this class to the DiaChi and HoKhau
		/// properties, so no check keeps them consistent.
		/// </summary>
		public string MaTinh_ChuHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string MaHuyen_ChuHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string MaXa_ChuHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string MaThon_ChuHo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string SoDienThoaiLH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string TenPhongBan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Ma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string DienThoai
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// This is the only constructor, and its body is empty, so an instance must be filled
		/// through its setters or an object initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Nhansu_luong_full()
		{
		}
	}
}
