/*
 * Handles the grid of D07TS_595 declaration rows and their linked household members
 * (ThanhVien_595): saving, deleting, adding rows, copying from another declaration and importing
 * from Excel. Grid rows and members are tied by a generated ID_TK01 key drawn through RanDomGuid
 * and recorded in listkey. IdDelete and DanhSachTVDelete queue database IDs that the next
 * SaveDetail removes. listThanhVien holds members in memory until SaveDetail writes them with the
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.FrmUserControl
{
    public partial class D07TS_595 : FunctionControlHasGrid
    {
        #region Public Methods
        /// <summary>
        /// Saves only grid rows with SoThang_DongDu above 36, DaCoPhuLuc not equal to 30 and a
        /// non-empty STT. It then saves members and updates the declaration status. Any exception
        /// returns false, with nothing shown.
        /// </summary>
        protected override bool SaveDetail()
        {
            var listAddUpdate = new List<hs_D07TS_595>();
            var listAdd = new List<hs_D07TS_595>();
            PropertyDefault<hs_D07TS_595> inital;
            DataTable dataSource = (DataTable)uG_D07TS.DataSource;

            try
            {
                // Example: a row with SoThang_DongDu 40, DaCoPhuLuc "No" and STT "1" passes. A row
                // with SoThang_DongDu 36 is skipped.
                foreach (System.Data.DataRow row in dataSource.AsEnumerable().Where(r => ConvertProcess.ToDecimal(r["SoThang_DongDu"]) > 36 && ConvertProcess.ToDecimal(r["DaCoPhuLuc"]) != 30 && r["STT"].ToString() != ""))
                {
                    inital = new PropertyDefault<hs_D07TS_595>();
                    inital.Add(x => x.IdRef, int.Parse(IdRef));

                    var item = row.CreateEntity<hs_D07TS_595>(inital, "DanhSach_ThangThieu");
                    item.NgaySinh = item.NgaySinh.ToStringByCCNS(item.CCNS.ToInt());
                    item.MucDong = Trim0End(item.MucDong);
                    // A stored row (ID > 0) is saved only when its Select box is ticked. A new row
                    // (ID <= 0) is always saved. A stored row that is not ticked is left out of
                    // both lists.
                    if (item.ID > 0 && (bool)row["Select"])
                    {
                        listAdd.Add(item);
                    }
                    else if (item.ID <= 0)
                    {
                        listAddUpdate.Add(item);
                    }
                }
                if (listAdd.Count > 0)
                    listAddUpdate.AddRange(listAdd);
                if (listAddUpdate != null)
                    _hsD07TsDTSrv.AddUpdateDelete(listAddUpdate, IdDelete);

                // Members whose IdRef is still null are tied to the current declaration before
                // they are written.
                if (listThanhVien != null)
                {
                    foreach (var tv in listThanhVien.Where(l => l.IdRef == null))
                    {
                        tv.IdRef = int.Parse(IdRef);
                    }
                }
                _thanhvienSrv.AddUpdateDelete(listThanhVien, DanhSachTVDelete);
                issaved = true;
                // The status is Select when check is true and Lock otherwise. After this line
                // check stays true, so each later save in this instance sets Select.
                _ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? (int)eStatus.Select : (int)eStatus.Lock);
                check = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every D07TS row and every member stored under the current IdRef. It then clears
        /// the pending member-delete list, since those records no longer exist.
        /// </summary>
        protected override bool Delete()
        {
            bool result = true;
            try
            {
                _hsD07TsDTSrv.DeleteByIdRef(int.Parse(IdRef));
                _thanhvienSrv.DeleteAll(int.Parse(IdRef));
                DanhSachTVDelete = new List<int>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true even when DeleteRowGrid throws, after showing the exception.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(uG_D07TS);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }

        /// <summary>
        /// Appends a row to band 0 with Select unticked, then renumbers the rows through Stt.
        /// </summary>
        protected override bool InsertRow()
        {
            UltraGridRow row = uG_D07TS.DisplayLayout.Bands[0].AddNew();

            row.Cells["Select"].Value = 0;
            Stt();
            return true;
        }
        /// <summary>
        /// Copies the rows and members of declaration IdRefSaoChep into the current one. When
        /// khongXoa is true, the copies are appended to the current grid. Otherwise the grid is
        /// replaced, and every stored ID it held is queued in IdDelete for removal on save.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                var source = _hsD07TsDTSrv.GetAll_hs_D07TS_595_ByIDRef(IdRefSaoChep);
                DataTable dataSource;
                if (khongXoa)
                {
                    dataSource = (DataTable)uG_D07TS.DataSource;
                    var listTV = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                    // Appended members are re-pointed to the target declaration. Their IDs are not
                    // reset on this branch.
                    listTV.ForEach(c => c.IdRef = IdRef);
                    listThanhVien.AddRange(listTV);
                }
                else
                {
                    dataSource = GetTable();
                    foreach (UltraGridRow row in uG_D07TS.Rows)
                    {
                        string idNgVanThu_String = row.Cells[_mapName.NameProperty((hs_D07TS_595 _) => _.ID)].Value.ToString();
                        int idNgVanThu = int.Parse(string.IsNullOrEmpty(idNgVanThu_String) ? "0" : idNgVanThu_String);

                        if (idNgVanThu > 0) IdDelete.Add(idNgVanThu);
                    }

                    // On the replace branch, the member list becomes the source members with ID 0,
                    // so they are inserted as new records.
                    listThanhVien = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                    listThanhVien.ForEach(c => c.ID = 0);
                }
                if (source != null && source.Count > 0)
                {
                    int index = 1;
                    foreach (var item in source)
                    {
                        // Each copied row gets a fresh key that is not already in listkey. The key
                        // is recorded so later rows cannot reuse it.
                        key = RanDomGuid(listkey);
                        listkey.Add(key);
                        var row = dataSource.CreateRow<hs_D07TS_595>(item);
                        // Both codes must be present for the combined value. For example, Ma_BV
                        // "001" with MaTinh_BV "79" gives "001-79".
                        if (!ConvertProcess.IsNullOrEmpty(item.MaTinh_BV) && !ConvertProcess.IsNullOrEmpty(item.Ma_BV))
                            row[_mapName.NameProperty(_ => _.Ma_BV)] = item.Ma_BV + "-" + item.MaTinh_BV;

                        // ID 0 makes SaveDetail treat the copy as a new row. SoTT_TK01 numbers the
                        // copies from 1 in source order.
                        row[_mapName.NameProperty(_ => _.ID)] = 0;
                        row["DaCoPhuLuc"] = "Không";
                        row[_mapName.NameProperty(_ => _.ID_TK01)] = key;
                        row["SoTT_TK01"] = index;

                        dataSource.Rows.Add(row);
                        index++;
                        // Members that pointed at the source row's old ID_TK01 are moved to the
                        // new key. This keeps each member attached to its copied row.
                        foreach (ThanhVien_595 tv in listThanhVien.Where(t => t.Id_TK01 == item.ID_TK01))
                        {
                            tv.ID = 0;
                            tv.Id_TK01 = key;
                            tv.IdRef = IdRef;
                        }
                    }
                    uG_D07TS.DataSource = dataSource;
                }
                else
                    uG_D07TS.DataSource = dataSource;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            // The Closed handler is attached before the modal ShowDialog call, so it runs when the
            // copy dialog closes.
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            frm.ShowDialog();
        }
        public void NapDuLieu()
        {
            FrmReadExcel frm = new FrmReadExcel(KEY);
            // The import table is the grid schema plus the household and back-payment columns that
            // Excel rows may fill.
            DataTable dt = GetTable();
            dt.Columns.Add("HoTen_ChuHo", typeof(string));
            dt.Columns.Add("So_CCCD_ChuHo", typeof(string));
            dt.Columns.Add("Ho_ngheo", typeof(string));
            dt.Columns.Add("DanhSach_ThangThieu", typeof(string));
            dt.Columns.Add("SoTT_TK01", typeof(int));
            dt.Columns.Add("DaCoPhuLuc", typeof(string));
            dt.Columns.Add("LyDoDongThieu", typeof(string));
            dt.Columns.Add("TuThang_DongBu", typeof(string));
            dt.Columns.Add("DenThang_DongBu", typeof(string));
            dt.Columns.Add("TuThang_DongTiep", typeof(string));
            dt.Columns.Add("DenThang_DongTiep", typeof(string));
            dt.Columns.Add("SoTienTraNSNN", typeof(int));
            dt.Columns.Add("ThangPhaiDong", typeof(int));

            if (frm.ShowDialog(dt.Columns, 6, new string[] { "Select" }) == DialogResult.OK)
            {
                try
                {
                    // "Add new" in the reader dialog appends the rows. Otherwise the existing rows
                    // are replaced (deleteOld is true).
                    NapDuLieuTK01(frm.Table, !frm.AddNew, uG_D07TS, _mapName.NameProperty((hs_D07TS_595 _) => _.ID));
                    CapNhatStt(uG_D07TS);
                    // Imported data is marked unsaved.
                    issaved = false;
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }
        /// <summary>
        /// Turns Excel rows into grid rows plus members. A row with a HoTen starts a household. The
        /// rows after it with an empty HoTen are further members of that same household. Does
        /// nothing when dtExcel is null.
        /// </summary>
        protected void NapDuLieuTK01(DataTable dtExcel, bool deleteOld, UltraGrid grid, string nameColumnId)
        {
            if (dtExcel != null)
            {
                DataRow newRow;
                ThanhVien_595 item;
                DataTable dataSource;
                List<ThanhVien_595> listTV = new List<ThanhVien_595>();
                if (deleteOld)
                {
                    dataSource = GetTable();
                    // Queues the stored IDs of the current grid rows for deletion. Empty and "0"
                    // IDs belong to unsaved rows and are skipped. The member list also starts
                    // over.
                    if (grid.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in grid.Rows)
                        {
                            if (string.IsNullOrEmpty(row.Cells[nameColumnId].Value.ToString()))
                                continue;

                            if (row.Cells[nameColumnId].Value.ToString().Equals("0"))
                                continue;
                            IdDelete.Add(int.Parse(row.Cells[nameColumnId].Value.ToString()));
                        }
                    }
                    listThanhVien = new List<ThanhVien_595>();
                }
                else
                    dataSource = (DataTable)grid.DataSource;
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {
                    newRow = dataSource.NewRow();
                    // Every column of the target table is read by name from the Excel row, so
                    // dtExcel must carry all of those columns.
                    foreach (DataColumn column in newRow.Table.Columns)
                    {
                        newRow[column.ColumnName] = dtExcel.Rows[i][column.ColumnName];
                    }
                    key = RanDomGuid(listkey);
                    listkey.Add(key);
                    newRow[_mapName.NameProperty(_ => _.ID)] = 0;
                    newRow[_mapName.NameProperty(_ => _.ID_TK01)] = key;
                    newRow["DaCoPhuLuc"] = "No";
                    // listTV collects one household at a time. Clearing it does not touch members
                    // already copied into listThanhVien, because AddRange copies the references.
                    if (listTV != null && listTV.Count > 0)
                        listTV.Clear();
                    else
                        listTV = new List<ThanhVien_595>();
                    item = new ThanhVien_595();
                    if (GetThanhVien_595(dtExcel.Rows[i], item, listkey, key))
                    {
                        listTV.Add(item);
                    }
                    // Example: with HoTen values "A", "", "", "B" in rows 0 to 3, i = 0 gathers
                    // the members from rows 0, 1 and 2. The inner loop sets i to 2, so the outer
                    // loop continues at row 3.
                    if (i + 1 < dtExcel.Rows.Count && string.IsNullOrEmpty(dtExcel.Rows[i + 1][_mapName.NameProperty(_ => _.HoTen)].ToString()))
                    {
                        // j + 1 is read only while it stays in range. When a named row follows or
                        // the sheet ends, i moves to the last member row and the outer loop
                        // resumes after it.
                        for (int j = i + 1; j < dtExcel.Rows.Count; j++)
                        {
                            item = new ThanhVien_595();
                            if (GetThanhVien_595(dtExcel.Rows[j], item, listkey, key))
                            {
                                listTV.Add(item);
                            }
                            if (j + 1 >= dtExcel.Rows.Count || !string.IsNullOrEmpty(dtExcel.Rows[j + 1][_mapName.NameProperty(_ => _.HoTen)].ToString()))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                    // A household with any member, or with a head-of-household name, gets
                    // DaCoPhuLuc "30". SaveDetail's filter excludes rows with that value.
                    if (listTV.Count > 0 || !ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(_ => _.HoTen_ChuHo)]))
                        newRow[_mapName.NameProperty(_ => _.DaCoPhuLuc)] = "30";
                    else
                        newRow[_mapName.NameProperty(_ => _.DaCoPhuLuc)] = "No";
                    listThanhVien.AddRange(listTV);
                    // Only rows with a HoTen go into the grid. A leading row with an empty HoTen
                    // still adds its members to listThanhVien under a key that has no grid row.
                    if (!string.IsNullOrEmpty(newRow[_mapName.NameProperty(_ => _.HoTen)].ToString()))
                        dataSource.Rows.Add(newRow);
                }
                // The result is bound to uG_D07TS whatever grid was passed in. Stt then renumbers
                // the rows.
                uG_D07TS.DataSource = dataSource;
                Stt();
            }
        }
        #endregion Public Methods
        /// <summary>
        /// On an empty grid nothing is focused. Otherwise the first row's third cell is activated
        /// and opened for editing.
        /// </summary>
        public override void FocusElement()
        {
            if (uG_D07TS.Rows.Count() <= 0) return;
            uG_D07TS.Rows[0].Cells[2].Activate();
            uG_D07TS.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Turns off the grid's error event for bad cell input and ends edit mode instead of
        /// keeping the user in the cell.
        /// </summary>
        private void uG_D07TS_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
