/*
 * A WinForms grid control for editing one record per C70A entry (hs_GKTTL_636), all belonging to
 * the period whose key is held in IdRef. LoadDetail reads the saved records into a DataTable
 * shaped by GetTable and binds it to ugDanhSach. Editing a cell sets the row's Check flag, which
 * SaveDetail later uses to separate updates from inserts. Rows removed because their C70A entry
 * was unticked are kept as entities in ListPVSDelete, so re-ticking can restore them. On save,
 * their IDs are merged into IdDelete and passed in one call to AddUpdateDelete. _mapName, _table
 * and check are shared instance state, reassigned by several methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    /// <summary>
    /// Grid tab built on FunctionControlHasGrid; the base class supplies IdRef, IdDelete,
    /// FirstLoad, InputValidate, _kykekhai and the sort, wrap and validation helpers used below.
    /// </summary>
    public class GKTTL_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Key of the display-number column, which Stt renumbers after every reload or sort.
        /// </summary>
        private const string STT = "STT";
        /// <summary>
        /// Key of the per-row edit flag; true means the row changed since loading and must be sent
        /// as an update if it already has an ID.
        /// </summary>
        private const string CheckTrans = "Check";
        /// <summary>
        /// Column key read from rows passed in by other tabs (SaveRowData, GetDataSourch,
        /// ChangeData).
        /// </summary>
        private const string _idC70 = "IdC70A";
        private const string TabName = "GKTTL";
        /// <summary>
        /// Code fragments searched for in Ma by SaoChep to choose the IdSort base of 10000000,
        /// 40000000 or 70000000.
        /// </summary>
        private static class MaC70 { public const string C71A = "C71A"; public const string C71B = "C71B"; }
        private static class MaskFormat { public const int ThangNam = 6; }
        /// <summary>
        /// Builds the STT caption, e.g. ColumnDataCaption(1) gives "STT (1)".
        /// </summary>
        private static class MeCommon { public static string ColumnDataCaption(int i) { return "STT (" + i + ")"; } }
        private static class GlobalConstants
        {
            public const string CloseParen = ")";
            /// <summary>
            /// Input mask applied to ThoiGiamChet while editing; FormatNgay below is the separate
            /// display format for the same column.
            /// </summary>
            public const string FormatETime24h = "hh:mm dd/mm/yyyy";
            public const string FormatNgay = "HH:mm dd/MM/yyyy";
        }
        /// <summary>Captions of the columns, each followed by its number in brackets.</summary>
        private static class ColCaption
        {
            public const string MaSo = "Mã số (";
            public const string HoVaTen = "Họ và tên (";
            public const string MaSoBHXH = "Số sổ BHXH (";
            public const string NgaySinh = "Ngày sinh (";
            public const string GioiTinh = "Giới tính (";
            public const string DanToc = "Dân tộc (";
            public const string QuocTich = "Quốc tịch (";
            public const string SoDinhDanh = "Số định danh (";
            public const string GiayToTuyThan = "Giấy tờ tùy thân (";
            public const string ThoiGianChet = "Thời gian chết (";
            public const string NoiChet = "Nơi chết (";
            public const string NguyenNhanChet = "Nguyên nhân chết (";
            public const string SoGiayBaoTu = "Số giấy báo tử (";
            public const string CoQuanCapGBT = "Cơ quan cấp giấy báo tử (";
            public const string NgayCapGBT = "Ngày cấp giấy báo tử (";
            public const string NguoiDiKhaiTu = "Người đi khai tử (";
        }
        #region Khai báo biến
        /// <summary>
        /// Gives property names as column keys; it is also replaced with a map carrying IdRef
        /// before rows are turned into entities, and is still used afterwards for names.
        /// </summary>
        PropertyDefault<hs_GKTTL_636> _mapName;
        /// <summary>
        /// Service that reads, deletes and saves the hs_GKTTL_636 records of one IdRef.
        /// </summary>
        private Ihs_GKTTL_636Service _DTService;
        private IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Chooses the status sent to UpdateByID in SaveDetail: true sends 1, false sends 2; it is
        /// reset to true after each save attempt.
        /// </summary>
        bool check = true;
        /// <summary>
        /// Entities taken out of the grid but not yet deleted; LoadDetail hides them, ChangeData
        /// and SaveRowData can bring them back, and SaveDetail turns their IDs into deletions.
        /// </summary>
        public List<hs_GKTTL_636> ListPVSDelete;
        /// <summary>
        /// Working table, usually the same instance as the grid's DataSource.
        /// </summary>
        private DataTable _table;
        #endregion

        #region Hàm khởi tạo
        /// <summary>
        /// Resolves both services, hooks the grid events, and lists the four columns (name, birth
        /// date, time of death, place of death) that row validation checks.
        /// </summary>
        public GKTTL_636()
            : base()
        {
            InitializeComponent();
            _DTService = IoC.Resolve<Ihs_GKTTL_636Service>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ListPVSDelete = new List<hs_GKTTL_636>();

            _mapName = new PropertyDefault<hs_GKTTL_636>();

            InputValidate = new Dictionary<string, InputType>
                {
                    {_mapName.NameProperty(c => c.HoTen), InputType.TextBox},
                    {_mapName.NameProperty(c => c.NgaySinh), InputType.TextBox},
                    {_mapName.NameProperty(c => c.ThoiGiamChet), InputType.TextBox},
                    {_mapName.NameProperty(c => c.NoiChet), InputType.TextBox},
                };
        }
        #endregion

        #region Hàm nền
        /// <summary>
        /// Returns the first row of the bound table, so the grid must hold at least one row.
        /// </summary>
        public override DataRow GetRowData()
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            DataRow row = dt.Rows[0];
            return row;
        }

        /// <summary>
        /// Upserts a row coming from another tab, matched by IdC70A; afterwards the grid is
        /// re-sorted and STT renumbered so the new row takes its place in IdSort order.
        /// </summary>
        public override void SaveRowData(DataRow row)
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            if (dt.AsEnumerable().Any(o => o[_mapName.NameProperty(c => c.IdC70A)].Equals(row[_idC70])))
            {
                foreach (DataRow item in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(c => c.IdC70A)].Equals(row[_idC70])))
                {
                    // Only the first matching row is overwritten; the break stops any later
                    // duplicate being changed.
                    item.ItemArray = row.ItemArray;
                    break;
                }
            }
            else
            {
                // No row for this C70A entry yet, so a copy of the incoming row is appended.
                var drow = dt.NewRow();
                drow.ItemArray = row.ItemArray;
                dt.Rows.Add(drow);

                // A pending deletion with the same IdC70A is dropped so that SaveDetail does not
                // delete the record that has just been re-added.
                hs_GKTTL_636 delete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(row[_mapName.NameProperty(c => c.IdC70A)])) : null;
                if (delete.IsNotNullOrEmpty())
                {
                    ListPVSDelete.Remove(delete);
                }
            }
            ugDanhSach.DataSource = dt;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Shows a single row for one C70A entry; when dt is empty, a blank row is seeded with the
        /// code, IdC70A and a sort key from CaseClass.GetIdSortC70.
        /// </summary>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            this._kykekhai = kykekhai;
            LoadMaster();
            if (dt.Rows.Count == 0)
            {
                DataRow drow = dt.NewRow();
                drow[_mapName.NameProperty(c => c.Ma)] = IdCode; drow[_mapName.NameProperty(c => c.IdC70A)] = IdC70A;
                drow[_mapName.NameProperty(c => c.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(drow);
            }

            // First binding: dt itself becomes the source and the combos are built only once,
            // guarded by FirstLoad.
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
                // Later calls keep the bound table, clear it and copy in only dt's first row, then
                // expand that row's card.
                DataTable temp = (DataTable)ugDanhSach.DataSource;
                temp.Clear();
                temp.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = temp;
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// Collects the rows whose IdC70A matches urow's into a fresh table with the GetTable
        /// schema, after committing any pending grid edit.
        /// </summary>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            string IdFar = urow.Cells[_idC70].Value.ToString();
            ugDanhSach.UpdateData();
            DataTable dt_Source = (DataTable)ugDanhSach.DataSource;
            DataTable dt_Temp = GetTable();
            bool isEmpty = true;
            foreach (DataRow item in dt_Source.AsEnumerable().Where(o => o[_mapName.NameProperty(c => c.IdC70A)].Equals(IdFar)))
            {
                DataRow drow = dt_Temp.NewRow();
                drow.ItemArray = item.ItemArray;
                dt_Temp.Rows.Add(drow);
                isEmpty = false;
            }
            // No live row matched, so the pending-deleted entity for that IdC70A, if there is one,
            // is returned instead; the caller still sees data that has been removed but not yet
            // saved.
            if (isEmpty)
            {
                hs_GKTTL_636 deleted = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(IdFar)) : null;
                if (deleted.IsNotNullOrEmpty())
                {
                    DataRow drow = DataTableProcess.CreateRow<hs_GKTTL_636>(dt_Temp, deleted);
                    dt_Temp.Rows.Add(drow);
                }
            }
            return dt_Temp;
        }

        /// <summary>
        /// Clears both deletion lists, so no removal is carried into the next save.
        /// </summary>
        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        /// <summary>
        /// Deletes every record of the current IdRef in one service call; any exception, including
        /// a non-numeric IdRef in int.Parse, is shown and reported as false.
        /// </summary>
        protected override bool Delete()
        {
            bool flag = true;
            try
            {
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                flag = false;

            }
            return flag;
        }
        /// <summary>
        /// Commits the edit in progress, then treats an empty grid as valid and otherwise returns
        /// the result of ValidateGrid.
        /// </summary>
        public override bool ValidateData()
        {
            bool check = false;
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count() > 0)
            {
                if (ValidateGrid(ugDanhSach))
                    check = true;
            }
            else check = true;
            return check;
        }

        /// <summary>
        /// Runs when this tab is unticked while it holds data: every saved row (ID &gt; 0) not
        /// already pending is turned into an entity and queued for deletion, then the grid is
        /// emptied.
        /// </summary>
        public override void TabUnCheckHadData()
        {
            foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.Name(c => c.ID)].Value.IsNotNullOrEmpty() && o.Cells[_mapName.Name(c => c.ID)].Value.ToInt() > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(item.Cells[_mapName.Name(c => c.ID)].Value.ToInt())))
                {
                    // A new map with no added values is used, so the entity is built only from the
                    // row's own columns.
                    _mapName = new PropertyDefault<hs_GKTTL_636>();
                    //Tìm phần tử vừa xóa ở bên list row
                    DataRow drow_Del = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
                    hs_GKTTL_636 detail = DataTableProcess.CreateEntity<hs_GKTTL_636>(drow_Del, _mapName, null);
                    //Thêm phần tử đó vào danh sách dùng để xóa trong dữ liệu
                    ListPVSDelete.Add(detail);
                }
            }
            //thêm vào mảng xóa
            if (ListPVSDelete.Count > 0)
            {
                // IDs are copied into IdDelete without duplicates; entities with ID 0 were never
                // saved and need no deletion.
                foreach (hs_GKTTL_636 item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }
            // Binding an empty table removes the rows from view; their data survives only in
            // ListPVSDelete.
            ugDanhSach.DataSource = GetTable();
        }

        protected override void LoadMaster()
        {
            // Title line built from the period's Dot, Thang and Nam values.
            lbtieude3.Text = "cho người lao động tham gia BHXH, BHYT ngày " + this._kykekhai.Dot + " tháng " + this._kykekhai.Thang + " năm " + this._kykekhai.Nam;
        }

        /// <summary>
        /// Reloads the grid from the database for IdRef, reusing the bound table instance when one
        /// exists; failures are shown, not rethrown.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // Without IdRef there is nothing to load, and the grid keeps its current contents.
                if (IdRef == null) return;
                _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                _table.Clear();
                IList<hs_GKTTL_636> list = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // Records queued for deletion stay hidden after a reload, so a
                        // save-and-reload does not make them reappear before the deletion is
                        // committed.
                        if (!ListPVSDelete.Any(o => o.ID == item.ID))
                        {
                            DataRow rows = DataTableProcess.CreateRow<hs_GKTTL_636>(_table, item);
                            // Freshly loaded rows are unchanged, so they start with Check false.
                            rows[CheckTrans] = false;
                            _table.Rows.Add(rows);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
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
        /// Hàm thực hiện lưu tạm nếu đã có dữ liệu
        /// </summary>
        public void SaveTemporary()
        {
            // Makes the next SaveDetail send status 2 instead of 1; SaveDetail sets check back to
            // true whether or not it succeeds.
            check = false;
            SaveDetail();
        }
        /// <summary>
        /// Saves the grid: each row becomes an entity stamped with IdRef, new and changed rows plus
        /// queued deletions go to AddUpdateDelete in one call, and the grid is then reloaded.
        /// </summary>
        protected override bool SaveDetail()
        {
            DateTime dt;
            var InsertList = new List<hs_GKTTL_636>();
            var UpdateList = new List<hs_GKTTL_636>();

            _table = (DataTable)ugDanhSach.DataSource;

            try
            {
                if (_table.Rows.Count > 0)
                {
                    foreach (var mRow in _table.AsEnumerable())
                    {
                        _mapName = new PropertyDefault<hs_GKTTL_636>();
                        _mapName.Add(c => c.IdRef, int.Parse(IdRef));
                        hs_GKTTL_636 entity = DataTableProcess.CreateEntity<hs_GKTTL_636>(mRow, _mapName, null, CheckTrans);
                        // ThoiGiamChet is parsed by ConvertStringToDateTimeFix2 and rewritten as
                        // dd/MM/yyyy text, so only the day, month and year are stored.
                        if (entity.ThoiGiamChet.IsNotNullOrEmpty())
                        {
                            dt = entity.ThoiGiamChet.ConvertStringToDateTimeFix2();
                            entity.ThoiGiamChet = dt.ToString("dd/MM/yyyy");
                        }
                        // Saved rows are sent only when Check is true, and rows with ID <= 0 are
                        // always inserted; a saved, unedited row is not sent at all.
                        if (entity.ID > 0 && (bool)mRow[CheckTrans])
                        {
                            UpdateList.Add(entity);
                        }
                        else if (entity.ID <= 0)
                        {
                            InsertList.Add(entity);
                        }
                    }
                }
                // The period's status is written before the records are saved, using check to
                // choose between 1 and 2.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                // Updates are appended to the insert list so that a single list, with the ID of
                // each entity telling insert from update, goes to AddUpdateDelete.
                if (UpdateList != null) InsertList.AddRange(UpdateList);
                //Thêm dữ liệu xóa
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
                if (InsertList != null) _DTService.AddUpdateDelete(InsertList, IdDelete);
                
                // Reloading picks up the IDs assigned to inserted rows and resets every Check flag
                // to false.
                LoadDetail();
            }
            catch (Exception ex)
            {
                // On failure, check is restored so the next ordinary save sends status 1 again,
                // and false is returned.
                check = true;
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the empty grid schema. The counter x numbers the visible captions in column
        /// order, from "STT (1)" and Mã số (2) up to Người đi khai tử (17). ID, IdC70A, Check and
        /// IdSort get no numbered caption and are hidden or internal.
        /// </summary>
        public override DataTable GetTable()
        {
            int x = 0;
            DataTable dt = new DataTable();
            DataColumn dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.ID), typeof(int));
            // Default 0 marks a new row as an insert in SaveDetail.
            dtColumn.DefaultValue = 0;

            dtColumn = dt.Columns.Add(STT, typeof(string));
            dtColumn.Caption = MeCommon.ColumnDataCaption(++x);

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.Ma), typeof(string));
            dtColumn.Caption = ColCaption.MaSo + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.HoTen), typeof(string));
            dtColumn.Caption = ColCaption.HoVaTen + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.So), typeof(string));
            dtColumn.Caption = ColCaption.MaSoBHXH + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.NgaySinh), typeof(System.DateTime));
            dtColumn.Caption = ColCaption.NgaySinh + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.GioiTinh), typeof(string));
            dtColumn.Caption = ColCaption.GioiTinh + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.DanToc), typeof(string));
            dtColumn.Caption = ColCaption.DanToc + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.QuocTich), typeof(string));
            dtColumn.Caption = ColCaption.QuocTich + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.SoDinhDanh), typeof(string));
            dtColumn.Caption = ColCaption.SoDinhDanh + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.GiayToTuyThan), typeof(string));
            dtColumn.Caption = ColCaption.GiayToTuyThan + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.ThoiGiamChet), typeof(string));
            dtColumn.Caption = ColCaption.ThoiGianChet + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.NoiChet), typeof(string));
            dtColumn.Caption = ColCaption.NoiChet + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.NguyenNhanChet), typeof(string));
            dtColumn.Caption = ColCaption.NguyenNhanChet + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.MaSoGBT), typeof(string));
            dtColumn.Caption = ColCaption.SoGiayBaoTu + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.CoQuanCapGBT), typeof(string));
            dtColumn.Caption = ColCaption.CoQuanCapGBT + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.NgayCapGBT), typeof(DateTime));
            dtColumn.Caption = ColCaption.NgayCapGBT + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.NguoiDiKhaiTu), typeof(string));
            dtColumn.Caption = ColCaption.NguoiDiKhaiTu + (++x) + GlobalConstants.CloseParen;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.IdC70A), typeof(string));

            // Check defaults to false, so a new row does not count as edited until a cell changes.
            dtColumn = dt.Columns.Add(CheckTrans, typeof(bool)); dtColumn.DefaultValue = false;

            dtColumn = dt.Columns.Add(_mapName.NameProperty(c => c.IdSort), typeof(int));

            return dt;
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into STT in the order of the grid's Rows collection; callers
        /// run it after RefressSort so the numbers follow the sorted order.
        /// </summary>
        protected override void Stt()
        {
            int stt = 0;
            foreach (var item in ugDanhSach.Rows)
            {
                item.Cells[STT].Value = ++stt;
            }
        }

        /// <summary>
        /// Keeps this grid in step with a C70A row changed elsewhere. drow[0] is read as Ma,
        /// drow[4] as the new sort key, and the IdC70A column as the link. Type 0 adds or removes
        /// this tab's row as the entry is ticked or unticked; any other type only rewrites IdC70A
        /// on rows with the same Ma.
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            string Ma = drow[0].ToString();
            var IdC70 = drow[_idC70].ToString(); var IdC70a_moi = drow[4].ToString();
            if (type == 0)
            {
                ugDanhSach.UpdateData(); _table = (DataTable)ugDanhSach.DataSource;
                var currDetail = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A == IdC70) : null;
                if (check)
                {
                    DataRow rows_new;
                    // A pending deletion for this IdC70A is restored rather than a blank row being
                    // created; it leaves both deletion lists, and Check true makes SaveDetail
                    // update it.
                    if (currDetail.IsNotNullOrEmpty())
                    {
                        rows_new = DataTableProcess.CreateRow(_table, currDetail);
                        ListPVSDelete.Remove(currDetail);
                        IdDelete.Remove(currDetail.ID);
                        rows_new[CheckTrans] = true;
                    }
                    else
                    {
                        // No earlier record exists, so a blank row is created carrying only code,
                        // IdC70A and sort key; its ID of 0 makes it an insert.
                        rows_new = _table.NewRow();
                        rows_new[_mapName.NameProperty(c => c.Ma)] = Ma;
                        rows_new[_mapName.NameProperty(c => c.IdC70A)] = IdC70;
                        rows_new[_mapName.NameProperty(c => c.IdSort)] = IdC70a_moi;
                        rows_new[CheckTrans] = true;
                    }
                    _table.Rows.Add(rows_new);
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // Unticking removes the first row with the same Ma, queuing it for
                        // deletion with IdRef set, unless a pending deletion for this IdC70A
                        // already exists.
                        DataRow currDetail_Add = _table.AsEnumerable().FirstOrDefault(o => o[_mapName.NameProperty(c => c.Ma)].ToString() == Ma);
                        if (currDetail.IsNullOrEmpty() && currDetail_Add.IsNotNullOrEmpty())
                        {
                            _mapName = new PropertyDefault<hs_GKTTL_636>();
                            _mapName.Add(c => c.IdRef, int.Parse(IdRef));
                            hs_GKTTL_636 detail = DataTableProcess.CreateEntity<hs_GKTTL_636>(currDetail_Add, _mapName, null);
                            ListPVSDelete.Add(detail);
                            _table.Rows.Remove(currDetail_Add);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else
            {
                // Only IdC70A is changed here; table rows, deletion lists and the sort are left as
                // they are.
                foreach (var row in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(c => c.Ma)].Value.ToString().Equals(Ma)))
                {
                    row.Cells[_mapName.NameProperty(c => c.IdC70A)].Value = IdC70;
                }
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
            return false;
        }

        /// <summary>
        /// Copies the records of another period (IdSapChep) into this grid, keeping the current
        /// rows when KhongXoa is true and starting empty otherwise. Source records whose IdC70A has
        /// no entry in list are skipped.
        /// </summary>
        public override void SaoChep(bool KhongXoa, List<Frm.SaoChepC70A> list, int IdSapChep)
        {
            if (KhongXoa)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else _table = GetTable();
            IList<hs_GKTTL_636> list_TTL = _DTService.GetAll_ByIDRef(IdSapChep);
            if (list_TTL.Count > 0)
            {
                foreach (var item in list_TTL)
                {
                    Frm.SaoChepC70A result = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                    if (result != null)
                    {
                        // Each copied record is moved onto the new code and IdC70A, given this
                        // period's IdRef, and given ID 0 so that SaveDetail inserts it as new.
                        item.Ma = result.Ma; item.IdC70A = result.IdC70A_moi; item.ID = 0; item.IdRef = IdRef.ToInt();
                        // Leading zeros are stripped before conversion, e.g. "0012" becomes 12;
                        // with a C71A code the sort key is then 10000012, with C71B it is
                        // 40000012, and otherwise 70000012.
                        int stt = result.IdC70A_moi.TrimStart(new Char[] { '0' }).ToInt();
                        item.IdSort = result.Ma.Contains(MaC70.C71A) ? 10000000 + stt : result.Ma.Contains(MaC70.C71B) ? 40000000 + stt : 70000000 + stt;
                        DataRow drows = DataTableProcess.CreateRow<hs_GKTTL_636>(_table, item);
                        drows[CheckTrans] = false;
                        _table.Rows.Add(drows);
                    }
                }
            }
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Sets or clears the error on one column of the row and returns true only when an error
        /// was set; unlisted columns return false with their error cleared.
        /// </summary>
        public override bool ValidateCell(DataRow row, string key)
        {
            row.SetColumnError(key, "");
            switch (key)
            {
                case "HoTen":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    // HoTen is rejected when regexHoTen matches, which is treated as the presence
                    // of special characters.
                    if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
                case "NoiChet":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                case "ThoiGiamChet":
                case "NgaySinh":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                default: return false;
            }
            return false;
        }

        /// <summary>
        /// Passes the GioiTinh, QuocTich and DanToc column names to CaseClass.CreateCombo for the
        /// grid's first band.
        /// </summary>
        public override void CreateCombo()
        {
            List<string> ColumHidden = new List<string>();
            ColumHidden.Add(_mapName.NameProperty(c => c.GioiTinh));
            ColumHidden.Add(_mapName.NameProperty(c => c.QuocTich));
            ColumHidden.Add(_mapName.NameProperty(c => c.DanToc));
            CaseClass.CreateCombo(ColumHidden, ugDanhSach.DisplayLayout.Bands[0]);
        }
        #region Event
        /// <summary>
        /// Sets the grid's look and editing rules: widths, maximum lengths, date and number
        /// formats, hidden key columns, frozen Ma and HoTen headers, read-only Ma, and an ascending
        /// default sort on IdSort.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(c => c.SoDinhDanh)].Width = 200;
            band.Columns[_mapName.NameProperty(c => c.NguoiDiKhaiTu)].Width = 200;
            band.Columns[_mapName.NameProperty(c => c.ThoiGiamChet)].Width = 200;
            band.Columns[_mapName.NameProperty(c => c.CoQuanCapGBT)].Width = 200;
            band.Columns[_mapName.NameProperty(c => c.GiayToTuyThan)].Width = 300;
            band.Columns[_mapName.NameProperty(c => c.NoiChet)].Width = 300;
            band.Columns[_mapName.NameProperty(c => c.NguyenNhanChet)].Width = 200;

            band.Columns[_mapName.NameProperty(c => c.HoTen)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(c => c.SoDinhDanh)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(c => c.So)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(c => c.GiayToTuyThan)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(c => c.NoiChet)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(c => c.NguyenNhanChet)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(c => c.MaSoGBT)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(c => c.CoQuanCapGBT)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(c => c.NguoiDiKhaiTu)].MaxLength = 100;

            band.Columns[_mapName.NameProperty(c => c.NgayCapGBT)].FormatNgayThangNam();
            band.Columns[_mapName.NameProperty(c => c.NgaySinh)].FormatChiNhapSo(MaskFormat.ThangNam);
            // ThoiGiamChet is stored as text but edited as a date-time cell, with separate formats
            // for input and display.
            band.Columns[_mapName.NameProperty(c => c.ThoiGiamChet)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns[_mapName.NameProperty(c => c.ThoiGiamChet)].MaskInput = GlobalConstants.FormatETime24h;
            band.Columns[_mapName.NameProperty(c => c.ThoiGiamChet)].Format = GlobalConstants.FormatNgay;

            band.Columns[_mapName.NameProperty(c => c.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(c => c.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(c => c.IdSort)].Hidden = true;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            band.Columns[_mapName.NameProperty(c => c.Ma)].CellActivation = Activation.NoEdit;
            BaseClass.FixGrid((UltraGrid)sender, false, false);
            band.Columns[_mapName.NameProperty(c => c.Ma)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty(c => c.HoTen)].Header.Fixed = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            band.SortedColumns.Add(_mapName.NameProperty(c => c.IdSort), false);

            #region Căn chỉnh độ rộng và sắp xếp
            // In wrapped-row mode, STT and Ma are hidden and the rows are laid out as cards;
            // expanding Rows[0] expects the grid to hold at least one row.
            if (IsWrapRowInGrid)
            {
                band.Columns[STT].Hidden = true;
                band.Columns[_mapName.NameProperty(c => c.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
            #endregion
        }

        /// <summary>
        /// Marks a row as edited after any cell change, and in wrapped-row mode validates the row
        /// and reports the tab's error state.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string CheckKey = e.Cell.Column.Key;
            switch (CheckKey)
            {
                // Changes to Check, Ma or STT are ignored, so setting Check below does not set off
                // another round of flagging.
                case var _ when CheckKey == CheckTrans || CheckKey == _mapName.NameProperty(c => c.Ma) || CheckKey == STT:
                    break;
                default:
                    // An empty Check value is skipped, and an already-true flag is left alone.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells[CheckTrans].Value.ToString()) && !(bool)e.Cell.Row.Cells[CheckTrans].Value)
                    {
                        if (CheckKey != _mapName.NameProperty(c => c.Ma))
                        {
                            e.Cell.Row.Cells[CheckTrans].Value = true;
                        }
                    }
                    break;
            }

            // When the changed cell passes its own check, the whole row is validated against
            // InputValidate; the tab is then flagged whenever the row still has errors.
            if (IsWrapRowInGrid)
            {
                DataRow rows = (e.Cell.Row.ListObject as DataRowView).Row;
                if (!ValidateCell(rows, CheckKey))
                {
                    ValidateRow(rows, InputValidate, AlertResource.Waring_RowHasError);
                }
                OnTabError(TabName, rows.HasErrors);
            }
        }

        #endregion
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container together with the control.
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
        /// Lays out a top panel holding the form title, the form code label and the period line,
        /// and a fill panel holding the data grid.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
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
            // 
            // ultraPanel1.ClientArea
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
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lbtieude3.Appearance = appearance1;
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude3.Location = new System.Drawing.Point(0, 85);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
            this.lbtieude3.TabIndex = 78;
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
            this.label14.Text = "Mẫu TK1-TS (636)";
            // 
            // label1
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.label1.Appearance = appearance5;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 85);
            this.label1.TabIndex = 72;
            this.label1.Text = "GIẤY ĐỀ NGHỊ THU HỒI THẺ BẢO HIỂM Y TẾ";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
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
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
            this.ugDanhSach.TabIndex = 50;
            // 
            // GKTTL_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "GKTTL_636";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// Public, so other code can reach this grid directly.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        /// <summary>
        /// Period line whose text LoadMaster sets.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbtieude3;

    }
}
