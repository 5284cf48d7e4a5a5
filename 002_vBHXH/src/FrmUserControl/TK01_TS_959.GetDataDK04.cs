/*
 * Keeps the TK01 grid of this control in step with the rows of a DK04 grid, linked through a GUID
 * held in DK04's MapTK01 column and TK01's MapDK04 column. GetDataDK04 first normalises the DK04
 * rows and collects each linked GUID with its row index, then drops any GUID named in a deletion
 * list. It then refreshes linked TK01 rows, queues orphaned ones in IdDelete and
 * _dictionaryhsChiTiet, adds TK01 rows for new GUIDs and deletes TK01 rows whose GUID no longer
 * survives. Last, it turns the location codes on every TK01 row into hyphenated, parent-qualified
 * form and returns deletion keys built from the control's lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;

using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Linq;
using vBHXH.Base;
using nhibernateCor.Domain;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Takes the DK04 grid, a map from DK04 column key to TK01 column key, and a list of
        /// deleted link keys. It changes both grids and this control's fields IdDelete,
        /// _dictionaryhsChiTiet and _keyRow. It returns keys built only from lstDeleteNapDuLieu and
        /// either lstDeleteAll or lstDeleteF11. NoInlining keeps the JIT from inlining it into
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetDataDK04(UltraGrid ultraGridDK04, Dictionary<string, string> dicMap_TK01_DK04, List<string> lstDeletedTK01)
        {
            // DK04 cell keys are resolved from property expressions, so renaming a property on
            // hs_DK04_959_dt changes the column key looked up here.
            PropertyDefault<hs_DK04_959_dt> property = new PropertyDefault<hs_DK04_959_dt>();

            // With no DK04 grid, neither grid is touched and only the deletion keys are built and
            // returned.
            if (ultraGridDK04 != null)
            {
                // mapDK04 gathers every link GUID already present in TK01, so a new TK01 row is
                // added only for a GUID not yet linked.
                List<Guid> mapDK04 = new List<Guid>();
                // dicIDAdd maps each linked GUID to the index of the first DK04 row carrying it.
                // The index is read back later, and it stays valid because no DK04 rows are added
                // or removed in this method.
                Dictionary<Guid, int> dicIDAdd = new Dictionary<Guid, int>();
                List<int> lstRemove = new List<int>();

                foreach (UltraGridRow row in ultraGridDK04.Rows)
                {
                    // A DK04 row takes part only if both MapTK01 and HoTen are non-empty; other
                    // rows are neither linked nor normalised.
                    if (row.Cells[property.NameProperty(c => c.MapTK01)].Value != null && !(row.Cells[property.NameProperty(c => c.MapTK01)].Value is DBNull)
                        && ConvertProcess.StrNotNullOrEmpty(row.Cells[property.NameProperty(c => c.MapTK01)].Value.ToString()) && ConvertProcess.StrNotNullOrEmpty(row.Cells[property.NameProperty(c => c.HoTen)].Value.ToString()))
                    {
                        // The duplicate test compares string forms, so a second DK04 row with the
                        // same GUID keeps the first row's index; Add would otherwise throw on the
                        // repeated key.
                        bool isExistMap = false;
                        foreach (KeyValuePair<Guid, int> kv in dicIDAdd)
                        {
                            if (row.Cells[property.NameProperty(c => c.MapTK01)].Value.ToString() == kv.Key.ToString()) isExistMap = true;
                        }

                        if (!isExistMap) dicIDAdd.Add(ConvertProcess.CastGuid(row.Cells[property.NameProperty(c => c.MapTK01)].Value), row.Index);

                        // A PhuongAn value exactly two characters long is replaced by what
                        // CaseClass.GetTendm_PhuongAn_bhxhtn returns for it; values of any other
                        // length are left unchanged.
                        if (row.Cells[property.NameProperty(c => c.PhuongAn)].Value != null && row.Cells[property.NameProperty(c => c.PhuongAn)].Value.ToString().Count() == 2) row.Cells[property.NameProperty(c => c.PhuongAn)].Value = CaseClass.GetTendm_PhuongAn_bhxhtn(row.Cells[property.NameProperty(c => c.PhuongAn)].Value.ToString());
                        // Each HK, KS and LH province, district and commune cell is filled from
                        // TenTinh, TenHuyen or TenXa only when it is empty and the source is not,
                        // so a value already entered is never overwritten.
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Tinh_HK)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenTinh)].Value.ToString())) row.Cells[property.NameProperty(c => c.Tinh_HK)].Value = row.Cells[property.NameProperty(c => c.TenTinh)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Huyen_HK)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenHuyen)].Value.ToString())) row.Cells[property.NameProperty(c => c.Huyen_HK)].Value = row.Cells[property.NameProperty(c => c.TenHuyen)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Xa_HK)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenXa)].Value.ToString())) row.Cells[property.NameProperty(c => c.Xa_HK)].Value = row.Cells[property.NameProperty(c => c.TenXa)].Value;

                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Tinh_KS)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenTinh)].Value.ToString())) row.Cells[property.NameProperty(c => c.Tinh_KS)].Value = row.Cells[property.NameProperty(c => c.TenTinh)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Huyen_KS)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenHuyen)].Value.ToString())) row.Cells[property.NameProperty(c => c.Huyen_KS)].Value = row.Cells[property.NameProperty(c => c.TenHuyen)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Xa_KS)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenXa)].Value.ToString())) row.Cells[property.NameProperty(c => c.Xa_KS)].Value = row.Cells[property.NameProperty(c => c.TenXa)].Value;

                        // DiaChi_HK and DiaChi_LH both fall back to TenThon under the same
                        // empty-only rule.
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.DiaChi_HK)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenThon)].Value.ToString())) row.Cells[property.NameProperty(c => c.DiaChi_HK)].Value = row.Cells[property.NameProperty(c => c.TenThon)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.DiaChi_LH)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenThon)].Value.ToString())) row.Cells[property.NameProperty(c => c.DiaChi_LH)].Value = row.Cells[property.NameProperty(c => c.TenThon)].Value;

                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Tinh_LH)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenTinh)].Value.ToString())) row.Cells[property.NameProperty(c => c.Tinh_LH)].Value = row.Cells[property.NameProperty(c => c.TenTinh)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Huyen_LH)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenHuyen)].Value.ToString())) row.Cells[property.NameProperty(c => c.Huyen_LH)].Value = row.Cells[property.NameProperty(c => c.TenHuyen)].Value;
                        if (string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.Xa_LH)].Value.ToString()) && !string.IsNullOrEmpty(row.Cells[property.NameProperty(c => c.TenXa)].Value.ToString())) row.Cells[property.NameProperty(c => c.Xa_LH)].Value = row.Cells[property.NameProperty(c => c.TenXa)].Value;
                    }
                }

                // Any GUID whose string form appears in one of the four deletion lists is dropped
                // here, so its TK01 row is treated as orphaned in the next pass.
                if (dicIDAdd.Count > 0)
                {
                    foreach (string idRemove in lstDeletedTK01)
                    {
                        foreach (KeyValuePair<Guid, int> item in dicIDAdd)
                        {
                            if (idRemove == item.Key.ToString())
                            {
                                // Removing from a dictionary invalidates its enumerator, so the
                                // break leaves the inner loop before the next MoveNext would
                                // throw; at most one entry can match because keys are unique.
                                dicIDAdd.Remove(item.Key);
                                break;
                            }
                        }
                    }

                    // lstDeleteAll, lstDeleteF11 and lstDeleteNapDuLieu are fields of this control
                    // and are applied the same way as the parameter list.
                    foreach (string idRemove in lstDeleteAll)
                    {
                        foreach (KeyValuePair<Guid, int> item in dicIDAdd)
                        {
                            if (idRemove == item.Key.ToString())
                            {
                                dicIDAdd.Remove(item.Key);
                                break;
                            }
                        }
                    }

                    foreach (string idRemove in lstDeleteF11)
                    {
                        foreach (KeyValuePair<Guid, int> item in dicIDAdd)
                        {
                            if (idRemove == item.Key.ToString())
                            {
                                dicIDAdd.Remove(item.Key);
                                break;
                            }
                        }
                    }

                    foreach (string idRemove in lstDeleteNapDuLieu)
                    {
                        foreach (KeyValuePair<Guid, int> item in dicIDAdd)
                        {
                            if (idRemove == item.Key.ToString())
                            {
                                dicIDAdd.Remove(item.Key);
                                break;
                            }
                        }
                    }
                }

                // In the second pass, each TK01 row is either refreshed from its linked DK04 row
                // or, when its link is no longer in dicIDAdd, handled as orphaned.
                foreach (UltraGridRow row in uG_TK01_959.Rows)
                {
                    // Wrapping the row in an anonymous object gives the lambdas below a value
                    // captured for this iteration only.
                    var rv = new { ulgrTK01 = row };

                    if (rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value != null
                        && !(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value is DBNull) && dicIDAdd.Any(x => x.Key.ToString() == rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString()))
                    {
                        foreach (UltraGridRow rowDK04 in ultraGridDK04.Rows)
                        {
                            if (rowDK04.Cells[property.NameProperty(c => c.MapTK01)].Value != null
                                && !(rowDK04.Cells[property.NameProperty(c => c.MapTK01)].Value is DBNull)
                                && ConvertProcess.StrNotNullOrEmpty(rowDK04.Cells[property.NameProperty(c => c.MapTK01)].Value.ToString())
                                && rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString() == rowDK04.Cells[property.NameProperty(c => c.MapTK01)].Value.ToString())
                            {
                                // Each mapped column is copied (the dictionary key is the DK04
                                // column, the value is the TK01 column) only when the DK04 cell is
                                // non-empty, so a blank DK04 cell never clears TK01 data. Only the
                                // first matching DK04 row is used.
                                foreach (KeyValuePair<string, string> kv in dicMap_TK01_DK04)
                                {
                                    if (rowDK04.Cells[kv.Key].Value != null && !string.IsNullOrEmpty(rowDK04.Cells[kv.Key].Value.ToString()))
                                    {
                                        rv.ulgrTK01.Cells[kv.Value].Value = rowDK04.Cells[kv.Key].Value;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // This is the orphaned case: the row has a link, but its GUID was dropped
                        // or no DK04 row carries it. A row with an empty MapDK04 falls into
                        // neither branch and is left alone.
                        if (rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value != null && !(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value is DBNull)
                            && ConvertProcess.StrNotNullOrEmpty(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString()) && dicIDAdd.All(x => x.Key.ToString() != rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString()))
                        {
                            // Only an ID above zero is queued in IdDelete; a row whose ID is 0 or
                            // empty is not queued.
                            if (rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value != null && !(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value is DBNull) && ConvertProcess.CastInt(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value) > 0)
                            {
                                string id = rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value.ToString();
                                int idInt = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                                if (idInt > 0)
                                    IdDelete.Add(idInt);
                            }


                            // lstData collects the STT keys that will be added to
                            // _dictionaryhsChiTiet for this row.
                            Dictionary<int, IList<hs_TK01TS_po>> lstData = new Dictionary<int, IList<hs_TK01TS_po>>();

                            // Every pass tests the same row. The loop therefore stops at the first
                            // pass where the row's ID or STT is already a key of
                            // _dictionaryhsChiTiet; otherwise it records the row's STT. When
                            // _dictionaryhsChiTiet is empty, no pass runs.
                            for (int i = 0; i < _dictionaryhsChiTiet.Keys.Count; i++)
                            {
                                bool isExist = false;

                                // The int casts need the ID and STT cells to hold boxed ints.
                                // Example: ID 7 with key 7 present ends the loop with no key
                                // recorded.
                                if (this.uG_TK01_959.Rows.Count > 0)
                                    if (!string.IsNullOrEmpty(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value.ToString())
                                        && (int)rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value > 0
                                        && _dictionaryhsChiTiet.ContainsKey((int)rv.ulgrTK01.Cells[mapName.NameProperty(c => c.ID)].Value)
                                        )
                                    {
                                        isExist = true;
                                        break;
                                    }

                                if (!string.IsNullOrEmpty(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.STT)].Value.ToString()) && (int)rv.ulgrTK01.Cells[mapName.NameProperty(c => c.STT)].Value > 0)
                                {
                                    if (_dictionaryhsChiTiet.ContainsKey((int)rv.ulgrTK01.Cells[mapName.NameProperty(c => c.STT)].Value))
                                    {
                                        isExist = true;
                                        break;
                                    }
                                    else
                                    {
                                        lstData[(int)rv.ulgrTK01.Cells[mapName.NameProperty(c => c.STT)].Value] = new List<hs_TK01TS_po>();
                                    }
                                }
                                else
                                {
                                    // An empty or non-positive STT is replaced by the row position
                                    // plus one, e.g. the row at index 4 gets STT 5, and that value
                                    // becomes the key.
                                    rv.ulgrTK01.Cells[mapName.NameProperty(c => c.STT)].Value = rv.ulgrTK01.Index + 1;

                                    if (!lstData.ContainsKey(rv.ulgrTK01.Index + 1)) lstData[rv.ulgrTK01.Index + 1] = new List<hs_TK01TS_po>();
                                }

                                if (isExist)
                                {
                                    _dictionaryhsChiTiet.Remove(_dictionaryhsChiTiet.Keys.ElementAt(i));
                                    i--;
                                }
                            }

                            // Keys not already present get an empty list, so _dictionaryhsChiTiet
                            // ends up holding the row's STT unless the loop stopped early.
                            foreach (int itemAdd in lstData.Keys.Where(k => !_dictionaryhsChiTiet.ContainsKey(k)))
                            {
                                _dictionaryhsChiTiet.Add(itemAdd, new List<hs_TK01TS_po>());
                            }

                            lstRemove.Add(rv.ulgrTK01.Index);
                        }
                    }

                    // Every TK01 row with a non-null link is recorded, whether orphaned or not, so
                    // no second row is added for a GUID that is already linked.
                    if (rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value != null && !(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value is DBNull))
                    {
                        mapDK04.Add(ConvertProcess.CastGuid(rv.ulgrTK01.Cells[mapName.NameProperty(c => c.MapDK04)].Value));
                    }
                }

                // The third pass adds a TK01 row for each surviving GUID that no TK01 row links
                // yet.
                foreach (KeyValuePair<Guid, int> idAdd in dicIDAdd)
                {
                    var rw = new { idAdd };

                    if (mapDK04.All(g => g != rw.idAdd.Key))
                    {
                        // The new row gets ID 0 and STT from the control's _keyRow counter,
                        // incremented first: _keyRow 12 gives STT 13 and leaves the counter at 13.
                        UltraGridRow oRow = this.uG_TK01_959.DisplayLayout.Bands[0].AddNew();
                        oRow.Cells[mapName.NameProperty(c => c.ID)].Value = 0;
                        oRow.Cells[mapName.NameProperty(c => c.STT)].Value = ++_keyRow;
                        UltraGridRow rowDK04 = ultraGridDK04.Rows[rw.idAdd.Value];
                        // Unlike the refresh path, all mapped columns are copied, empty values
                        // included.
                        foreach (KeyValuePair<string, string> kv in dicMap_TK01_DK04)
                        {
                            oRow.Cells[kv.Value].Value = rowDK04.Cells[kv.Key].Value;
                        }

                        // Setting MapDK04 to the DK04 row's MapTK01 links the new row, so a later
                        // call refreshes it instead of adding another.
                        oRow.Cells[mapName.NameProperty(c => c.MapDK04)].Value = rowDK04.Cells[property.NameProperty(c => c.MapTK01)].Value;

                        ActivateCell(uG_TK01_959, oRow.Index, mapName.NameProperty(c => c.NgayCungCapTT));
                    }
                }

                // The fourth pass collects the MapDK04 of every TK01 row whose non-empty link is
                // not a surviving GUID. A key shared by two rows is collected twice, and each
                // occurrence deletes one row.
                List<string> lstDeleted = new List<string>();
                foreach (UltraGridRow row in uG_TK01_959.Rows)
                {
                    bool isExist = false;
                    foreach (KeyValuePair<Guid, int> kv in dicIDAdd)
                    {
                        if (row.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString() == kv.Key.ToString() && !string.IsNullOrEmpty(row.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString())) isExist = true;
                    }

                    if (!isExist && ConvertProcess.StrNotNullOrEmpty(row.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString()))
                    {
                        lstDeleted.Add(row.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString());
                    }
                }

                if (lstDeleted.Count > 0)
                {
                    foreach (string mapkey in lstDeleted)
                    {
                        foreach (UltraGridRow row in uG_TK01_959.Rows)
                        {
                            if (row.Cells[mapName.NameProperty(c => c.MapDK04)].Value.ToString() == mapkey)
                            {
                                // Delete(false) removes the row without the grid's delete
                                // confirmation. The break ends enumeration of Rows right after the
                                // collection changed.
                                row.Delete(false);
                                break;
                            }
                        }
                    }
                }

                // Update on the last row commits its pending cell edits, such as those of a row
                // just added.
                if (uG_TK01_959.Rows.Count > 0) uG_TK01_959.Rows[uG_TK01_959.Rows.Count - 1].Update();

                // Codes get their parent code appended after a hyphen. The Contains("-") test
                // leaves an already-composed value as it is, so repeated calls do not append
                // again, and an empty or DBNull cell (whose ToString is "") is skipped.
                foreach (UltraGridRow row in uG_TK01_959.Rows)
                {
                    string huyenql = row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString().Contains("-") && huyenql != "")
                    {
                        // The district gets "-" plus the province code: MaHuyen_KS "001" with
                        // MaTinh_KS "01" becomes "001-01". If the province is DBNull, the district
                        // is set to DBNull.
                        row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value = (row.Cells[mapName.NameProperty(c => c.MaTinh_KS)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaTinh_KS)].Value.ToString()) : System.DBNull.Value;
                    }
                    string xa = row.Cells[mapName.NameProperty(c => c.MaXa_KS)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.MaXa_KS)].Value.ToString().Contains("-") && xa != "")
                    {
                        // The commune is composed after the district, so it appends the
                        // already-composed district: MaXa_KS "00004" becomes "00004-001-01" in the
                        // example above. Swapping these two steps changes the stored format.
                        row.Cells[mapName.NameProperty(c => c.MaXa_KS)].Value = (row.Cells[mapName.NameProperty(c => c.MaXa_KS)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaTinh_KS)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.MaXa_KS)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString()) : System.DBNull.Value;
                    }

                    // The HK and LH code pairs follow the same district-then-commune order.
                    huyenql = row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString().Contains("-") && huyenql != "")
                    {
                        row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value = (row.Cells[mapName.NameProperty(c => c.MaTinh_HK)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaTinh_HK)].Value.ToString()) : System.DBNull.Value;
                    }
                    xa = row.Cells[mapName.NameProperty(c => c.MaXa_HK)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.MaXa_HK)].Value.ToString().Contains("-") && xa != "")
                    {
                        row.Cells[mapName.NameProperty(c => c.MaXa_HK)].Value = (row.Cells[mapName.NameProperty(c => c.MaXa_HK)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaTinh_HK)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.MaXa_HK)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaHuyen_HK)].Value.ToString()) : System.DBNull.Value;
                    }

                    huyenql = row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString().Contains("-") && huyenql != "")
                    {
                        row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value = (row.Cells[mapName.NameProperty(c => c.MaTinh_LH)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaTinh_LH)].Value.ToString()) : System.DBNull.Value;
                    }
                    xa = row.Cells[mapName.NameProperty(c => c.MaXa_LH)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.MaXa_LH)].Value.ToString().Contains("-") && xa != "")
                    {
                        row.Cells[mapName.NameProperty(c => c.MaXa_LH)].Value = (row.Cells[mapName.NameProperty(c => c.MaXa_LH)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaTinh_LH)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.MaXa_LH)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaHuyen_LH)].Value.ToString()) : System.DBNull.Value;
                    }
                    // NoiDangKCBBanDau is qualified with MaTinhBenhVien in the same way.
                    huyenql = row.Cells[mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value.ToString();
                    if (!row.Cells[mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value.ToString().Contains("-") && huyenql != "")
                    {
                        row.Cells[mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value = (row.Cells[mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value != System.DBNull.Value && row.Cells[mapName.NameProperty(c => c.MaTinhBenhVien)].Value != System.DBNull.Value)
                            ? (object)(row.Cells[mapName.NameProperty(c => c.NoiDangKCBBanDau)].Value.ToString() + "-" + row.Cells[mapName.NameProperty(c => c.MaTinhBenhVien)].Value.ToString()) : System.DBNull.Value;
                    }
                }
                // BeginUpdate is followed at once by EndUpdate, so nothing is left suspended and
                // the grid can redraw after the edits above.
                uG_TK01_959.BeginUpdate();
                uG_TK01_959.EndUpdate();
            }

            // The returned keys are lstDeleteNapDuLieu first, then lstDeleteAll when it has
            // entries, otherwise lstDeleteF11. lstDeletedTK01 is not included, and this runs even
            // when there is no DK04 grid.
            List<string> lstMap = new List<string>();
            foreach (string key in lstDeleteNapDuLieu) lstMap.Add(key);
            if (lstDeleteAll.Count > 0)
            {
                foreach (string key in lstDeleteAll) lstMap.Add(key);
            }
            else
            {
                if (lstDeleteF11.Count > 0)
                {
                    foreach (string key in lstDeleteF11) lstMap.Add(key);
                }
            }
            return lstMap;
        }
    }
}
