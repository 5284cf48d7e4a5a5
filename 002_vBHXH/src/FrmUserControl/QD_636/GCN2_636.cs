/*
 * Edits one sheet of per-person rows for a declaration period (`kykekhai`) in an UltraGrid bound
 * to a DataTable that `GetTable` builds, where each row is tied to a parent C70 row through
 * `IdC70A`. `LoadDetail` fills the table from `Ihs_GCN2_636Service` by `IdRef`. `ChangeData`,
 * `SaveRowData` and `SaoChep` then add, replace or remove rows as parent rows change, and
 * `SetDataFromHSNS` prefills new rows from the parent row and the personnel record. Saved rows
 * taken off the grid wait as entities in `ListPVSDelete`, and their IDs move into the inherited
 * `IdDelete` list. `SaveDetail` sorts the rows into inserts and updates, sends them with
 * `IdDelete` in one `AddUpdateDelete` call, and then reloads. The `IsDeleted` column is false for
 * rows loaded unchanged and true for rows edited or re-added, and `SaveDetail` reads it to pick
 * updates.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using Infragistics.Win.UltraWinMaskedEdit;

namespace vBHXH.FrmUserControl.QD_636
{
    public class GCN2_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Turns property selectors of `hs_GCN2_636` into column names. `TabUnCheckHadData` and
        /// `ChangeData` replace it with a fresh instance before building entities, and `ChangeData`
        /// also stores an `IdRef` value in that instance.
        /// </summary>
        PropertyDefault<hs_GCN2_636> _mapName = new PropertyDefault<hs_GCN2_636>();
        PropertyDefault<C70A_636_dt> _mapNameC70 = new PropertyDefault<C70A_636_dt>();
        Ihs_GCN2_636Service _DTService;
        /// <summary>
        /// Shared working table; most methods reassign it from the grid's DataSource before use.
        /// </summary>
        DataTable _table;
        /// <summary>
        /// Saved rows removed from the grid, held as entities until save. `ChangeData` can restore
        /// them, `LoadDetail` hides rows whose ID is here, and `SaveDetail` copies their positive
        /// IDs into `IdDelete`.
        /// </summary>
        public List<hs_GCN2_636> ListPVSDelete = new List<hs_GCN2_636>();
        /// <summary>
        /// Chooses the status passed to `UpdateByID` in `SaveDetail`: true sends 1 and false sends
        /// 2. `SaveTemporary` sets it false, and every save attempt resets it to true.
        /// </summary>
        bool check = true;
        IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Hospitals of the active row's province; the value list for `Ma_BV` is rebuilt from it.
        /// </summary>
        List<dm_benhvien> dmBenhVien;
        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraLabel label14;
        private UltraLabel label1;
        private UltraPanel ultraPanel2;
        public UltraGrid ugDanhSach;
        private UltraLabel lbtieude2;
        private UltraLabel lbtieude3;

        /// <summary>
        /// Resolves the services through IoC, hooks the grid events, and lists the columns that
        /// `ValidateRow` checks as text in `ugDanhSach_AfterCellUpdate`.
        /// </summary>
        public GCN2_636()
        {
            InitializeComponent();
            _DTService = IoC.Resolve<Ihs_GCN2_636Service>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();

            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            ListPVSDelete = new List<hs_GCN2_636>();

            InputValidate = new Dictionary<string, InputType>
            {
              {_mapName.NameProperty(properties => properties.HoTen), InputType.Text},
              {_mapName.NameProperty(properties => properties.HoTenCha), InputType.Text},
              {_mapName.NameProperty(properties => properties.HoTenMe), InputType.Text},
              {_mapName.NameProperty(properties => properties.SoKCB), InputType.Text},
              {_mapName.NameProperty(properties => properties.NgaySinh), InputType.Text},
              {_mapName.NameProperty(properties => properties.ChanDoan), InputType.Text},
              {_mapName.NameProperty(properties => properties.TuNgay), InputType.Text},
              {_mapName.NameProperty(properties => properties.DenNgay), InputType.Text},
              {_mapName.NameProperty(properties => properties.SoNgayNghi), InputType.Text},
           };
        }

        #region Override

        /// <summary>
        /// Returns the first row of the bound table; callers need at least one row, since `Rows[0]`
        /// throws on an empty table.
        /// </summary>
        public override DataRow GetRowData()
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            DataRow row = dt.Rows[0];
            return row;
        }

        /// <summary>
        /// Upserts by parent id: the incoming row's `CaseClass.IdC70` value is compared with each
        /// grid row's `IdC70A`. On a match, only the first matching row is overwritten. Otherwise
        /// the row is appended. `ItemArray` copies by position, so the incoming row must have the
        /// same column layout as `GetTable`.
        /// </summary>
        public override void SaveRowData(DataRow row)
        {
            DataTable dt = (DataTable)(ugDanhSach.DataSource);
            if (dt.AsEnumerable().Any(o => o[_mapName.NameProperty(properties => properties.IdC70A)].Equals(row[CaseClass.IdC70])))
            {
                foreach (var dr in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(properties => properties.IdC70A)].Equals(row[CaseClass.IdC70])))
                {
                    dr.ItemArray = row.ItemArray;
                    break;
                };
            }
            else
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = row.ItemArray;
                dt.Rows.Add(dr);
                // A re-added parent row must not be deleted at save, so any pending delete entity
                // with the same `IdC70A` is dropped.
                var dr1 = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(x => x.IdC70A.Equals(row[_mapName.NameProperty((properties => properties.IdC70A))])) : null;
                if (dr1.IsNotNullOrEmpty())
                {
                    ListPVSDelete.Remove(dr1);
                }
            }
            // Rebinding, re-sorting by `IdSort` and renumbering keep the new or changed row in its
            // sorted place.
            ugDanhSach.DataSource = dt;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Shows the single row for one parent row. An empty `dt` first gets a new row holding
        /// `Ma`, `IdC70A`, an `IdSort` from `CaseClass.GetIdSortC70`, and values from
        /// `SetDataFromHSNS`. The first call binds `dt` and builds the combos once. Later calls
        /// keep the bound table and replace its contents.
        /// </summary>
        public override void LoadFormChil(
          DataTable dt,
          kykekhai kykekhai,
          UltraGridRow row,
          string IdCode = "",
          string IdC70A = "")
        {
            _kykekhai = kykekhai;
            // `_kykekhai` is assigned just above because `LoadMaster` reads it.
            LoadMaster();
            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.NewRow();
                dr[_mapName.NameProperty(o => o.Ma)] = IdCode;
                dr[_mapName.NameProperty(o => o.IdC70A)] = IdC70A;
                dr[_mapName.NameProperty(o => o.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                var row1 = (row.ListObject as DataRowView).Row;
                SetDataFromHSNS(row1, dr);
                dt.Rows.Add(dr);
            }

            if (ugDanhSach.DataSource == null)
            {
                ugDanhSach.DataSource = dt;

                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                var dtTemp = (DataTable)ugDanhSach.DataSource;
                dtTemp.Clear();
                // Only `dt`'s first row is shown, copied by position into the existing schema.
                dtTemp.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = dtTemp;
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// Builds a fresh table holding copies of the grid rows whose `IdC70A` equals the given
        /// parent row's id. When none match, it falls back to a pending delete entity with that id,
        /// so a removed but saved row is still returned. An empty grid yields an empty table.
        /// </summary>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            string IdFar = urow.Cells[C70_DT.wcIdC70A].Value.ToString();
            // Commits any cell still being edited so the copies carry the latest values.
            ugDanhSach.UpdateData();
            DataTable dt = (DataTable)(ugDanhSach.DataSource);
            DataTable dt1 = GetTable();
            if (dt.Rows.Count > 0)
            {
                var ok = true;
                DataRow dr1;
                foreach (DataRow dr in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(properties => properties.IdC70A)].Equals(IdFar)))
                {
                    dr1 = dt1.NewRow();
                    dr1.ItemArray = dr.ItemArray;
                    dt1.Rows.Add(dr1);
                    ok = false;
                };
                if (ok)
                {
                    var dr = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(x => x.IdC70A.Equals(IdFar)) : null;
                    if (dr.IsNotNullOrEmpty())
                    {
                        dr1 = DataTableProcess.CreateRow(dt1, dr);
                        dt1.Rows.Add(dr1);
                    }
                }

            }
            return dt1;
        }

        /// <summary>
        /// Merges external rows into either the current grid table (`khongxoa` true) or a fresh
        /// empty one. When the target table has no primary key, as `GetTable` builds it,
        /// `DataTable.Merge` appends the rows instead of matching them. The `Ma_BV` rewrite below
        /// changes the caller's `data` table in place.
        /// </summary>
        public override void SetDataForGrid(bool khongxoa, DataTable data)
        {
            DataTable _table;
            if (khongxoa)
                _table = (DataTable)ugDanhSach.DataSource;
            else
                _table = GetTable();
            foreach (DataRow r in data.Rows)
            {
                if (r[_mapName.Name(t => t.MaTinh_BV)].IsNotNullOrEmpty() && r[_mapName.Name(t => t.Ma_BV)].IsNotNullOrEmpty())
                {
                    // Rows merged in from outside have the province appended to Ma_BV
                    // with an underscore separator. This matches the underscore form that
                    // SetDataFromHSNS writes.
                    r[_mapName.Name(t => t.Ma_BV)] = string.Format("{0}_{1}", r[_mapName.Name(t => t.Ma_BV)], r[_mapName.Name(t => t.MaTinh_BV)]);
                }
            }
            // Suspends notifications, index upkeep and constraints while the merge runs, then
            // `EndLoadData` restores them.
            _table.BeginLoadData();
            _table.Merge(data);
            _table.EndLoadData();

            ugDanhSach.DataSource = _table;
        }

        /// <summary>
        /// Deletes every stored row for this `IdRef` through the service. A non-numeric `IdRef`
        /// fails in `int.Parse` and, like a service failure, is shown to the user and returns
        /// false.
        /// </summary>
        protected override bool Delete()
        {
            var check = true;
            try
            {
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                check = false;
            }
            return check;
        }


        /// <summary>
        /// An empty grid counts as valid; otherwise `ValidateGrid` decides after pending edits are
        /// committed.
        /// </summary>
        public override bool ValidateData()
        {
            var validate = false;
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count() > 0)
            {
                if (ValidateGrid(ugDanhSach))
                {
                    validate = true;
                }
            }
            else
                validate = true;
            return validate;
        }

        /// <summary>
        /// Runs when the tab is unchecked. Each grid row with a positive ID that is not already
        /// pending becomes an entity in `ListPVSDelete`, and every pending positive ID is added to
        /// `IdDelete` once. The grid is then bound to an empty table. Rows with ID 0 were never
        /// saved, so they are simply dropped.
        /// </summary>
        public override void TabUnCheckHadData()
        {
            foreach (UltraGridRow item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.Name(t => t.ID)].Value.IsNotNullOrEmpty() && o.Cells[_mapName.Name(t => t.ID)].Value.ToInt() > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(item.Cells[_mapName.Name(t => t.ID)].Value.ToInt())))
                {
                    // A fresh map keeps these entities free of the `IdRef` value that `ChangeData`
                    // may have stored in the shared map.
                    _mapName = new PropertyDefault<hs_GCN2_636>();

                    var row1 = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
                    var pvs_Delete1 = DataTableProcess.CreateEntity<hs_GCN2_636>(row1, _mapName);
                    ListPVSDelete.Add(pvs_Delete1);

                }
            }
            if (ListPVSDelete.Count > 0)
            {
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(x => x == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }
            ugDanhSach.DataSource = GetTable();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Sets the two title labels from `_kykekhai`. `Loai` 6303 picks one title text and any
        /// other value picks the second. The date line joins `Dot`, `Thang` and `Nam`.
        /// </summary>
        protected override void LoadMaster()
        {
            if (_kykekhai.Loai == 6303)
                lbtieude2.Text = "SỔ THEO DÕI ĐIỀU DƯỠNG LÂU DÀI";
            else
                lbtieude2.Text = "SỔ THEO DÕI ĐIỀU TRỊ DÀI NGÀY";

            lbtieude3.Text = "Từ ngày 01 đến ngày " + _kykekhai.Dot.ToString() + " tháng " + _kykekhai.Thang.ToString() + " Năm " + _kykekhai.Nam.ToString();
        }

        /// <summary>
        /// Reloads the rows for `IdRef`, reusing and clearing the bound table when there is one.
        /// Entities already in `ListPVSDelete` are skipped, so unsaved removals stay hidden after a
        /// reload. Exceptions are shown and not rethrown, which can leave the grid partly loaded.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                if (IdRef == null) return;
                _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                _table.Clear();
                IList<hs_GCN2_636> dsach = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
                if (dsach.Count > 0)
                {
                    foreach (hs_GCN2_636 item in dsach)
                    {
                        if (!ListPVSDelete.Any(y => y.ID == item.ID))
                        {
                            DataRow dr = DataTableProcess.CreateRow(_table, item);
                            // False marks a freshly loaded row as unchanged, so `SaveDetail` skips
                            // it unless it is edited.
                            dr["IsDeleted"] = false;
                            _table.Rows.Add(dr);
                        }
                    }

                }
                ugDanhSach.DataSource = _table;
                // Combos are built only on the first bind, after the band's columns exist.
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
                RefressSort(ugDanhSach);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Nothing is saved at master level; all work happens in `SaveDetail`.
        /// </summary>
        protected override bool SaveMaster()
        {
            return true;
        }

        /// <summary>
        /// The false `check` makes `SaveDetail` send status 2 instead of 1; `SaveDetail` resets it
        /// afterwards.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
            SaveMaster();
        }

        /// <summary>
        /// Saves only rows with a non-empty `HoTen`; other rows are left out. Each row becomes an
        /// entity with `IdRef` forced from the form and the `IsDeleted` column excluded from
        /// mapping. An ID of 0 or less gives an insert. A positive ID with `IsDeleted` true gives
        /// an update. A positive ID with false is unchanged and is skipped. For example, a loaded
        /// row with ID 12 is an update once edited, and a new row with ID 0 is an insert.
        /// </summary>
        protected override bool SaveDetail()
        {
            List<hs_GCN2_636> lsInsert = new List<hs_GCN2_636>();
            List<hs_GCN2_636> lsUpdate = new List<hs_GCN2_636>();
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {
                if (_table.Rows.Count > 0)
                {
                    foreach (DataRow itemData in _table.AsEnumerable().Where(c => c[_mapName.NameProperty(t => t.HoTen)].IsNotNullOrEmpty()))
                    {
                        var _map = new PropertyDefault<hs_GCN2_636>();
                        _map.Add(t => t.IdRef, int.Parse(IdRef));
                        var pvs_New = DataTableProcess.CreateEntity<hs_GCN2_636>(itemData, _map, null, "IsDeleted");
                        // Dates are stored as `dd/MM/yyyy` text after
                        // `ConvertStringToDateTimeFix2` parses the grid value.
                        if (pvs_New.TuNgay.IsNotNullOrEmpty()) pvs_New.TuNgay = pvs_New.TuNgay.ConvertStringToDateTimeFix2().ToString("dd/MM/yyyy");
                        if (pvs_New.DenNgay.IsNotNullOrEmpty()) pvs_New.DenNgay = pvs_New.DenNgay.ConvertStringToDateTimeFix2().ToString("dd/MM/yyyy");
                        if (pvs_New.ID > 0 && itemData["IsDeleted"].ToBool())
                        {
                            lsUpdate.Add(pvs_New);
                        }
                        else if (pvs_New.ID <= 0)
                        {
                            lsInsert.Add(pvs_New);
                        }
                    }
                }

                // Pending removals become delete ids, each ID added only once.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(x => x == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }

                // The period status is written before the row changes; if the later call throws,
                // that status update has already been sent.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check == true ? 1 : 2);
                check = true;
                // Updates go in the same list as inserts because `AddUpdateDelete` takes one list
                // together with the delete ids.
                if (lsUpdate != null) { lsInsert.AddRange(lsUpdate); }
                if (lsInsert != null) { _DTService.AddUpdateDelete(lsInsert, IdDelete); }

                // Reloading brings in IDs for the inserted rows and resets every `IsDeleted` flag
                // to false. `ListPVSDelete` is not cleared here; `CleanData` clears it.
                LoadDetail();
                return true;
            }
            catch (Exception ex)
            {
                check = true;
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }

        /// <summary>
        /// Defines the grid schema. Captions follow prefix + running index + `_1`: `DT_STT` gets
        /// `STT1_1`, `Ma` `NV2_1`, `HoTen` `NV3_1`, and so on up to `DenNgay` at index 18. Column
        /// order matters because rows are copied between tables through `ItemArray`, which is
        /// positional. `Map_Property` ties a few columns to properties of the `Map_Column` source.
        /// </summary>
        public override DataTable GetTable()
        {
            int idx = 0;
            DataTable dt = new DataTable();
            DataColumn col;
            // Default 0 makes new rows count as unsaved, so `SaveDetail` inserts them.
            col = dt.Columns.Add(_mapName.NameProperty(p => p.ID), typeof(Int32)); col.DefaultValue = 0;
            col = dt.Columns.Add("DT_STT", typeof(string)); col.Caption = "STT" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.Ma), typeof(string)); col.Caption = "NV" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.HoTen), typeof(string)); col.Caption = "NV" + (++idx).ToString() + "_1";
            DataTableProcess.Map_Property<string>(col, Map_Column, ns => ns.HovaTen);
            col = dt.Columns.Add(_mapName.NameProperty(p => p.SoTheBHYT), typeof(string)); col.Caption = "NV" + (++idx).ToString() + "_1";
            DataTableProcess.Map_Property<string>(col, Map_Column, ns => ns.SoTheBHYT);
            col = dt.Columns.Add(_mapName.NameProperty(p => p.NgaySinh), typeof(System.DateTime)); col.Caption = "NV" + (++idx).ToString() + "_1";
            DataTableProcess.Map_Property<string>(col, Map_Column, ns => ns.NgaySinh);
            col = dt.Columns.Add(_mapName.NameProperty(p => p.GioiTinh), typeof(string)); col.Caption = "NV" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.HoTenCha), typeof(string)); col.Caption = "CM" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.HoTenMe), typeof(string)); col.Caption = "CM" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.DonViLamViec), typeof(string)); col.Caption = "DV" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.MaTinh_BV), typeof(string)); col.Caption = "DV" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.Ma_BV), typeof(string)); col.Caption = "DV" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.SoKCB), typeof(string)); col.Caption = "KB" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.SoLuuTru), typeof(string)); col.Caption = "LT" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.ChanDoan), typeof(string)); col.Caption = "CD" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.SoNgayNghi), typeof(string)); col.Caption = "ND" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.TuNgay), typeof(System.DateTime)); col.Caption = "ND" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.DenNgay), typeof(System.DateTime)); col.Caption = "ND" + (++idx).ToString() + "_1";
            col = dt.Columns.Add(_mapName.NameProperty(p => p.IdC70A), typeof(string));
            // Default false means a new table row starts unchanged until an edit or `ChangeData`
            // sets it.
            col = dt.Columns.Add("IsDeleted", typeof(bool)); col.DefaultValue = false;
            // The grid sorts ascending on this hidden key, which groups rows as the parent list
            // orders them.
            col = dt.Columns.Add(_mapName.NameProperty(p => p.IdSort), typeof(int));//Sắp xếp theo idC70


            return dt;
        }

        /// <summary>
        /// Clears both pending-delete collections so a new session starts with no queued deletions.
        /// </summary>
        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        /// <summary>
        /// Hands the `GioiTinh`, `MaTinh_BV` and `Ma_BV` column names to `CaseClass.CreateCombo`
        /// for band 0.
        /// </summary>
        public override void CreateCombo()
        {
            List<string> lsHideColumns = new List<string>();
            lsHideColumns.Add(_mapName.NameProperty(p => p.GioiTinh));
            lsHideColumns.Add(_mapName.NameProperty(p => p.MaTinh_BV));
            lsHideColumns.Add(_mapName.NameProperty(p => p.Ma_BV));
            CaseClass.CreateCombo(lsHideColumns, ugDanhSach.DisplayLayout.Bands[0]);
        }
        #endregion

        /// <summary>
        /// Prefills `dr` from the parent row `drow`, and only when the parent's personnel code is
        /// one of the five `CaseClass` codes listed. Name and dates come from the parent row. Birth
        /// date, health card number, gender and hospital come from the personnel record found by
        /// `SoDinhDanh`.
        /// </summary>
        private void SetDataFromHSNS(DataRow drow, DataRow dr)
        {
            var HSNS_Ma = drow[C70_DT.wcHSNS_Ma].ToString();
            ns_hosonhansu c;
            if (HSNS_Ma.IsNotNullOrEmpty())
            {
                c = new ns_hosonhansu();
                if (drow[C70_DT.wcHSNS_SoDinhDanh].IsNotNullOrEmpty())
                {
                    // `FirstOrDefault` yields null when no record matches; the `c != null` check
                    // below then skips the personnel fields.
                    c = _nsHosonhansuSrv.GetNVbyMa(drow[C70_DT.wcHSNS_SoDinhDanh].ToString()).FirstOrDefault();
                }
                if (HSNS_Ma.Equals(CaseClass.MaQDLTQS) || HSNS_Ma.Equals(CaseClass.MaQDLTBTNXP) || HSNS_Ma.Equals(CaseClass.MaQDQCNVQP) || HSNS_Ma.Equals(CaseClass.MaQCN) || HSNS_Ma.Equals(CaseClass.MaQCNTQPAND))
                {
                    dr[_mapName.Name(t => t.HoTen)] = drow[C70_DT.wcHSNS_Ten];
                    dr[_mapName.Name(t => t.TuNgay)] = drow[C70_DT.wcTuNgay];
                    dr[_mapName.Name(t => t.DenNgay)] = drow[C70_DT.wcDenNgay];
                    if (dr[_mapName.Name(t => t.TuNgay)].IsNotNullOrEmpty() && dr[_mapName.Name(t => t.DenNgay)].IsNotNullOrEmpty())
                    {
                        DateTime TuNgay, DenNgay;
                        if (DateTime.TryParse(dr[_mapName.Name(t => t.TuNgay)].ToString(), out TuNgay)
                            && DateTime.TryParse(dr[_mapName.Name(t => t.DenNgay)].ToString(), out DenNgay))
                        {
                            // The day count includes both ends: 1st to 10th gives 9 days of
                            // difference plus 1, so 10.
                            dr[_mapName.NameProperty(t => t.SoNgayNghi)] = (DenNgay.Subtract(TuNgay).TotalDays + 1);
                        }
                    }
                    // The work unit is the company name of the signed-in session.
                    dr[_mapName.Name(t => t.DonViLamViec)] = vBHXH.Frm.DangNhap.ThongTinCongTy.TenCongTy;
                    if (drow[C70_DT.wcHSNS_SoDinhDanh].IsNotNullOrEmpty() && c != null)
                    {
                        if (c.TinhThanhNoiKCB.IsNotNullOrEmpty())
                        {
                            dr[_mapName.Name(t => t.MaTinh_BV)] = c.TinhThanhNoiKCB;
                            if (c.NoiKhamChuaBenh.IsNotNullOrEmpty())
                            {
                                // `Ma_BV` holds hospital and province joined by an underscore, the
                                // same form `SetDataForGrid` writes.
                                dr[_mapName.Name(t => t.Ma_BV)] = string.Format("{0}_{1}", c.NoiKhamChuaBenh, c.TinhThanhNoiKCB);
                            }
                        }
                        if (c.NgaySinh.IsNotNullOrEmpty())
                        {
                            dr[_mapName.Name(t => t.NgaySinh)] = c.NgaySinh;
                        }
                        if (c.SoTheBHYT.IsNotNullOrEmpty())
                        {
                            dr[_mapName.Name(t => t.SoTheBHYT)] = c.SoTheBHYT;
                        }

                        if (c.GioiTinh.IsNotNullOrEmpty())
                            dr[_mapName.NameProperty(t => t.GioiTinh)] = c.GioiTinh;
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to a change on a parent row, found here by `Ma` and `IdC70A`. With `type` 0 and
        /// `check` true, a row is added: a pending entity is restored if one exists, otherwise a
        /// prefilled new row is made. With `type` 0 and `check` false, the first row with that `Ma`
        /// is removed and queued for deletion. Any `type` other than 0 or 1 refreshes the prefill
        /// of the row with that `Ma`.
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            var Ma = drow[CaseClass.Ma].ToString();
            var IdC70 = drow[CaseClass.IdC70].ToString();
            string IdSort = drow[CaseClass.IdSort].ToString();
            if (type == 0)
            {
                // Commits open edits so the table read next holds current values.
                ugDanhSach.UpdateData();
                _table = (DataTable)(ugDanhSach.DataSource);
                var dr = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(x => x.IdC70A == IdC70) : null;
                if (check)
                {
                    DataRow dr1;
                    if (dr.IsNotNullOrEmpty())
                    {
                        dr1 = DataTableProcess.CreateRow(_table, dr);
                        // A restored row must not be deleted at save, so it leaves both pending
                        // lists.
                        ListPVSDelete.Remove(dr);
                        IdDelete.Remove(dr.ID);
                        // True makes `SaveDetail` write the restored row, which keeps its positive
                        // ID, as an update. A new row is inserted anyway because its ID is 0.
                        dr1["IsDeleted"] = true;
                    }
                    else
                    {
                        dr1 = _table.NewRow();
                        dr1[_mapName.NameProperty(p => p.Ma)] = Ma;
                        dr1[_mapName.NameProperty(p => p.IdC70A)] = IdC70;
                        dr1[_mapName.NameProperty(p => p.IdSort)] = IdSort;
                        SetDataFromHSNS(drow, dr1);
                        dr1["IsDeleted"] = true;
                    }
                    _table.Rows.Add(dr1);
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        var temp = _table.AsEnumerable().FirstOrDefault(x => x[_mapName.NameProperty(p => p.Ma)].ToString() == Ma);
                        // The row is queued only when no entity for this `IdC70A` is pending
                        // already, which avoids a duplicate entry.
                        if (dr.IsNullOrEmpty() && temp.IsNotNullOrEmpty())
                        {
                            // A fresh map carries the current `IdRef` into the queued entity.
                            _mapName = new PropertyDefault<hs_GCN2_636>();
                            _mapName.Add(t => t.IdRef, int.Parse(IdRef));
                            var pvs_Delete = DataTableProcess.CreateEntity<hs_GCN2_636>(temp, _mapName);
                            ListPVSDelete.Add(pvs_Delete);
                            _table.Rows.Remove(temp);
                        }

                    }
                }

                ugDanhSach.DataSource = _table;
                // The sort is refreshed before renumbering so `DT_STT` follows the new order.
                ugDanhSach.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
                Stt();
            }
            else if (type == 1)
            {
                foreach (UltraGridRow item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(t => t.Ma)].Value.ToString().Equals(Ma)))
                {
                    break;
                }
            }
            else
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)(ugDanhSach.DataSource);
                if (_table.Rows.Count > 0)
                {
                    var temp = _table.AsEnumerable().FirstOrDefault(x => x[_mapName.NameProperty(p => p.Ma)].ToString() == Ma);
                    SetDataFromHSNS(drow, temp);
                }
                ugDanhSach.DataSource = _table;
            }
        }

        /// <summary>
        /// True when the grid shows at least one row.
        /// </summary>
        public override bool HasData()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            else return false;
        }


        /// <summary>
        /// Copies the rows of another period (`IdSapChep`) into the current table, or into a fresh
        /// one when `KhongXoa` is false. Only entities whose old `IdC70A` appears in `list` are
        /// copied. Each one takes the new `Ma` and `IdC70A` and this form's `IdRef`.
        /// </summary>
        public override void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {
            if (KhongXoa)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else
                _table = GetTable();
            IList<hs_GCN2_636> dsach = _DTService.GetAll_ByIDRef(IdSapChep);
            if (dsach.Count > 0)
            {
                foreach (hs_GCN2_636 item in dsach)
                {
                    SaoChepC70A TempC70A = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                    if (TempC70A != null)
                    {
                        item.Ma = TempC70A.Ma;
                        item.IdC70A = TempC70A.IdC70A_moi;
                        // ID 0 makes `SaveDetail` insert the copy as a new row.
                        item.ID = 0;
                        item.IdRef = IdRef.ToInt();
                        var a = TempC70A.IdC70A_moi.TrimStart('0').ToInt();
                        // The sort key puts copied rows into three bands by code: a code
                        // containing Constant.DeNghi sorts from 10000000, Constant.BaoGiam from 40000000, and any
                        // other from 70000000, plus the numeric part of the new IdC70A. For
                        // example "000123" trims to 123, so under Constant.BaoGiam the key is 40000123.
                        // Because the bands are 30000000 apart, a group keeps together only while
                        // that numeric part stays below 30000000.
                        item.IdSort = TempC70A.Ma.Contains(Constant.DeNghi) ? 10000000 + a : TempC70A.Ma.Contains(Constant.BaoGiam) ? 40000000 + a : 70000000 + a;
                        DataRow dr = DataTableProcess.CreateRow(_table, item);
                        // A copied row starts unchanged; being new, it is inserted whatever this
                        // flag holds.
                        dr["IsDeleted"] = false;
                        _table.Rows.Add(dr);

                    };
                }

            }
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }
        /// <summary>
        /// Numbers the rows 1 to n in their current display order, which is why callers renumber
        /// after sorting.
        /// </summary>
        protected override void Stt()
        {
            int i = 0;
            foreach (var row in ugDanhSach.Rows)
            {
                row.Cells["DT_STT"].Value = ++i;
            }
        }
        /// <summary>
        /// Clears the column's error, then sets one and returns true if the value fails. `HoTen` is
        /// required. `HoTen`, `HoTenCha` and `HoTenMe` fail when `regexHoTen` matches; the parent
        /// names are checked only when filled. `SoKCB`, `SoLuuTru`, `TuNgay` and `DenNgay` are
        /// required. Any other key returns false without checking.
        /// </summary>
        public override bool ValidateCell(DataRow row, string key)
        {
            row.SetColumnError(key, "");
            switch (key)
            {
                case "HoTen":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    else if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
                case "HoTenCha":
                case "HoTenMe":
                    if (row[key].IsNotNullOrEmpty() && regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
                case "SoKCB":
                case "SoLuuTru":
                case "TuNgay":
                case "DenNgay":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                default:
                    {
                        return false;
                    }
            }
            return false;
        }


        #region Control_Event

        /// <summary>
        /// Sets length limits, widths, hidden columns, fixed headers for `Ma` and `HoTen`, and
        /// multi-column header sorting.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(properties => properties.HoTen)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(properties => properties.HoTenCha)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(properties => properties.HoTenMe)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(properties => properties.SoTheBHYT)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(properties => properties.SoKCB)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(properties => properties.SoLuuTru)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(properties => properties.DonViLamViec)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(properties => properties.ChanDoan)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(properties => properties.HoTenCha)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(properties => properties.HoTenMe)].MaxLength = 100;
            // `SoNgayNghi` is formatted as an integer of up to 4 digits, matching its `MaxLength`.
            FormatProcess.FormatInt(band.Columns[_mapName.NameProperty(properties => properties.SoNgayNghi)], 4);
            band.Columns[_mapName.NameProperty(properties => properties.SoNgayNghi)].MaxLength = 4;
            band.Columns[_mapName.NameProperty(properties => properties.SoTheBHYT)].Width = 200;
            band.Columns[_mapName.NameProperty(properties => properties.HoTenCha)].Width = 200;
            band.Columns[_mapName.NameProperty(properties => properties.HoTenMe)].Width = 200;
            band.Columns[_mapName.NameProperty(properties => properties.ChanDoan)].Width = 300;
            band.Columns[_mapName.NameProperty(properties => properties.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(properties => properties.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(properties => properties.IdSort)].Hidden = true;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            BaseClass.FixGrid((UltraGrid)sender, false, true);
            // `Ma` cannot be edited because it ties the row to its parent row.
            band.Columns[_mapName.NameProperty(properties => properties.Ma)].CellActivation = Activation.Disabled;
            band.Columns[_mapName.NameProperty(properties => properties.Ma)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty(properties => properties.HoTen)].Header.Fixed = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // The second argument false means ascending; `RefressSort` and `RefreshSort` elsewhere
            // re-apply this `IdSort` order.
            band.SortedColumns.Add(_mapName.NameProperty(p => p.IdSort), false);
            band.Columns["DT_STT"].Hidden = true;
            // Wrapped layout hides `Ma` and reads `Rows[0]`, so it needs at least one bound row.
            if (IsWrapRowInGrid)
            {
                band.Columns[_mapName.NameProperty(properties => properties.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }

        }

        /// <summary>
        /// After an edit, a change to either date recomputes `SoNgayNghi` as an inclusive day
        /// count. Any other editable cell sets `IsDeleted` from false to true, so `SaveDetail`
        /// writes the row as an update. Validation and the tab error report run only in wrapped
        /// layout.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            var row = e.Cell.Row;
            switch (key)
            {
                // These keys are skipped because this handler and `Stt` write them; setting
                // `IsDeleted` below fires this handler again, and it stops here.
                case "IsDeleted":
                case "Ma":
                case "DT_STT":
                break;
                case "TuNgay":
                case "DenNgay":
                    if (row.Cells[_mapName.NameProperty(t => t.TuNgay)].Value.IsNotNullOrEmpty()
                        && row.Cells[_mapName.NameProperty(t => t.DenNgay)].Value.IsNotNullOrEmpty())
                    {
                        DateTime TuNgay, DenNgay;
                        if (DateTime.TryParse(row.Cells[_mapName.NameProperty(t => t.TuNgay)].Value.ToString(), out TuNgay))
                        {
                            if (DateTime.TryParse(row.Cells[_mapName.NameProperty(t => t.DenNgay)].Value.ToString(), out DenNgay))
                            {
                                row.Cells[_mapName.NameProperty(t => t.SoNgayNghi)].Value = (DenNgay.Subtract(TuNgay).TotalDays + 1);
                            }
                        }
                    }
                    break;
                default:
                    // The text check skips a DBNull flag before the cast to bool.
                    if (e.Cell.Row.Cells["IsDeleted"].Value.ToString().IsNotNullOrEmpty() && ! (bool)e.Cell.Row.Cells["IsDeleted"].Value)
                    {
                        if(key != _mapName.NameProperty(t => t.Ma))
                        {
                            e.Cell.Row.Cells["IsDeleted"].Value = true;
                        }

                    }
                    break;
            }
            if (!IsWrapRowInGrid) return;
            var dataRow = (e.Cell.Row.ListObject as DataRowView).Row;
            // The whole row is validated only when the edited cell itself passed.
            if (!ValidateCell(dataRow, key))
            {
                ValidateRow(dataRow, InputValidate, AlertResource.Waring_RowHasError);
            }
            OnTabError("GCN2", dataRow.HasErrors);


        }

        /// <summary>
        /// When the `Ma_BV` cell becomes active, its value list is rebuilt from the hospitals of
        /// the row's province. An empty province gets an empty list.
        /// </summary>
        void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            string key = ugDanhSach.ActiveCell.Column.Key;
            ValueList vList = new ValueList();
            switch (key)
            {
                case "Ma_BV":
                    string matinh = ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(t => t.MaTinh_BV)].Text.ToString();
                    if (matinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(t => t.Ma_BV)].ValueList = vList;
                    }
                    else
                    {
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(o => o.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(t => t.MaTinh_BV)].Value.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(t => t.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;

            }
        }

        /// <summary>
        /// Changing the province clears `Ma_BV`, so a hospital from another province does not stay
        /// selected.
        /// </summary>
        void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            switch (key)
            {
                case "MaTinh_BV":
                    e.Cell.Row.Cells["Ma_BV"].Value = "";
                    break;

            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 105-pixel header panel docked at the top holds the title labels
        /// that `LoadMaster` fills, and the grid fills the rest of the 1000 × 600 control.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbtieude3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbtieude2 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbtieude3);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbtieude2);
            this.ultraPanel1.ClientArea.Controls.Add(this.label14);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1000, 105);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lbtieude3
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lbtieude3.Appearance = appearance1;
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude3.Location = new System.Drawing.Point(0, 85);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
            this.lbtieude3.TabIndex = 77;
            // 
            // lbtieude2
            // 
            appearance2.TextHAlignAsString = "Center";
            this.lbtieude2.Appearance = appearance2;
            this.lbtieude2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude2.Location = new System.Drawing.Point(0, 40);
            this.lbtieude2.Name = "lbtieude2";
            this.lbtieude2.Size = new System.Drawing.Size(1000, 45);
            this.lbtieude2.TabIndex = 76;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(873, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 19);
            this.label14.TabIndex = 73;
            this.label14.Text = "";
            // 
            // label1
            // 
            appearance3.TextHAlignAsString = "Center";
            this.label1.Appearance = appearance3;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 40);
            this.label1.TabIndex = 72;
            this.label1.Text = "";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 105);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1000, 495);
            this.ultraPanel2.TabIndex = 1;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
            this.ugDanhSach.TabIndex = 49;
            // 
            // GCN2_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "GCN2_636";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
