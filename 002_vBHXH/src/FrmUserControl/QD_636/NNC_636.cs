/*
 * Edits one grid of records tied to parent C70A rows and saves them through Ihs_NNC_636Service
 * under the current IdRef. LoadDetail fills the grid. ChangeData and SaveRowData add and remove
 * rows as parent rows are ticked or edited, and SaoChep copies rows from another IdRef. A removed
 * row is kept as an entity in ListPVSDelete so it can be restored, and its ID goes into the base
 * IdDelete list. SaveDetail splits the table into inserts (ID <= 0) and updates (ID > 0 with the
 * Check flag set), sends them with IdDelete in one call, then reloads. Every change to the row set
 * ends with RefressSort and then Stt, so the numbering follows the sorted order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using Infragistics.Win;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Frm;
using qualaza;
using System.Linq;

namespace vBHXH.FrmUserControl.QD_636
{
    /// <summary>
    /// Grid control for one tab (TabKey "NNC"), driven by the FunctionControlHasGrid base, which
    /// calls the overrides below.
    /// </summary>
    public class NNC_636 : FunctionControlHasGrid
    {
        /// <summary>Keys of the grid's columns, in the order GetTable adds them; each column's caption is its key and number.</summary>
        private static class ColName
        {
            /// <summary>
            /// Row-number column, rewritten by Stt after every change to the row set.
            /// </summary>
            public const string STT = "STT";
            public const string CaptionPrefix = "STT";
            public const string CaptionSuffix = "";
            /// <summary>
            /// Dirty flag: AfterCellUpdate sets it on edits, and SaveDetail only updates saved rows
            /// where it is true.
            /// </summary>
            public const string Check = "Check";
            public const string Ma = "Ma";
            public const string SoTrichLuc = "SoTrichLuc";
            public const string NoiCapTrichLuc = "NoiCapTrichLuc";
            public const string TenChaNuoi = "TenChaNuoi";
            public const string SoCMND_ChaNuoi = "SoCMND_ChaNuoi";
            public const string TenMeNuoi = "TenMeNuoi";
            public const string SoCMND_MeNuoi = "SoCMND_MeNuoi";
            public const string TenConNuoi = "TenConNuoi";
            public const string NgaySinhConNuoi = "NgaySinhConNuoi";
            public const string NoiDKNhanNuoi = "NoiDKNhanNuoi";
            public const string SoQuyetDinh = "SoQuyetDinh";
            public const string TrichLucTuSoDK = "TrichLucTuSoDK";
            public const string NgayNhanCon = "NgayNhanCon";
        }
        /// <summary>Columns of the parent C70A row.</summary>
        private static class CatalogColName { public const string Code = "Ma"; public const string IdC70A = "IdC70A"; public const string IdSort = "IdSort"; }
        /// <summary>
        /// Tab key passed to OnTabError, so the tab shows whether the edited row has errors.
        /// </summary>
        private static class MenuGrid { public const string TabKey = "NNC"; }
        /// <summary>Code groups that order the rows (IdSort blocks).</summary>
        private const string HoNgheo = "C73A";
        private const string HoCanNgheo = "C73B";
        /// <summary>
        /// Maps entity properties to column names. TabUnCheckHadData and ChangeData replace it with
        /// a new instance, and ChangeData adds an IdRef value, so later methods use whichever
        /// instance was set last.
        /// </summary>
        PropertyDefault<hs_NNC_636> _mapName = null;
        Ihs_NNC_636Service _DTService = null;
        IkykekhaiService _iKykekhaiService = null;
        /// <summary>
        /// Selects the status passed to UpdateByID in SaveDetail: 1 normally, 2 after
        /// SaveTemporary. SaveDetail sets it back to true on success and on failure.
        /// </summary>
        bool check = true;
        /// <summary>
        /// Rows taken out of the grid, kept as entities so ChangeData, SaveRowData and
        /// GetDataSourch can bring them back. Their IDs greater than 0 are copied into IdDelete
        /// before saving.
        /// </summary>
        public List<hs_NNC_636> ListPVSDelete = null;
        /// <summary>
        /// Working table, shared by LoadDetail, SaveDetail, ChangeData and SaoChep; it is usually
        /// the grid's bound DataSource.
        /// </summary>
        DataTable _table = null;
        #region Không Có Header
        /// <summary>
        /// Resolves both services from the IoC container and hooks the grid events. InputValidate
        /// lists the columns that ValidateRow checks as InputType.TenNguoi when a cell is edited in
        /// wrap mode.
        /// </summary>
        public NNC_636()
        {
            InitializeComponent();
            _DTService = IoC.Resolve<Ihs_NNC_636Service>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ListPVSDelete = new List<hs_NNC_636>();
            _mapName = new PropertyDefault<hs_NNC_636>();
            InputValidate = new Dictionary<string, InputType>
            {
                { _mapName.NameProperty(k => k.TenChaNuoi), InputType.TenNguoi },
                { _mapName.NameProperty(k => k.TenConNuoi), InputType.TenNguoi },
                { _mapName.NameProperty(k => k.TenMeNuoi), InputType.TenNguoi },
                { _mapName.NameProperty(k => k.SoQuyetDinh), InputType.TenNguoi },
                { _mapName.NameProperty(k => k.TrichLucTuSoDK), InputType.TenNguoi },
                { _mapName.NameProperty(k => k.NgaySinhConNuoi), InputType.TenNguoi },
                { _mapName.NameProperty(k => k.NoiDKNhanNuoi), InputType.TenNguoi }
            };
        }

        /// <summary>
        /// Returns the first row of the bound table; an empty table makes Rows[0] throw.
        /// </summary>
        public override DataRow GetRowData()
        {
            var dt = (DataTable)ugDanhSach.DataSource;
            return dt.Rows[0];
        }

        /// <summary>
        /// Merges a row edited elsewhere into the grid, matching on IdC70A: an existing row takes
        /// the new values, otherwise a new row is added.
        /// </summary>
        public override void SaveRowData(DataRow row)
        {
            var dt = (DataTable)ugDanhSach.DataSource;
            if (dt.AsEnumerable().Any(o => o[_mapName.NameProperty(k => k.IdC70A)].Equals(row[_mapName.NameProperty(k => k.IdC70A)])))
            {
                foreach (var item in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(k => k.IdC70A)].Equals(row[_mapName.NameProperty(k => k.IdC70A)])))
                {
                    item.ItemArray = row.ItemArray;
                    // Only the first matching row is overwritten, even when several share the
                    // IdC70A.
                    break;
                }
            }
            else
            {
                var r = dt.NewRow();
                r.ItemArray = row.ItemArray;
                dt.Rows.Add(r);
                // This local check is an entity, not the bool field: it finds a pending removal
                // with the same IdC70A, which is dropped so the re-added row is not deleted at
                // save.
                var check = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(row[_mapName.NameProperty(k => k.IdC70A)])) : null;
                if (ConvertProcess.IsNotNullOrEmpty(check))
                {
                    ListPVSDelete.Remove(check);
                }
            }
            ugDanhSach.DataSource = dt;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Shows a single record for one parent row. An empty dt is first seeded with a row
        /// carrying IdCode, IdC70A and the sort key from CaseClass.GetIdSortC70, so there is always
        /// a row to show.
        /// </summary>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            _kykekhai = kykekhai;
            LoadMaster();
            if (dt.Rows.Count == 0)
            {
                var r = dt.NewRow();
                r[_mapName.NameProperty(k => k.Ma)] = IdCode;
                r[_mapName.NameProperty(k => k.IdC70A)] = IdC70A;
                r[_mapName.NameProperty(k => k.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(r);
            }
            // On the first call dt itself is bound and the combos are built once. On later calls
            // the bound table is reused, so only its contents change.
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
                var table = (DataTable)ugDanhSach.DataSource;
                table.Clear();
                // Only the first row of dt is copied; any other rows are ignored.
                table.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = table;
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// Builds a table, shaped by GetTable, holding the rows whose IdC70A matches the given
        /// parent row. With no match, it falls back to a pending-removal entity with that IdC70A,
        /// so a removed record can still be shown.
        /// </summary>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            string IdFar = urow.Cells[_mapName.Name(o => o.IdC70A)].Value.ToString();
            // Commits any pending cell edit to the DataTable before its rows are read.
            ugDanhSach.UpdateData();
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            DataTable table = GetTable();
            var check = true;
            foreach (var item in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(k => k.IdC70A)].Equals(IdFar)))
            {
                var r = table.NewRow();
                r.ItemArray = item.ItemArray;
                table.Rows.Add(r);
                check = false;
            }
            if (check)
            {
                var row = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(IdFar)) : null;
                if (ConvertProcess.IsNotNullOrEmpty(row))
                {
                    var r = DataTableProcess.CreateRow(table, row);
                    table.Rows.Add(r);
                }
            }
            return table;
        }

        /// <summary>
        /// Drops both pending-delete lists, so nothing queued so far is deleted at the next save.
        /// </summary>
        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        /// <summary>
        /// Deletes every record under IdRef in one service call. Any exception, including int.Parse
        /// on a missing or non-numeric IdRef, is shown and returns false.
        /// </summary>
        protected override bool Delete()
        {
            var Check = true;
            try
            {
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                Check = false;
            }
            return Check;
        }

        /// <summary>
        /// An empty grid counts as valid; otherwise the result is whatever ValidateGrid returns for
        /// the grid.
        /// </summary>
        public override bool ValidateData()
        {
            var bRt = false;
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count() > 0)
            {
                if (ValidateGrid(ugDanhSach))
                {
                    bRt = true;
                }
            }
            else bRt = true;
            return bRt;
        }

        /// <summary>
        /// Empties the tab. Each row with a saved ID &gt; 0 that is not already pending is turned
        /// into an entity and queued for deletion, and all pending IDs &gt; 0 go into IdDelete once
        /// each. Rows never saved (ID 0) are simply dropped with the table.
        /// </summary>
        public override void TabUnCheckHadData()
        {
            foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(c => ConvertProcess.IsNotNullOrEmpty(c.Cells[_mapName.Name(o => o.ID)].Value) && ConvertProcess.ToInt(c.Cells[_mapName.Name(o => o.ID)].Value) > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(ConvertProcess.ToInt(item.Cells[_mapName.Name(k => k.ID)].Value))))
                {
                    // A new mapping instance discards any IdRef value added earlier by ChangeData.
                    _mapName = new PropertyDefault<hs_NNC_636>();
                    var r = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
                    var e = DataTableProcess.CreateEntity<hs_NNC_636>(r, _mapName);
                    ListPVSDelete.Add(e);
                }
            }
            if (ListPVSDelete.Count > 0)
            {
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c.Equals(item.ID)))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }
            ugDanhSach.DataSource = GetTable();
        }

        protected override void LoadMaster()
        {
            // Header text built from the kykekhai fields Dot, Thang and Nam.
            lbtieude3.Text = "Kèm theo công văn số " + _kykekhai.Dot + " ngày " + _kykekhai.Thang + " tháng " + _kykekhai.Nam;
        }

        /// <summary>
        /// Reloads the grid from the service for IdRef, and does nothing when IdRef is null. The
        /// existing bound table is cleared and refilled, so the grid keeps its binding and layout.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                if (IdRef == null) return;
                _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                _table.Clear();
                var items = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
                if (items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        // Records still pending removal are skipped, so a reload does not bring
                        // back rows the user took out.
                        if (!ListPVSDelete.Any(c => c.ID.Equals(item.ID)))
                        {
                            var r = DataTableProcess.CreateRow(_table, item);
                            // Freshly loaded rows start clean, so they are only updated after an
                            // edit.
                            r[ColName.Check] = false;
                            _table.Rows.Add(r);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
                // FirstLoad makes CreateCombo run only once across LoadDetail and LoadFormChil.
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }

                RefressSort(ugDanhSach);
                Stt();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Saves with the status value 2 instead of 1; SaveDetail resets the flag afterwards.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
        }

        protected override bool SaveDetail()
        {
            List<hs_NNC_636> ListInsert = new List<hs_NNC_636>();
            List<hs_NNC_636> ListUpdate = new List<hs_NNC_636>();
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {
                // Only rows with ID > 0 and the Check flag set are updated. Rows with ID <= 0
                // are inserted. Rows that are saved and unchanged are skipped entirely.
                if (_table.Rows.Count > 0)
                {
                    foreach (DataRow dr in _table.AsEnumerable())
                    {
                        // A new map per row carries the current IdRef into each entity.
                        // ColName.Check is passed so that column is not mapped onto the entity.
                        var map = new PropertyDefault<hs_NNC_636>();
                        map.Add(k => k.IdRef, int.Parse(IdRef));
                        var hs_ = DataTableProcess.CreateEntity<hs_NNC_636>(dr, map, null, ColName.Check);
                        if (hs_.ID > 0 && (bool)dr[ColName.Check])
                        {
                            ListUpdate.Add(hs_);
                        }
                        else if (hs_.ID <= 0)
                        {
                            ListInsert.Add(hs_);
                        }
                    }
                }
                // Pending removals can reach IdDelete here as well as in TabUnCheckHadData, so the
                // Exists check keeps each ID once.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c.Equals(item.ID)))
                    {
                        IdDelete.Add(item.ID);
                    }
                }


                // Example: a normal save passes 1; SaveTemporary sets check to false, so 2 is
                // passed, and the next line restores true.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;

                // Updates are appended to the insert list, so one AddUpdateDelete call handles
                // inserts, updates and the IdDelete IDs together.
                if (ListUpdate != null) ListInsert.AddRange(ListUpdate);
                if (ListInsert != null) _DTService.AddUpdateDelete(ListInsert, IdDelete);

                // Reloading after the save picks up the IDs assigned to inserted rows and clears
                // the Check flags. Without it, a second save would insert the same rows again.
                LoadDetail();
            }
            catch (Exception ex)
            {
                // Restored on failure too, so a later normal save again passes 1.
                check = true;
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        #endregion

        #region Có Header
        /// <summary>
        /// Builds the empty schema used by the grid and by every copy. The counter numbers the
        /// captions in order: STT gets 1, Ma 2, SoTrichLuc 3, and so on to NgayNhanCon with 14.
        /// IdC70A, Check and IdSort get no caption.
        /// </summary>
        public override DataTable GetTable()
        {
            int WrapHeaderCount = 0;
            DataTable table = new DataTable();
            // ID defaults to 0, so a new row counts as an insert in SaveDetail (ID <= 0).
            var c = table.Columns.Add(_mapName.NameProperty(k => k.ID), typeof(int));
            c.DefaultValue = 0;
            c = table.Columns.Add(ColName.STT, typeof(string));
            c.Caption = ColName.CaptionPrefix + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.Ma), typeof(string));
            c.Caption = ColName.Ma + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.SoTrichLuc), typeof(string));
            c.Caption = ColName.SoTrichLuc + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.NoiCapTrichLuc), typeof(string));
            c.Caption = ColName.NoiCapTrichLuc + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.TenChaNuoi), typeof(string));
            c.Caption = ColName.TenChaNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.SoCMND_ChaNuoi), typeof(string));
            c.Caption = ColName.SoCMND_ChaNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.TenMeNuoi), typeof(string));
            c.Caption = ColName.TenMeNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.SoCMND_MeNuoi), typeof(string));
            c.Caption = ColName.SoCMND_MeNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.TenConNuoi), typeof(string));
            c.Caption = ColName.TenConNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            // NgaySinhConNuoi, TrichLucTuSoDK and NgayNhanCon are DateTime columns, so their
            // values must convert to dates.
            c = table.Columns.Add(_mapName.NameProperty(k => k.NgaySinhConNuoi), typeof(DateTime));
            c.Caption = ColName.NgaySinhConNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.NoiDKNhanNuoi), typeof(string));
            c.Caption = ColName.NoiDKNhanNuoi + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.SoQuyetDinh), typeof(string));
            c.Caption = ColName.SoQuyetDinh + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.TrichLucTuSoDK), typeof(DateTime));
            c.Caption = ColName.TrichLucTuSoDK + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.NgayNhanCon), typeof(DateTime));
            c.Caption = ColName.NgayNhanCon + (++WrapHeaderCount).ToString() + ColName.CaptionSuffix;

            c = table.Columns.Add(_mapName.NameProperty(k => k.IdC70A), typeof(string));

            c = table.Columns.Add(ColName.Check, typeof(bool));
            // New rows start with Check false, and the cast (bool)dr[Check] in SaveDetail relies
            // on this value.
            c.DefaultValue = false;

            c = table.Columns.Add(_mapName.NameProperty(k => k.IdSort), typeof(int));

            return table;
        }

        /// <summary>
        /// Passes an empty list, so CaseClass.CreateCombo gets no column keys from this control.
        /// </summary>
        public override void CreateCombo()
        {
            var ListCombo = new List<string>();
            CaseClass.CreateCombo(ListCombo, ugDanhSach.DisplayLayout.Bands[0]);
        }

        /// <summary>
        /// Numbers rows 1, 2, 3… in current grid order, so it must run after RefressSort. Each
        /// assignment fires AfterCellUpdate, which ignores STT when setting the dirty flag.
        /// </summary>
        protected override void Stt()
        {
            int iRow = 0;
            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                row.Cells[ColName.STT].Value = ++iRow;
            }
        }

        /// <summary>
        /// Reacts to a change on a parent C70A row. With type 0, check true adds or restores the
        /// row for that parent, and check false moves its row into ListPVSDelete. Any other type
        /// only rewrites IdC70A on rows whose Ma matches.
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            string Ma = drow[CatalogColName.Code.ToString()].ToString();
            string IdC70 = drow[CatalogColName.IdC70A.ToString()].ToString();
            string IdSort = drow[CatalogColName.IdSort.ToString()].ToString();
            if (type == 0)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                // Holds the pending-removal entity with the same IdC70A, or null.
                var index = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A == IdC70) : null;
                if (check)
                {
                    // A pending entity is rebuilt with its saved values and ID; otherwise a blank
                    // row is filled from the parent row.
                    var row = ConvertProcess.IsNotNullOrEmpty(index) ? DataTableProcess.CreateRow(_table, index) : _table.NewRow();
                    if (ConvertProcess.IsNotNullOrEmpty(index))
                    {
                        ListPVSDelete.Remove(index);
                        // The restored record is back in the grid, so its ID must no longer be
                        // deleted at save.
                        IdDelete.Remove(index.ID);
                        // A restored row is marked as changed, so edits made before it was removed are saved.
                        row[ColName.Check] = true;
                    }
                    else
                    {
                        row[_mapName.NameProperty(o => o.Ma)] = Ma;
                        row[_mapName.NameProperty(o => o.IdC70A)] = IdC70;
                        row[_mapName.NameProperty(o => o.IdSort)] = IdSort;
                        row[ColName.Check] = true;
                    }
                    _table.Rows.Add(row);
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // The row to remove is found by Ma, and only the first match is taken.
                        var IndexRow = _table.AsEnumerable().FirstOrDefault(c => c[_mapName.NameProperty(o => o.Ma)].ToString() == Ma);
                        // A row is queued only when no entity with the same IdC70A is pending
                        // already, which keeps ListPVSDelete free of duplicates for one parent.
                        if (ConvertProcess.IsNullOrEmpty(index) && ConvertProcess.IsNotNullOrEmpty(IndexRow))
                        {
                            _mapName = new PropertyDefault<hs_NNC_636>();
                            // The entity carries IdRef so that it can be re-created with it if
                            // restored.
                            _mapName.Add(k => k.IdRef, int.Parse(IdRef));
                            var item = DataTableProcess.CreateEntity<hs_NNC_636>(IndexRow, _mapName);
                            ListPVSDelete.Add(item);
                            _table.Rows.Remove(IndexRow);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else
            {
                // Keeps rows attached to a parent whose IdC70A changed, matching them by Ma.
                foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(k => k.Ma)].Value.ToString().Equals(Ma)))
                {
                    item.Cells[_mapName.NameProperty(o => o.IdC70A)].Value = IdC70;
                }
            }
        }
        public override bool HasData()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the records saved under IdSapChep into this grid. With KhongXoa they are appended
        /// to the current rows; otherwise they replace them with a new empty table. Only records
        /// whose old IdC70A appears in list are copied, and each is remapped to the new Ma and
        /// IdC70A.
        /// </summary>
        public override void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {
            if (KhongXoa)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else _table = GetTable();

            var items = _DTService.GetAll_ByIDRef(IdSapChep);
            if (items.Count > 0)
            {
                foreach (var item in items)
                {
                    var k = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                    if (k != null)
                    {
                        item.Ma = k.Ma;
                        item.IdC70A = k.IdC70A_moi;
                        // ID 0 makes SaveDetail insert the copy as a new record instead of
                        // updating the source record.
                        item.ID = 0;
                        item.IdRef = ConvertProcess.ToInt(IdRef);
                        // Leading zeros are trimmed before conversion; example: IdC70A_moi "0012"
                        // gives stt 12.
                        int stt = ConvertProcess.ToInt(k.IdC70A_moi.TrimStart(new[] { '0' }));
                        // Example: stt 12 with a Ma containing C73A gives 10000012, with C73B
                        // gives 40000012, and any other gives 70000012. These blocks keep the
                        // groups in that order when sorted.
                        item.IdSort = k.Ma.Contains(HoNgheo) ? 10000000 + stt : k.Ma.Contains(HoCanNgheo) ? 40000000 + stt : 70000000 + stt;
                        var r = DataTableProcess.CreateRow(_table, item);
                        r[ColName.Check] = false;
                        _table.Rows.Add(r);
                    }
                }
            }
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Checks one column of a row and sets its error text. It returns true only when it set an
        /// error; keys not listed return false.
        /// </summary>
        public override bool ValidateCell(DataRow row, string key)
        {
            // Clearing first lets a corrected value drop its old error.
            row.SetColumnError(key, "");
            switch (key)
            {
                case ColName.SoTrichLuc:
                case ColName.NoiCapTrichLuc:
                case ColName.SoCMND_MeNuoi:
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    // A match with the base class's regexHoTen is reported as a special-character
                    // error.
                    if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
                // TenChaNuoi is required only when TrichLucTuSoDK has a value.
                case ColName.TenChaNuoi:
                    if (ConvertProcess.IsNullOrEmpty(row[key]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(k => k.TrichLucTuSoDK)]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                // TenConNuoi is required only when SoQuyetDinh has a value.
                case ColName.TenConNuoi:
                    if (ConvertProcess.IsNullOrEmpty(row[key]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(k => k.SoQuyetDinh)]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                case ColName.SoCMND_ChaNuoi:
                case ColName.TenMeNuoi:
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                default:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Sets up the band once the grid is bound: length limits, hidden key columns, bold centred
        /// headers and a fixed Ma column. Rows are sorted ascending by IdSort, which RefressSort
        /// and Stt depend on.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(o => o.NoiCapTrichLuc)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(o => o.SoTrichLuc)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(o => o.TenChaNuoi)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(o => o.TenMeNuoi)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(o => o.TenConNuoi)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(o => o.SoCMND_MeNuoi)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(o => o.SoCMND_ChaNuoi)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(o => o.NoiDKNhanNuoi)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(o => o.SoQuyetDinh)].MaxLength = 100;

            // ID, IdC70A and IdSort stay in the table for saving and matching, but are hidden from
            // the user.
            band.Columns[_mapName.NameProperty(o => o.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(o => o.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(o => o.IdSort)].Hidden = true;

            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            e.Layout.UseFixedHeaders = true;

            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            // Ma is read-only here because ChangeData and SaveDetail use it and IdC70A to find
            // rows.
            band.Columns[_mapName.NameProperty(k => k.Ma)].CellActivation = Activation.Disabled;

            BaseClass.FixGrid(ugDanhSach, false);
            band.Columns[_mapName.NameProperty(k => k.Ma)].Header.Fixed = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            band.SortedColumns.Add(_mapName.NameProperty(k => k.IdSort), false);

            #region Rọn dòng
            // In wrap mode STT and Ma are hidden and each row is laid out across several lines by
            // AutoWrapRow.
            if (IsWrapRowInGrid)
            {
                band.Columns[ColName.STT].Hidden = true;
                band.Columns[_mapName.NameProperty(k => k.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                if (ugDanhSach.Rows.Count > 0)
                    ugDanhSach.Rows[0].IsCardCompressed = false;
            }
            #endregion
        }

        /// <summary>
        /// After each edit it marks the row dirty, and in wrap mode it revalidates the cell and
        /// row.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var key = e.Cell.Column.Key;
            if (key != ColName.Check && key != CatalogColName.Code.ToString() && key != ColName.STT)
            {
                // Check acts as a dirty flag, and SaveDetail only updates rows where it is
                // true. Editing any data cell sets the flag. The flag column, the Code column and
                // the numbering column are excluded, so renumbering or setting the flag itself
                // does not mark a row as changed.
                if (!string.IsNullOrEmpty(e.Cell.Row.Cells[ColName.Check].Value.ToString()) && !(bool)e.Cell.Row.Cells[ColName.Check].Value)
                {
                    if (key != _mapName.NameProperty(k => k.Ma))
                    {
                        e.Cell.Row.Cells[ColName.Check].Value = true;
                    }
                }
            }
            // The row is checked against InputValidate only when ValidateCell set no error for
            // this cell. The tab's error mark then follows drow.HasErrors.
            if (IsWrapRowInGrid)
            {
                DataRow drow = (e.Cell.Row.ListObject as DataRowView).Row;
                if (!ValidateCell(drow, key))
                {
                    ValidateRow(drow, InputValidate, AlertResource.Waring_RowHasError);
                }
                OnTabError(MenuGrid.TabKey, drow.HasErrors);
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, then the base control.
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
        /// Designer layout: a header panel with three labels above a fill panel that holds the
        /// grid.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbtieude3 = new Infragistics.Win.Misc.UltraLabel();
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
            appearance1.TextHAlignAsString = "Default";
            appearance1.TextVAlignAsString = "Default";
            this.lbtieude3.Appearance = appearance1;
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude3.Location = new System.Drawing.Point(0, 85);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
            this.lbtieude3.TabIndex = 78;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(873, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 19);
            this.label14.TabIndex = 73;
            this.label14.Text = "";
            // 
            // label1
            // 
            appearance2.TextHAlignAsString = "Default";
            appearance2.TextVAlignAsString = "Default";
            this.label1.Appearance = appearance2;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 85);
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
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
            this.ugDanhSach.TabIndex = 50;
            // 
            // NNC_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "NNC_636";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// Public so that code outside this control can reach the grid.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel lbtieude3;
    }
}
