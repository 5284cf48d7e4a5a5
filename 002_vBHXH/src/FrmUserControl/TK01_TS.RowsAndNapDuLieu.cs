/*
 * Handles the delete, add-row and import actions of the TK01_TS grid form. The grid ugDanhSach,
 * the table _dtTk01Ts and the detail map _dictionaryhsChiTiet are tied together by the COL_KEY
 * cell, whose new values come from the shared counter _keyRow. Each key in the map holds a list of
 * hs_TK01TS_po items. Rows added by hand or by import take fresh keys from _keyRow, while
 * DeleteRow rebuilds the map against the rows that are left. Errors are shown through
 * FormatProcess.ShowException and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Deletes every stored record for the current reference by parsing IdRef as an int. It
        /// returns false when the parse or the service call throws, after showing the error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            var ok = true;
            try
            {
                _hsTk01TsDTSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Removes the selected grid rows, then brings the detail map in line with the remaining
        /// rows. It returns true even when an exception was caught and shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);

                var dicTemp = new Dictionary<int, IList<hs_TK01TS_po>>();

                for (int i = 0; i < _dictionaryhsChiTiet.Keys.Count; i++)
                {
                    var isBreak = false;
                    // With no rows left, nothing is removed from the map in this pass.
                    if (ugDanhSach.Rows.Count > 0)
                    {
                        foreach (var row in ugDanhSach.Rows)
                        {
                            // A row whose positive KEY_DIC or COL_KEY is already a map key marks
                            // the map entry at position i for removal.
                            if (!string.IsNullOrEmpty(row.Cells[KEY_DIC].Value.ToString()) && (int)row.Cells[KEY_DIC].Value > 0 && _dictionaryhsChiTiet.ContainsKey((int)row.Cells[KEY_DIC].Value))
                            {
                                isBreak = true;
                                break;
                            }

                            if (!string.IsNullOrEmpty(row.Cells[COL_KEY].Value.ToString()) && (int)row.Cells[COL_KEY].Value > 0)
                            {
                                if (_dictionaryhsChiTiet.ContainsKey((int)row.Cells[COL_KEY].Value))
                                {
                                    isBreak = true;
                                    break;
                                }
                                else
                                    dicTemp[(int)row.Cells[COL_KEY].Value] = new List<hs_TK01TS_po>();
                            }
                            else
                            {
                                // A row without a positive key gets its one-based position, so the
                                // row at Index 0 gets key 1, and a matching empty list is queued
                                // in dicTemp.
                                row.Cells[COL_KEY].Value = row.Index + 1;

                                if (!dicTemp.ContainsKey(row.Index + 1))
                                    dicTemp[row.Index + 1] = new List<hs_TK01TS_po>();
                            }
                        }
                    }
                    if (isBreak)
                    {
                        _dictionaryhsChiTiet.Remove(_dictionaryhsChiTiet.Keys.ElementAt(i));
                        // Stepping i back after a removal keeps the next key, which has shifted
                        // into position i, from being skipped.
                        i--;
                    }
                }

                // Only keys that are not yet in the map are added, so existing detail lists are
                // kept.
                foreach (var key in dicTemp.Keys.Where(k => !_dictionaryhsChiTiet.ContainsKey(k)))
                {
                    _dictionaryhsChiTiet.Add(key, new List<hs_TK01TS_po>());
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// Thêm rows
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            // The key comes from the pre-incremented counter: if _keyRow is 5, the new row gets 6
            // and _keyRow becomes 6. KEY_DIC starts at 0.
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            row.Cells[KEY_DIC].Value = 0;
            row.Cells[COL_KEY].Value = ++_keyRow;
            return true;
        }

        /// <summary>
        /// Thêm một rowdatatable
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool InsertRowDT()
        {
            // Works like InsertRow, but on the DataTable, and draws from the same _keyRow counter.
            var row = _dtTk01Ts.NewRow();
            row[KEY_DIC] = 0;
            row[COL_KEY] = ++_keyRow;
            _dtTk01Ts.Rows.Add(row);
            return true;
        }

        /// <summary>
        ///     Nạp thông tin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NapDuLIeu()
        {
            var frm = new FrmReadExcel("userTaiKhoan", "");
            // The dialog is given the columns of GetTable() and KEY_DIC. On cancel, nothing is
            // imported.
            if (frm.ShowDialog(GetTable().Columns, 2, new[] {KEY_DIC}) == DialogResult.OK)
            {
                try
                {
                    // When the dialog's AddNew is false, the second argument is true.
                    NapDuLieu(frm.Table, !frm.AddNew, ugDanhSach, KEY_DIC);
                    foreach (var row in ugDanhSach.Rows)
                    {
                        // Imported rows marked with COL_KEY -1 get the next _keyRow value and an
                        // empty detail list. Every row then has its value lists loaded.
                        if (!string.IsNullOrEmpty(row.Cells[COL_KEY].Value.ToString()) && int.Parse(row.Cells[COL_KEY].Value.ToString()) == -1)
                        {
                            row.Cells[COL_KEY].Value = ++_keyRow;
                            _dictionaryhsChiTiet.Add(_keyRow, new List<hs_TK01TS_po>());
                        }
                        LoadValueListToRow(row);
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
                // True is returned on both paths, whether or not the import failed.
                return true;
            }
            return true;
        }
    }
}
