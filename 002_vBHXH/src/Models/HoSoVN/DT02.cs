/*
 * Plain data holders with no logic: DT02 pairs a NoiDung list of ChungTu records with one Cky
 * string, and each ChungTu is a flat bag of string properties. Nothing here parses, checks or
 * converts a value, so callers must fill and read the objects themselves. DT02_IVAN only groups
 * the two nested types, so this ChungTu is DT02_IVAN.ChungTu and is a separate type from the
 * ChungTu nested in DT03_IVAN.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vBHXH.Models.HoSoVN
{
	public class DT02_IVAN
	{
		/// <summary>
		/// The constructor sets both properties, so a newly built DT02 never starts with a null
		/// NoiDung or Cky, and callers can Add to NoiDung at once.
		/// </summary>
		public class DT02
		{
			public List<ChungTu> NoiDung
			{
				// Every accessor in these types is marked NoInlining, so the JIT keeps each get
				// and set as a real call instead of folding it into the caller.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string Cky
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DT02()
			{
				NoiDung = new List<ChungTu>();
				// Cky starts as an empty string, not null, but the public setter can still assign
				// null later.
				Cky = string.Empty;
			}
		}

		/// <summary>
		/// All sixteen properties are strings, dates and day counts included, so no format, range
		/// or TuNgay-before-DenNgay order is enforced here.
		/// </summary>
		public class ChungTu
		{
			public string ID
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string MaTinhBenhVien
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string MaBenhVien
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string SoKCB
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string SoLuuTru
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string HoTen
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string NgaySinh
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

			public string GioiTinh
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string DonViLamViec
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string ChanDoan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string SoNgayNghi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string TuNgay
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string DenNgay
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string HoTenCha
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string HoTenMe
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			/// <summary>
			/// Unlike DT02, nothing is initialised here, so every property of a new ChungTu reads
			/// as null until a caller assigns it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChungTu()
			{
			}
		}
	}
}
