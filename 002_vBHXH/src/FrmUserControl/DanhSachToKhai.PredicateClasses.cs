using log4net;
using nhibernateCor.Domain;
using NHibernate;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
	public partial class DanhSachToKhai : System.Windows.Forms.UserControl
	{
		private sealed partial class vf
		{
			public nhibernateCor.Domain.hs_TK02TS_dt item;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool gvp(nhibernateCor.Domain.dm_quocgia t)
			{
				// Matches by exact string equality, so a difference in case or spacing between the
				// country name and the record's nationality finds no match.
				return t.ten_quoc_gia == this.item.QuocTich;
			}
		}
		private sealed class vg
		{
			public int check;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool gvq(nhibernateCor.Domain.ns_dantoc t)
			{
				// Compares the numeric ID against the captured check value; the check value must
				// be set before this predicate runs.
				return t.ID == this.check;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool gvr(nhibernateCor.Domain.ns_dantoc t)
			{
				return t.ID == this.check;
			}
		}
		private sealed class vh
		{
			public nhibernateCor.Domain.hs_03qd613_dt item;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool gvs(nhibernateCor.Domain.thanhpho t)
			{
				// Province IDs are compared as text against CT06, so CT06 must hold the plain
				// decimal form of the ID, with no padding or spaces.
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
