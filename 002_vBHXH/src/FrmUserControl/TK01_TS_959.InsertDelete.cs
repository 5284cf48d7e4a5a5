/*
 * Handles deleting the whole form, removing one or more grid rows, and adding new rows for the
 * TK01_TS_959 grid. Delete and DeleteRow each read three linked-key cells (IDD02, MapDK05,
 * MapDK04) from grid rows and queue any non-empty values in lists shared with the rest of the
 * class: Delete uses lstDeleteAll and DeleteRow uses lstDeleteF11. DeleteRow also queues saved row
 * IDs in IdDelete before it removes the rows from the grid. InsertRow and InsertRowDT both number
 * new rows from the shared _keyRow counter, one through the grid band and the other through the
 * backing DataTable _dtTk01Ts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate.Criterion;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            // flag stays true unless a step throws, in which case the exception is shown and false
            // is returned.
            var flag = true;
            try
            {
                // Keys are gathered from every row before the service call. If any cell Value is
                // null, ToString throws, and the catch returns false without calling
                // DeleteByIdRef.
                foreach (UltraGridRow t in uG_TK01_959.Rows)
                {
                    if (!string.IsNullOrEmpty(t.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString())) lstDeleteAll.Add(t.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString());
                    if (!string.IsNullOrEmpty(t.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK05)].Value.ToString())) lstDeleteAll.Add(t.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK05)].Value.ToString());
                    if (!string.IsNullOrEmpty(t.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK04)].Value.ToString())) lstDeleteAll.Add(t.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK04)].Value.ToString());
                }
                // IdRef must parse as an int. Text that is not numeric throws into the catch, so
                // nothing is deleted by reference.
                _hstk01Service.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                flag = false;
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                // An active cell takes priority: only its row is removed, even when other rows are
                // also selected.
                if (uG_TK01_959.ActiveCell != null)
                {
                    if (!string.IsNullOrEmpty(uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString())) 
                        lstDeleteF11.Add(uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString());

                    if (!string.IsNullOrEmpty(uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK05)].Value.ToString())) 
                        lstDeleteF11.Add(uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK05)].Value.ToString());

                    if (!string.IsNullOrEmpty(uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK04)].Value.ToString())) 
                        lstDeleteF11.Add(uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK04)].Value.ToString());

                    // An empty ID counts as 0 (for example "" becomes 0), so a row that was never
                    // saved is removed from the grid without being added to IdDelete.
                    var n = uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                    var id = int.Parse(string.IsNullOrEmpty(n) ? "0" : n);
                    if (id > 0) IdDelete.Add(id);
                    uG_TK01_959.Rows[uG_TK01_959.ActiveCell.Row.Index].Delete(false);
                }
                else if (uG_TK01_959.Selected.Rows.Count > 0)
                {
                    // The processed rows are gathered here so that the selection can be rebuilt
                    // from exactly these rows before the delete.
                    var us = new List<UltraGridRow>();
                    foreach (UltraGridRow ultraGridRow in uG_TK01_959.Selected.Rows)
                    {
                        if (!string.IsNullOrEmpty(ultraGridRow.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString())) 
                            lstDeleteF11.Add(ultraGridRow.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString());

                        if (!string.IsNullOrEmpty(ultraGridRow.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK05)].Value.ToString())) 
                            lstDeleteF11.Add(ultraGridRow.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK05)].Value.ToString());

                        if (!string.IsNullOrEmpty(ultraGridRow.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK04)].Value.ToString())) 
                            lstDeleteF11.Add(ultraGridRow.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MapDK04)].Value.ToString());

                        var b = ultraGridRow.Cells["ID"].Value.ToString();
                        var id = int.Parse(string.IsNullOrEmpty(b) ? "0" : b);
                        if (id > 0) IdDelete.Add(id);
                        us.Add(ultraGridRow);
                    }
                    // The selection is cleared and refilled with the collected rows, then deleted
                    // with false passed so that no confirmation prompt appears.
                    uG_TK01_959.Selected.Rows.Clear();
                    uG_TK01_959.Selected.Rows.AddRange(us.ToArray());
                    uG_TK01_959.DeleteSelectedRows(false);
                }
            }
            catch (Exception ex)
            {
                // Unlike Delete, a caught exception does not change the result, because true is
                // returned either way.
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            // The new row is appended to the first band. Setting ID to 0 marks it as unsaved,
            // which matches the ID check in DeleteRow.
            var row = uG_TK01_959.DisplayLayout.Bands[0].AddNew();
            row.Cells["ID"].Value = 0;
            // The pre-increment advances the counter first. For example, if _keyRow is 5, the row
            // gets GridSTT 6 and _keyRow stays at 6.
            row.Cells["GridSTT"].Value = ++_keyRow;
            Stt();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool InsertRowDT()
        {
            // Uses the same numbering as InsertRow, but the row is added straight to the DataTable
            // instead of through the grid band.
            var newrow = _dtTk01Ts.NewRow();
            newrow["ID"] = 0;
            newrow["GridSTT"] = ++_keyRow;
            _dtTk01Ts.Rows.Add(newrow);
            return true;
        }
    }
}
