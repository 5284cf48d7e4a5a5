/*
 * Writes a running count into one column of every row of ugDanhSach, in row order, numbering the
 * rows from one.
 */
using System.Runtime.CompilerServices;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using Language = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO;
namespace vBHXH.FrmUserControl.QD_636
{
	public partial class GKSTL_636 : FunctionControlHasGrid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Stt()
		{
			int num = 0;
			foreach (UltraGridRow row in ugDanhSach.Rows)
			{
				// Pre-increment gives the first row 1 rather than 0.
				row.Cells[Language.RKjsGMCY9(954250)].Value = ++num;
			}
		}
	}
}
