/*
 * Reconciles this control's list grid (ugDanhSach) with the rows of a D02 grid passed in, pairing
 * each D02 row's CT50 GUID with a list row's IDD02. A first pass indexes the qualifying D02 rows.
 * One walk over the list then does three things: it refreshes matched rows through the column map,
 * and for unmatched rows that carry an IDD02 it queues their positive ID in IdDelete, adjusts
 * their keys in _dictionaryhsChiTiet and marks them for removal. After the marked rows are
 * deleted, D02 rows not yet present are appended with the next _keyRow value. It ends by
 * committing the last row and reloading value lists on every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using vBHXH.Base;
using Infragistics.Shared;
using vBHXH.Utils;
using System.Runtime.CompilerServices;
using Infragistics.Win;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// dicMap_TK01_D02 maps a D02 column name (key) to a list column name (value), and every
        /// copy below runs in that direction; a null ultraGridD02 makes the method do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetData(UltraGrid ultraGridD02, Dictionary<string, string> dicMap_TK01_D02)
        {
            // Resolves lambda property selections on the D02 row type into column names, so CT50
            // becomes its cell key.
            PropertyDefault<hs_D02TS_dt> _mapNameD02 = new PropertyDefault<hs_D02TS_dt>();

            if (ultraGridD02 != null)
            {
                // Gathers the IDD02 of every list row visited, so the add pass appends only D02
                // rows the list has never carried.
                List<Guid> lstId = new List<Guid>();
                // Maps CT50 GUID to row index in ultraGridD02, only for rows IsColumnEdit accepts
                // that have a non-empty MaSoBH; it decides update, delete and add.
                Dictionary<Guid, int> dic = new Dictionary<Guid, int>();
                // Filled with the indexes of rows to delete; those rows are removed before the add pass.
                List<int> lstIndexDelete = new List<int>();

                foreach (var row in ultraGridD02.Rows)
                {
                    if (CheckEnumD02TS.IsColumnEdit(row) && !string.IsNullOrEmpty(Convert.ToString(row.Cells["MaSoBH"].Value)))
                    {
                        // Dictionary.Add throws if two qualifying D02 rows share one CT50 GUID.
                        if (row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value != null &&
                                !(row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value is DBNull) &&
                                row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value.ToString().StrNotNullOrEmpty())
                            dic.Add(row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value.CastGuid(), row.Index);
                    }
                }

                //% Xóa & cập nhật thông tin 
                foreach (var ultraRow in ugDanhSach.Rows)
                {
                    // A list row counts as matched when its IDD02 is a key of dic; the cast
                    // assumes the cell holds a Guid.
                    if (ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value != null &&
                        !(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value is DBNull) && dic.Any(p => p.Key == (Guid)ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value))
                    {
                        //% Cập nhật thông tin
                        foreach (var row in ultraGridD02.Rows)
                        {
                            // Repeats the indexing filter, so only rows that entered dic can be
                            // the source.
                            if (CheckEnumD02TS.IsColumnEdit(row) && !string.IsNullOrEmpty(Convert.ToString(row.Cells["MaSoBH"].Value)))
                            {
                                if (row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value != null &&
                                        !(row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value is DBNull) &&
                                        row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value.ToString().StrNotNullOrEmpty())
                                {
                                    // object.Equals compares the boxed Guid values, so two
                                    // separate boxes holding the same GUID still match.
                                    if (object.Equals(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value,
                                            row.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value))
                                    {
                                        foreach (var item in dicMap_TK01_D02)
                                        {
                                            // Null or empty source cells are skipped, so a blank
                                            // D02 value never clears a list value.
                                            if (row.Cells[item.Key].Value != null &&
                                                    !string.IsNullOrEmpty(row.Cells[item.Key].Value.ToString()))
                                            {
                                                if (item.Value != _mapName.NameProperty(_mapName => _mapName.HoTen))
                                                {
                                                    ultraRow.Cells[item.Value].Value = row.Cells[item.Key].Value;
                                                }
                                                else
                                                {
                                                    // HoTen is written only when the list row has none,
                                                    // so a name already entered survives the refresh.
                                                    if (ultraRow.Cells[item.Value].Value == null ||
                                                            ultraRow.Cells[item.Value].Value is System.DBNull ||
                                                            (ultraRow.Cells[item.Value].Value != null && string.IsNullOrEmpty(ultraRow.Cells[item.Value].Value.ToString())))
                                                        ultraRow.Cells[item.Value].Value = row.Cells[item.Key].Value;
                                                }
                                            }
                                        }

                                        // Stops at the first matching D02 row; CT50 keys are
                                        // unique in dic, so there is at most one.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //% Xóa 
                        if (ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value != null &&
                                !(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value is DBNull) &&
                                ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value.ToString().StrNotNullOrEmpty() &&
                                dic.All(p => p.Key != (Guid)ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value))
                        {
                            // Only rows with a positive stored ID are queued in IdDelete; rows
                            // without one are just removed from the grid.
                            if (ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.ID)].Value != null &&
                                    !(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.ID)].Value is DBNull) &&
                                    ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.ID)].Value.CastInt() > 0)
                            {
                                string sID = ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.ID)].Value.ToString();
                                // An empty sID parses as 0, which the next check filters out.
                                int id = int.Parse(string.IsNullOrEmpty(sID) ? "0" : sID);
                                if (id > 0)
                                    IdDelete.Add(id);
                            }

                            // Collects IDSttTTBTN keys that must exist in _dictionaryhsChiTiet
                            // once this row is handled.
                            Dictionary<int, IList<hs_TK01TS_po>> dic_hsCT = new Dictionary<int, IList<hs_TK01TS_po>>();
                            // Cập nhật STT
                            for (int i = 0; i < _dictionaryhsChiTiet.Keys.Count; i++)
                            {
                                // The loop runs only while _dictionaryhsChiTiet has keys; if
                                // nothing is removed, each pass repeats the same checks for this
                                // row.
                                bool flag = false;

                                // A positive STT that is a key of _dictionaryhsChiTiet gets its
                                // entry removed and ends the loop; the cast assumes an int cell.
                                if (ugDanhSach.Rows.Count > 0 && !string.IsNullOrEmpty(ultraRow.Cells["STT"].Value.ToString()) && (int)ultraRow.Cells["STT"].Value > 0 && _dictionaryhsChiTiet.ContainsKey((int)ultraRow.Cells["STT"].Value))
                                {
                                    flag = true;
                                    _dictionaryhsChiTiet.Remove((int)ultraRow.Cells["STT"].Value);
                                    break;
                                }
                                // Otherwise a positive IDSttTTBTN key is removed if present, or
                                // recorded in dic_hsCT if absent.
                                if (!string.IsNullOrEmpty(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDSttTTBTN)].Value.ToString()) && (int)ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDSttTTBTN)].Value>0)
                                {
                                    if (_dictionaryhsChiTiet.ContainsKey((int)ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDSttTTBTN)].Value))
                                    {
                                        flag = true;
                                        _dictionaryhsChiTiet.Remove((int)ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDSttTTBTN)].Value);
                                        break;
                                    }
                                    dic_hsCT[(int)ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDSttTTBTN)].Value] = new List<hs_TK01TS_po>();
                                }
                                else
                                {
                                    // A row without IDSttTTBTN takes its 1-based grid position,
                                    // e.g. index 4 becomes 5, and that key is recorded.
                                    ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDSttTTBTN)].Value = ultraRow.Index + 1;
                                    if (!dic_hsCT.ContainsKey(ultraRow.Index + 1))
                                        dic_hsCT[ultraRow.Index + 1] = new List<hs_TK01TS_po>();
                                }
                                if (flag)
                                {
                                    _dictionaryhsChiTiet.Remove(_dictionaryhsChiTiet.Keys.ElementAt(i));
                                    --i;
                                }
                            }

                            // Adds to _dictionaryhsChiTiet every key of dic_hsCT it does not
                            // hold yet.
                            foreach (var hs in dic_hsCT.Keys.Where(hs => _dictionaryhsChiTiet.ContainsKey(hs) == false))
                            {
                                // Example: keys {1,2} and a row at index 4 with no IDSttTTBTN give
                                // key 5 here with an empty list.
                                _dictionaryhsChiTiet.Add(hs, new List<hs_TK01TS_po>());
                            }
                            // Removal is deferred so the Rows collection is not changed while
                            // being enumerated.
                            lstIndexDelete.Add(ultraRow.Index);
                        }
                    }
                    // Rows with an IDD02 are recorded whether they were refreshed or marked for
                    // deletion.
                    if (ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value != null &&
                            !(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value is System.DBNull))
                        lstId.Add(ultraRow.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value.CastGuid());
                }

                // Deleting from the highest index down keeps the lower stored indexes pointing at
                // the right rows; false suppresses the delete prompt.
                foreach (int index in lstIndexDelete.OrderByDescending(p => p))
                    ugDanhSach.Rows[index].Delete(false);

                //% Thêm
                foreach (KeyValuePair<Guid, int> idAdd in dic)
                {
                    // A D02 row is appended only when no list row carried its GUID.
                    if (lstId.All(p => p != idAdd.Key))
                    {
                        var npAdd=ugDanhSach.DisplayLayout.Bands[0].AddNew();
                        // New rows start with STT 0 and take the next _keyRow as IDSttTTBTN, e.g.
                        // _keyRow 7 gives 8 and stays at 8.
                        npAdd.Cells["STT"].Value=0;
                        npAdd.Cells["IDSttTTBTN"].Value=++_keyRow;
                        // idAdd.Value is the index captured in the first pass; ultraGridD02 is not
                        // changed in between, so it still names the source row.
                        var rowSource = ultraGridD02.Rows[idAdd.Value];
                        foreach (var item in dicMap_TK01_D02)
                        {
                            // Unlike the refresh path, every mapped column is copied, including
                            // empty values and HoTen.
                            npAdd.Cells[item.Value].Value = rowSource.Cells[item.Key].Value;
                        }
                        // Links the new row to its source so a later call matches it instead of
                        // adding it again.
                        npAdd.Cells[_mapName.NameProperty(_mapName => _mapName.IDD02)].Value=rowSource.Cells[_mapNameD02.NameProperty(_mapName => _mapName.CT50)].Value;
                        // Each added row moves the active cell to its HoTen, leaving the last
                        // added row active.
                        ActivateCell(ugDanhSach, npAdd.Index, "HoTen");
                    }
                }


                //% Load ds xóa
                if (ugDanhSach.Rows.Count > 0)
                    ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Update();
                // With the last row committed above, value lists are reloaded on every row that
                // remains.
                foreach (var ultraRow in ugDanhSach.Rows)
                {
                    LoadValueListToRow(ultraRow);
                }
            }

        }
    }

}
