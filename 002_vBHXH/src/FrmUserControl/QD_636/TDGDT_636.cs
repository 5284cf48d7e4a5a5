/*
 * Edits one detail table of a declaration in a grid. Each row holds spouse names and ID numbers, a
 * child's name and birth date and a handover place, and is tied to a parent row through its IdC70A
 * and Ma values. Rows are loaded from Ihs_TDGDT_636Service by IdRef into a DataTable built by
 * GetTable, edited in ugDanhSach, and written back by SaveDetail, which splits them into new rows,
 * rows flagged as edited in the Check column, and removed rows. Removed rows are kept as entities
 * in ListPVSDelete and their IDs in IdDelete, so ChangeData, SaveRowData and GetDataSourch can
 * bring them back before a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using vBHXH.Base;
using System.Linq.Expressions;
using nhibernateCor;
using nhibernateCor.IService;
using nhibernateHlp;

using qualaza;
namespace vBHXH.FrmUserControl.QD_636
{
    public partial class TDGDT_636 : FunctionControlHasGrid
    {
        /// <summary>Keys of the grid's bookkeeping columns, of the parent C70A row's columns and of this tab.</summary>
        private static class ColName
        {
            public const string IdCol = "ID";
            public const string SttCol = "STT";
            /// <summary>
            /// Despite its key, this column marks rows changed since loading: AfterCellUpdate sets
            /// it to true on an edit, and SaveDetail sends rows with an ID above 0 for update only
            /// when it is true.
            /// </summary>
            public const string CheckToDelete = "Check";
            public const string C70AColumnName = "IdC70A";
            /// <summary>
            /// Holds the same key as C70AColumnName; GetDataSourch reads it from the parent grid
            /// row.
            /// </summary>
            public const string FARColumnName = "IdC70A";
            /// <summary>
            /// Key passed to OnTabError so that errors are reported against this tab.
            /// </summary>
            public const string TDGD636ColumnName = "TDGDT";
        }

        /// <summary>
        /// Turns property lambdas into column names for the DataTable. TabUnCheckHadData,
        /// SaveDetail and ChangeData replace it with fresh instances, some with an IdRef value
        /// added for building entities.
        /// </summary>
        PropertyDefault<hs_TDGDT_636> _mapName;
        private Ihs_TDGDT_636Service _DTService;
        private IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Chooses the status passed to UpdateByID in SaveDetail: true gives 1, false gives 2.
        /// SaveTemporary clears it for one save, and SaveDetail sets it back to true on both
        /// success and failure.
        /// </summary>
        bool check = true;
        private DataTable _table;
          /// <summary>
          /// Rows taken out of the grid whose entities must be deleted on save unless they are
          /// restored first; only entities with an ID above 0 reach IdDelete.
          /// </summary>
          public List<hs_TDGDT_636> ListPVSDelete;
        public TDGDT_636()
            : base()
        {
           
            // Must run first so that ugDanhSach exists before the handlers below are attached.
            InitializeComponent();

            _DTService = IoC.Resolve<Ihs_TDGDT_636Service>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();

            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ListPVSDelete = new List<hs_TDGDT_636>();
            _mapName = new PropertyDefault<hs_TDGDT_636>();
      
            // Fields that ValidateRow checks in AfterCellUpdate; the four ID number columns are
            // not listed and stay optional.
            InputValidate = new Dictionary<string, InputType> 
            {
                {_mapName.NameProperty(x => x.TenChongMTH), InputType.Default | InputType.Regex} ,
                {_mapName.NameProperty(x => x.TenChongNMTH), InputType.Default | InputType.Regex}, 
                {_mapName.NameProperty(x => x.TenVoMTH),InputType.Default | InputType.Regex},
                {_mapName.NameProperty(x => x.TenVoNMTH),InputType.Default | InputType.Regex},
                {_mapName.NameProperty(x => x.HoTenDuaTre),InputType.Default | InputType.Regex },
                {_mapName.NameProperty(x => x.NgaySinhDuaTre),InputType.Default | InputType.Regex },           
                {_mapName.NameProperty(x => x.NoiBanGiao), InputType.Default | InputType.Regex},
             };
        }
        #region override

        /// <summary>
        /// Returns the first row of the bound table; it throws if the table is empty.
        /// </summary>
        public override DataRow GetRowData()
        {

            DataTable dt = (DataTable)ugDanhSach.DataSource;
            return dt.Rows[0];
        }

        public override void SaveRowData(DataRow row)
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            // Matches on IdC70A: an existing row for the same parent is overwritten, otherwise a
            // new row is appended.
            if (dt.AsEnumerable().Any(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row[ColName.C70AColumnName])))
            {
                foreach (var o in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row[ColName.C70AColumnName])))
                {
                    // Only the first match is overwritten; the break ends the loop right after it.
                    o.ItemArray = row.ItemArray;
                    break;
                }

            }
            else
            {
                DataRow r = dt.NewRow();
                r.ItemArray = row.ItemArray;
                dt.Rows.Add(r);

                // A row added again for a parent whose entity was waiting for deletion is taken
                // off ListPVSDelete, so the saved record is kept.
                hs_TDGDT_636 itemColumn = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(row[_mapName.NameProperty(x => x.IdC70A)])) : null;
                if (ConvertProcess.IsNotNullOrEmpty(itemColumn))
                {
                    ListPVSDelete.Remove(itemColumn);
                }
            }
            // Rebinding, sorting by IdSort and then renumbering keeps STT in display order.
            ugDanhSach.DataSource = dt;
            RefressSort(ugDanhSach);
            Stt();
        }
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            _kykekhai = kykekhai;
            LoadMaster();
            // An empty source gets one seeded row carrying the code, the parent ID and the sort
            // key from CaseClass.GetIdSortC70, so the form always has a row to edit.
            if (dt.Rows.Count == 0)
            {
                DataRow r = dt.NewRow();
                r[_mapName.NameProperty(x => x.Ma)] = IdCode;
                r[_mapName.NameProperty(x => x.IdC70A)] = IdC70A;
                r[_mapName.NameProperty(x => x.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);

                dt.Rows.Add(r);
            }
            // On first binding the passed table itself becomes the data source and the combos are
            // built only once; later calls reuse the bound table and copy only the first row of dt
            // into it.
            if (this.ugDanhSach.DataSource == null)
            {
                this.ugDanhSach.DataSource = dt;
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                DataTable dta = (DataTable)this.ugDanhSach.DataSource;
                dta.Clear();
                dta.Rows.Add(dt.Rows[0].ItemArray);
                this.ugDanhSach.DataSource = dta;
                // Expands the card of the single row so it shows fully in wrapped-row mode.
                this.ugDanhSach.Rows[0].IsCardCompressed = false;


            }

        }

        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            // The parent row's IdC70A selects which rows are copied out.
            string IdFar = urow.Cells[ColName.FARColumnName].Value.ToString();
            // Commits pending cell edits so the copied rows hold current values.
            this.ugDanhSach.UpdateData();
            DataTable dt = (DataTable)this.ugDanhSach.DataSource;

            DataTable dtNew = GetTable();
            DataRow r;
            // This local hides the field of the same name; it stays true only when no grid row
            // matches the parent.
            bool check = true;
            IEnumerable<System.Data.DataRow> itemRow = dt.AsEnumerable().Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(IdFar));
            foreach (DataRow row in itemRow)
            {

                r = dtNew.NewRow();
                r.ItemArray = row.ItemArray;
                dtNew.Rows.Add(r);
                check = false;
            }
            // With no live row, the entity waiting for deletion for this parent, if any, is
            // rebuilt as a row, so the caller still sees its data; otherwise the table is returned
            // empty.
            if (check)
            {
                hs_TDGDT_636 itemColumn = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(IdFar)) : null;
                if (ConvertProcess.IsNotNullOrEmpty(itemColumn))
                {
                    r = DataTableProcess.CreateRow(dtNew, itemColumn);
                    dtNew.Rows.Add(r);

                }

                
            }
            return dtNew;
           
        }
        public override void CleanData()
        {
            // Clears both deletion lists so a later save deletes nothing left over from earlier
            // work.
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }
        protected override bool Delete()
        {
            bool rel = true;
            try
            {
                // Deletes every detail row of the declaration by IdRef; a parse or service failure
                // is shown and reported as false.
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                rel = false;
            }
            return rel;
        }
        public override bool ValidateData()
        {
            bool rel = false;
            // Commits the cell being edited before checking. An empty grid counts as valid;
            // otherwise the result comes from ValidateGrid.
            this.ugDanhSach.UpdateData();
            if (this.ugDanhSach.Rows.Count() > 0)
            {
                
                if (ValidateGrid(ugDanhSach))
                {
                    rel = true;
                }
            }
            else
                rel = true;
            return rel;
        }
        public override void TabUnCheckHadData()
        {
            // Only rows already saved, with an ID above 0, need deleting; unsaved rows are dropped
            // with the grid.
            foreach (var item in this.ugDanhSach.Rows.AsEnumerable().Where(o => ConvertProcess.IsNotNullOrEmpty(o.Cells[_mapName.Name(r => r.ID)].Value) && ConvertProcess.ToInt(o.Cells[_mapName.Name(r => r.ID)].Value) > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID == ConvertProcess.ToInt(item.Cells[_mapName.Name(r => r.ID)].Value)))
                {
                    _mapName = new PropertyDefault<hs_TDGDT_636>();
                    // Builds the entity from the bound DataRow behind the grid row, so hidden
                    // columns such as IdC70A and IdSort are kept.
                    DataRow row = (this.ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row; ;
                    var itmePVS = DataTableProcess.CreateEntity<hs_TDGDT_636>(row, _mapName);

                    ListPVSDelete.Add(itmePVS);
                }
            }

            // IDs are added to IdDelete without duplicates, so calling this twice is harmless.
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
            // Binds a new empty table, so the grid shows no rows while the deleted entities wait
            // in ListPVSDelete.
            this.ugDanhSach.DataSource = GetTable();

        }
        protected override void LoadMaster()
        {
            // Builds the header from the period's Dot, Thang and Nam values, joined with spaces
            // and slashes.
            lbtieude3.Text = "Từ tháng " + _kykekhai.Dot + " /" + _kykekhai.Thang + "/" + _kykekhai.Nam;
        }
        protected override void LoadDetail()
        {
            try
            {
                // Without IdRef there is no declaration to load, and the grid stays as it is.
                if (IdRef == null)
                    return;
                // Reuses the bound table when there is one, so the grid columns are not rebuilt.
                _table = this.ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : this.GetTable();
                _table.Clear();
                IList<hs_TDGDT_636> Items = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
                if (Items.Count > 0)
                {
                    DataRow rowItem;
                    foreach (var item in Items)
                    {
                        // Rows already marked for deletion in this session are not shown again.
                        if (!ListPVSDelete.Any(c => c.ID == item.ID))
                        {
                            rowItem =DataTableProcess.CreateRow(_table, item);
                            // Loaded rows start unflagged, so SaveDetail skips them until a cell
                            // is edited.
                            rowItem[ColName.CheckToDelete] = false;
                            _table.Rows.Add(rowItem);
                        }
                    }
                }

                this.ugDanhSach.DataSource = _table;
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
                RefressSort(ugDanhSach);




            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Saves with status 2 instead of 1; SaveDetail resets the flag afterwards.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
        }

        protected override bool SaveDetail()
        {
            List<hs_TDGDT_636> _PhuLucItemsAdd = new List<hs_TDGDT_636>();
            List<hs_TDGDT_636> _PhuLucItemsEdit = new List<hs_TDGDT_636>();
            this._table = (DataTable)this.ugDanhSach.DataSource;

            try
            {
                //Thêm cac dong tỜ Tờ khai
                if (_table.Rows.Count > 0)
                {
                    foreach (DataRow rowdata in this._table.AsEnumerable())
                    {
                        // A fresh map carrying IdRef makes every built entity point at the current
                        // declaration.
                        _mapName = new PropertyDefault<hs_TDGDT_636>();

                        _mapName.Add(c => c.IdRef, int.Parse(IdRef));

                        var item = DataTableProcess.CreateEntity<hs_TDGDT_636>(rowdata, _mapName, new string[] { null, ColName.CheckToDelete });


                        // Trace: ID 5 with Check true goes to the edit list, ID 5 with Check false
                        // is skipped, and ID 0 goes to the add list whatever its flag. A DBNull in
                        // Check makes the cast throw, which the catch turns into a shown error and
                        // false.
                        if (item.ID > 0 && (bool)rowdata[ColName.CheckToDelete])
                        {
                            _PhuLucItemsEdit.Add(item);
                        }
                        else if (item.ID <= 0)// Dòng mới
                        {
                            _PhuLucItemsAdd.Add(item);
                        }
                    }
                }
                #region Add delete Items
                // Deleted entities join IdDelete here as well, for the case where
                // TabUnCheckHadData did not run.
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
                #endregion
                // Sets the declaration status before the detail rows are written.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                if (_PhuLucItemsEdit != null)
                    _PhuLucItemsAdd.AddRange(_PhuLucItemsEdit);
                if (_PhuLucItemsAdd != null)
                    _DTService.AddUpdateDelete(_PhuLucItemsAdd, IdDelete );
                // Reloads from the service so new rows get their stored IDs and flags are reset to
                // false.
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
        public override DataTable GetTable()
        {
            #region
           // A running counter numbers every caption in order: STT gets [7.1], Ma [8.2], TenVoNMTH
           // [9.3], CMNDVoNMTH [9.4], TenChongNMTH [10.5], and so on up to NoiBanGiao [16.14].
           int i = 0;
            DataTable dt = new DataTable();
            // ID defaults to 0, which SaveDetail reads as a new row.
            dt.Columns.Add(ColName.IdCol, typeof(int)).DefaultValue = 0;

            DataColumn c;
            c = dt.Columns.Add(ColName.SttCol, typeof(string)); c.Caption = "[7." + (++i) + "]";

             c = dt.Columns.Add(_mapName.NameProperty(x => x.Ma), typeof(string)); c.Caption = "[8." + (++i) + "]";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.TenVoNMTH), typeof(string)); c.Caption = "[9." + (++i) + "]"; //"Họ và tên vợ";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.CMNDVoNMTH), typeof(string)); c.Caption = "[9." + (++i) + "]";

            c = dt.Columns.Add(_mapName.NameProperty(x => x.TenChongNMTH), typeof(string)); c.Caption = "[10." + (++i) + "]";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.CMNDChongNMTH), typeof(string)); c.Caption = "[10." + (++i) + "]"; //"CMND chồng";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.TenVoMTH), typeof(string)); c.Caption = "[11." + (++i) + "]";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.CMNDVoMTH), typeof(string)); c.Caption = "[11." + (++i) + "]";

            c = dt.Columns.Add(_mapName.NameProperty(x => x.TenChongMTH), typeof(string)); c.Caption = "[12." + (++i) + "]";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.CMNDChongMTH), typeof(string)); c.Caption = "[12." + (++i) + "]"; //"CMND chồng";

            c = dt.Columns.Add(_mapName.NameProperty(x => x.HoTenDuaTre), typeof(string)); c.Caption = "[14." + (++i) + "]"; //"Họ và tên đứa trẻ";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.NgaySinhDuaTre), typeof(DateTime)); c.Caption = "[15." + (++i) + "]"; //"Ngày sinh của đứa trẻ";
            c = dt.Columns.Add(_mapName.NameProperty(x => x.NoiBanGiao), typeof(string)); c.Caption = "[16." + (++i) + "]"; //"Nơi được tiếp nhận, nuôi dưỡng (trường hợp gửi trẻ cho đơn vị cung cấp dịch vụ giữ trẻ)";


            // The columns from here on have no caption; they hold the parent link, the edit flag
            // and the sort key.
            c = dt.Columns.Add(_mapName.NameProperty(x => x.IdC70A), typeof(string));
            #endregion
          c = dt.Columns.Add(ColName.CheckToDelete, typeof(bool)); c.DefaultValue = false;
            dt.Columns.Add(_mapName.NameProperty(x => x.IdSort), typeof(int));

            return dt;
        }
        protected override void Stt()
        {
            // Numbers the rows 1, 2, 3 and so on in the grid's current row order.
            int i = 0;
            foreach (var row in this.ugDanhSach.Rows)
            {
                row.Cells[ColName.SttCol].Value = ++i;
            }
        }
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            // drow is the parent row; its ID value becomes the IdSort of a newly created detail
            // row.
            string Ma = drow["Ma"].ToString();
            string IdC70 = drow[ColName.C70AColumnName].ToString();
            string IdSort = drow[ColName.IdCol].ToString();
            // Type 0 adds or removes the detail row when the parent is checked or unchecked; any
            // other type only rewrites IdC70A on rows with the same code.
            if (type == 0)
            {
                this.ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;

                      // Here check is the parameter, which hides the field used by SaveDetail.
                      hs_TDGDT_636 itemColumn = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A == IdC70) : null;
                if (check)
                {
                    // A pending deleted entity is restored instead of creating a blank row; it
                    // leaves both deletion lists and is flagged, so SaveDetail updates it by its
                    // ID.
                    if (ConvertProcess.IsNotNullOrEmpty(itemColumn))
                    {
                        drow = DataTableProcess.CreateRow(_table, itemColumn);
                       
                        ListPVSDelete.Remove(itemColumn);
                        IdDelete.Remove(itemColumn.ID);
                        drow[ColName.CheckToDelete] = true;
                    }
                    else
                    {
                        drow = _table.NewRow();
                        drow[_mapName.NameProperty(x => x.Ma)] = Ma;
                        drow[_mapName.NameProperty(x => x.IdC70A)] = IdC70;
                        drow[_mapName.NameProperty(x => x.IdSort)] = IdSort;
                        // A new row has ID 0, so SaveDetail adds it whatever its flag.
                        drow[ColName.CheckToDelete] = true;
                                          
                    }
                    _table.Rows.Add(drow);

                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // Only the first row with the parent's code is removed.
                        DataRow row = _table.AsEnumerable().FirstOrDefault(c => c[_mapName.NameProperty(o => o.Ma)].ToString() == Ma);
                        // A row is moved to ListPVSDelete only if no entity for that parent is
                        // already there, which avoids duplicates.
                        if (ConvertProcess.IsNullOrEmpty(itemColumn) && ConvertProcess.IsNotNullOrEmpty(row))
                        {
                            _mapName = new PropertyDefault<hs_TDGDT_636>();
                            _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                            var item = DataTableProcess.CreateEntity<hs_TDGDT_636>(row, _mapName);
                            ListPVSDelete.Add(item);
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
                // Every row with the code gets the new parent ID, and no row is added or removed.
                var rows = this.ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(w => w.Ma)].Value.ToString().Equals(Ma));
                foreach (var row in rows)
                {
                    row.Cells[_mapName.NameProperty(c => c.IdC70A)].Value = IdC70;
                }
            }

        }
        public override bool HasData()
        {
            if (this.ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override void SaoChep(bool  KhongXoa,List<SaoChepC70A> list, int IdSapChep)
        {
            // With KhongXoa true the copied rows are appended to the current rows, after pending
            // edits are committed; otherwise they replace them.
            if (KhongXoa)
            {
                this.ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else
                _table = this.GetTable();

            IList<hs_TDGDT_636> Items = _DTService.GetAll_ByIDRef(IdSapChep);
            if (Items.Count > 0)
            {
                int stt = 0;
                foreach (var item in Items)
                {
                    // Rows of the source declaration whose parent has no mapping in list are
                    // skipped.
                    SaoChepC70A c70ASaoChep = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                    if (c70ASaoChep != null)
                    {
                        item.Ma = c70ASaoChep.Ma;
                        item.IdC70A = c70ASaoChep.IdC70A_moi;
                        // ID 0 makes SaveDetail add the copy as a new record under the current
                        // IdRef.
                        item.ID = 0;
                        item.IdRef = ConvertProcess.ToInt(IdRef);
                        // Trace: IdC70A_moi 00012 becomes 12; with a code containing D the sort
                        // key is 10000012, with Đ 40000012, and otherwise 70000012. The D check
                        // runs first.
                        stt = ConvertProcess.ToInt(c70ASaoChep.IdC70A_moi.TrimStart(new char[] { '0' }));
                        item.IdSort = c70ASaoChep.Ma.Contains("D") ? 10000000 + stt : c70ASaoChep.Ma.Contains("Đ") ? 40000000 + stt : 70000000 + stt;
                        var rowItem = DataTableProcess.CreateRow(_table, item);
                        rowItem[ColName.CheckToDelete] = false;
                        _table.Rows.Add(rowItem);

                    }

                }

            }
            this.ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        public override bool ValidateCell(DataRow row, string key)
        {
            // Clears the old error for this column first. The return value is true when an error
            // has been set.
            row.SetColumnError(key, "");
            if (key == _mapName.NameProperty(x => x.HoTenDuaTre) || key == _mapName.NameProperty(x => x.TenChongMTH)
                 || key == _mapName.NameProperty(x => x.TenChongNMTH) || key == _mapName.NameProperty(x => x.TenVoMTH) || key == _mapName.NameProperty(x => x.TenVoNMTH))
            {
                if (ConvertProcess.IsNullOrEmpty(row[key]))
                {
                    row.SetColumnError(key, AlertResource.Warning_RequiredField);
                    return true;
                }
                else
                {
                    // A match of regexHoTen counts as invalid and sets the special-character
                    // warning.
                    if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }

                }
            }
            else if (key == _mapName.NameProperty(x => x.NoiBanGiao) || key == _mapName.NameProperty(x => x.NgaySinhDuaTre))
            {
                // The birth date and handover place are required, with no pattern check.
                if (ConvertProcess.IsNullOrEmpty(row[key]))
                {
                    row.SetColumnError(key, AlertResource.Warning_RequiredField);
                    return true;
                }
            }

            return false;

        }
    
        #region event
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
          
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.HoTenDuaTre)].Width = 200;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenChongMTH)].Width = 200;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenChongNMTH)].Width = 200;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenVoMTH)].Width = 200;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenVoNMTH)].Width = 200;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.HoTenDuaTre)].MaxLength = 100;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenChongMTH)].MaxLength = 100;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenChongNMTH)].MaxLength = 100;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenVoMTH)].MaxLength = 100;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.TenVoNMTH)].MaxLength = 100;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.CMNDChongMTH)].MaxLength = 20;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.CMNDChongNMTH)].MaxLength = 20;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.CMNDVoMTH)].MaxLength = 20;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.CMNDVoNMTH)].MaxLength = 20;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.NoiBanGiao)].MaxLength = 100;
            // Hides the ID, parent link and sort key columns, which are for bookkeeping only.
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.IdC70A)].Hidden = true;
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.IdSort)].Hidden = true;
            e.Layout.Bands[0].Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Bands[0].Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            // The code is fixed from the parent row, so it is read-only and pinned while
            // scrolling.
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.Ma)].CellActivation = Activation.NoEdit;
            BaseClass.FixGrid((Infragistics.Win.UltraWinGrid.UltraGrid)sender);
            e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.Ma)].Header.Fixed = true;
            e.Layout.Bands[0].Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // Sorts by IdSort ascending, in the order built in LoadFormChil, ChangeData and
            // SaoChep.
            e.Layout.Bands[0].SortedColumns.Add(_mapName.NameProperty(x => x.IdSort), false);
            if (IsWrapRowInGrid)
            {
                // In wrapped-row mode STT and Ma are hidden and the row is shown as an expanded
                // card.
                this.ugDanhSach.DisplayLayout.Bands[0].Columns[ColName.SttCol].Hidden = true;
                this.ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(x => x.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                this.ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }
        void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            switch (key)
            {
                // Edits to the flag itself, the code and STT never set the flag; this also stops
                // the flag's own update from looping back here.
                case ColName.CheckToDelete:

                case "Ma":
                case ColName.SttCol:
                    break;
                default:
                    // Sets the flag only when it holds false, so a row is marked edited once and
                    // no further update events follow.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells[ColName.CheckToDelete].Value.ToString()) && !(bool)e.Cell.Row.Cells[ColName.CheckToDelete].Value 
                        && key != _mapName.NameProperty(x => x.Ma))
                    {
                        e.Cell.Row.Cells[ColName.CheckToDelete].Value = true;
                    }
                    break;

           }

            if (IsWrapRowInGrid)
            {
                DataRow row = (e.Cell.Row.ListObject as DataRowView).Row;
                // The row check from InputValidate runs only when the single cell passes, so a
                // cell error is not overwritten.
                if (!ValidateCell(row, key))
                {
                    ValidateRow(row, InputValidate, AlertResource.Waring_RowHasError);
                }

                // Reports whether the row still has errors, so the tab's error state follows every
                // edit.
                OnTabError(ColName.TDGD636ColumnName, row.HasErrors);
            }
        }
        #endregion

        #endregion

    }
}
