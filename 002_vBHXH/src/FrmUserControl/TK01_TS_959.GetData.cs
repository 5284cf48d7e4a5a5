/*
 * Synchronises the TK01 grid (uG_TK01_959) with the rows of a D02 grid, keyed by the D02 CT50
 * value, which TK01 rows hold in their IDD02 column. GetData first collects D02 keys and removes
 * any listed in the caller's list or in the form's lstDeleteAll, lstDeleteF11 and
 * lstDeleteNapDuLieu fields. For each TK01 row, it then refreshes mapped columns, queues the
 * stored ID for deletion (IdDelete) and resets its _dictionaryhsChiTiet entries, or leaves the row
 * alone. D02 keys that have no TK01 row get a new row, and unmatched TK01 rows with no stored ID
 * are removed from the grid. The returned list combines the form's deletion lists and does not
 * depend on the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor;
using nhibernateDa;
using vBHXH.Base;
using vBHXH;
using nhibernateHlp;
using System.Data.SqlClient;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns the deletion keys to pass on: lstDeleteNapDuLieu, then lstDeleteAll, or
        /// lstDeleteF11 when lstDeleteAll is empty. dicMap_TK01_D02 maps D02 column keys to TK01
        /// column keys. lstDeletedTK01 only filters the D02 keys and is not part of the result.
        /// When ultraGridD02 is null, both grids are left as they are and only the list is built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetData(UltraGrid ultraGridD02, Dictionary<string, string> dicMap_TK01_D02, List<string> lstDeletedTK01)
        {
            // Resolves D02 column keys from property expressions, so each cell lookup uses the
            // property name rather than a literal.
            PropertyDefault<hs_D02TS_959_dt> property = new PropertyDefault<hs_D02TS_959_dt>();
            if (ultraGridD02 != null)
            {
                List<Guid> listID = new List<Guid>();
                // Maps each kept D02 key (the CT50 Guid) to the index of the first D02 row that
                // carries it, which is later used to read that row back.
                Dictionary<Guid, int> DicToachNhan = new Dictionary<Guid, int>();
                List<int> lstIdRow = new List<int>();
                List<string> lstMaSo_CBraverix = new List<string>();
                int key;
                // The first pass collects keys only from rows that pass IsColumnEdit, have a
                // non-empty STT and have non-empty CT50 and CT02 values.
                foreach (UltraGridRow row in ultraGridD02.Rows)
                {
                    if (!CheckEnumD02TS.IsColumnEdit(row))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(Convert.ToString(row.Cells[HS_TK.TT].Value)))
                    {
                        continue;
                    }
                    if (row.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value != null && !(row.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value is DBNull) && ConvertProcess.StrNotNullOrEmpty(row.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value.ToString()) && ConvertProcess.StrNotNullOrEmpty(row.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT02)].Value.ToString()))
                    {
                        // The key is compared by its string form against every key collected so
                        // far. A later D02 row with the same CT50 is ignored, so the first row's
                        // index wins.
                        bool duplicate = false;
                        using (Dictionary<Guid, int>.Enumerator enumerator2 = DicToachNhan.GetEnumerator())
                        {
                            KeyValuePair<Guid, int> item = default(KeyValuePair<Guid, int>);
                            while (enumerator2.MoveNext())
                            {
                                item = enumerator2.Current;
                                if (row.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value.ToString() == item.Key.ToString())
                                {
                                    duplicate = true;
                                }
                            }
                        }
                        if (!duplicate)
                        {
                            DicToachNhan.Add(ConvertProcess.CastGuid(row.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value), row.Index);
                        }
                    }
                }
                // Drops keys named in any of the four deletion lists, so that rows marked as
                // deleted are neither refreshed nor re-added. A string that matches no key finds
                // nothing to remove, and the Contains check then leaves the dictionary unchanged.
                if (DicToachNhan.Count > 0)
                {
                    foreach (string value in lstDeletedTK01)
                    {
                        KeyValuePair<Guid, int> keyValue = DicToachNhan.Where((KeyValuePair<Guid, int> o) => o.Key.ToString() == value).FirstOrDefault();
                        if (DicToachNhan.Contains(keyValue))
                        {
                            DicToachNhan.Remove(keyValue.Key);
                        }
                    }
                    foreach (string value2 in lstDeleteAll)
                    {
                        KeyValuePair<Guid, int> keyValue = DicToachNhan.Where((KeyValuePair<Guid, int> o) => o.Key.ToString() == value2).FirstOrDefault();
                        if (DicToachNhan.Contains(keyValue))
                        {
                            DicToachNhan.Remove(keyValue.Key);
                        }
                    }
                    foreach (string value3 in lstDeleteF11)
                    {
                        KeyValuePair<Guid, int> keyValue = DicToachNhan.Where((KeyValuePair<Guid, int> o) => o.Key.ToString() == value3).FirstOrDefault();
                        if (DicToachNhan.Contains(keyValue))
                        {
                            DicToachNhan.Remove(keyValue.Key);
                        }
                    }
                    foreach (string value4 in lstDeleteNapDuLieu)
                    {
                        KeyValuePair<Guid, int> keyValue = DicToachNhan.Where((KeyValuePair<Guid, int> o) => o.Key.ToString() == value4).FirstOrDefault();
                        if (DicToachNhan.Contains(keyValue))
                        {
                            DicToachNhan.Remove(keyValue.Key);
                        }
                    }
                }
                // Each TK01 row takes one of two paths. If its IDD02 is still a kept key, its
                // mapped columns are refreshed. If its IDD02 is non-empty but no longer kept, it
                // is treated as removed. A row with an empty IDD02 matches neither condition and
                // is left alone.
                foreach (UltraGridRow row2 in uG_TK01_959.Rows)
                {
                    if (row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value != null && !(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value is DBNull) && DicToachNhan.Any((KeyValuePair<Guid, int> o) => o.Key.ToString() == row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString()))
                    {
                        // Finds the D02 row for this key, applying the same filters as the first
                        // pass and comparing the CT50 string with the row's IDD02 string.
                        foreach (UltraGridRow rowD02 in ultraGridD02.Rows)
                        {
                            if (CheckEnumD02TS.IsColumnEdit(rowD02) && !string.IsNullOrEmpty(Convert.ToString(rowD02.Cells[HS_TK.TT].Value)) && rowD02.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value != null && !(rowD02.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value is DBNull) && ConvertProcess.StrNotNullOrEmpty(rowD02.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value.ToString()) && rowD02.Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value.ToString() == row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString())
                            {
                                foreach (KeyValuePair<string, string> item2 in dicMap_TK01_D02)
                                {
                                    // Copies only non-null, non-empty D02 values, so a blank D02
                                    // cell does not erase a value already in the TK01 row.
                                    if (rowD02.Cells[item2.Key].Value != null && !string.IsNullOrEmpty(rowD02.Cells[item2.Key].Value.ToString()))
                                    {
                                        row2.Cells[item2.Value].Value = rowD02.Cells[item2.Key].Value;
                                    }
                                }
                                // Only the first matching D02 row is applied, which agrees with
                                // the first-wins rule used when collecting keys.
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value != null && !(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value is DBNull) && ConvertProcess.StrNotNullOrEmpty(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString()) && DicToachNhan.All((KeyValuePair<Guid, int> o) => o.Key.ToString() != row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString()))
                        {
                            // A row with a positive stored ID has its ID queued in IdDelete. A row
                            // whose ID is null, DBNull or not positive is only dealt with in the
                            // grid.
                            if (row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.ID)].Value != null && !(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.ID)].Value is DBNull) && ConvertProcess.CastInt(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.ID)].Value) > 0)
                            {
                                string text = row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.ID)].Value.ToString();
                                int ID = int.Parse((string.IsNullOrEmpty(text)) ? "0" : text);
                                if (ID > 0)
                                {
                                    IdDelete.Add(ID);
                                }
                            }
                            // Collects the keys (STT values) whose detail lists must be reset to
                            // empty for this row.
                            Dictionary<int, IList<hs_TK01TS_po>> dictionaryEmply = new Dictionary<int, IList<hs_TK01TS_po>>();
                            // The body never indexes by j, so j only bounds the number of passes.
                            // After a removal, the decrement leaves j where it was while the key
                            // count shrinks by one, so a pass that removes an entry does not use
                            // up the loop. When _dictionaryhsChiTiet is empty the loop does not
                            // run, dictionaryEmply stays empty and no detail entry is added.
                            for (int j = 0; j < _dictionaryhsChiTiet.Keys.Count; j++)
                            {
                                bool isRemove = false;
                                int removeKey = 0;
                                // Marks the entry under the row's ID_Dto for removal when that key
                                // is positive and present.
                                if (uG_TK01_959.Rows.Count > 0 && !string.IsNullOrEmpty(row2.Cells["ID_Dto"].Value.ToString()) && (int)row2.Cells["ID_Dto"].Value > 0)
                                {
                                    if (_dictionaryhsChiTiet.ContainsKey((int)row2.Cells["ID_Dto"].Value))
                                    {
                                        isRemove = true;
                                        removeKey = (int)row2.Cells["ID_Dto"].Value;
                                    }
                                }
                                // A positive STT that is present overrides the ID_Dto choice. For
                                // example, with ID_Dto 5 and STT 3 both present, the first pass
                                // removes key 3 and a later pass removes key 5.
                                if (!string.IsNullOrEmpty(row2.Cells["STT"].Value.ToString()) && (int)row2.Cells["STT"].Value > 0)
                                {
                                    if (_dictionaryhsChiTiet.ContainsKey((int)row2.Cells["STT"].Value))
                                    {
                                        isRemove = true;
                                        removeKey = (int)row2.Cells["STT"].Value;
                                    }
                                    dictionaryEmply[(int)row2.Cells["STT"].Value] = new List<hs_TK01TS_po>();
                                }
                                else
                                {
                                    // A row with no STT is numbered from its grid position, so the
                                    // row at index 4 gets STT 5, and that number is used as its
                                    // detail key.
                                    row2.Cells["STT"].Value = row2.Index + 1;
                                    if (!dictionaryEmply.ContainsKey(row2.Index + 1))
                                    {
                                        dictionaryEmply[row2.Index + 1] = new List<hs_TK01TS_po>();
                                    }
                                }
                                if (isRemove)
                                {
                                    _dictionaryhsChiTiet.Remove(removeKey);
                                    j--;
                                }
                            }
                            // The Where keeps only collected keys that the detail dictionary does
                            // not already contain, so each is added once.
                            foreach (int item3 in dictionaryEmply.Keys.Where((int c) => !_dictionaryhsChiTiet.ContainsKey(c)))
                            {
                                _dictionaryhsChiTiet.Add(item3, new List<hs_TK01TS_po>());
                            }
                            lstIdRow.Add(row2.Index);
                        }
                    }
                    // Every TK01 row with an IDD02 counts as already present, including rows just
                    // treated as removed. Their keys are no longer kept, so they never suppress an
                    // addition.
                    if (row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value != null && !(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value is DBNull))
                    {
                        listID.Add(ConvertProcess.CastGuid(row2.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value));
                    }
                }
                // Adds one TK01 row for each kept D02 key that no TK01 row carries yet. The row is
                // filled from the D02 row whose index was stored with the key.
                using (Dictionary<Guid, int>.Enumerator enumerator7 = DicToachNhan.GetEnumerator())
                {
                    while (enumerator7.MoveNext())
                    {
                        KeyValuePair<Guid, int> idAdd = enumerator7.Current;
                        if (listID.All((Guid id) => id != idAdd.Key))
                        {
                            // ID_Dto 0 marks the row as not yet stored, and STT takes the next
                            // value of the form-wide _keyRow counter.
                            UltraGridRow rowAdd = uG_TK01_959.DisplayLayout.Bands[0].AddNew();
                            rowAdd.Cells["ID_Dto"].Value = 0;
                            UltraGridCell cell = rowAdd.Cells["STT"];
                            cell.Value = ++_keyRow;
                            foreach (KeyValuePair<string, string> item4 in dicMap_TK01_D02)
                            {
                                // Unlike the refresh path, this copies every mapped value,
                                // including empty ones.
                                rowAdd.Cells[item4.Value].Value = ultraGridD02.Rows[idAdd.Value].Cells[item4.Key].Value;
                            }
                            // Links the new row to its D02 source, so later calls see it as
                            // present and refresh it rather than adding it again.
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value = ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.CT50)].Value;
                            // Joins the district and province values, most specific first, with a
                            // dot. For example, HuyenKS "H1" and TinhKS "T1" give "H1.T1". If
                            // either part is DBNull, the result is DBNull.
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MaHuyen_KS)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.TinhKS)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HuyenKS)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HuyenKS)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.TinhKS)].Value.ToString()));
                            // Builds a three-part code in the order XaKS, HuyenKS, TinhKS, such as
                            // "X1.H1.T1". If any of the three parts is DBNull, the result is
                            // DBNull.
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MaXa_KS)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.XaKS)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.TinhKS)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HuyenKS)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.XaKS)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HuyenKS)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.TinhKS)].Value.ToString())));
                            // Applies the same rules as the KS codes to the HOKHAU columns: a
                            // two-part district code, then a three-part commune code.
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MaHuyen_HK)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUTINH)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUQUANHUYEN)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUQUANHUYEN)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUTINH)].Value.ToString()));
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MaXa_HK)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUPHUONGXA)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUQUANHUYEN)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUTINH)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUPHUONGXA)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUQUANHUYEN)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUTINH)].Value.ToString())));
                            // Applies the same rules to the DIACHI columns, in the order commune,
                            // district, province.
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MaHuyen_LH)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHIQUANHUYEN)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHITINH)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHIQUANHUYEN)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHITINH)].Value.ToString()));
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.MaXa_LH)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHIPHUONGXA)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHIQUANHUYEN)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHITINH)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHIPHUONGXA)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHIQUANHUYEN)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.DIACHITINH)].Value.ToString())));
                            // Joins MA_BV and MA_TINH as "MA_BV.MA_TINH", or gives DBNull if
                            // either part is DBNull.
                            rowAdd.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.NoiDangKCBBanDau)].Value = ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.MA_TINH)].Value == DBNull.Value) ? DBNull.Value : ((ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.MA_BV)].Value == DBNull.Value) ? (object)DBNull.Value : ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.MA_BV)].Value.ToString() + "." + ultraGridD02.Rows[idAdd.Value].Cells[property.NameProperty((hs_D02TS_959_dt x) => x.MA_TINH)].Value.ToString()));
                            // Activates the ID_Dto cell of the row just added.
                            ActivateCell(uG_TK01_959, rowAdd.Index, "ID_Dto");
                        }
                    }
                }
                // Lists the non-empty IDD02 values of TK01 rows whose key was not kept, which are
                // the candidates for removal from the grid.
                lstMaSo_CBraverix = new List<string>();
                foreach (UltraGridRow row3 in uG_TK01_959.Rows)
                {
                    bool exists = false;
                    foreach (KeyValuePair<Guid, int> item5 in DicToachNhan)
                    {
                        // Matches a row against the kept keys by string. An empty IDD02 never
                        // counts as kept.
                        if (row3.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString() == item5.Key.ToString() && !string.IsNullOrEmpty(row3.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString()))
                        {
                            exists = true;
                        }
                    }
                    if (!exists && ConvertProcess.StrNotNullOrEmpty(row3.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString()))
                    {
                        lstMaSo_CBraverix.Add(row3.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString());
                    }
                }
                if (lstMaSo_CBraverix.Count > 0)
                {
                    foreach (string item6 in lstMaSo_CBraverix)
                    {
                        foreach (UltraGridRow row4 in uG_TK01_959.Rows)
                        {
                            // A DBNull ID counts as 0. Only rows with ID 0 are removed from the
                            // grid; rows with a stored ID were already queued in IdDelete.
                            key = ((row4.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.ID)].Value != DBNull.Value) ? int.Parse(row4.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.ID)].Value.ToString()) : 0);
                            if (row4.Cells[mapName.NameProperty((hs_TK01TS_959_dt x) => x.IDD02)].Value.ToString() == item6 && key == 0)
                            {
                                // Deletes the row without a confirmation prompt. The break removes
                                // one row per listed value, and the list has one entry per
                                // unmatched row, so duplicate IDD02 values are all handled.
                                row4.Delete(false);
                                break;
                            }
                        }
                    }
                }
                // Calls Update on the last row so that its pending cell edits are committed.
                if (uG_TK01_959.Rows.Count > 0)
                {
                    uG_TK01_959.Rows[uG_TK01_959.Rows.Count - 1].Update();
                }
                // The back-to-back pair suspends painting and immediately resumes it.
                uG_TK01_959.BeginUpdate();
                uG_TK01_959.EndUpdate();
            }
            // Built even when ultraGridD02 is null. lstDeleteAll takes precedence over
            // lstDeleteF11: when lstDeleteAll is non-empty, lstDeleteF11 is left out of the
            // result.
            List<string> lstDeletedReturn = new List<string>();
            foreach (string item7 in lstDeleteNapDuLieu)
            {
                lstDeletedReturn.Add(item7);
            }
            if (lstDeleteAll.Count > 0)
            {
                foreach (string item8 in lstDeleteAll)
                {
                    lstDeletedReturn.Add(item8);
                }
            }
            else if (lstDeleteF11.Count > 0)
            {
                foreach (string item9 in lstDeleteF11)
                {
                    lstDeletedReturn.Add(item9);
                }
            }
            // The result is a new list, so the caller can change it without affecting the form's
            // deletion lists.
            return lstDeletedReturn;
        }

        /// <summary>Column key of the D02 grid read here: TT is the row-number column.</summary>
        private static class HS_TK
        {
            /// <summary>
            /// The same "STT" key is used as a literal for the TK01 grid's row-number column
            /// elsewhere in GetData.
            /// </summary>
            public const string TT = "STT";
        }
    }
}
