/*
 * Saves, deletes and edits a D02TS declaration shown in the ugDanhSach grid. The master record
 * keyed by IdRef is created or updated on its own. Detail rows from the grid's DataTable go to the
 * detail service together with IdDelete, the list of IDs that row deletion and copying collect.
 * CheckEnumD02TS.IsColumnEdit splits rows into editable detail rows and fixed group rows; Stt
 * locks and styles the group rows and uses them as numbering prefixes. SaoChep rebuilds
 * _tableNhanSu from another declaration's rows, rebinds the grid and renumbers it.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

#endregion

namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    {
        #region Override
        /// <summary>
        /// Fetches the master by IdRef or starts a new one, then copies in the number from txtDot
        /// and Thang/Nam as strings. It creates the record when its ID is 0 or below and updates it
        /// otherwise. Any exception, including int.Parse failing on IdRef, is shown and turns into
        /// false.
        /// </summary>
        protected override bool SaveMaster()
        {
            try
            {
                hs_D02TS_ms obj = _hsD02TsMsSrv.Get(IdRef.ToString(CultureInfo.InvariantCulture)) ?? new hs_D02TS_ms();
                obj.IdRef = int.Parse(IdRef);
                obj.So = txtDot.Text.Trim();
                obj.Thang =Thang.ToString();
                obj.Nam = Nam.ToString();

                if (obj.ID <= 0)
                    _hsD02TsMsSrv.CreateNew(obj);
                else
                    _hsD02TsMsSrv.Update(obj);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only rows that IsColumnEdit accepts and whose Col3 cell is non-empty become entities, so
        /// group rows and blank lines are skipped. Each entity gets IdRef as a preset value and is
        /// built by CreateEntity, which is given the STT_CT01 property name and "IsDelete".
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                // Tạo đối tượng
                var lstUpdateD02TsDt = new List<hs_D02TS_dt>();
                var lstInsertD02TsDt = new List<hs_D02TS_dt>();
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    if (CheckEnumD02TS.IsColumnEdit(row))
                        if (!string.IsNullOrEmpty(row[D02TSFixColumnEnum.Col3.GetDescription()].ToString()))
                        {
                            var map = new PropertyDefault<hs_D02TS_dt>();
                            map.Add(p => p.IdRef, int.Parse(IdRef));
                            var obj = row.CreateEntity(map, _mapName.NameProperty(p=>p.STT_CT01), "IsDelete");
                            // A row with a positive ID and IsDelete true goes to lstInsertD02TsDt,
                            // and a row with ID 0 or below goes to lstUpdateD02TsDt. A row with a
                            // positive ID and IsDelete false goes into neither list.
                            if ((obj.ID > 0 && (bool)row["IsDelete"]))
                                lstInsertD02TsDt.Add(obj);
                            else if (obj.ID <= 0)
                                lstUpdateD02TsDt.Add(obj);

                        }
                }
                // Both lists reach the service as one list in a single AddUpdateDelete call, along
                // with the IDs queued in IdDelete.
                lstUpdateD02TsDt.AddRange(lstInsertD02TsDt);
                _hsD02TsDTSrv.AddUpdateDelete(lstUpdateD02TsDt, IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The master is deleted first and then the details for the same IdRef. If the master call
        /// throws, the detail call is never reached and false is returned.
        /// </summary>
        protected override bool Delete()
        {
            bool isDeleted = true;
            try
            {
                _hsD02TsMsSrv.DeleteAll(int.Parse(IdRef));
                _hsD02TsDTSrv.DeleteAll(int.Parse(IdRef));
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                isDeleted = false;
            }
            return isDeleted;
        }

        /// <summary>
        /// Numbers editable rows within each group in STT_CT01. A group row resets the counter and
        /// its own STT_CT01 text becomes the prefix. After group "2", three editable rows get
        /// "2.1", "2.2" and "2.3". Editable rows before any group row get plain "1", "2" and so on.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                if (ugDanhSach.Rows.Count <= 0) return;
                int editCount = 0;
                var errTexts = "";
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // The value is read before any write, so a group row's text is captured
                    // unchanged for use as the prefix.
                    var val = row.Cells[_mapName.NameProperty(p => p.STT_CT01)].Value.ToString();
                    if (CheckEnumD02TS.IsColumnEdit(row))
                    {
                        editCount++;
                        row.Cells[_mapName.NameProperty(p => p.STT_CT01)].Value = (!string.IsNullOrEmpty(errTexts) ? string.Format("{0}.{1}", errTexts, editCount.ToString()): string.Format("{0}", editCount.ToString()));
                    }
                    else
                    {
                        // Group rows are made read-only, bold and PowderBlue, which marks them off
                        // from the numbered rows under them.
                        editCount = 0;
                        errTexts = val;
                        foreach(UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.PowderBlue;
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
        /// Adds a grid row, then sends TAB to move the cursor forward. It returns true even after
        /// showing an exception, so callers cannot tell that it failed.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                SendKeys.Send("{TAB}");
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        public override bool KeyInsert()
        {
            try
            {
                 // Delegates to InsertRow, so Insert-key handling gets the same behaviour and the
                 // same always-true result.
                 bool val = InsertRow();
               
                return val;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Like InsertRow, it returns true even when DeleteUltraGridRow threw and the exception was
        /// shown.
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
        #endregion
        #region Sao chép & Dán
        /// <summary>
        /// Opens FrmCopyData modally; frm_Closed is attached before ShowDialog so it runs when the
        /// dialog closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai,int idref,kykekhai kykekhai)
        {
            var frmSaoChep = new FrmCopyData(loai,idref,kykekhai);
            frmSaoChep.Closed += frm_Closed;
            frmSaoChep.ShowDialog();
        }

        /// <summary>
        /// Builds a new _tableNhanSu from the rows the detail service returns for IdRef -1 and
        /// _loai. Each item's STT, cast to D02TSEnum, decides whether it is an editable group or a
        /// fixed row. For an editable group, the KE_KHAI rows of idrefSaoChep with the same STT are
        /// added as new rows with ID 0. khongXoa then decides whether the grid's own rows for that
        /// group are kept or their IDs are queued for deletion.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            _tableNhanSu = GetTable();
            _lstHsD02TsDTSaoChep = _hsD02TsDTSrv.GetAll_hs_d02tsdt_ByIDRef(idrefSaoChep, D02TSLoai.KE_KHAI);

            if (_lstHsD02TsDTSaoChep != null)
            {
                var dataSourceTable = (DataTable)ugDanhSach.DataSource; // Lấy ra danh sách trên lưới
                List<hs_D02TS_dt> lstD02TsecDt = _hsD02TsDTSrv.GetAll_hs_d02tsdt_ByIDRef(-1,_loai);
                if (lstD02TsecDt != null && lstD02TsecDt.Count > 0)
                {
                    // Duyệt các nxx
                    foreach (var dtD02TSUniEceDt in lstD02TsecDt)
                    {
                        var dsTsEnum = (D02TSEnum)dtD02TSUniEceDt.STT;
                        DataRow row;
                        if (CheckEnumD02TS.IsColumnEdit(dsTsEnum))
                        {
                            // Zeroing the ID here means the row added from this item at the end of
                            // the else branch is also treated as new.
                            dtD02TSUniEceDt.ID = 0;
                            // Copied rows are added only when the source has rows for this STT and
                            // _tableNhanSu already holds at least one row, such as a group row
                            // added earlier.
                            if (_lstHsD02TsDTSaoChep != null && _lstHsD02TsDTSaoChep.Count > 0 &&
                                _lstHsD02TsDTSaoChep.Where(p =>
                                                          p.STT == (int)dsTsEnum)
                                                     .ToList().Count > 0 && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (var s in _lstHsD02TsDTSaoChep.Where(p =>
                                                          p.STT == (int)dsTsEnum)
                                                                      .ToList())
                                {
                                    row = _tableNhanSu.CreateRow(s);
                                    row["ID"] = 0;
                                    // A copied row whose CT50 is null, DBNull or empty gets a new
                                    // Guid, so every added row carries a non-empty CT50.
                                    if (row[_mapName.NameProperty(p=>p.CT50)] == null || row[_mapName.NameProperty(p=>p.CT50)] is DBNull || row[_mapName.NameProperty(p=>p.CT50)] != null &&
                                        string.IsNullOrEmpty(row[_mapName.NameProperty(p=>p.CT50)].ToString()))
                                        row[_mapName.NameProperty(p=>p.CT50)] = Guid.NewGuid();
                                    _tableNhanSu.Rows.Add(row);
                                }
                            }
                            // With khongXoa set and existing grid rows for this STT, those rows
                            // are copied column by column into the new table, keeping their IDs.
                            if (khongXoa &&
                                dataSourceTable.AsEnumerable().Any(p => p.Field<int>("STT") == (int)dsTsEnum) &&
                                _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (
                                    DataRow dr in
                                        dataSourceTable.AsEnumerable().Where(p => p.Field<int>("STT") == ((int)dsTsEnum))
                                                       .CopyToDataTable()
                                                       .Rows)
                                {
                                    var dr2 = _tableNhanSu.NewRow();
                                    foreach (DataColumn d in dr2.Table.Columns)
                                    {
                                        dr2[d.ColumnName] = dr[d.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(dr2);
                                }
                            }
                            else
                            {
                                // Otherwise, the positive IDs of the grid's rows for this STT are
                                // queued in IdDelete and a single row from the service item is
                                // added instead.
                                foreach (DataRow dr in dataSourceTable.AsEnumerable().Where(p => p.Field<int>("STT") == ((int)dsTsEnum)).ToList())
                                {
                                    if ((int)dr["ID"] > 0) IdDelete.Add((int)dr["ID"]);
                                }

                                // Sau khi xóa đi thì add thêm row mới
                                _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow(dtD02TSUniEceDt));
                            }
                        }
                        else
                        {
                            // Rows that are not editable are always copied from the service item
                            // with ID 0, whatever khongXoa is.
                            row = _tableNhanSu.CreateRow(dtD02TSUniEceDt);
                            row["ID"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }
                // The grid is rebound before Stt runs because Stt reads ugDanhSach.Rows.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }
            else
            {
                // When the source declaration returns no list, only the message is shown and the
                // grid keeps its old data source.
                MessageBox.Show("Không có dữ liệu sao chép !");
                return;
            }

            // With khongXoa set, _tableNhanSu is merged with the grid's current source. Otherwise,
            // every row there with a positive ID is queued in IdDelete.
            if (khongXoa)
            {
                // Ket hop
                _tableNhanSu.Merge((DataTable)ugDanhSach.DataSource);
            }
            else
            {
                foreach (DataRow dr in ((DataTable)ugDanhSach.DataSource).Rows)
                {
                    if ((int)dr["ID"] > 0) IdDelete.Add((int)dr["ID"]);
                }
            }
                
            ugDanhSach.DataSource = _tableNhanSu;
        }

        #endregion
        #region InsertUltraGridRow/ DeleteUltraGridRow
        /// <summary>
        /// Deletes the row holding the active cell if it is editable; otherwise it deletes the
        /// editable rows among the selected rows. Positive IDs are queued in IdDelete so SaveDetail
        /// can remove them. It then moves the cursor into Col3 of a neighbouring editable row and
        /// enters edit mode.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            var index = 0;
            if (grid.ActiveCell != null && CheckEnumD02TS.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {

                var val = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value.ToString();

                // An empty ID cell counts as 0, and only positive IDs are queued, so unsaved rows
                // are just removed from the grid.
                int id = int.Parse(string.IsNullOrEmpty(val) ? "0" : val);
                if (id > 0) IdDelete.Add(id);
                index = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                var selectedRows = new List<UltraGridRow>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    var val = row.Cells["ID"].Value.ToString();

                    int id = int.Parse(string.IsNullOrEmpty(val) ? "0" : val);

                    // The ID is parsed before this check, but group rows are skipped and dropped
                    // from the selection, so DeleteSelectedRows never removes them.
                    if (!CheckEnumD02TS.IsColumnEdit(row)) continue;
                    if (id > 0) IdDelete.Add(id);

                    selectedRows.Add(row);
                    index = row.Index;
                }
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(selectedRows.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // If nothing was deleted, index stays 0, and row 1 can still be activated by the
            // second check.
            if (index < grid.Rows.Count)
            {
                // The index - 1 > 0 test means row 0 is never chosen as the row above.
                if (index - 1 > 0 && CheckEnumD02TS.IsColumnEdit(grid.Rows[index - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[index -
                                                      1].Cells[D02TSFixColumnEnum.Col3.GetDescription()];
                    grid.Rows[index -
                              1].Cells[D02TSFixColumnEnum.Col3.GetDescription()]
                        .Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                // When both neighbours qualify, this later activation wins, so the cursor ends up
                // at index + 1.
                if (index + 1 < grid.Rows.Count && CheckEnumD02TS.IsColumnEdit(grid.Rows[index + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[index +
                                                      1].Cells[D02TSFixColumnEnum.Col3.GetDescription()];
                    grid.Rows[index +
                              1].Cells[D02TSFixColumnEnum.Col3.GetDescription()]
                        .Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }

        }
        #endregion
    }
}
