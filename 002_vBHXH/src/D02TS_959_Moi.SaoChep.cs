/*
 * Copies the detail rows of an earlier declaration into the form's grid, and deletes rows from
 * that grid, adding the stored ids of rows that leave it to IdDelete. SaoChep rebuilds
 * _tableNhanSu from the default template rows. It splices in the copied rows and, when khongXoa is
 * set, the rows already shown. It then rebinds ugDanhSach and reruns loadlist, TinhCong, Stt and
 * MapBBTT. DeleteUltraGridRow removes only rows of editable sections, moves focus to a
 * neighbouring editable row and recalculates with TinhCong.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using qualaza;
using HtmlAgilityPack;
using log4net;
using System.Data;
using PerpetuumSoft.Reporting.Enums;
using RestSharp;
using Newtonsoft.Json;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using vBHXH;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// Rebuilds the grid from the record idrefSaoChep; with khongXoa true the sections keep
        /// their current rows, otherwise the stored ids of the replaced rows are queued in
        /// IdDelete.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // The card number is taken only when a record with a positive ID comes back; otherwise
            // the box is cleared.
            var hsD02Ts959Ms = _hsD02Ts959MsSrv.Get(idrefSaoChep.ToString());
            if (hsD02Ts959Ms != null && hsD02Ts959Ms.ID > 0)
            {
                txtsotheBHYT.Text = hsD02Ts959Ms.SoTheBHYT;
            }
            else
            {
                txtsotheBHYT.Text = "";
            }

            // A fresh table is built here, while the grid still shows the old one, which is read
            // below as tbBanDau.
            _tableNhanSu = GetTable();
            _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(idrefSaoChep, D02TSLoai.NGHIEP_VU);
            // A null list ends the method at the return below, leaving the grid bound to its old
            // table.
            if (_lstHsD02Ts959DTSaoChep != null)
            {
                DataTable tbBanDau = (DataTable)ugDanhSach.DataSource;
                // Template rows stored under idref -1 give the section order; each row's STT is
                // read as a D02TS959Enum to decide whether the section is editable.
                var lstLoadDataDefault = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                if (lstLoadDataDefault != null && lstLoadDataDefault.Count > 0)
                {
                    foreach (hs_D02TS_959_dt item in lstLoadDataDefault)
                    {
                        var dsTsEnum = (D02TS959Enum)item.STT;
                        if (CheckEnumD02TS959.IsColumnEdit(dsTsEnum))
                        {
                            // Resetting ID to 0 makes the template row count as a new row when it
                            // is added.
                            item.ID = 0;
                            // lấy row tìm được
                            if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0 &&
                                _lstHsD02Ts959DTSaoChep.Where(x => x.STT == (int)dsTsEnum).ToList().Count > 0)
                            {
                                // Copied rows are spliced in only once the table already holds a
                                // row; if the first template item is an editable section, its
                                // copied rows are skipped.
                                if (_tableNhanSu.Rows.Count >= 1)
                                {
                                    foreach (var item2 in _lstHsD02Ts959DTSaoChep.Where(x => x.STT == (int)dsTsEnum)
                                        .ToList())
                                    {
                                        // merge hàng mới vào vùng dữ liệu
                                        var searchRow = _tableNhanSu.CreateRow(item2);
                                        // A source value of the string "0" forces the matching
                                        // numeric column to 0 in the new row.
                                        if (item2.CT05 == "0") searchRow[_mapName.NameProperty(obj => obj.MucDong)] = 0;
                                        if (item2.CT12 == "0")
                                            searchRow[_mapName.NameProperty(obj => obj.HeSoLuong)] = 0;
                                        if (item2.CT06 == "0") searchRow[_mapName.NameProperty(obj => obj.PhuCapCV)] = 0;
                                        if (item2.CT07 == "0")
                                            searchRow[_mapName.NameProperty(obj => obj.PhuCapTNVK)] = 0;
                                        if (item2.CT08 == "0")
                                            searchRow[_mapName.NameProperty(obj => obj.PhuCapTNN)] = 0;
                                        if (item2.CT09 == "0")
                                            searchRow[_mapName.NameProperty(obj => obj.PhuCapKhac)] = 0;
                                        searchRow["CT50"] = 0;

                                        searchRow[_mapName.NameProperty(obj => obj.CT50)] = Guid.NewGuid();

                                        _tableNhanSu.Rows.Add(searchRow);
                                    }
                                }
                            }
                            // thêm bảng ghi nếu có sao chép khống xoá dữ liệu cũ
                            if (khongXoa && tbBanDau.AsEnumerable().Any(row => row.Field<int>("STT").Equals((int)dsTsEnum)) && _tableNhanSu.Rows.Count >= 1)
                            {
                                // With khongXoa set and old rows present in this section, those
                                // rows are copied column by column by name, so every column of
                                // _tableNhanSu must exist in the old table; the template row is
                                // not added in this case.
                                foreach (DataRow itemAdd in tbBanDau.AsEnumerable().Where(row => row.Field<int>("STT").Equals((int)dsTsEnum)).CopyToDataTable().Rows)
                                {
                                    DataRow dataRow = _tableNhanSu.NewRow();
                                    foreach (DataColumn itemColumn in dataRow.Table.Columns)
                                    {
                                        dataRow[itemColumn.ColumnName] = itemAdd[itemColumn.ColumnName];
                                    }

                                    _tableNhanSu.Rows.Add(dataRow);
                                }
                            }
                            else
                            {
                                // Otherwise the old rows of this section are dropped, those with a
                                // positive CT50 are queued in IdDelete, and the template row is
                                // added.
                                foreach (DataRow itemAdd in tbBanDau.AsEnumerable().Where(row => row.Field<int>("STT").Equals((int)dsTsEnum)))
                                {
                                    if ((int)itemAdd["CT50"] > 0)
                                        IdDelete.Add((int)itemAdd["CT50"]);
                                }
                                _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow(item));
                            }
                        }
                        else
                        {
                            // tạo row mặc định
                            var searchRow = _tableNhanSu.CreateRow(item);
                            // Non-editable template rows get CT50 0, so later checks for a
                            // positive CT50 never queue them for deletion.
                            searchRow["CT50"] = 0;
                            _tableNhanSu.Rows.Add(searchRow);
                        }
                    }
                }
                // loadlist needs the grid rows built by this rebind, and the totals, numbering and
                // MapBBTT run after it.
                ugDanhSach.DataSource = _tableNhanSu;
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    loadlist(row);
                }

                TinhCong(true);
                Stt();
                MapBBTT(ugDanhSach, d02Change);
            }
            else
            {
                return;
            }
            // At this point the grid's DataSource is already _tableNhanSu.
            if (khongXoa)
            {
                DataTable tbBanDau = (DataTable)ugDanhSach.DataSource;
                _tableNhanSu.Merge(tbBanDau);
            }
            else
            {
                // In replace mode every bound row with a positive CT50 is queued in IdDelete.
                DataTable tbBanDau = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow itemAdd in tbBanDau.Rows)
                {
                    if ((int)itemAdd["CT50"] > 0)
                        IdDelete.Add((int)itemAdd["CT50"]);
                }
            }
            // doimau runs last, once the grid holds its final rows.
            this.doimau();

        }

        /// <summary>
        /// Deletes the active row, or else the selected rows, limited to editable sections, queues
        /// their positive CT50 ids in IdDelete and refocuses the grid.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            txtsotheBHYT.Text = "";
            if (grid.ActiveRow != null && grid.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    // Rows with STT 211 get TraTheBool unticked before deletion, so MapBBTT below
                    // sees the change; int.Parse throws if STT is empty.
                    if (int.Parse(row.Cells["STT"].Value.ToString()) == 211)
                    { row.Cells[this._mapName.NameProperty(obj => obj.TraTheBool)].Value = false; }
                }
            }
            else if (grid.ActiveCell != null)
            {
                if (int.Parse(grid.Rows[grid.ActiveCell.Row.Index].Cells["STT"].Value.ToString()) == 211)
                {
                    grid.Rows[grid.ActiveCell.Row.Index].Cells[this._mapName.NameProperty(obj => obj.TraTheBool)].Value = false;
                }
            }
            MapBBTT(ugDanhSach, d02Change);
            int indexIsRows = 0;
            // The active cell takes precedence over the selection; only an editable row is
            // deleted, without a confirmation prompt.
            if (grid.ActiveCell != null && CheckEnumD02TS959.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var ipmID = grid.Rows[grid.ActiveCell.Row.Index].Cells["CT50"].Value.ToString();
                // An empty CT50 is read as 0, which is never queued.
                var ipm = int.Parse(string.IsNullOrEmpty(ipmID) ? "0" : ipmID);
                if (ipm > 0)
                    IdDelete.Add(ipm);
                indexIsRows = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> lstGridRow = new List<UltraGridRow>();
                foreach (var item in grid.Selected.Rows)
                {
                    var ipmID = item.Cells["CT50"].Value.ToString();
                    var ipm = int.Parse(string.IsNullOrEmpty(ipmID) ? "0" : ipmID);
                    // Non-editable selected rows are left out. The selection is replaced by the
                    // editable ones only, so DeleteSelectedRows(false) removes just those, without
                    // a prompt.
                    if (CheckEnumD02TS959.IsColumnEdit(item))
                    {
                        if (ipm > 0)
                            IdDelete.Add(ipm);
                        lstGridRow.Add(item);
                        // indexIsRows ends as the index of the last editable selected row.
                        indexIsRows = item.Index;
                    }
                }
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(lstGridRow.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // After the deletion, indexIsRows points at the row that followed the deleted one.
            if (indexIsRows < grid.Rows.Count)
            {
                // The test indexIsRows - 1 > 0 means row 0 is never refocused; for example, after
                // deleting row 1 the previous-row branch is skipped.
                if (indexIsRows - 1 > 0 && CheckEnumD02TS959.IsColumnEdit(grid.Rows[indexIsRows - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[indexIsRows - 1].Cells["TraThe"];
                    grid.Rows[indexIsRows - 1].Cells["TraThe"].Activate();
                    grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                // If both neighbours are editable, this later activation wins and the next row
                // keeps focus in edit mode.
                if (indexIsRows + 1 < grid.Rows.Count && CheckEnumD02TS959.IsColumnEdit(grid.Rows[indexIsRows + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[indexIsRows + 1].Cells["TraThe"];
                    grid.Rows[indexIsRows + 1].Cells["TraThe"].Activate();
                    grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }
            // Totals are recalculated after the rows are gone.
            TinhCong(true);
        }
    }
}
