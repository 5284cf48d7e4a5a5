/*
 * Removes rows from a grid and keeps related state in step. When the ChangeDataDelete handler is
 * set, it first reports each affected row to it with d02Change, clears TraTheBool on rows whose
 * LoaiNghiViec value is 211, and then calls MapBBTT on ugDanhSach. It then deletes only rows that
 * pass CheckEnumD02TS959.IsColumnEdit and adds their positive IdDel values to IdDelete. Finally it
 * moves editing to an editable neighbouring row and calls TinhCong(true).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using Infragistics.Win;
using nhibernateCor;
using Infragistics.Shared;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Windows.Forms;
using sdenum;
using Infragistics.Win.UltraWinTabControl;
using System.Diagnostics.Eventing.Reader;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using NHibernate.Hql.Ast.ANTLR;
using qualaza;
using System.Dynamic;
using NHibernate.Linq;

namespace vBHXH
{
    public partial class D02TS_959 : Base.FunctionControlHasGrid
    {
        #region Delete

        /// <summary>
        /// The two steps choose rows differently. When reporting, a selection wins over the active
        /// cell. When deleting, an editable active cell's row wins over the selection. The two
        /// steps can therefore cover different rows.
        /// </summary>
        void DeleteUltraGridRow(UltraGrid grid)
        { 
            txtsotheBHYT.Text = "";
            if (ChangeDataDelete != null)
            {
                if (grid.ActiveRow != null && grid.Selected.Rows.Count > 0)
                {
                    // ChangeDataDelete runs for every selected row while the rows still exist, before any of
                    // them is removed.
                    foreach (UltraGridRow ugr in grid.Selected.Rows)
                    {
                        ChangeDataDelete(grid.Rows[ugr.Index], d02Change);
                        if (int.Parse(ugr.Cells[CnstColGr3_959.COT_TasKCloud_LoaiNghiViec].Value.ToString()) == 211)
                        {
                            ugr.Cells[_mapName.NameProperty(o => o.TraTheBool)].Value = false;
                        }

                    }
                }
                else if (grid.ActiveCell != null)
                {
                    ChangeDataDelete(grid.Rows[grid.ActiveCell.Row.Index], d02Change);
                    if (int.Parse(grid.Rows[grid.ActiveCell.Row.Index].Cells[CnstColGr3_959.COT_TasKCloud_LoaiNghiViec].Value.ToString()) == 211)
                    {
                        grid.Rows[grid.ActiveCell.Row.Index].Cells[_mapName.NameProperty(o => o.TraTheBool)].Value = false;
                    }
                }
                MapBBTT(ugDanhSach, d02Change);
            }
            int i = 0;
            if (grid.ActiveCell != null && CheckEnumD02TS959.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var val = grid.Rows[grid.ActiveCell.Row.Index].Cells[CnstColGr3_959.COT_TasKCloud_IdDel].Value.ToString();
                // An empty IdDel value counts as 0, so that row is deleted without adding anything
                // to IdDelete.
                int id = int.Parse(string.IsNullOrEmpty(val) ? "0" : val);
                if (id > 0) IdDelete.Add(id);
                i = grid.ActiveCell.Row.Index;
                // Passing false deletes the row without the grid's confirmation prompt.
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> lstRow = new List<UltraGridRow>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    var val = row.Cells[CnstColGr3_959.COT_TasKCloud_IdDel].Value.ToString();

                    int id = int.Parse(string.IsNullOrEmpty(val) ? "0" : val);

                    if (CheckEnumD02TS959.IsColumnEdit(row))
                    {
                        if (id > 0) IdDelete.Add(id);
                        lstRow.Add(row);
                        i = row.Index;
                    }
                }
                // The selection is replaced with only the rows that passed IsColumnEdit, so
                // DeleteSelectedRows removes just those, and the other selected rows are
                // deselected and kept.
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(lstRow.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // i is the index of the last deleted row in selection order, or 0 if nothing was
            // deleted. Its neighbours are read after removal, so for i = 3 the rows now at 2 and 4
            // are checked; if both are editable, row 4 ends up active because it is activated
            // last. Row 0 is never chosen because i - 1 must exceed 0.
            if (i < grid.Rows.Count)
            {
                if (i - 1 > 0 && CheckEnumD02TS959.IsColumnEdit(grid.Rows[i - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[i - 1].Cells[CnstColGr3_959.COT_TT_37_MaBHXH];
                    grid.Rows[i - 1].Cells[CnstColGr3_959.COT_TT_37_MaBHXH].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (i + 1 < grid.Rows.Count && CheckEnumD02TS959.IsColumnEdit(grid.Rows[i + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[i + 1].Cells[CnstColGr3_959.COT_TT_37_MaBHXH];
                    grid.Rows[i + 1].Cells[CnstColGr3_959.COT_TT_37_MaBHXH].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            // Runs even when no row was deleted.
            TinhCong(true);
        }

        #endregion
    }
}
