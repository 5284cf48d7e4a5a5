/*
 * Follows the same shape as DT02: DT03 holds a NoiDung list of its own ChungTu records and a Cky
 * string, both given empty values on construction. DT03_IVAN.ChungTu differs from
 * DT02_IVAN.ChungTu and shares only ID, MaTinhBenhVien, MaBenhVien and HoTenMe with it. The two
 * record types cannot be assigned to each other, so moving data between them means copying those
 * four shared properties one by one.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vBHXH.Models.HoSoVN
{
	public class DT03_IVAN
	{
		public class DT03
		{
			public List<ChungTu> NoiDung
			{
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
			public DT03()
			{
				// Initialised here so a new DT03 accepts Add calls without a null check; the
				// setter can still replace the list or set it to null.
				NoiDung = new List<ChungTu>();
				Cky = string.Empty;
			}
		}

		/// <summary>
		/// Years, counts and weights such as NamSinh, SoConSinh and CanNangCon are kept as raw
		/// strings, with no numeric parsing or range check; every property starts null.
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

			public string So
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string Quyen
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

			public string NamSinh
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			/// <summary>
			/// Property names form this type's public surface, so renaming one, this one included,
			/// breaks every caller that uses it by name.
			/// </summary>
			public string DiaChiElbevoTru
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string SoCMND
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string MaDanToc
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string ThoiGianSinh
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string SoConSinh
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string HinhThucSinh
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string GioiTinhCon
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string CanNangCon
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string TenConDuKien
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string GhiChu
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			/// <summary>
			/// The constructor does nothing, so none of the seventeen properties gets a value; a
			/// caller must assign each one it needs.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChungTu()
			{
			}
		}
	}
}
