/*
 * A grid-based editor for hs_XNDT_636 records belonging to one kykekhai, identified by IdRef. Each
 * record is tied to a parent row through IdC70A. LoadDetail reads the records into a DataTable
 * shaped by GetTable and binds it to ugDanhSach. Edits set each row's Check flag, and ChangeData
 * adds or removes rows as parent rows are toggled. Persisted rows that are removed are parked in
 * ListPVSDelete, and their IDs go into IdDelete. SaveDetail sends inserts, updates and deletes in
 * one service call and then reloads. ListPVSDelete, IdDelete and the bound table are the state the
 * methods share, so CleanData must run before reuse for another declaration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Base;
using qualaza;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;
using nhibernateHlp;
using nhibernateCor.IService;
using vBHXH.Frm;
using System.Linq;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl.QD_636
{
    [ToolboxItem(false)]
    public class XNDT_636 : FunctionControlHasGrid
    {
        /// <summary>Keys of the grid's bookkeeping columns, of the parent C70A row's columns and of this tab.</summary>
        private static class Key_QD636
        {
            /// <summary>
            /// Column of the parent row's code, which ChangeData uses to find this tab's rows.
            /// </summary>
            public const string Key = "Ma";
            public const string Key_IdC70 = "IdC70A";
            public const string Key_IdSort = "IdSort";
            /// <summary>
            /// Column holding the 1-based row number written by Stt. Edits to it are ignored by the
            /// dirty tracking.
            /// </summary>
            public const string Key_Stt = "TongHop";
            /// <summary>
            /// Per-row dirty flag: false for rows loaded from the database, true once a
            /// non-bookkeeping cell changes or ChangeData adds the row.
            /// </summary>
            public const string Key_check = "Check";
            public const string Key_Header = "";
        }
        private static class TabQuyetDinh636 { public const string TabQuyetDinhTra636 = "XNDT"; }
        /// <summary>
        /// Resolves entity property names to column keys. SaveDetail, TabUnCheckHadData and
        /// ChangeData replace it with a fresh instance before CreateEntity, and SaveDetail and
        /// ChangeData also add an IdRef value, so the instance in use depends on the last call.
        /// </summary>
        private PropertyDefault<hs_XNDT_636> _mapName = new PropertyDefault<hs_XNDT_636>();
        private Ihs_XNDT_636Service _DTService = IoC.Resolve<Ihs_XNDT_636Service>();
        private IkykekhaiService _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
        /// <summary>
        /// Chooses the status passed to UpdateByID in SaveDetail: true gives 1 and false gives 2.
        /// SaveTemporary sets it to false for a single save, and SaveDetail sets it back to true on
        /// success or failure.
        /// </summary>
        private bool check = true;
        private DataTable _table;
        /// <summary>
        /// Entities removed from the grid and held so they can be restored by ChangeData or
        /// GetDataSourch. Entries with ID above 0 are copied into IdDelete before saving, and
        /// LoadDetail skips any record whose ID is held here.
        /// </summary>
        public List<hs_XNDT_636> ListPVSDelete = new List<hs_XNDT_636>();
        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraLabel label14;
        private UltraLabel label1;
        private UltraPanel ultraPanel2;
        public UltraGrid ugDanhSach;
        private UltraLabel ultraLabel1;
        private UltraLabel lbtieude3;
        public XNDT_636()
        {
            InitializeComponent();
            //Khởi tạo các event

            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            //khởi tạo danh sách các trường bắt nhập
            _mapName = new PropertyDefault<hs_XNDT_636>();

            // Fields that ValidateRow checks on each row. The ValidateCell switch below gives
            // per-cell messages for the same five columns.
            InputValidate = new Dictionary<string, InputType>
                {                    
                    { _mapName.NameProperty(x => x.HoTen), InputType.Required_KhongChoPhepDacBiet },
                    { _mapName.NameProperty(x => x.NgaySinh), InputType.Required_KhongChoPhepDacBiet },
                    { _mapName.NameProperty(x => x.ChuanDoan), InputType.Required_KhongChoPhepDacBiet },
                    { _mapName.NameProperty(x => x.TuNgay), InputType.Required_KhongChoPhepDacBiet },
                    { _mapName.NameProperty(x => x.DenNgay), InputType.Required_KhongChoPhepDacBiet }
                };
        }

        //Hàm lấy dòng dữ liệu đầu tiên trên lưới

        public override DataRow GetRowData()
        {
            // Assumes the grid is bound to a DataTable with at least one row. On an empty table,
            // Rows[0] throws IndexOutOfRangeException.
            DataTable table = (DataTable)ugDanhSach.DataSource;
            DataRow row = table.Rows[0];
            return row;
        }

        //Hàm thêm dữ liệu khi lưu

        public override void SaveRowData(DataRow row)
        {
            DataTable table = (DataTable)ugDanhSach.DataSource;
            // Rows are matched on IdC70A. An existing row with that IdC70A is overwritten in place
            // with all of the incoming values; otherwise a copy is appended.
            if (table.AsEnumerable().Any(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row[Key_QD636.Key_IdC70])))
            {
                foreach (var item in table.AsEnumerable().Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row[Key_QD636.Key_IdC70]))) 
                {
                    // The break stops after the first match, so only one row per IdC70A is
                    // overwritten even if duplicates exist.
                    item.ItemArray = row.ItemArray;
                    break;
                }
            }
            else
            {
                var rowTable = table.NewRow();
                rowTable.ItemArray = row.ItemArray;
                table.Rows.Add(rowTable);
                // Adding the row again cancels any pending removal for the same IdC70A, so the
                // entity is no longer restored or deleted through ListPVSDelete.
                hs_XNDT_636 pvsDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(row[_mapName.NameProperty(x => x.IdC70A)])) : null;
                if (pvsDelete.IsNotNullOrEmpty())
                {
                    ListPVSDelete.Remove(pvsDelete);
                }
            }
            ugDanhSach.DataSource = table;
            // Sorting runs before Stt so that the row numbers follow the IdSort order set in the
            // layout.
            RefressSort(ugDanhSach);
            Stt();
        }

        //Hàm Load dữ liệu lên FrmC70A

        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            _kykekhai = kykekhai;
            // The period label is refreshed on every call, before any data is bound.
            LoadMaster();           
            // An empty input still yields one row, seeded with the parent's code, IdC70A and
            // computed IdSort. This keeps Rows[0] valid for the card layout in
            // ugDanhSach_InitializeLayout and below.
            if (dt.Rows.Count == 0)
            {
                DataRow row1 = dt.NewRow();
                row1[_mapName.NameProperty(x => x.Ma)] = IdCode;
                row1[_mapName.NameProperty(x => x.IdC70A)] = IdC70A;
                row1[_mapName.NameProperty(x => x.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(row1);
            }
            if (ugDanhSach.DataSource == null)
            {
                ugDanhSach.DataSource = dt;
                // Combos are built only on the first binding, and the flag is shared with
                // LoadDetail.
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                // On later calls the bound table is reused: it is cleared and only the first row
                // of dt is copied in, so the grid shows a single record in this mode.
                DataTable dtViec = (DataTable)ugDanhSach.DataSource;
                dtViec.Clear();
                dtViec.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = dtViec;
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        //Ham lay du liệu tu lưới

        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            // The parent grid row's IdC70A selects which rows of this tab are returned.
            string IdFar = urow.Cells[Key_QD636.Key_IdC70].Value.ToString();
            // Commits pending cell edits so that the copied values include what is still in the
            // editor.
            ugDanhSach.UpdateData();
            DataTable table = (DataTable)ugDanhSach.DataSource;
            DataTable tableColumn = GetTable();           
            DataRow rowNew;
            bool check = true;
            // Matching rows are copied into a fresh table from GetTable, so the caller never gets
            // the bound table itself.
            foreach (var item in table.AsEnumerable().Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(IdFar)))
            {
                rowNew = tableColumn.NewRow();
                rowNew.ItemArray = item.ItemArray;
                tableColumn.Rows.Add(rowNew);
                check = false;
            }
            // When no row matches, a held entity for the same IdC70A, if any, is returned as a
            // single row. A removed record can therefore still be shown; otherwise the result is
            // empty.
            if (check)
            {
                hs_XNDT_636 pvsDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(IdFar)) : null;

                if (pvsDelete.IsNotNullOrEmpty())
                {
                    rowNew = tableColumn.CreateRow<hs_XNDT_636>(pvsDelete);
                    tableColumn.Rows.Add(rowNew);
                }
            }
            return tableColumn;
        }
        //Hàm xóa dữ liệu

        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        //Hàm xóa

        protected override bool Delete()
        {
            bool result = true;
            try
            {
                // Removes every record under this IdRef through the service. Any exception is
                // shown to the user and turned into a false result.
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                result = false;
            }
            return result;
        }

        // Hàm kiểm tra dữ liệu

        public override bool ValidateData()
        {
            bool result = false;
            ugDanhSach.UpdateData();
            // An empty grid counts as valid; otherwise the result is whatever ValidateGrid returns
            // for the rows.
            if (ugDanhSach.Rows.Count() > 0)
            {
                if (ValidateGrid(ugDanhSach))
                {
                    result = true;
                }
            }
            else result = true;


            return result;
        }

        //Hàm xử lý trong trường hợp user thay đổi datasource

        public override void TabUnCheckHadData()
        {
            // Only rows with a positive ID, meaning rows already stored, are parked, and an ID
            // already held in ListPVSDelete is not added twice.
            foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.Name(x => x.ID)].Value.IsNotNullOrEmpty() && ConvertProcess.ToInt(o.Cells[_mapName.Name(x => x.ID)].Value) > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(ConvertProcess.ToInt(item.Cells[_mapName.Name(x => x.ID)].Value))))
                {
                    _mapName = new PropertyDefault<hs_XNDT_636>();
                    DataRow row = ((DataRowView)ugDanhSach.Rows[item.Index].ListObject).Row;
                    hs_XNDT_636 entity = row.CreateEntity<hs_XNDT_636>(_mapName);
                    ListPVSDelete.Add(entity);
                }
            }            
            // Every held ID above 0 is queued for deletion once. The grid is then rebound to an
            // empty table, so unchecking the tab clears it while the entities stay restorable
            // until CleanData.
            if (ListPVSDelete.Count > 0)
            {
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }
            ugDanhSach.DataSource = GetTable();
        }

        // hàm Load dữ liệu lên giao diện

        protected override void LoadMaster()
        {
            // Builds the heading from the period's Dot, Thang and Nam, e.g. Dot 2, Thang 5, Nam
            // 2020 gives "Tờ 2/ tháng 5 năm 2020".
            lbtieude3.Text = "Tờ " + _kykekhai.Dot.ToString() + "/ tháng " + _kykekhai.Thang.ToString() + " năm " + _kykekhai.Nam.ToString();
        }

        // Hàm load dữ liệu ra lưới
         
        protected override void LoadDetail() 
        {     
            try
            {

                // Without an IdRef there is nothing to load, and the grid keeps its current
                // contents.
                if (IdRef == null) return;
            // The bound table is reused if there is one, so its columns and any grid layout stay
            // in place, and it is cleared before the reload.
            _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
            _table.Clear();
            IList<hs_XNDT_636> Dt = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
            if (Dt.Count > 0)
            {
                foreach (var item in Dt)
                {
                    // Records held for deletion are skipped so that a pending removal is not
                    // undone by a reload.
                    if (!ListPVSDelete.Any(c => c.ID == item.ID))
                    {
                        DataRow rowdata = _table.CreateRow<hs_XNDT_636>(item);
                        // Freshly loaded rows are marked unchanged; SaveDetail updates a row with
                        // an ID only after this flag turns true.
                        rowdata[Key_QD636.Key_check] = false;
                        _table.Rows.Add(rowdata);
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
            catch (System.Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Same as a normal save, except that the kykekhai status is written as 2 instead of 1.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
        }

        // Hàm lưu dữ liệu ra lưới

        protected override bool SaveDetail()
        {
            List<hs_XNDT_636> lstInsert = new List<hs_XNDT_636>();
            List<hs_XNDT_636> lstUpdate = new List<hs_XNDT_636>();
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {

                //kiểm tra trong lưới có dòng nào có dữ liệu thì mới tạo đối tượng ghi CSDL
                if (_table.Rows.Count > 0)
                {
                    // Only rows with a HoTen value become entities. Rows without a name are
                    // neither inserted nor updated.
                    foreach (DataRow item in _table.AsEnumerable().Where(c => c[_mapName.NameProperty(x => x.HoTen)].IsNotNullOrEmpty()))
                    {
                        _mapName = new PropertyDefault<hs_XNDT_636>();
                        _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                        hs_XNDT_636 liEntity = item.CreateEntity<hs_XNDT_636>(_mapName, null, Key_QD636.Key_check);
                        // ID above 0 with Check true is an update. ID of 0 or less is an insert.
                        // ID above 0 with Check false is unchanged and skipped.
                        if (liEntity.ID > 0 && (bool)item[Key_QD636.Key_check])
                        {
                            lstUpdate.Add(liEntity);
                        }
                        else if (liEntity.ID <= 0)
                        {
                            lstInsert.Add(liEntity);
                        }
                    }
                }
                // Held entities with a stored ID join IdDelete without duplicates, which also
                // covers rows removed by ChangeData since the last save.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }           
                // Updates are appended to the insert list, so a single AddUpdateDelete call
                // carries inserts, updates and the delete IDs.
                if (lstUpdate != null) lstInsert.AddRange(lstUpdate);
                if (lstInsert != null) _DTService.AddUpdateDelete(lstInsert, IdDelete);
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                // The reload rebuilds the grid from the database, which clears every Check flag
                // and gives new rows their IDs.
                LoadDetail();
            }
            catch (Exception ex)
            {
                check = true;
                ex.ShowException();
                return false;
            }

            return true;
        }



        //Hàm tạo bảng, thiết kế các cột

        public override DataTable GetTable()
        {
            // Counter appended to each visible caption. It runs from 1 for "-Tổng hợp" to 10 for
            // "-Tính đến ngày", and each caption ends with the counter followed by Key_Header.
            int Stt_import = 0;
            DataTable result = new DataTable();
            var column = result.Columns.Add(_mapName.NameProperty(x => x.ID), typeof(int));
            // New rows default to ID 0, which SaveDetail treats as an insert.
            column.DefaultValue = 0;
            column = result.Columns.Add(Key_QD636.Key_Stt, typeof(string));
            column.Caption = "-Tổng hợp" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.Ma), typeof(string));
            column.Caption = "- Mã" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.HoTen), typeof(string));
            column.Caption = "- Họ tên" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.SoTheBHYT), typeof(string));
            column.Caption = "- Số thẻ BHYT" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            column.Caption = "- Ngày, tháng, năm sinh" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.DonViLamViec), typeof(string));
            column.Caption = "- Đơn vị làm việc" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.ChuanDoan), typeof(string));
            column.Caption = "- Chẩn đoán" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.SoNgayNghi), typeof(Int32));
            column.Caption = "- Số ngày nghỉ" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.TuNgay), typeof(DateTime));
            column.Caption = "-Tính từ ngày" + (Stt_import += 1) + Key_QD636.Key_Header;
            column = result.Columns.Add(_mapName.NameProperty(x => x.DenNgay), typeof(DateTime));
            column.Caption = "-Tính đến ngày" + (Stt_import += 1) + Key_QD636.Key_Header;
            // IdC70A, Check and IdSort get no caption. The layout hides IdC70A and IdSort, and
            // IdSort drives the grid's sort order.
            column = result.Columns.Add(_mapName.NameProperty(x => x.IdC70A), typeof(string));
            column = result.Columns.Add(Key_QD636.Key_check, typeof(Boolean));
            // Defaulting Check to false keeps the cast to bool in SaveDetail and in the
            // cell-update handler from meeting a null on new rows.
            column.DefaultValue = false;
            column = result.Columns.Add(_mapName.NameProperty(x => x.IdSort), typeof(int));
            return result;
        }
        /// <summary>
        /// Writes 1, 2, 3, … into TongHop in the order the grid currently holds its rows. Callers
        /// run RefressSort first.
        /// </summary>
        protected override void Stt()
        {
            int i = 0;
            foreach (UltraGridRow item in ugDanhSach.Rows)
            {
                item.Cells[Key_QD636.Key_Stt].Value = i += 1;
            }
        }

        //Hàm xử lý mất focus một dòng trên lưới

        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            // The code, IdC70A and IdSort are read from the parent row passed in.
            var Ma = drow[Key_QD636.Key].ToString();
            var IdC70 = drow[Key_QD636.Key_IdC70].ToString();
            var IdSort = drow[Key_QD636.Key_IdSort].ToString();
            // With type 0 the parent row was checked or unchecked. Any other type only moves this
            // tab's rows to the parent's IdC70A.
            if (type == 0)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                hs_XNDT_636 pvsDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A == IdC70) : null;
                if (check)
                {
                    DataRow row;
                    // Checking a parent that has a held entity restores that entity, with its
                    // stored ID, and drops it from both ListPVSDelete and IdDelete. Check is set
                    // to true so the next save writes it as an update.
                    if (pvsDelete.IsNotNullOrEmpty())
                    {
                        row = _table.CreateRow<hs_XNDT_636>(pvsDelete);
                        ListPVSDelete.Remove(pvsDelete);
                        IdDelete.Remove(pvsDelete.ID);
                        row[Key_QD636.Key_check] = true;
                    }
                    else
                    {
                        // Otherwise a blank row carrying the parent's identifiers is added, and it
                        // will be inserted once HoTen is filled in.
                        row = _table.NewRow();
                        row[_mapName.NameProperty(x => x.Ma)] = Ma;
                        row[_mapName.NameProperty(x => x.IdC70A)] = IdC70;
                        row[_mapName.NameProperty(x => x.IdSort)] = IdSort;
                        row[Key_QD636.Key_check] = true;
                    }
                    _table.Rows.Add(row);
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // On uncheck, the first row with the same code is removed. It is first
                        // turned into an entity, tagged with IdRef, and held so that checking the
                        // parent again restores it.
                        var row = _table.AsEnumerable().FirstOrDefault(o => o[_mapName.NameProperty(x => x.Ma)].ToString() == Ma);
                        // The removal is skipped when an entity for this IdC70A is already held,
                        // so an entity is never held twice for the same IdC70A.
                        if (pvsDelete.IsNullOrEmpty() && row.IsNotNullOrEmpty())
                        {

                            _mapName = new PropertyDefault<hs_XNDT_636>();
                            _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                            hs_XNDT_636 liEntityDelete = row.CreateEntity<hs_XNDT_636>(_mapName);
                            ListPVSDelete.Add(liEntityDelete);
                            _table.Rows.Remove(row);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else
            {
                // Every row carrying the parent's code gets the parent's current IdC70A, which
                // keeps rows linked after the parent's id changes.
                foreach (UltraGridRow item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(x => x.Ma)].Value.ToString().Equals(Ma)))
                {
                    item.Cells[_mapName.NameProperty(x => x.IdC70A)].Value = IdC70;
                }
            }
        }

        //Hàm kiểm tra đã có dữ liệu hay chưa

        public override bool HasData()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        //Hàm sao chép

        public override void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {
            // With KhongXoa the copied rows are added to the current grid contents after pending
            // edits are committed. Otherwise copying starts from an empty table.
            if (KhongXoa)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else _table = GetTable();
            // Records of the source declaration IdSapChep are read, and only those whose IdC70A
            // appears as IdC70a_Cu in the mapping list are copied.
            var dt = _DTService.GetAll_ByIDRef(IdSapChep);
            if (dt.Count > 0)
            {
                foreach (var item in dt)
                {
                    var C70A = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                    if (C70A != null)
                    {
                        item.Ma = C70A.Ma;
                        item.IdC70A = C70A.IdC70A_moi;
                        // ID 0 makes SaveDetail insert the copy as a new record under the current
                        // IdRef instead of touching the source record.
                        item.ID = 0;
                        item.IdRef = IdRef.ToInt();
                        // IdSort is a band base plus the new IdC70A with leading zeros removed.
                        // For example, IdC70A_moi "0007" gives 7, so a code containing "A" gets
                        // 10000007, one containing "b" gets 40000007 and any other code gets
                        // 70000007. The "A" test is checked first and both tests are
                        // case-sensitive.
                        int index = C70A.IdC70A_moi.TrimStart('0').ToInt();
                        item.IdSort = C70A.Ma.Contains("A") ? 10000000 + index : C70A.Ma.Contains("b") ? 40000000 + index : 70000000 + index;
                        DataRow rowdata = _table.CreateRow<hs_XNDT_636>(item);
                        rowdata[Key_QD636.Key_check] = false;
                        _table.Rows.Add(rowdata);
                    }
                }
            }
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }
        //Hàm kiểm tra lỗi trên 1 ô

        public override bool ValidateCell(DataRow row, string key)
        {
            // The column's previous error is cleared first. A true result means an error was set,
            // and false means the cell passed or is not checked here.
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
                case "NgaySinh":
                case "ChuanDoan":
                case "TuNgay":
                case "DenNgay":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                default:
                    // Columns not listed return false at once, so the caller goes on to validate
                    // the whole row.
                    return false;
            }
            return false;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(x => x.ChuanDoan)].Width = 400;
            band.Columns[_mapName.NameProperty(x => x.SoTheBHYT)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.DonViLamViec)].Width = 300;
            // The width and max-length settings depend on the column names produced by GetTable,
            // so renaming a property there needs the same change here.
            band.Columns[_mapName.NameProperty(x => x.SoNgayNghi)].FormatInt(2);
            band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.DonViLamViec)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(x => x.ChuanDoan)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(x => x.SoTheBHYT)].MaxLength = 50;

            band.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.IdSort)].Hidden = true;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            band.Columns[_mapName.NameProperty(x => x.Ma)].CellActivation = Activation.Disabled;
            BaseClass.FixGrid((UltraGrid)sender, false, false);
            band.Columns[_mapName.NameProperty(x => x.Ma)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty(x => x.HoTen)].Header.Fixed = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // Rows are sorted by IdSort in ascending order (the false argument means not
            // descending). RefressSort and Stt rely on this order.
            band.SortedColumns.Add(_mapName.NameProperty(x => x.IdSort), false);
            // In the wrapped card mode the number and code columns are hidden and the first row is
            // expanded. This needs a row to exist, which LoadFormChil guarantees by seeding one
            // before binding.
            if (IsWrapRowInGrid)
            {
                band.Columns[Key_QD636.Key_Stt].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }

        }
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var Key = e.Cell.Column.Key;
            switch (Key)
            {
                // Changes to Check, to the code and to TongHop do not mark the row dirty. Stt
                // writes TongHop on every renumber, so leaving it out keeps renumbering from
                // flagging rows for update.
                case Key_QD636.Key_check:
                case Key_QD636.Key:
                case Key_QD636.Key_Stt:
                    break;

                default:
                    // Any other edit turns Check from false to true. The string test skips cells
                    // holding DBNull, whose ToString is empty, so the cast to bool cannot fail.
                    if ((!string.IsNullOrEmpty(e.Cell.Row.Cells[Key_QD636.Key_check].Value.ToString()) && !(bool)e.Cell.Row.Cells[Key_QD636.Key_check].Value) && Key != _mapName.NameProperty(x => x.Ma))
                    {
                        e.Cell.Row.Cells[Key_QD636.Key_check].Value = true;
                    }
                    break;
            }
            // In card mode each edit is validated at once: a cell-level error stops there, and
            // otherwise the whole row is checked against InputValidate. The XNDT tab is then
            // flagged by whether the row has errors.
            if (IsWrapRowInGrid)
            {
                DataRow row = ((DataRowView)e.Cell.Row.ListObject).Row;
                if (!ValidateCell(row, Key))
                {
                    ValidateRow(row, InputValidate, AlertResource.Waring_RowHasError);
                }
                OnTabError(TabQuyetDinh636.TabQuyetDinhTra636, row.HasErrors);
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then the base control.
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
        /// Builds the layout: a top panel of heading labels, where lbtieude3 receives the period
        /// text from LoadMaster, above a filling panel that holds the grid ugDanhSach.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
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
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.label14);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1000, 105);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 40);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(1000, 45);
            this.ultraLabel1.TabIndex = 74;
            this.ultraLabel1.Text = "";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(870, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 19);
            this.label14.TabIndex = 73;
            this.label14.Text = "";
            // 
            // label1
            // 
            this.label1.Appearance = appearance2;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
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
            this.ugDanhSach.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
            this.ugDanhSach.TabIndex = 50;
            // 
            // lbtieude3
            // 
            this.lbtieude3.Appearance = appearance3;
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude3.Location = new System.Drawing.Point(0, 85);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
            this.lbtieude3.TabIndex = 77;
            // 
            // XNDT_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "XNDT_636";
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
