/*
 * Plain data classes with the same shape as the DT08 model but their own record type. DT09 carries
 * a ChungTu list in NoiDung and a Cky string, and this ChungTu has a different set of string
 * properties.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace vBHXH.Models.HoSoVN
{
	public class DT09_IVAN
	{
		public class DT09
		{
			public List<ChungTu> NoiDung { get; set; }

			public string Cky { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DT09()
			{
				// Both members are set here, so a new DT09 has an empty list and an empty Cky
				// instead of nulls.
				NoiDung = new List<ChungTu>();
				Cky = string.Empty;
			}
		}

		/// <summary>
		/// No property has an initialiser, so each one stays null until it is set.
		/// </summary>
		public class ChungTu
		{
			public string ID { get; set; }

			public string NoiCapTrichLuc { get; set; }

			public string SoTrichLuc { get; set; }

			public string TenChaNuoi { get; set; }

			public string SoDinhDanhChaNuoi { get; set; }

			public string TenMeNuoi { get; set; }

			public string SoDinhDanhMeNuoi { get; set; }

			public string TenConNuoi { get; set; }

			public string NgaySinhConNuoi { get; set; }

			public string NoiDKNhanNuoi { get; set; }

			public string TrichLucTuSoDK { get; set; }

			public string NgayNhanCon { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChungTu()
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DT09_IVAN()
		{
		}
	}
}
