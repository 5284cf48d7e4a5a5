/*
 * Holds small predicate objects for DanhSachToKhai: each keeps one value in a public field, which
 * must be set before its method is called, and its method compares a lookup entity against that
 * value. A separate enum names two kinds of history update.
 */
using log4net;
using nhibernateCor.Domain;
using NHibernate;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
	public partial class DanhSachToKhai : System.Windows.Forms.UserControl
	{
		private sealed partial class QuocTichFilter
		{
			public nhibernateCor.Domain.hs_TK02TS_dt item;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool MatchesQuocTich(nhibernateCor.Domain.dm_quocgia t)
			{
				// Plain string equality, so the comparison is case-sensitive and a null item
				// throws here.
				return t.ten_quoc_gia == this.item.QuocTich;
			}
		}
		private sealed class DanTocFilter
		{
			public int check;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool HasCheckId(nhibernateCor.Domain.ns_dantoc t)
			{
				return t.ID == this.check;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool MatchesCheckId(nhibernateCor.Domain.ns_dantoc t)
			{
				return t.ID == this.check;
			}
		}
		private sealed class ThanhPhoFilter
		{
			public nhibernateCor.Domain.hs_03qd613_dt item;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool MatchesCT06(nhibernateCor.Domain.thanhpho t)
			{
				// The ID is compared as text, so a CT06 of "07" does not match an ID of 7.
				return t.ID.ToString() == this.item.CT06;
			}
		}
		private enum TypeUpdateHistory
		{
			SendDocument,
			Sign
		}
	}
}
