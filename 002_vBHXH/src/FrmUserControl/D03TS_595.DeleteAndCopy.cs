/*
 * Deletes rows from the staff grid and copies another reference's rows, members and header values
 * into the current form. Deleting queues the positive values of the column named by
 * RKjsGMCY9(956670) into IdDelete, clears issaved, moves focus to a neighbouring editable row and
 * refreshes. SaoChep detaches three event handlers and snapshots the bound DataTable. It then
 * rebuilds the table from the rows stored under reference -1, merged with rows from the source
 * reference, and loads the source header. The handlers are reattached in finally.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            int num = 0;
            // The active cell takes priority, so only its row is deleted, and only if it passes
            // IsColumnEdit; otherwise the selected rows are used. num stays 0 when nothing is
            // deleted.
            if (grid.ActiveCell != null && CheckEnumD03TS595.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                int index = grid.ActiveCell.Row.Index;
                string str = grid.Rows[index].Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value.ToString();
                // An empty cell is parsed from the fallback string instead; any other non-numeric
                // text makes int.Parse throw.
                int result = int.Parse(string.IsNullOrEmpty(str) ? tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852) : str);
                // Values of zero or below are dropped without being queued.
                if (result > 0)
                    IdDelete.Add(result);
                num = index;
                // Passing false deletes the row without a confirmation prompt.
                grid.Rows[index].Delete(false);
                issaved = false;
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> ugr = new List<UltraGridRow>();
                foreach (UltraGridRow selectedRow in grid.Selected.Rows)
                {
                    // The value is parsed for every selected row, before the IsColumnEdit check.
                    string str = selectedRow.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value.ToString();
                    int result = int.Parse(string.IsNullOrEmpty(str) ? tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852) : str);
                    if (CheckEnumD03TS595.IsColumnEdit(selectedRow))
                    {
                        if (result > 0)
                        IdDelete.Add(result);
                        ugr.Add(selectedRow);
                        // num ends as the index of the last editable row in selection order.
                        num = selectedRow.Index;
                    }
                }
                // The selection is replaced by the editable rows only, so DeleteSelectedRows
                // leaves non-editable rows in place.
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(ugr.ToArray());
                grid.DeleteSelectedRows(false);
                issaved = false;
            }
            // After deletion, the row that followed the deleted one sits at num. The previous row
            // is focused first, and the next row overrides it when both are editable. Example:
            // deleting row 3 of 6 leaves 5 rows; row 2 is tried, then row 4.
            if (num < grid.Rows.Count)
            {
                if (num - 1 >= 0 && CheckEnumD03TS595.IsColumnEdit(grid.Rows[num - 1]))
                {
                    // ActiveCell is taken from ugDanhSach, while activation and edit mode go
                    // through the grid parameter.
                    grid.ActiveCell = ugDanhSach.Rows[num - 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    grid.Rows[num - 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (num + 1 < grid.Rows.Count && CheckEnumD03TS595.IsColumnEdit(grid.Rows[num + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[num + 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    grid.Rows[num + 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            // These run on every call, even when nothing was deleted.
            RefreshRow();
            UpdateSoTheBHYT();
        }

        /// <summary>
        /// Copies rows under IdRefSaoChep into the form under IdRef. khongXoa true keeps the
        /// existing rows and members beside the copies; false replaces them and queues their
        /// positive values for deletion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                // Detaching stops programmatic changes to the grid and combos from firing these
                // handlers during the rebuild. Both the early return and any exception still pass
                // through finally.
                this.ultraNSNN.ValueChanged -= new EventHandler(this.ultraNSNN_ValueChanged);
                this.ugDanhSach.AfterCellUpdate -= new CellEventHandler(this.uG_D03TS_595_AfterCellUpdate);
                this.ultraCBNhomDoiTuong.SelectionChanged -= new EventHandler(this.ultraCBNhomDoiTuong_SelectionChanged);
                // dataTable is a snapshot taken before Clear. _tableNhanSu is the table bound to
                // the grid, so clearing it empties the grid data.
                DataTable dataTable = ((DataTable)this.ugDanhSach.DataSource).Copy();
                _tableNhanSu = (DataTable)this.ugDanhSach.DataSource;
                IList<hs_D03TS_595_dt> allByIdRef = this._dtService.GetAllByIDRef(IdRefSaoChep);
                // A null source result leaves everything untouched.
                if (allByIdRef != null)
                {
                    _tableNhanSu.Clear();
                    if (khongXoa)
                    {
                        List<ThanhVien_595> list = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                        // Copied members get ID 0 and the current IdRef, and are appended to the
                        // existing list.
                        list.ForEach(tv => { tv.ID = 0; tv.IdRef = IdRef; });
                        listThanhVien.AddRange(list);
                    }
                    else
                    {
                        // When replacing, members with ID above zero are queued into
                        // DanhSachTVDelete before the list is swapped for the source's.
                        foreach (ThanhVien_595 threadthanhVien595 in listThanhVien)
                        {
                            if (threadthanhVien595.ID > 0)
                                DanhSachTVDelete.Add(threadthanhVien595.ID);
                        }
                        listThanhVien = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                        listThanhVien.ForEach(tv => { tv.ID = 0; tv.IdRef = IdRef; });
                    }
                    // The rows stored under -1 set the order of the rebuilt table. Each row's STT,
                    // which must have a value, is cast to D03TS595Enum to choose its handling.
                    IList<hs_D03TS_595_dt> all = this._dtService.GetAllByIDRef(-1);
                    if (all != null && all.Count > 0)
                    {
                        foreach (hs_D03TS_595_dt hsD03Ts595Dt in all)
                        {
                            var dsTsEnum = (D03TS595Enum)hsD03Ts595Dt.STT.Value;
                            if (CheckEnumD03TS595.IsColumnEdit(dsTsEnum))
                            {
                                hsD03Ts595Dt.ID = 0;
                                // The row-count check means source rows are added only after at
                                // least one earlier row has entered the table in this pass. If the
                                // first entry in all is editable, its source rows are skipped.
                                if (allByIdRef != null && allByIdRef.Count > 0 && (allByIdRef.Where(x => x.STT == (int)dsTsEnum).ToList<hs_D03TS_595_dt>().Count > 0 && _tableNhanSu.Rows.Count >= 1))
                                {
                                    foreach (hs_D03TS_595_dt source in allByIdRef.Where(x => x.STT == (int)dsTsEnum).ToList<hs_D03TS_595_dt>())
                                    {
                                        source.ID = 0;
                                        DataRow row = DataTableProcess.CreateRow<hs_D03TS_595_dt>(_tableNhanSu, source);
                                        row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)] = 0;
                                        // Each copied row gets a key from RanDomGuid(listkey) that
                                        // is recorded in listkey. Members pointing at the source
                                        // row's ID_TK01 are re-pointed to this key with ID 0 and
                                        // the current IdRef.
                                        string str = RanDomGuid(listkey);
                                        listkey.Add(str);
                                        foreach (ThanhVien_595 threadthanhVien595 in listThanhVien.Where(x => x.Id_TK01 == source.ID_TK01).ToList<ThanhVien_595>())
                                        {
                                            threadthanhVien595.ID = 0;
                                            threadthanhVien595.Id_TK01 = str;
                                            threadthanhVien595.IdRef = IdRef;
                                        }
                                        row[_mapName.NameProperty(x => x.ID_TK01)] = str;
                                        _tableNhanSu.Rows.Add(row);
                                    }
                                }
                                // When keeping, snapshot rows with the same STT are copied column
                                // by column after the source rows.
                                if (khongXoa && dataTable.AsEnumerable().Any(p => p.Field<int?>(_mapName.NameProperty(x => x.STT)) == (int)dsTsEnum) && _tableNhanSu.Rows.Count >= 1)
                                {
                                    foreach (DataRow dataRow1 in dataTable.AsEnumerable().Where(p => p.Field<int?>(_mapName.NameProperty(x => x.STT)) == (int)dsTsEnum).CopyToDataTable<DataRow>().Rows)
                                    {
                                        DataRow dataRow2 = _tableNhanSu.NewRow();
                                        foreach (DataColumn column in dataRow2.Table.Columns)
                                            dataRow2[column.ColumnName] = dataRow1[column.ColumnName];
                                        _tableNhanSu.Rows.Add(dataRow2);
                                    }
                                }
                                else
                                {
                                    // Otherwise, positive values in those snapshot rows are queued
                                    // into IdDelete, and the row from the -1 set is added in their
                                    // place.
                                    foreach (DataRow dataRow in dataTable.AsEnumerable().Where(p => p.Field<int?>(_mapName.NameProperty(x => x.STT)) == (int)dsTsEnum).CopyToDataTable<DataRow>().Rows)
                                    {
                                        if ((int)dataRow[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)] > 0)
                                            IdDelete.Add((int)dataRow[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)]);
                                    }
                                    _tableNhanSu.Rows.Add(DataTableProcess.CreateRow<hs_D03TS_595_dt>(_tableNhanSu, hsD03Ts595Dt));
                                }
                            }
                            else
                            {
                                // Non-editable entries are always added with the column set to 0,
                                // so they keep their position from the -1 set.
                                DataRow row = DataTableProcess.CreateRow<hs_D03TS_595_dt>(_tableNhanSu, hsD03Ts595Dt);
                                row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)] = 0;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                    }
                    // Rebinding is followed by recolouring band 0 and UpdateGrid.
                    this.ugDanhSach.DataSource = _tableNhanSu;
                    this.ChangeColor(this.ugDanhSach.DisplayLayout.Bands[0]);
                    this.UpdateGrid();
                    if (!khongXoa)
                    {
                        // When replacing, positive values from every snapshot row are queued.
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            if ((int)dataRow[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)] > 0)
                                IdDelete.Add((int)dataRow[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)]);
                        }
                    }
                    hs_D03TS_595_ms hsD03TS595Ms = this._msService.Get(IdRefSaoChep.ToString());
                    // The source header is copied only when it exists, has ID above zero and has
                    // SoTheBHYT. Otherwise four fields are reset, and LuongCoSo, NhomDoiTuong and
                    // HinhThucTinh keep their current values.
                    if (hsD03TS595Ms != null && hsD03TS595Ms.ID > 0 && hsD03TS595Ms.SoTheBHYT.HasValue)
                    {
                        this.txtSoTheBHYT.Value = hsD03TS595Ms.SoTheBHYT.Value;
                        this.txtLuongCoSo.Value = hsD03TS595Ms.LuongCoSo;
                        this.ultraCBDoiTuong.Value = hsD03TS595Ms.DoiTuongThamGia ?? "";
                        this.ultraCBNhomDoiTuong.Value = hsD03TS595Ms.NhomDoiTuong ?? "";
                        this.ultraCBHinhThucTinh.Value = hsD03TS595Ms.HinhThucTinh ?? "";
                        this.ultraNSNN.Value = hsD03TS595Ms.TyLeNSNN.GetValueOrDefault();
                        this.ultraNguonDong.Value = hsD03TS595Ms.NguonDong ?? "";
                    }
                    else
                    {
                        this.txtSoTheBHYT.Value = 0;
                        this.ultraCBDoiTuong.Value = "";
                        this.ultraNSNN.Value = 0;
                        this.ultraNguonDong.Value = "";
                    }
                    // issaved is cleared only when the source rows were found.
                    this.issaved = false;
                    return;
                }
                return;
            }
            catch (Exception ee)
            {
                // Exceptions are shown to the user, not rethrown, so the caller cannot tell
                // whether the copy failed.
                FormatProcess.ShowException(ee, false, "");
            }
            finally
            {
                this.ultraNSNN.ValueChanged += new EventHandler(this.ultraNSNN_ValueChanged);
                this.ugDanhSach.AfterCellUpdate += new CellEventHandler(this.uG_D03TS_595_AfterCellUpdate);
                this.ultraCBNhomDoiTuong.SelectionChanged += new EventHandler(this.ultraCBNhomDoiTuong_SelectionChanged);
            }
        }
    }
}
