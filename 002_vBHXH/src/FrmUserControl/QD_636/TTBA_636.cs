/*
 * Edits a list of hs_TTBA_636 records in an UltraGrid bound to a DataTable built by GetTable, one
 * row per IdC70A key. LoadDetail fills the grid from Ihs_TTBA_636Service by IdRef. ChangeData,
 * SaveRowData, SaoChep and TabUnCheckHadData add or remove rows, and SaveDetail writes new and
 * flagged rows back together with the IDs gathered in IdDelete. ListPVSDelete keeps entities taken
 * out of the grid, so that re-adding the same IdC70A restores the stored values; its positive IDs
 * feed IdDelete. After each change to the row set, RefressSort and Stt reorder the rows and
 * renumber the STT column, while grid events tie the hospital list to the chosen province and mark
 * rows for resending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Microsoft.SqlServer.Server;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public class TTBA_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Key of the row-number column. Stt rewrites its values, and GetDataSourch reads the same
        /// key from a parent grid row and matches it against IdC70A.
        /// </summary>
        private const string SttCol = "STT";
        /// <summary>
        /// Key of the bool column that decides whether a row with a positive ID is resent in
        /// SaveDetail. LoadDetail and SaoChep set it false, and ChangeData sets it true on the rows
        /// it adds.
        /// </summary>
        private const string Check = "Check";
        /// <summary>
        /// Turns hs_TTBA_636 property expressions into column names and can hold preset values such
        /// as IdRef. SaveDetail, ChangeData and TabUnCheckHadData each replace the instance before
        /// building an entity, so presets added by one call do not reach the next.
        /// </summary>
        private PropertyDefault<hs_TTBA_636> _mapName;

        private Ihs_TTBA_636Service _DTService;
        private IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// When false, the next SaveDetail passes status 2 instead of 1 to UpdateByID.
        /// SaveTemporary clears it, and SaveDetail sets it back to true on both success and
        /// failure.
        /// </summary>
        private bool check = true;
        /// <summary>
        /// Working table shared by LoadDetail, SaveDetail, ChangeData and SaoChep; most of them
        /// point it at the grid's DataSource, so edits made through it change the bound data
        /// directly.
        /// </summary>
        private DataTable _table;

        /// <summary>
        /// Entities removed from the grid but kept for possible restore. Entries with ID &gt; 0 are
        /// copied into IdDelete before saving, and LoadDetail skips database records whose ID is
        /// listed here.
        /// </summary>
        public List<hs_TTBA_636> ListPVSDelete;
        /// <summary>
        /// Copy of CaseClass.Lstdm_benhviens filtered to the active row's MaTinh_BV; it is rebuilt
        /// each time a Ma_BV cell is activated.
        /// </summary>
        private List<dm_benhvien> dmBenhVien;

        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraLabel label14;
        private UltraLabel label1;
        private UltraPanel ultraPanel2;
        public UltraGrid ugDanhSach;
        private UltraLabel lbtieude2;
        private UltraLabel lbtieude3;

        public TTBA_636()
        {
            InitializeComponent();
            // _DTService serves loading, saving, deleting and copying, while _iKykekhaiService is
            // used only for the status update in SaveDetail.
            _DTService = IoC.Resolve<Ihs_TTBA_636Service>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();

            // Handlers are attached after InitializeComponent because ugDanhSach does not exist
            // before it runs.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.CellChange += ugDanhSach_CellChange;


            ListPVSDelete = new List<hs_TTBA_636>();
            _mapName = new PropertyDefault<hs_TTBA_636>();
            // Columns passed to ValidateRow in wrap-row mode; the same four properties are the
            // required fields checked in ValidateCell.
            this.InputValidate = new Dictionary<string, InputType>
            {
                {_mapName.NameProperty(x => x.HoTen), InputType.Text},
                {_mapName.NameProperty(x => x.NgayGioRaVien), InputType.Text},
                {_mapName.NameProperty(x => x.NgayGioVaoVien), InputType.Text},
                {_mapName.NameProperty(x => x.TomTatBenhAn), InputType.Text},
            };

        }

        /// <summary>
        /// Returns the first row of the bound table. It throws if there is no data source or no
        /// row, which LoadFormChil prevents by always giving the table one row.
        /// </summary>
        public override DataRow GetRowData()
        {
            DataTable dataTable = (DataTable)ugDanhSach.DataSource;
            DataRow drow = dataTable.Rows[0];
            return drow;
        }

        /// <summary>
        /// Merges one row into the grid by its IdC70A key. A row with the same key has its values
        /// overwritten; otherwise a copy is appended and any entity with that key is dropped from
        /// ListPVSDelete, so SaveDetail will not take its ID from that list.
        /// </summary>
        public override void SaveRowData(DataRow row)
        {
            DataTable dataTable = (DataTable)ugDanhSach.DataSource;
            if (dataTable.AsEnumerable()
                .Any(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row[_mapName.NameProperty(x => x.IdC70A)])))
            {
                foreach (var item in dataTable.AsEnumerable()
                    .Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row[_mapName.NameProperty(x => x.IdC70A)])))
                {
                    // Only the first match is overwritten; the break leaves any further rows with
                    // a duplicate key untouched.
                    item.ItemArray = row.ItemArray;
                    break;
                }
            }
            else
            {
                var item = dataTable.NewRow();
                // ItemArray copies values by position, so row must have GetTable's column order.
                item.ItemArray = row.ItemArray;
                dataTable.Rows.Add(item);
                // The key cell is compared as a string against each queued entity's IdC70A.
                var recordForDelete = ListPVSDelete.Count > 0
                    ? ListPVSDelete.FirstOrDefault(c =>
                        c.IdC70A == row[_mapName.NameProperty(x => x.IdC70A)].ToString())
                    : null;
                if (recordForDelete.IsNotNullOrEmpty())
                {
                    ListPVSDelete.Remove(recordForDelete);
                }
            }

            // Rebinding, sorting by IdSort and renumbering keep STT in step with the displayed
            // order.
            ugDanhSach.DataSource = dataTable;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Shows one record for one parent row. It stores _kykekhai for the title, gives an empty
        /// dt a blank row keyed by IdCode and IdC70A with an IdSort from CaseClass.GetIdSortC70,
        /// and then either binds dt or replaces the bound table's contents with dt's first row, so
        /// the grid keeps its binding.
        /// </summary>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "",
            string IdC70A = "")
        {
            this._kykekhai = kykekhai;
            LoadMaster();
            if (dt.Rows.Count == 0)
            {
                DataRow drow = dt.NewRow();
                drow[_mapName.NameProperty(x => x.Ma)] = IdCode;
                drow[_mapName.NameProperty(x => x.IdC70A)] = IdC70A;
                drow[_mapName.NameProperty(x => x.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(drow);
            }

            if (ugDanhSach.DataSource == null)
            {
                ugDanhSach.DataSource = dt;
                // Combo columns are built once, on the first binding, because CreateCombo changes
                // band 0 of the layout.
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                DataTable dtsource = (DataTable)ugDanhSach.DataSource;
                // Clear keeps the columns, and the row is copied by position from dt, so dt must
                // share the bound table's column order.
                dtsource.Clear();
                dtsource.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = dtsource;
                // Keeps the single row's card expanded after its contents are replaced.
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// Builds a new GetTable-shaped table holding the rows whose IdC70A equals the parent row's
        /// STT value, after UpdateData commits any pending edit. If no row matches, a removed
        /// record with that key in ListPVSDelete is converted back into a row. Example: STT "3"
        /// copies every row with IdC70A "3"; with none, the first queued entity keyed "3" is used.
        /// </summary>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            string IdFar = urow.Cells[SttCol].Value.ToString();
            this.ugDanhSach.UpdateData();
            DataTable table = (DataTable)this.ugDanhSach.DataSource;
            DataTable dataTable = GetTable();
            bool flag = true;
            // Equals compares the cell object with the string key, so the match depends on IdC70A
            // being a string column, as GetTable defines it.
            foreach (DataRow row in from c in table.AsEnumerable()
                where c[_mapName.NameProperty(x => x.IdC70A)].Equals(IdFar)
                select c)
            {
                DataRow dtsrow = dataTable.NewRow();
                dtsrow.ItemArray = row.ItemArray;
                dataTable.Rows.Add(dtsrow);
                flag = false;
            }

            if (flag == true)
            {
                var recordForDelete = ListPVSDelete.Count > 0
                    ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(IdFar))
                    : null;
                if (recordForDelete.IsNotNullOrEmpty())
                {
                    DataRow dtsrow = DataTableProcess.CreateRow(dataTable, recordForDelete);
                    dataTable.Rows.Add(dtsrow);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Empties both pending-delete collections, so the IDs gathered so far are not sent by the
        /// next SaveDetail.
        /// </summary>
        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        /// <summary>
        /// Removes every record stored under IdRef through the service. A null or non-numeric IdRef
        /// makes int.Parse throw, and the catch turns that into a shown error and a false result.
        /// </summary>
        protected override bool Delete()
        {
            var flag = true;
            try
            {
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Commits pending edits, then returns true for an empty grid or when ValidateGrid accepts
        /// the rows; it returns false only when rows exist and are rejected.
        /// </summary>
        public override bool ValidateData()
        {
            bool flag = false;
            this.ugDanhSach.UpdateData();
            if (this.ugDanhSach.Rows.Count() > 0)
            {
                if (this.ValidateGrid(this.ugDanhSach))
                {
                    flag = true;
                }
            }
            else
                flag = true;

            return flag;
        }

        /// <summary>
        /// When the tab is unchecked, each row with a positive ID not already queued becomes an
        /// entity in ListPVSDelete, every queued positive ID is copied into IdDelete without
        /// duplicates, and the grid is rebound to an empty table.
        /// </summary>
        public override void TabUnCheckHadData()
        {
            foreach (var item in ugDanhSach.Rows.AsEnumerable()
                .Where(o => ConvertProcess.IsNotNullOrEmpty(o.Cells[_mapName.Name(x => x.ID)].Value) &&
                            ConvertProcess.ToInt(o.Cells[_mapName.Name(x => x.ID)].Value) > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(ConvertProcess.ToInt(item.Cells[_mapName.Name(x => x.ID)].Value))))
                {
                    // A fresh map drops any IdRef preset that SaveDetail or ChangeData left before
                    // the entity is built from the row.
                    _mapName = new PropertyDefault<hs_TTBA_636>();
                    // The DataRow is reached through ListObject, which is a DataRowView because
                    // the grid is bound to a DataTable.
                    var row = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
                    var benhAn = DataTableProcess.CreateEntity(row, _mapName, null);
                    ListPVSDelete.Add(benhAn);
                }
            }

            if (ListPVSDelete.Count > 0)
            {
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID)) // xóa khi có id
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }

            ugDanhSach.DataSource = GetTable();
        }

        protected override void LoadMaster()
        {
            // Builds the period caption from _kykekhai's Dot, Thang and Nam; _kykekhai must be set
            // first, as LoadFormChil does.
            lbtieude3.Text = "Kỳ kê khai: Quý " + _kykekhai.Dot.ToString() + " tháng " + _kykekhai.Thang.ToString() + " năm " +
                             _kykekhai.Nam.ToString();
        }

        /// <summary>
        /// Reloads the grid for IdRef, reusing the bound table when there is one and skipping
        /// records whose ID is in ListPVSDelete, so rows removed but not yet saved stay hidden.
        /// Loaded rows start with Check false. It returns early on a null IdRef, and exceptions are
        /// shown rather than thrown.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                if (this.IdRef == null)
                    return;

                this._table = this.ugDanhSach.DataSource != null ? (DataTable)this.ugDanhSach.DataSource : this.GetTable();
                // Clear empties the rows but keeps the schema, so the reused table still matches
                // GetTable.
                this._table.Clear();
                var list = this._DTService.GetAll_ByIDRef(int.Parse(this.IdRef));
                if (list.Count > 0)
                {
                    using (var listItem = list.GetEnumerator())
                    {
                        while (listItem.MoveNext())
                        {
                            var item = listItem.Current;
                            if (!ListPVSDelete.Any(c => c.ID == item.ID))
                            {
                                DataRow dtsrow = DataTableProcess.CreateRow(this._table, item);
                                dtsrow[Check] = false;
                                this._table.Rows.Add(dtsrow);
                            }
                        }
                    }
                }

                this.ugDanhSach.DataSource = this._table;
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }

                RefressSort(ugDanhSach);
                Stt();
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Saves with status 2 sent to UpdateByID instead of 1; SaveDetail restores the flag
        /// afterwards.
        /// </summary>
        public void SaveTemporary()
        {
            this.check = false;
            this.SaveDetail();
        }

        /// <summary>
        /// Saves only the rows with a non-empty HoTen. Each becomes an entity with IdRef preset and
        /// dates reformatted. ID &lt;= 0 goes to the insert list, ID &gt; 0 with Check true goes to
        /// the update list, and ID &gt; 0 with Check false is skipped. Queued deletions are merged
        /// into IdDelete, one AddUpdateDelete call sends everything, the parent status is set and
        /// the grid is reloaded.
        /// </summary>
        protected override bool SaveDetail()
        {
            List<hs_TTBA_636> listThem = new List<hs_TTBA_636>();
            List<hs_TTBA_636> listSua = new List<hs_TTBA_636>();
            this._table = (DataTable)this.ugDanhSach.DataSource;
            try
            {
                #region lam theo ckc

                if (this._table.Rows.Count > 0)
                {
                    foreach (var c in from c in _table.AsEnumerable()
                        where !ConvertProcess.IsNullOrEmpty(c[_mapName.NameProperty(x => x.HoTen)])
                        select c)
                    {
                        // A new map per row carries only the IdRef preset; it also replaces the
                        // instance used elsewhere for column names.
                        _mapName = new PropertyDefault<hs_TTBA_636>();
                        _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                        hs_TTBA_636 entity = DataTableProcess.CreateEntity(c, _mapName, null, Check);
                        if (entity.NgayGioVaoVien.IsNotNullOrEmpty())
                        {
                            // ConvertProcess reads the grid text, and the "yyyyMMdd" pattern keeps
                            // only year, month and day, so the hours and minutes allowed by the
                            // input mask are not stored.
                            DateTime myDate =
                                ConvertProcess.ConvertStringToDateTimeFix2(entity.NgayGioVaoVien);
                            entity.NgayGioVaoVien = myDate.ToString("yyyyMMdd");
                        }

                        if (entity.NgayGioRaVien.IsNotNullOrEmpty())
                        {
                            DateTime myDate =
                                ConvertProcess.ConvertStringToDateTimeFix2(entity.NgayGioRaVien);
                            entity.NgayGioRaVien = myDate.ToString("yyyyMMdd");
                        }

                        // An existing record is resent only when its Check flag is true; loaded
                        // rows that were never flagged are left unchanged in storage.
                        if (entity.ID > 0 && (Boolean)c[Check])
                        {
                            listSua.Add(entity);
                        }
                        else if (entity.ID <= 0)
                        {
                            listThem.Add(entity);
                        }
                    }

                    #endregion
                }

                // Entities queued by ChangeData or TabUnCheckHadData add their positive IDs here;
                // entities with ID 0 were never stored and have nothing to delete.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID)) // xóa khi có id
                    {
                        IdDelete.Add(item.ID);
                    }
                }

                // Updates are appended to the inserts so that one service call carries both, with
                // IdDelete for removals.
                if (listSua != null)
                    listThem.AddRange(listSua);

                if (listThem != null)
                    _DTService.AddUpdateDelete(listThem, IdDelete);
                // Status 1 marks a normal save and 2 a temporary one; check is then restored so
                // the next save is normal.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                // The grid is rebuilt from what the service now returns for IdRef, and
                // ListPVSDelete still filters out removed IDs.
                LoadDetail();
            }
            catch (Exception e)
            {
                // The flag is reset on failure as well, so a failed temporary save does not make
                // the next save temporary.
                check = true;
                FormatProcess.ShowException(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Defines the grid schema: hidden ID defaulting to 0, so new rows count as inserts; STT;
        /// the editable string fields; the hidden IdC70A key; Check defaulting to false; and the
        /// hidden IdSort used for ordering. Captions take running numbers from stt, for example STT
        /// gets 1, Ma 2 and HoTen 3, so inserting a column shifts every later number. Positional
        /// ItemArray copies elsewhere depend on this order.
        /// </summary>
        public override DataTable GetTable()
        {
            int stt = 0;
            DataTable table = new DataTable();
            DataColumn c = table.Columns.Add(_mapName.NameProperty(x => x.ID), typeof(int));
            c.DefaultValue = 0;
            c = table.Columns.Add(SttCol, typeof(string));
            c.Caption = "STT" + (++stt).ToString() +
                        "(người lập hồ sơ có thể thêm mới hoặc xóa dòng trước khi lưu với dòng mới thêm mới nhập đủ thông tin)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.Ma), typeof(string));
            c.Caption = "STT_BHXH" + (++stt).ToString() + "(STT nhap vien)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.HoTen), typeof(string));
            c.Caption = "H" + (++stt).ToString() + "(HO_TEN)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.SoTheBHYT), typeof(string));
            c.Caption = "U" + (++stt).ToString() + "(MA_THE_BHYT)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.GioiTinh), typeof(string));
            c.Caption = "I" + (++stt).ToString() + "(GIOI_TINH)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.DanToc), typeof(string));
            c.Caption = "J" + (++stt).ToString() + "(DAN_TOC)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.NgheNghiep), typeof(string));
            c.Caption = "K" + (++stt).ToString() + "(NGHE_NGHIEP)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.NoiCongTac), typeof(string));
            c.Caption = "L" + (++stt).ToString() + "(MA_CO_QUAN_BHXH)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.DiaChi), typeof(string));
            c.Caption = "M" + (++stt).ToString() + "(DIA_CHI)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.MaTinh_BV), typeof(string));
            c.Caption = "N" + (++stt).ToString() + "(MATINH_KCB_BAN_DAU)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.Ma_BV), typeof(string));
            c.Caption = "O" + (++stt).ToString() + "(MAKCBBD)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.NgayGioVaoVien), typeof(string));
            c.Caption = "P" + (++stt).ToString() + "(NGAY_VAO)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.NgayGioRaVien), typeof(string));
            c.Caption = "Q" + (++stt).ToString() + "(NGAY_RA)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.ChuanDoanLucVao), typeof(string));
            c.Caption = "R" + (++stt).ToString() + "(ICD10_VAO)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.ChuanDoanLucRa), typeof(string));
            c.Caption = "S" + (++stt).ToString() + "(ICD10_RA)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.TomTatBenhAn), typeof(string));
            c.Caption = "T" + (++stt).ToString() + "(TOM_TAT_BA)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));
            c.Caption = "U" + (++stt).ToString() + "(Ghi chú)";
            c = table.Columns.Add(_mapName.NameProperty(x => x.IdC70A), typeof(string));
            c = table.Columns.Add(Check, typeof(bool));
            c.DefaultValue = false;
            c = table.Columns.Add(_mapName.NameProperty(x => x.IdSort), typeof(int));
            return table;
        }

        /// <summary>
        /// Names the four columns that CaseClass.CreateCombo turns into drop-downs on band 0; the
        /// Ma_BV list is later narrowed per cell in ugDanhSach_AfterCellActivate.
        /// </summary>
        public override void CreateCombo()
        {
            List<string> list = new List<string>();
            list.Add(this._mapName.NameProperty((hs_TTBA_636 x) => x.GioiTinh));
            list.Add(this._mapName.NameProperty((hs_TTBA_636 x) => x.MaTinh_BV));
            list.Add(this._mapName.NameProperty((hs_TTBA_636 x) => x.Ma_BV));
            list.Add(this._mapName.NameProperty((hs_TTBA_636 x) => x.DanToc));
            CaseClass.CreateCombo(list, ugDanhSach.DisplayLayout.Bands[0]);
        }

        /// <summary>
        /// Numbers rows from 1 in their current display order, so it must run after RefressSort for
        /// the numbers to follow IdSort.
        /// </summary>
        protected override void Stt()
        {
            var si = 0;
            foreach (UltraGridRow item in ugDanhSach.Rows)
            {
                item.Cells[SttCol].Value = ++si;
            }
        }

        /// <summary>
        /// With type 0 and check true, a record queued under the same IdC70A is restored and its ID
        /// taken out of IdDelete; otherwise a blank row keyed by Ma, IdC70A and IdSort is added,
        /// and either row gets Check true. With check false, the first row with the same Ma is
        /// queued in ListPVSDelete and removed, unless that IdC70A is already queued. Other types
        /// only rewrite IdC70A on rows with the same Ma.
        /// </summary>
        public override void ChangeData(DataRow drow, Boolean check, int type = 0)
        {
            string Ma = drow[_mapName.NameProperty(x => x.Ma)].ToString();
            string IdC70 = drow[_mapName.NameProperty(x => x.IdC70A)].ToString();
            string IdSort = drow[_mapName.NameProperty(x => x.IdSort)].ToString();

            if (type == 0)
            {
                this.ugDanhSach.UpdateData();
                this._table = (DataTable)this.ugDanhSach.DataSource;
                var recordForDelete = ListPVSDelete.Count > 0
                    ? ListPVSDelete.FirstOrDefault(c => c.IdC70A == IdC70)
                    : null;
                if (check == true)
                {
                    if (recordForDelete.IsNotNullOrEmpty())
                    {
                        // CreateRow builds the row from the stored entity, so values entered
                        // before removal reappear.
                        drow = DataTableProcess.CreateRow(this._table, recordForDelete);
                        ListPVSDelete.Remove(recordForDelete);
                        // List.Remove returns false when the ID is absent, so this step does
                        // nothing for entities never added to IdDelete.
                        IdDelete.Remove(recordForDelete.ID);
                        drow[Check] = true;
                    }
                    else
                    {
                        drow = _table.NewRow();
                        drow[_mapName.NameProperty(x => x.Ma)] = Ma;
                        drow[_mapName.NameProperty(x => x.IdC70A)] = IdC70;
                        drow[_mapName.NameProperty(x => x.IdSort)] = IdSort;
                        drow[Check] = true;
                    }

                    _table.Rows.Add(drow);
                }
                else if (check == false)
                {
                    if (this._table.Rows.Count > 0)
                    {
                        // Rows are matched by Ma here, not by IdC70A, and only the first match is
                        // taken.
                        var reviewRow = _table.AsEnumerable().FirstOrDefault(c => c[_mapName.NameProperty(x => x.Ma)].ToString() == Ma);
                        if (recordForDelete.IsNullOrEmpty() && reviewRow.IsNotNullOrEmpty())
                        {
                            _mapName = new PropertyDefault<hs_TTBA_636>();
                            _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                            hs_TTBA_636 entity = DataTableProcess.CreateEntity(reviewRow, _mapName, null);
                            ListPVSDelete.Add(entity);
                            _table.Rows.Remove(reviewRow);
                        }
                    }
                }


                this.ugDanhSach.DataSource = this._table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else
            {
                foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(c =>
                    c.Cells[_mapName.NameProperty(x => x.Ma)].Value.ToString().Equals(Ma)))
                {
                    item.Cells[_mapName.NameProperty(x => x.IdC70A)].Value = IdC70;
                }
            }
        }

        public override bool HasData()
        {
            if (this.ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Copies records stored under IdSapChep into this grid, appending to the current rows when
        /// KhongXoa is true and to an empty table otherwise. Only records whose IdC70A matches an
        /// IdC70a_Cu in list are copied. Each takes the new Ma and key from that entry, ID 0 so
        /// that SaveDetail inserts it, this IdRef, and Check false.
        /// </summary>
        public override void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {
            if (KhongXoa)
            {
                this.ugDanhSach.UpdateData();
                this._table = (DataTable)this.ugDanhSach.DataSource;
            }
            else
                this._table = GetTable();

            var list_db = _DTService.GetAll_ByIDRef(IdSapChep);
            if (list_db.Count > 0)
            {
                using (var c70a = list_db.GetEnumerator())
                {
                    while (c70a.MoveNext())
                    {
                        var item = c70a.Current;
                        var ck = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                        if (ck != null)
                        {
                            item.Ma = ck.Ma;
                            item.IdC70A = ck.IdC70A_moi;
                            item.ID = 0;
                            item.IdRef = ConvertProcess.ToInt(IdRef);
                            var stt = ConvertProcess.ToInt(ck.IdC70A_moi.TrimStart('0'));
                            // IdSort puts Ma values containing "N" first, then "B", then all
                            // others, each offset by the new IdC70A read as a number. Example: Ma
                            // "B2" with IdC70A_moi "0015" gives stt 15 and IdSort 40000015. A Ma
                            // holding both letters counts as "N".
                            item.IdSort = ck.Ma.Contains("N") ? 10000000 + stt : ck.Ma.Contains("B") ? 40000000 + stt : 70000000 + stt;
                            DataRow drow = DataTableProcess.CreateRow(_table, item);
                            drow[Check] = false;
                            _table.Rows.Add(drow);
                        }
                    }
                } // insert vào table và lấy data
            }

            this.ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Clears the column's earlier error and returns true when an error is set: an empty HoTen
        /// or one matching regexHoTen, or an empty date or TomTatBenhAn. Other keys return false.
        /// The case labels are literal property names, so renaming a property also means changing
        /// them.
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
                    else if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }

                    break;
                case "NgayGioRaVien":
                case "NgayGioVaoVien":
                case "TomTatBenhAn":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }

                    break;
                default:
                    break;
            }
            return false;

        }

        /// <summary>
        /// Runs when the grid lays out a data source. It sets widths and input limits on band 0,
        /// gives both date columns a date-time style, input mask and display format, hides the key
        /// columns, fixes the Ma and HoTen headers and sorts by IdSort. In wrap-row mode it also
        /// hides STT and Ma and wraps the row.
        /// </summary>
        private void ugDanhSach_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.SoTheBHYT)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(x => x.SoTheBHYT)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.ChuanDoanLucVao)].Width = 300;
            band.Columns[_mapName.NameProperty(x => x.ChuanDoanLucRa)].Width = 300;
            band.Columns[_mapName.NameProperty(x => x.TomTatBenhAn)].Width = 300;
            band.Columns[_mapName.NameProperty(x => x.GhiChu)].Width = 300;
            band.Columns[_mapName.NameProperty(x => x.DiaChi)].Width = 300;
            band.Columns[_mapName.NameProperty(x => x.NgheNghiep)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.NoiCongTac)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.NgayGioVaoVien)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.NgayGioRaVien)].Width = 200;

            band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.SoTheBHYT)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(x => x.NgheNghiep)].MaxLength = 500;
            band.Columns[_mapName.NameProperty(x => x.NoiCongTac)].MaxLength = 500;
            band.Columns[_mapName.NameProperty(x => x.DiaChi)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(x => x.ChuanDoanLucVao)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(x => x.ChuanDoanLucRa)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(x => x.TomTatBenhAn)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxLength = 1000;

            band.Columns[_mapName.NameProperty(x => x.NgayGioVaoVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns[_mapName.NameProperty(x => x.NgayGioVaoVien)].MaskInput = "00/00/0000 00:00";
            band.Columns[_mapName.NameProperty(x => x.NgayGioVaoVien)].Format = "yyyyMMdd";
            band.Columns[_mapName.NameProperty(x => x.NgayGioRaVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns[_mapName.NameProperty(x => x.NgayGioRaVien)].MaskInput = "00/00/0000 00:00";
            band.Columns[_mapName.NameProperty(x => x.NgayGioRaVien)].Format = "yyyyMMdd";

            band.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.IdSort)].Hidden = true;


            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            // Ma cells are disabled because ChangeData finds rows by Ma, so the key cannot be
            // changed from the grid.
            band.Columns[_mapName.NameProperty(x => x.Ma)].CellActivation = Activation.Disabled;
            BaseClass.FixGrid((UltraGrid)sender, false, false);
            band.Columns[_mapName.NameProperty(x => x.Ma)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty(x => x.HoTen)].Header.Fixed = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // The second argument is the descending flag, so false sorts by IdSort ascending.
            band.SortedColumns.Add(_mapName.NameProperty(x => x.IdSort), false);
            if (this.IsWrapRowInGrid)
            {
                band.Columns[SttCol].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                // Assumes at least one row exists, as LoadFormChil guarantees for the
                // single-record view.
                this.ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// When the Check or STT cell is updated while Check is false, Check is set true, which
        /// makes SaveDetail resend the row. Ma is listed but excluded by the condition. The nested
        /// update on Check finds it already true, so the handler stops there.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(Object sender, CellEventArgs e)
        {
            string ColName = e.Cell.Column.Key;

            switch (ColName)
            {
                case "Check":
                case "Ma":
                case SttCol:
                {
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells[Check].Value.ToString()) &&
                        !Convert.ToBoolean(e.Cell.Row.Cells[Check].Value) && ColName != _mapName.NameProperty(x => x.Ma))
                    {
                        e.Cell.Row.Cells[Check].Value = true;
                    }
                }
                    break;
            }

            // In wrap-row mode the edited cell is validated first, the whole row is checked
            // against InputValidate only if that cell passes, and the row's error state is
            // reported for IdRef's tab.
            if (IsWrapRowInGrid)
            {
                var row = (e.Cell.Row.ListObject as DataRowView).Row;
                if (!ValidateCell(row, ColName))
                    ValidateRow(row, InputValidate, AlertResource.Waring_RowHasError);

                OnTabError(IdRef, row.HasErrors);
            }
        }

        /// <summary>
        /// When a Ma_BV cell becomes active, its drop-down is filled with the hospitals of the
        /// row's MaTinh_BV, or with an empty ValueList when no province is set.
        /// </summary>
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            string colname = this.ugDanhSach.ActiveCell.Column.Key.ToString();
            ValueList v = new ValueList();
            switch (colname)
            {
                case "Ma_BV":
                    string check = this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_BV)].Text
                        .ToString();
                    if (check == "")
                    {
                        this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.Ma_BV)].ValueList = v;
                    }
                    else
                    {
                        dmBenhVien = CaseClass.Lstdm_benhviens
                            .Where(
                                c => c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_BV)].Value
                                    .ToString())
                            .ToList();
                        this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.Ma_BV)].ValueList =
                            CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }

                    break;
            }
        }

        /// <summary>
        /// Changing MaTinh_BV clears Ma_BV, so no hospital code from the earlier province stays on
        /// the row.
        /// </summary>
        private void ugDanhSach_CellChange(Object sender, CellEventArgs e)
        {
            string colname = e.Cell.Column.Key;
            switch (colname)
            {
                case "MaTinh_BV":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.Ma_BV)].Value = "";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer's component container together with the control.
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
        /// Builds a header panel docked at the top, where label1 (40), lbtieude2 (45) and lbtieude3
        /// (20) stack to its 105-pixel height and label14 is anchored top-right, above a fill panel
        /// holding ugDanhSach; LoadMaster writes into lbtieude3.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbtieude2 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbtieude3 = new Infragistics.Win.Misc.UltraLabel();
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
            // lbtieude2
            // 
            appearance1.TextHAlignAsString = "Center";
            this.lbtieude2.Appearance = appearance1;
            this.lbtieude2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude2.Location = new System.Drawing.Point(0, 40);
            this.lbtieude2.Name = "lbtieude2";
            this.lbtieude2.Size = new System.Drawing.Size(1000, 45);
            this.lbtieude2.TabIndex = 78;
            this.lbtieude2.Text = "";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(873, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 19);
            this.label14.TabIndex = 73;
            this.label14.Text = "";
            // 
            // label1
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label1.Appearance = appearance2;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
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
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
            this.ugDanhSach.TabIndex = 50;
            // 
            // lbtieude3
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.lbtieude3.Appearance = appearance3;
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude3.Location = new System.Drawing.Point(0, 85);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
            this.lbtieude3.TabIndex = 79;
            // 
            // TTBA_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "TTBA_636";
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
