/*
 * Synchronizes the main grid uG_TK01_959 with the rows of a DK05 grid and returns a list of ids to
 * delete. First it gathers the DK05 rows that carry a link id, then drops any link id found in the
 * four delete lists. Next, each main row is either refreshed from its DK05 row, or queued for
 * removal with its entry in _dictionaryhsChiTiet adjusted. DK05 links that have no main row yet
 * get a new row. Finally, rows whose link is gone are deleted, region code cells get a 999 suffix,
 * and the id list is built from the delete fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using log4net;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System.Linq;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Takes the DK05 grid, a map from DK05 column keys to main-grid column keys, and the TK01
        /// ids the caller already deleted. If the grid is null, all grid work is skipped, but the
        /// returned list is still built from lstDeleteNapDuLieu, lstDeleteAll and lstDeleteF11.
        /// Along the way it writes to uG_TK01_959, IdDelete, _dictionaryhsChiTiet and _keyRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetDataDK05(UltraGrid ultraGridDK05, Dictionary<string, string> dicMap_TK01_DK05, List<string> lstDeletedTK01)
        {
            // properties turns property selectors of hs_DK05TS_959_dt into the keys used to index
            // DK05 cells. mapName plays the same role for the main grid.
            PropertyDefault<hs_DK05TS_959_dt> properties = new PropertyDefault<hs_DK05TS_959_dt>();
            if (ultraGridDK05 != null)
            {
                // Link ids already present in the main grid. It is filled during the main-row pass
                // and read when deciding which DK05 links still need a new row.
                List<Guid> lstTK05Add = new List<Guid>();
                // Maps each DK05 link id (MapTK01) to the index of its first qualifying DK05 row.
                // After the delete filtering, its keys are the links the main grid should hold.
                Dictionary<Guid, int> dicTK05Add = new Dictionary<Guid, int>();

                List<int> lstEditHSChiTiet = new List<int>();
                foreach (UltraGridRow row in ultraGridDK05.Rows)
                {
                    // DK05 rows with no STT_MA value are skipped entirely and never contribute a
                    // link.
                    if (string.IsNullOrEmpty(Convert.ToString(row.Cells[CommonData.STT_MA].Value)))
                    {
                        continue;
                    }
                    // A row qualifies only if MapTK01 is non-empty and CT02 is also non-empty. A
                    // linked row with an empty CT02 is therefore treated as unlinked, and a main
                    // row pointing at it falls into the removal branch below.
                    if (row.Cells[properties.NameProperty(c => c.MapTK01)].Value != null && !(row.Cells[properties.NameProperty(c => c.MapTK01)].Value is DBNull) && ConvertProcess.StrNotNullOrEmpty(row.Cells[properties.NameProperty(c => c.MapTK01)].Value.ToString())
                        && ConvertProcess.StrNotNullOrEmpty(row.Cells[properties.NameProperty(c => c.CT02)].Value.ToString()))
                    {
                        // Only the first DK05 row carrying a given MapTK01 is kept. Its row index
                        // is stored so the row added for it below copies from that exact row.
                        bool isContinue = false;
                        foreach (KeyValuePair<Guid, int> item in dicTK05Add)
                        {
                            if (row.Cells[properties.NameProperty(c => c.MapTK01)].Value.ToString() == item.Key.ToString())
                                isContinue = true;
                        }
                        if (!isContinue)
                        {
                            dicTK05Add.Add(ConvertProcess.CastGuid(row.Cells[properties.NameProperty(c => c.MapTK01)].Value), row.Index);
                        }                            
                    }
                }
                // The delete lists are consulted only when some link was found. An id that appears
                // in lstDeletedTK01, lstDeleteAll, lstDeleteF11 or lstDeleteNapDuLieu removes that
                // link, so its main row is handled as removed below.
                if (dicTK05Add.Count > 0)
                {
                    foreach (string itemId in lstDeletedTK01)
                    {
                        foreach (var itemIdAdd in dicTK05Add)
                        {
                            if (itemId == itemIdAdd.Key.ToString())
                            {
                                // The break right after Remove leaves the inner loop before its
                                // enumerator would see the changed dictionary, so each listed id
                                // removes at most one entry.
                                dicTK05Add.Remove(itemIdAdd.Key);
                                break;
                            }
                        }                      
                    }
                    foreach (string itemId in lstDeleteAll)
                    {
                        foreach (var itemIdAdd in dicTK05Add)
                        {
                            if (itemId == itemIdAdd.Key.ToString())
                            {
                                dicTK05Add.Remove(itemIdAdd.Key);
                                break;
                            }
                        }
                    }
                    foreach (string itemId in lstDeleteF11)
                    {
                        foreach (var itemIdAdd in dicTK05Add)
                        {
                            if (itemId == itemIdAdd.Key.ToString())
                            {
                                dicTK05Add.Remove(itemIdAdd.Key);
                                break;
                            }
                        }
                    }
                    foreach (string itemId in lstDeleteNapDuLieu)
                    {
                        foreach (var itemIdAdd in dicTK05Add)
                        {
                            if (itemId == itemIdAdd.Key.ToString())
                            {
                                dicTK05Add.Remove(itemIdAdd.Key);
                                break;
                            }
                        }
                    }
                }

                // Each main-grid row falls into one of three cases. A link still in dicTK05Add
                // gets its fields refreshed. A non-empty link not in dicTK05Add marks the row for
                // removal. An empty link is left alone apart from the lstTK05Add collection below.
                foreach (UltraGridRow row in uG_TK01_959.Rows)
                {
                    // Refresh branch: the row's MapDK05 text equals a surviving link.
                    if (row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value != null && !(row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value is DBNull) &&
                        dicTK05Add.Any(x => x.Key.ToString() == row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString()))
                    {
                        var rowTk = row;
                        foreach (UltraGridRow tk01 in ultraGridDK05.Rows)
                        {
                            // Unlike the collection pass, the source row must also pass
                            // CheckEnumD02TS.IsColumnEdit. The copy therefore comes from the first
                            // editable DK05 row with this link, which need not be the row index
                            // stored in dicTK05Add.
                            if (!CheckEnumD02TS.IsColumnEdit(tk01) || string.IsNullOrEmpty(Convert.ToString(tk01.Cells[CommonData.STT_MA].Value)))
                            {
                                continue;
                            }
                            if (tk01.Cells[properties.NameProperty(c => c.MapTK01)].Value != null
                                && !(tk01.Cells[properties.NameProperty(c => c.MapTK01)].Value is DBNull)
                                && ConvertProcess.StrNotNullOrEmpty(tk01.Cells[properties.NameProperty(c => c.MapTK01)].Value.ToString())
                                && rowTk.Cells[this.mapName.NameProperty(m => m.MapDK05)].Value.ToString() == tk01.Cells[properties.NameProperty(c => c.MapTK01)].Value.ToString())
                            {
                                foreach (var item in dicMap_TK01_DK05)
                                {
                                    // Only non-null, non-empty source values are copied, so a
                                    // blank DK05 cell leaves the main cell's current value in
                                    // place. Keys of dicMap_TK01_DK05 index the DK05 row; its
                                    // values index the main row.
                                    if (tk01.Cells[item.Key].Value != null && !string.IsNullOrEmpty(tk01.Cells[item.Key].Value.ToString()))
                                    {
                                        rowTk.Cells[item.Value].Value = tk01.Cells[item.Key].Value;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // update danh sach chi tiet
                        if (row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value != null && !(row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value is DBNull) && ConvertProcess.StrNotNullOrEmpty(row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString())
                            && dicTK05Add.All(x => x.Key.ToString() != row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString()))
                        {
                            // Removal branch. A row whose ID is above zero has that ID queued in
                            // IdDelete. A row with an empty or zero ID only goes through the
                            // detail bookkeeping that follows.
                            if (row.Cells[this.mapName.NameProperty(c => c.ID)].Value != null && !(row.Cells[this.mapName.NameProperty(c => c.ID)].Value is DBNull) && ConvertProcess.CastInt(row.Cells[this.mapName.NameProperty(c => c.ID)].Value) > 0)
                            {
                                var str = row.Cells[this.mapName.NameProperty(c => c.ID)].Value.ToString();
                                int idDelete = int.Parse(string.IsNullOrEmpty(str) ? "0" : str);
                                if (idDelete > 0)
                                 IdDelete.Add(idDelete);
                                
                            }
                            
                            // Collects keys that need an empty detail list in _dictionaryhsChiTiet
                            // once the loop below ends.
                            Dictionary<int, IList<hs_TK01TS_po>> dicHsChiTietAdd = new Dictionary<int, IList<hs_TK01TS_po>>();
                            // Each pass re-checks the same row. If the detail dictionary holds the
                            // row's IDCHA_MA key, or else its STT_MA key, that entry is removed
                            // and break ends the whole loop. Otherwise the STT_MA key is recorded.
                            // Example: with STT_MA 7 and keys {3,7}, key 7 is removed and {3}
                            // remains. With STT_MA 9 the result is {3,7,9}. If
                            // _dictionaryhsChiTiet is empty, the body never runs.
                            for(int i =0; i<_dictionaryhsChiTiet.Keys.Count;i++)
                            {
                                bool isDK01Exist = false;
                                if (uG_TK01_959.Rows.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(row.Cells[CommonData.IDCHA_MA].Value.ToString()) && (int)row.Cells[CommonData.IDCHA_MA].Value > 0
                                        && _dictionaryhsChiTiet.ContainsKey((int)row.Cells[CommonData.IDCHA_MA].Value))
                                    {
                                        isDK01Exist = true;
                                        this._dictionaryhsChiTiet.Remove((int)row.Cells[CommonData.IDCHA_MA].Value);
                                        break;
                                    }
                                    else if (!string.IsNullOrEmpty(row.Cells[CommonData.STT_MA].Value.ToString()) && (int)row.Cells[CommonData.STT_MA].Value > 0)
                                    {
                                        if(_dictionaryhsChiTiet.ContainsKey((int)row.Cells[CommonData.STT_MA].Value))
                                        {
                                            isDK01Exist = true;
                                            this._dictionaryhsChiTiet.Remove((int)row.Cells[CommonData.STT_MA].Value);
                                            break;
                                        }
                                        dicHsChiTietAdd[(int)row.Cells[CommonData.STT_MA].Value] = new List<hs_TK01TS_po>();
                                    }
                                    else
                                    {
                                        // When STT_MA is empty or not positive, the row is given
                                        // Index + 1 as its key; the row at index 4 gets 5.
                                        row.Cells[CommonData.STT_MA].Value = row.Index + 1;
                                        if (!dicHsChiTietAdd.ContainsKey(row.Index + 1))
                                            dicHsChiTietAdd[row.Index + 1] = new List<hs_TK01TS_po>();
                                    }
                                }
                                if (isDK01Exist)
                                {
                                    this._dictionaryhsChiTiet.Remove(this._dictionaryhsChiTiet.Keys.ElementAt(i));
                                    i--;
                                }
                            }
                            // Only keys not already present receive a fresh empty list, so
                            // existing detail lists are not overwritten here.
                            foreach (var item in dicHsChiTietAdd.Keys.Where(c => !this._dictionaryhsChiTiet.ContainsKey(c)))
                            {
                                this._dictionaryhsChiTiet.Add(item, new List<hs_TK01TS_po>());
                            }
                            lstEditHSChiTiet.Add(row.Index);
                        }
                    }
                    // Every linked id in the main grid is collected, including refreshed ones.
                    // The loop below then adds rows only for DK05 links that have no main row yet.
                    if (row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value != null && !(row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value is DBNull))
                    {
                        lstTK05Add.Add(ConvertProcess.CastGuid(row.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value));
                    }
                }
                // DK05 links that survived filtering but are missing from lstTK05Add get a new
                // main row.
                foreach (var itemd01 in dicTK05Add)
                {
                    // add row trong grid tre tinh tk01
                    if (lstTK05Add.All(c => c != itemd01.Key))
                    {
                        var rowNew = uG_TK01_959.DisplayLayout.Bands[0].AddNew();
                        rowNew.Cells[CommonData.IDCHA_MA].Value = 0;
                        // Pre-increment means _keyRow always holds the last STT_MA handed out. If
                        // it is 12, the new row gets 13 and the field stays at 13.
                        rowNew.Cells[CommonData.STT_MA].Value = ++_keyRow;
                       
                        // The row index stored during collection picks the source row. Unlike the
                        // refresh path, every mapped value is copied here, null or empty ones
                        // included.
                        UltraGridRow rowTK05 = ultraGridDK05.Rows[itemd01.Value];
                        foreach (var item in dicMap_TK01_DK05)
                        {
                            rowNew.Cells[item.Value].Value = rowTK05.Cells[item.Key].Value;
                        }
                        // Writing the link id into MapDK05 makes later calls match this row in the
                        // refresh branch rather than add it again.
                        rowNew.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value = rowTK05.Cells[properties.NameProperty(c => c.MapTK01)].Value;
                        ActivateCell(uG_TK01_959, rowNew.Index, this.mapName.NameProperty(c => c.NameTinh));
                    }
                }
                // check xem da duoc nhap trong grid k
                List<string> lstMa = new List<string>();
                // Second removal pass. Every main row with a non-empty MapDK05 outside dicTK05Add
                // has its link text collected, including rows already queued by the removal branch
                // above.
                foreach (UltraGridRow itemd05 in uG_TK01_959.Rows)
                {
                    bool isContinue = false;
                    // A DBNull MapDK05 yields empty text, so such rows are neither matched nor
                    // collected.
                    if (dicTK05Add.Any(x => x.Key.ToString() == itemd05.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString()))
                    {
                        isContinue = true;
                    }
                    if (!isContinue && ConvertProcess.StrNotNullOrEmpty(itemd05.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString()))
                    {
                       lstMa.Add(itemd05.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString());
                    }
                }
                if (lstMa.Count > 0)
                {
                    // Each collected link deletes only the first row that holds it. Two rows
                    // sharing one stale link put two entries in lstMa, so both are deleted.
                    // Delete(false) removes the row without a confirmation prompt. The break stops
                    // enumerating Rows once that collection has changed.
                    foreach (var itemMa in lstMa)
                    {
                        foreach (UltraGridRow itemd05 in uG_TK01_959.Rows)
                        {
                            if (itemd05.Cells[this.mapName.NameProperty(c => c.MapDK05)].Value.ToString() == itemMa)
                            {
                                itemd05.Delete(false);
                                break;
                            }
                        }
                    }
                }

                // Commits the last row's pending cell edits, such as those made on a row just
                // added with AddNew.
                if (uG_TK01_959.Rows.Count > 0)
                    uG_TK01_959.Rows[uG_TK01_959.Rows.Count-1].Update();

                // Painting is suspended while the suffix pass rewrites many cells. EndUpdate after
                // the pass must always follow.
                uG_TK01_959.BeginUpdate();
                // ltH holds the cell text. A DBNull cell yields an empty string, so cells without
                // a value are skipped.
                string ltH;
                foreach (UltraGridRow row in uG_TK01_959.Rows)
                {
                    ltH = row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString();
                    // A code that is non-empty and does not contain 000 is rewritten as itself +
                    // 999 + its parent code, or as DBNull when the parent is DBNull. Example:
                    // MaHuyen_KS 12 with MaTinh_KS 3 becomes 129993. A value such as 12000 is left
                    // unchanged.
                    if (!row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value = row.Cells[this.mapName.NameProperty(c => c.MaTinh_KS)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaTinh_KS)].Value.ToString())
                            : DBNull.Value;
                    }
                    // This reads MaHuyen_KS after the rewrite above on the same row, so the suffix
                    // is the already combined value. Xa 45 with huyen 129993 becomes 45999129993.
                    // Moving this block above the huyen block would change the result.
                    ltH = row.Cells[this.mapName.NameProperty(c => c.MaXa_KS)].Value.ToString();
                    if (!row.Cells[this.mapName.NameProperty(c => c.MaXa_KS)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.MaXa_KS)].Value = row.Cells[this.mapName.NameProperty(c => c.MaXa_KS)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaTinh_KS)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.MaXa_KS)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString())
                            : DBNull.Value;
                    }
                    // Same rule for the HK huyen code, with MaTinh_HK as its parent.
                    ltH = row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString();
                    if (!row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value = row.Cells[this.mapName.NameProperty(c => c.MaTinh_HK)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaTinh_HK)].Value.ToString())
                            : DBNull.Value;
                    }
                    // Runs after the HK huyen rewrite, for the same reason as the KS xa code.
                    ltH = row.Cells[this.mapName.NameProperty(c => c.MaXa_HK)].Value.ToString();
                    if (!row.Cells[this.mapName.NameProperty(c => c.MaXa_HK)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.MaXa_HK)].Value = row.Cells[this.mapName.NameProperty(c => c.MaXa_HK)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaTinh_HK)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.MaXa_HK)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString())
                            : DBNull.Value;
                    }
                    // Same rule for the LH huyen code, with MaTinh_LH as its parent.
                    ltH = row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString();
                    if (!row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value = row.Cells[this.mapName.NameProperty(c => c.MaTinh_LH)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaTinh_LH)].Value.ToString())
                            : DBNull.Value;
                    }
                    // Runs after the LH huyen rewrite, for the same reason as the KS xa code.
                    ltH = row.Cells[this.mapName.NameProperty(c => c.MaXa_LH)].Value.ToString();
                    if (!row.Cells[this.mapName.NameProperty(c => c.MaXa_LH)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.MaXa_LH)].Value = row.Cells[this.mapName.NameProperty(c => c.MaXa_LH)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaTinh_LH)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.MaXa_LH)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString())
                            : DBNull.Value;
                    }
                    // NoiDangKCBBanDau follows the same rule, with MaTinhBenhVien as its only
                    // parent code.
                    ltH = row.Cells[this.mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value.ToString();
                    if (!row.Cells[this.mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value.ToString().Contains("000") && ltH != "")
                    {
                        row.Cells[this.mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value = row.Cells[this.mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value != DBNull.Value && row.Cells[this.mapName.NameProperty(c => c.MaTinhBenhVien)].Value != DBNull.Value
                            ? (object)(row.Cells[this.mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value.ToString() + "999" + row.Cells[this.mapName.NameProperty(c => c.MaTinhBenhVien)].Value.ToString())
                            : DBNull.Value;
                    }
                }
                uG_TK01_959.EndUpdate();
            }
            // This part also runs when the DK05 grid is null. The result always starts with
            // lstDeleteNapDuLieu. If lstDeleteAll is non-empty, it is used instead of lstDeleteF11
            // rather than alongside it. Example: NapDuLieu [a], All [] and F11 [b] give [a, b];
            // with All [c] the result is [a, c]. lstDeletedTK01 is never part of the result.
            List<string> lstIdDelete = new List<string>();
            foreach (string itemId in lstDeleteNapDuLieu)
                lstIdDelete.Add(itemId);
            if (lstDeleteAll.Count > 0)
            {
                foreach (string itemId in lstDeleteAll)
                    lstIdDelete.Add(itemId);
            }
            else
            {
                if (lstDeleteF11.Count > 0)
                {
                    foreach (string itemId in lstDeleteF11)
                        lstIdDelete.Add(itemId);
                }
            }
            return lstIdDelete;
        }
    }
}
