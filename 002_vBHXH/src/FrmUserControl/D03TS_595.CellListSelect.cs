/*
 * Handles a list selection in the D03TS_595 grid by blanking the cells of the same row that depend
 * on the chosen column, so the row does not keep district, commune or hospital codes left from an
 * earlier choice. Target cells are found by the column name _mapName.NameProperty returns for a
 * hs_D03TS_595_dt property.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class D03TS_595 : FunctionControlHasGrid
    {
		private void uG_D03TS_595_CellListSelect(object sender, CellEventArgs e)
		{
			string key;
			// A column with a null key matches no branch, so nothing is cleared.
			if ((key = e.Cell.Column.Key) != null)
			{
				if (!(key == "MaTinh_KS"))
				{
					if (!(key == "MaTinh_NN"))
					{
						if (!(key == "MaTinh_DangSS"))
						{
							if (key == "MaCoSoKCB_DenKCB")
							{
								// Choosing a facility code empties Ma_BV in the row.
								e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.Ma_BV)].Value = string.Empty;
							}
							else if (key == "UNREADABLE_KEY_1")
							{
								// Each of these three keys clears only one commune cell and leaves
								// the district cell as it is.
								e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaXa_KS)].Value = string.Empty;
							}
							else if (key == "UNREADABLE_KEY_2")
							{
								e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaXa_NN)].Value = string.Empty;
							}
							else if (key == "UNREADABLE_KEY_3")
							{
								e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaXa_DangSS)].Value = string.Empty;
							}
						}
						else
						{
							// A new DangSS province clears both district and commune.
							e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaHuyen_DangSS)].Value = string.Empty;
							e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaXa_DangSS)].Value = string.Empty;
						}
					}
					else
					{
						e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaHuyen_NN)].Value = string.Empty;
						e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaXa_NN)].Value = string.Empty;
					}
				}
				else
				{
					// The KS and NN province branches clear their district and commune cells in
					// the same way.
					e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaHuyen_KS)].Value = string.Empty;
					e.Cell.Row.Cells[_mapName.NameProperty((hs_D03TS_595_dt o) => o.MaXa_KS)].Value = string.Empty;
				}
			}
		}
	}
}
