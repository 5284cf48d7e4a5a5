/*
 * The code keeps the editable grid ugDanhSach in order: it numbers rows, adds and deletes rows,
 * and fills the grid by copying another declaration's data. Stt treats every row that
 * CheckEnumD02TS595.IsColumnEdit rejects as a locked group header and numbers the editable rows
 * beneath it. The delete paths put positive row IDs into IdDelete and then call TinhCong(true).
 * SaoChep builds a new _tableNhanSu from the template rows stored under IdRef -1, puts the copied
 * rows into each editable group, and binds the table to the grid before CustomGrid runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor;

namespace vBHXH
{
    public partial class D02TS_595 : Base.FunctionControlHasGrid
    {
        #region Event
        /// <summary>
        /// Walks the rows top to bottom with a counter that each header row resets, and keeps that
        /// header's CT01 text as a prefix. For example, a header whose CT01 is "A" followed by two
        /// editable rows gives "A + 1" and "A + 2". Editable rows before any header, or under a
        /// header with empty CT01, get just "1", "2".
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int cnt = ugDanhSach.Rows.Count;
                if (cnt <= 0) return;
                int stt = 0;

                String hoten = "";
                foreach (var row in ugDanhSach.Rows)
                {
                    // CT01 is converted to text on every row, headers included. Any exception is
                    // caught below and shown, and the rows after it stay unnumbered.
                    string test = row.Cells[_mapName.NameProperty(x => x.CT01)].Value.ToString();
                    if (CheckEnumD02TS595.IsColumnEdit(row))
                    {
                        stt++;
                        row.Cells[_mapName.NameProperty(x => x.CT01)].Value = !String.IsNullOrEmpty(hoten)
                            ? String.Format("{0} + {1}", hoten, stt.ToString()) : String.Format("{0}", stt.ToString());

                    }
                    else
                    {
                        stt = 0;
                        hoten = test;
                        // Header cells are disabled and made bold, so the user cannot edit them.
                        foreach(UltraGridCell cll in row.Cells)
                        {
                            cll.Activation=Activation.Disabled;
                            cll.Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Adds a row through InsertUltraGridRow and then sends an F2 keystroke to the focused
        /// control. It returns true whether or not an exception was shown.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                SendKeys.Send("{F2}");
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// InsertRow handles its own exceptions, so this catch only sees what escapes that handler.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Returns true even when the deletion failed and its exception was shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// The Closed handler is attached before the modal ShowDialog call, so frm_Closed runs when
        /// the dialog closes and before Dispose.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            var frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
            frm.Dispose();
        }
        /// <summary>
        /// Rebuilds the grid from the template rows, placing the rows copied from idrefSaoChep into
        /// each editable group. When khongXoa is true, the grid's current rows in a group are
        /// appended after the copied ones. When it is false, the stored rows of this declaration
        /// are queued for deletion instead.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            
                // The header counts come from the copied declaration's master record. If that
                // record is missing, the text boxes keep their current values.
                var result = _hsD02Ts595MsSrv.Get(idrefSaoChep.ToString());
                if (result != null)
                {
                    txtsotheBHYT.Value = ConvertProcess.ToInt(result.SoTheBHYT);
                    txtToBia.Value = ConvertProcess.ToInt(result.SoToBiaSoBHXH);
                    txtToRoi.Value = ConvertProcess.ToInt(result.SoToRoiSoBHXH);
                }
                // The field now points to a new empty table; the grid's previous table is still
                // reachable through dt below.
                _tableNhanSu = GetTable();
                _lstHsD02Ts595DTSaoChep = _hsD02Ts595DTSrv.GetAll_ByIDRef(idrefSaoChep);
                // If there is no copied detail list, the method returns here; only the header
                // values may have changed, and IdDelete is left as it was.
                if (_lstHsD02Ts595DTSaoChep != null)
                {
                    var dt = (DataTable)ugDanhSach.DataSource;
                    // The template rows with IdRef -1 fix the row order; each one is either a
                    // fixed row or the head of an editable group.
                    var dsTs595 = _hsD02Ts595DTSrv.GetAll_ByIDRef(-1);
                    if (dsTs595 != null && dsTs595.Count > 0)
                    {
                        foreach (var res in dsTs595)
                        {
                            var dsTsEnum = (D02TS595Enum)res.STT;
                            if (CheckEnumD02TS595.IsColumnEdit(dsTsEnum))
                            {
                                res.ID = 0;
                                // Copied rows are only added once _tableNhanSu already holds at
                                // least one row, so an editable template entry that comes first
                                // receives no copied rows.
                                if (_lstHsD02Ts595DTSaoChep != null && _lstHsD02Ts595DTSaoChep.Count > 0 &&
                                    _lstHsD02Ts595DTSaoChep.Where(o => o.STT == (int)dsTsEnum).ToList().Count > 0 &&
                                    !(_tableNhanSu.Rows.Count < 1))
                                {
                                    foreach (
                                        var resNhanSu in
                                            _lstHsD02Ts595DTSaoChep.Where(o => o.STT == (int)dsTsEnum).ToList())
                                    {
                                        resNhanSu.ID = 0;
                                        // Each copied value field that holds the text "0" is
                                        // written into the new row as a numeric 0.
                                        var row = _tableNhanSu.CreateRow(resNhanSu);
                                        if (resNhanSu.TienLuong == "0")
                                        {
                                            row[_mapName.NameProperty(x => x.TienLuong)] = 0;
                                        }
                                        if (resNhanSu.PhuCapCV == "0")
                                        {
                                            row[_mapName.NameProperty(x => x.PhuCapCV)] = 0;
                                        }
                                        if (resNhanSu.PhuCapTNVK == "0")
                                        {
                                            row[_mapName.NameProperty(x => x.PhuCapTNVK)] = 0;
                                        }
                                        if (resNhanSu.PhuCapTNNghe == "0")
                                        {
                                            row[_mapName.NameProperty(x => x.PhuCapTNNghe)] = 0;
                                        }
                                        if (resNhanSu.PhuCapBoSung == "0")
                                        {
                                            row[_mapName.NameProperty(x => x.PhuCapBoSung)] = 0;
                                        }
                                        row["ID"] = 0;
                                        // The key is added to listkey right after it is generated,
                                        // so later calls to RanDomGuid can see every key already
                                        // used in this copy.
                                        key = RanDomGuid(listkey);
                                        listkey.Add(key);
                                        row[_mapName.NameProperty(x => x.ID_D02)] = key;
                                        _tableNhanSu.Rows.Add(row);

                                    }
                                }
                                // When khongXoa is set and the current grid already has rows in
                                // this group, those rows are appended after the copied ones,
                                // column by column. Otherwise the template entry (ID already
                                // reset to 0) is added after the copied rows; without khongXoa
                                // the stored rows are queued for deletion below.
                                if (khongXoa && dt.AsEnumerable().Any(o => (int)o["STT"] == (int)dsTsEnum) &&
                                    !(_tableNhanSu.Rows.Count < 1))
                                {
                                    // CopyToDataTable throws on an empty sequence; the Any check
                                    // in the condition above keeps that case from reaching this
                                    // line.
                                    foreach (DataRow res1 in dt.AsEnumerable().Where(o => (int)o["STT"] == (int)dsTsEnum).CopyToDataTable().Rows)
                                    {
                                        var newrow = _tableNhanSu.NewRow();
                                        foreach (DataColumn col in newrow.Table.Columns)
                                        {
                                            // Values are copied column by column by name, so dt
                                            // must contain every column of _tableNhanSu.
                                            newrow[col.ColumnName] = res1[col.ColumnName];
                                        }
                                        _tableNhanSu.Rows.Add(newrow);
                                    }
                                }
                                else
                                {
                                    _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow(res));
                                }
                            }
                            else
                            {
                                // Fixed rows that are not editable are always added, with ID 0 so
                                // that they count as new.
                                var newrow = _tableNhanSu.CreateRow(res);
                                newrow["ID"] = 0;
                                _tableNhanSu.Rows.Add(newrow);
                            }
                        }
                    }
                    // The grid is bound to the new table, and CustomGrid then applies the grid
                    // layout to it.
                    ugDanhSach.DataSource = _tableNhanSu;
                    CustomGrid();
                }
                else return;
            if (khongXoa)
            {
                var dt = (DataTable)ugDanhSach.DataSource;
                _tableNhanSu.Merge(dt);
            }
            else
            {
                // The grid already holds the new table, so the rows stored for this declaration
                // are read back; template rows (IdRef -1) shown in the grid are not queued.
                foreach (var saved in _hsD02Ts595DTSrv.GetAll_ByIDRef(int.Parse(IdRef)))
                    IdDelete.Add(saved.ID);
            }
        }


        #endregion

        #region funtion

        /// <summary>
        /// Calls ResetMaster first. If the active cell lies in an editable row, only that row is
        /// removed. Otherwise only the editable rows among the selected rows are removed. IDs that
        /// are empty or 0 are not queued in IdDelete. At the end, focus moves to a nearby editable
        /// HoTen cell and TinhCong(true) runs.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            ResetMaster();

            int index = 0;
            if (grid.ActiveCell != null && CheckEnumD02TS595.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                String checkID = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                // An empty ID counts as 0; text that is not a number makes Int32.Parse throw, and
                // DeleteRow shows that exception.
                int id = Int32.Parse(string.IsNullOrEmpty(checkID) ? "0" : checkID);
                if (id > 0) IdDelete.Add(id);
                index = grid.ActiveCell.Row.Index;
                // Passing false deletes the row without a confirmation prompt.
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> ds = new List<UltraGridRow>();
                foreach (var ultraGridRow in grid.Selected.Rows)
                {
                    String chechID = ultraGridRow.Cells["ID"].Value.ToString();
                    int id = Int32.Parse(string.IsNullOrEmpty(chechID) ? "0" : chechID);
                    if (CheckEnumD02TS595.IsColumnEdit(ultraGridRow))
                    {
                        if (id > 0) IdDelete.Add(id);
                        ds.Add(ultraGridRow);
                        index = ultraGridRow.Index;
                    }
                }
                // The selection is replaced by the filtered list, so any header rows that were
                // selected survive the deletion below.
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(ds.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // index is the position the deleted row held, and the rows after it have moved up by
            // one. For example, deleting row 5 of 10 leaves 9 rows: row 4 is tried first, then the
            // row now at 6, which was row 7 before the deletion.
            if (index < grid.Rows.Count)
            {
                if (index - 1 >= 0 && CheckEnumD02TS595.IsColumnEdit(grid.Rows[index - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[index - 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    grid.Rows[index - 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                else if (index + 1 < grid.Rows.Count && CheckEnumD02TS595.IsColumnEdit(grid.Rows[index + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[index + 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    grid.Rows[index + 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            TinhCong(true);
        }

        /// <summary>
        /// Loads every plan record into _lstPhuongAn. A null result leaves the previous list in
        /// place, and errors are shown instead of thrown.
        /// </summary>
        private void GetDataPhuongAn()
        {
            try
            {
                var lstResult = _ns_phuonganService.Get_All();
                if (lstResult != null)
                {
                    _lstPhuongAn = lstResult.ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
