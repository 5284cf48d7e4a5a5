/*
 * Plain data classes with no logic. The nested DT08 holds a list of ChungTu records in NoiDung and
 * a Cky string, and each ChungTu is a flat set of string properties. The outer class only groups
 * these two nested types.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vBHXH.Models.HoSoVN
{
	public class DT08_IVAN
	{
		public class DT08
		{
			public List<ChungTu> NoiDung { get; set; }

			public string Cky { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DT08()
			{
				// Starting with an empty list lets callers add records right away without a null
				// check.
				NoiDung = new List<ChungTu>();
				Cky = string.Empty;
			}
		}

		public class ChungTu
		{
			public string ID { get; set; }

			public string So { get; set; }

			public string HoTen { get; set; }

			public string NgaySinh { get; set; }

			public string GioiTinh { get; set; }

			public string MaDanToc { get; set; }

			public string MaQuocTich { get; set; }

			public string SoDinhDanh { get; set; }

			public string GiayToTuyThan { get; set; }

			public string ThoiGianChet { get; set; }

			public string NoiChet { get; set; }

			public string NguyenNhanChet { get; set; }

			public string MaSoGiayBaoTu { get; set; }

			public string CoQuanCapGBT { get; set; }

			public string NgayCapGBT { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChungTu()
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DT08_IVAN()
		{
		}
	}
}
