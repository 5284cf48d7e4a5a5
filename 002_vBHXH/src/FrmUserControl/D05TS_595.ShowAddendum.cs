/*
 * Passes a grid row that has a HoTen value and passes IsColumnEdit to ClickPhuLuc, round-tripping
 * its DaCoPhuLuc flag.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXHSig;

namespace vBHXH.FrmUserControl
{
	public partial class D05TS_595 : FunctionControlHasGrid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowAddendum(UltraGridRow row)
		{
			// Rows with an empty HoTen cell, or that fail the check, are skipped.
			if (row.Cells[_mapName.NameProperty((hs_D05TS_595_dt x) => x.HoTen)].Value.IsNotNullOrEmpty() && CheckEnumD05TS595.IsColumnEdit(row))
			{
				bool flag = row.Cells[_mapName.NameProperty((hs_D05TS_595_dt x) => x.DaCoPhuLuc)].Value.ToBool();
				ClickPhuLuc(row, _mapName.Name((hs_D05TS_595_dt x) => x.MaNV), _mapName.Name((hs_D05TS_595_dt x) => x.ID_TK01), ref flag);
				// Stores whatever ClickPhuLuc left in the ref flag back into the cell.
				row.Cells[_mapName.NameProperty((hs_D05TS_595_dt x) => x.DaCoPhuLuc)].Value = flag;
			}
		}
	}
}
