/*
 * Handles row editing in the D02TS_TK01_595 grid: inserting and deleting rows, and copying rows
 * from another declaration into the grid. SaoChep rebuilds the grid table section by section from
 * a template list and the copied declaration's detail rows. It links member records to the copied
 * rows through fresh keys. Existing database ids go into IdDelete and DanhSachTVDelete.
 * DeleteUltraGridRow deletes only rows that pass CheckEnumD02TS595.IsColumnEdit, drops their
 * members, and then recalculates through TinhCong.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using log4net.Util;
using nhibernateCor;
using nhibernateCor.IService;
using Infragistics.Shared;
using AppLimit.CloudComputing.SharpBox;
using sdenum;
using System.Runtime.CompilerServices;
using System.Linq;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        #region implement abstract class

        /// <summary>
        /// Insert key handler that returns whatever InsertRow returns; an exception is shown to the
        /// user and the method still returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool KeyInsert()
        {
            try
            {
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }

        /// <summary>
        /// Deletes through DeleteUltraGridRow and returns true whether or not it throws; a parse
        /// error on the Editable cell ends up in the catch here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }



        #endregion

        #region event copy

        /// <summary>
        /// gọi form copy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            // The frm_Closed handler is attached before the modal ShowDialog call, so it runs
            // while the dialog is still undisposed.
            var frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Rebuilds the grid from declaration idrefSaoChep; khongXoa true keeps the current rows
        /// and members alongside the copied ones, false replaces them and queues the old ids for
        /// deletion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // The master record fills only the three count boxes; when it is null they keep their
            // values and copying continues.
            var msSaoChep = _hsD02Ts595MsSrv.Get(idrefSaoChep.ToString());
            if (msSaoChep != null)
            {
                txtsotheBHYT.Value = ConvertProcess.ToInt(msSaoChep.SoTheBHYT);
                txtToBia.Value = ConvertProcess.ToInt(msSaoChep.SoToBiaSoBHXH);
                txtToRoi.Value = ConvertProcess.ToInt(msSaoChep.SoToRoiSoBHXH);
            }

            _tableNhanSu = GetTable();
            _lstHsD02Ts595DTSaoChep = _hsD02Ts595DTSrv.GetAll_ByIDRef(idrefSaoChep);
            if (khongXoa)
            {
                var lstTv = _thanhvienSrv.GetListByIdRef(idrefSaoChep);
                lstTv.ForEach(tv => { tv.ID = 0; });
                listThanhVien.AddRange(lstTv);
            }
            else
            {
                // Before replacing the member list, ids of members already saved (ID > 0) are
                // queued so the save can remove them.
                foreach (var tv in listThanhVien.Where(tv => tv.ID > 0))
                    DanhSachTVDelete.Add(tv.ID);
                listThanhVien = _thanhvienSrv.GetListByIdRef(idrefSaoChep);
                // Resetting ID to 0 makes each copied member a new record instead of an update of
                // the source declaration's member.
                listThanhVien.ForEach(tv => { tv.ID = 0; });
            }

            // With no detail list the method returns here, after the member list has already
            // changed but before the grid is touched.
            if (_lstHsD02Ts595DTSaoChep != null)
            {
                var tableNangcao = (DataTable)ugDanhSach.DataSource;
                // The rows under IDRef -1 act as the template: one entry per STT section, walked
                // in order to build the new table.
                var lstTotal = _hsD02Ts595DTSrv.GetAll_ByIDRef(-1);
                //insert lstTotal into _tableNhaSu
                if (lstTotal != null && lstTotal.Count > 0)
                    foreach (var r in lstTotal)
                    {
                        // STT is cast to the section enum; sections that fail IsColumnEdit are
                        // copied from the template unchanged, with Editable 0.
                        var dsTsEnum = (D02TS595Enum)r.STT;
                        if (CheckEnumD02TS595.IsColumnEdit(dsTsEnum))
                        {
                            r.ID = 0;
                            //check trong bảng hs_D02TS_595_dt idref >0 đã có trường này hay chưa?
                            if (_lstHsD02Ts595DTSaoChep != null && _lstHsD02Ts595DTSaoChep.Count > 0 && _lstHsD02Ts595DTSaoChep.Where(r1 => r1.STT == r.STT).ToList().Count > 0 && _tableNhanSu.Rows.Count >= 1)
                            {
                                //copy các dòng có sẵn trong bảng hs_D02TS_595_dt                                   
                                foreach (
                                    var hsxxx in _lstHsD02Ts595DTSaoChep.Where(hs => hs.STT == r.STT).ToList())
                                {
                                    hsxxx.ID = 0;
                                    DataRow row = _tableNhanSu.CreateRow(hsxxx);

                                    // A value of "0" is written back as numeric 0, so the cell
                                    // holds a number rather than what CreateRow put there.
                                    if (hsxxx.TienLuong == "0") row[_mapName.NameProperty(x => x.TienLuong)] = 0;
                                    if (hsxxx.PhuCapCV == "0") row[_mapName.NameProperty(x => x.PhuCapCV)] = 0;
                                    if (hsxxx.PhuCapTNVK == "0") row[_mapName.NameProperty(x => x.PhuCapTNVK)] = 0;
                                    if (hsxxx.PhuCapTNNghe == "0") row[_mapName.NameProperty(x => x.PhuCapTNNghe)] = 0;
                                    if (hsxxx.PhuCapBoSung == "0") row[_mapName.NameProperty(x => x.PhuCapBoSung)] = 0;


                                    row["Editable"] = 0;

                                    // Each copied row gets a new key not already in listkey.
                                    // Members that pointed at the source row's ID_D02 with the
                                    // same TypeReport are moved to this key, so members stay
                                    // attached to the copy.
                                    key = RanDomGuid(listkey);
                                    listkey.Add(key);
                                    foreach (var thanhVien in listThanhVien.Where(r1 => r1.Id_TK01 == hsxxx.ID_D02 && r1.TypeReport == hsxxx.TypeReport).ToList())
                                    {
                                        thanhVien.ID = 0;
                                        thanhVien.Id_TK01 = key;
                                    }
                                    row[_mapName.NameProperty(p => p.ID_D02)] = key;
                                    _tableNhanSu.Rows.Add(row);
                                }
                            }

                            //addrow
                            if (khongXoa && tableNangcao.AsEnumerable().Any(hs => hs.Field<int>("STT") == (int)r.STT) && _tableNhanSu.Rows.Count >= 1)
                            {
                                // Each current row is copied cell by cell by column name, so the
                                // old and new tables must share column names.
                                foreach (DataRow rphthnc in tableNangcao.AsEnumerable().Where(hs => hs.Field<int>("STT") == (int)r.STT).CopyToDataTable().Rows)
                                {
                                    var rowNewRph = _tableNhanSu.NewRow();
                                    foreach (DataColumn column in rowNewRph.Table.Columns)
                                    {
                                        rowNewRph[column.ColumnName] = rphthnc[column.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(rowNewRph);
                                }
                            }
                            else
                            {
                                // When current rows are dropped, any positive Editable value is
                                // queued in IdDelete, and the template row for the section is
                                // added after the copied rows.
                                foreach (DataRow hs in tableNangcao.AsEnumerable().Where(hs => hs.Field<int>("STT") == (int)r.STT).ToList())
                                {
                                    if ((int)hs["Editable"] > 0)
                                        IdDelete.Add((int)hs["Editable"]);
                                }
                                _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow(r));
                            }
                        }
                        else
                        {
                            DataRow row = _tableNhanSu.CreateRow(r);
                            row["Editable"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                // The grid is bound to the new table only after every section is built; CustomGrid
                // then reapplies the grid layout.
                ugDanhSach.DataSource = _tableNhanSu;
                CustomGrid();
            }
            else return;
            if (khongXoa)
            {
                var table = (DataTable)ugDanhSach.DataSource;
                _tableNhanSu.Merge(table);
            }
            else
            {
                // Here the grid source is already the new table, so any row that carries a
                // positive Editable value is queued for deletion.
                var table = (DataTable)ugDanhSach.DataSource;

                foreach (DataRow dr in table.Rows)
                {
                    if ((int)dr["Editable"] > 0)
                        IdDelete.Add((int)dr["Editable"]);
                }
            }
        }

        #endregion

        #region Delete ugrid row

        /// <summary>
        /// Deletes either the row of the active cell or the editable rows in the selection, then
        /// moves focus to a neighbouring editable row and recalculates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            ResetMaster();
            var i = 0;
            // The active-cell path wins over the selection, and a row that fails IsColumnEdit is
            // never deleted.
            if (grid.ActiveCell != null && CheckEnumD02TS595.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var strNotIdSysCat = grid.Rows[grid.ActiveCell.Row.Index].Cells["Editable"].Value.ToString();
                // An empty Editable cell counts as 0 (not yet saved). A non-numeric value makes
                // int.Parse throw.
                int notIdSysCat = int.Parse(string.IsNullOrEmpty(strNotIdSysCat) ? "0" : strNotIdSysCat);
                if (notIdSysCat > 0)
                    IdDelete.Add(notIdSysCat);
                i = grid.ActiveCell.Row.Index;
                // Members are linked by the row's first cell, which holds the key that SaoChep
                // writes into ID_D02.
                foreach (var tv in listThanhVien.Where(tv => tv.Id_TK01 == grid.Rows[i].Cells[0].Value.ToString()).ToList())
                {
                    listThanhVien.Remove(tv);
                }
                // Passing false deletes the row without the grid's confirmation prompt.
                grid.Rows[i].Delete(false);
                issaved = false;
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                // Only editable selected rows go into rowStay; the selection is replaced with them
                // so DeleteSelectedRows skips the rest.
                var rowStay = new List<UltraGridRow>();
                foreach (var row in grid.Selected.Rows)
                {
                    var strNotIdSysCat = row.Cells["Editable"].Value.ToString();
                    int notIdSysCat = int.Parse(string.IsNullOrEmpty(strNotIdSysCat) ? "0" : strNotIdSysCat);
                    if (CheckEnumD02TS595.IsColumnEdit(row))
                    {
                        if (notIdSysCat > 0)
                            IdDelete.Add(notIdSysCat);
                        var id_TK01 = row.Cells[0].Value.ToString();
                        foreach (var tv in listThanhVien.Where(tv => tv.Id_TK01 == id_TK01).ToList())
                        {
                            listThanhVien.Remove(tv);
                        }
                        rowStay.Add(row);
                        // Ends as the index of the last editable selected row, which decides where
                        // focus goes afterward.
                        i = row.Index;
                    }
                }
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(rowStay.ToArray());
                grid.DeleteSelectedRows(false);
                issaved = false;
            }
            // After deletion, index i holds the row that followed the deleted one. For example,
            // deleting row 5 of 10 leaves 9 rows, and rows 4 and 6 are checked.
            if (i < grid.Rows.Count)
            {
                // The check i - 1 > 0 never refocuses row 0. If both neighbours are editable, the
                // second block runs last and focus ends on row i + 1.
                if (i - 1 > 0 && CheckEnumD02TS595.IsColumnEdit(grid.Rows[i - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[i - 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    grid.Rows[i - 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (i + 1 < grid.Rows.Count && CheckEnumD02TS595.IsColumnEdit(grid.Rows[i + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[i + 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    grid.Rows[i + 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            issaved = false;
            // Totals are recomputed after every call, including calls that deleted nothing.
            TinhCong(true);
        }
        #endregion
    }
}
