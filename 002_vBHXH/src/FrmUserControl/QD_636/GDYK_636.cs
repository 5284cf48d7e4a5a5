/*
 * Shows hs_GDYK_636 records in one grid bound to a DataTable built by GetTable, and keeps them in
 * step with parent rows keyed by IdC70A and Ma. LoadDetail loads rows from the service by IdRef.
 * ChangeData, SaveRowData and TabUnCheckHadData add, merge or remove rows as parent rows change,
 * and SaoChep copies rows from another record set. ListPVSDelete holds entities taken out of the
 * grid so that a later check of the same parent can bring them back, and the saved IDs among them
 * flow into IdDelete. SaveDetail sends new rows, edited rows and IdDelete to the service in one
 * call, then reloads.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using sdenum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    /// <summary>
    /// Grid tab control whose rows are hs_GDYK_636 entities, converted between DataRow and entity
    /// through DataTableProcess using the column names from _mapName.
    /// </summary>
    public class GDYK_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Turns hs_GDYK_636 property names into column keys. TabUnCheckHadData and ChangeData
        /// replace it with a new instance, and ChangeData adds an IdRef mapping before building
        /// entities, so later name lookups go through whichever instance was set last.
        /// </summary>
        private PropertyDefault<hs_GDYK_636> _mapName = new PropertyDefault<hs_GDYK_636>();
        /// <summary>
        /// Key of the bool column that AfterCellUpdate sets to true when a loaded row is changed;
        /// SaveDetail leaves it out of the entity mapping.
        /// </summary>
        private const string IsEditRowKey = "IsEdit";
        /// <summary>
        /// Key used to read the parent id from a row handed to SaveRowData.
        /// </summary>
        private const string IdC70Key = "IdC70A";
        /// <summary>
        /// SaoChep searches for this text in Ma to pick the IdSort base.
        /// </summary>
        private const string IdC71Key = "C71";
        /// <summary>
        /// SaoChep searches for this text in Ma, checked after the C71 key, to pick the IdSort
        /// base.
        /// </summary>
        private const string IdC72Key = "C72";
        /// <summary>
        /// Tab key passed to OnTabError when a cell edit changes the row's error state.
        /// </summary>
        private const string TabKey = "GDYK";
        /// <summary>
        /// Loads, deletes and saves the rows that belong to IdRef.
        /// </summary>
        Ihs_GDYK_636Service _DTservice;
        /// <summary>
        /// Records the save status of record IdRef in SaveDetail.
        /// </summary>
        IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Resolves both services from the container and hooks the grid events; the hooks come
        /// after InitializeComponent because ugDanhSach only exists once that call has run.
        /// </summary>
        public GDYK_636()
        {
            InitializeComponent();
            _DTservice = nhibernateHlp.IoC.Resolve<Ihs_GDYK_636Service>();
            _iKykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            // Lists the columns ValidateRow checks on each cell edit while rows are wrapped.
            InputValidate = new Dictionary<string, InputType>
            {
                { _mapName.NameProperty(m => m.HoTen), InputType.UltraTextBoxControl },
                { _mapName.NameProperty(m => m.SoVanBan), InputType.UltraTextBoxControl },
                { _mapName.NameProperty(m => m.NgayVanBan), InputType.UltraTextBoxControl },
                { _mapName.NameProperty(m => m.GhiChu), InputType.UltraTextBoxControl },
                { _mapName.NameProperty(m => m.KetLuanGiamDinh), InputType.UltraTextBoxControl },
                { _mapName.NameProperty(m => m.NgaySinh), InputType.UltraTextBoxControl },
                { _mapName.NameProperty(m => m.DiaChi), InputType.UltraTextBoxControl },
            };
        }
        /// <summary>
        /// Chooses the status SaveDetail writes: true writes 1, and false (set by SaveTemporary)
        /// writes 2. SaveDetail sets it back to true after each call, on success and on failure.
        /// </summary>
        bool check = true;
        /// <summary>
        /// Working table shared by LoadDetail, SaveDetail, ChangeData and SaoChep; each of them
        /// sets it before use.
        /// </summary>
        DataTable _table;
        /// <summary>
        /// Entities removed from the grid but not yet deleted from storage, matched later by IdC70A
        /// or ID so that they can be restored or turned into IdDelete entries.
        /// </summary>
        public List<hs_GDYK_636> ListPVSDelete = new List<hs_GDYK_636>();
        /// <summary>
        /// Returns the first row of the bound table, so the grid must already be bound to a
        /// DataTable with at least one row, as LoadFormChil arranges.
        /// </summary>
        public override DataRow GetRowData()
        {
            var dt = (DataTable)ugDanhSach.DataSource;
            var row = dt.Rows[0];
            return row;
        }
        /// <summary>
        /// Merges a row edited elsewhere into the grid. When a row with the same IdC70A exists,
        /// only the first match is overwritten. Otherwise a copy is appended and any queued entity
        /// for that id is removed from ListPVSDelete, so ChangeData or GetDataSourch will not bring
        /// it back.
        /// </summary>
        public override void SaveRowData(DataRow row)
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            if (dt.AsEnumerable().Any(o => o[_mapName.NameProperty(m => m.IdC70A)].Equals(row[IdC70Key])))
            {
                foreach (var r in dt.AsEnumerable().Where(o => o[_mapName.NameProperty(m => m.IdC70A)].Equals(row[IdC70Key])))
                {
                    // ItemArray copies values by position, so both tables need the column order
                    // from GetTable.
                    r.ItemArray = row.ItemArray;
                    break;
                }
            }
            else
            {
                var r = dt.NewRow();
                r.ItemArray = row.ItemArray;
                dt.Rows.Add(r);

                var delete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(row[_mapName.NameProperty(m => m.IdC70A)])) : null;
                if (ConvertProcess.IsNotNullOrEmpty(delete))
                {
                    ListPVSDelete.Remove(delete);
                }
            }
            // Rebinding, then sorting by IdSort and renumbering STT, keeps display order and
            // numbers in line with the new row.
            ugDanhSach.DataSource = dt;
            RefressSort(ugDanhSach);
            Stt();
        }
        /// <summary>
        /// Prepares the grid for editing one row. When dt is empty, a blank row gets IdCode, IdC70A
        /// and an IdSort from CaseClass. The first call binds dt itself and builds the combos once.
        /// Later calls keep the bound table, clear it and copy in only dt's first row.
        /// </summary>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            _kykekhai = kykekhai;
            LoadMaster();
            if (dt.Rows.Count == 0)
            {
                DataRow r = dt.NewRow();
                r[_mapName.NameProperty(m => m.Ma)] = IdCode;
                r[_mapName.NameProperty(m => m.IdC70A)] = IdC70A;
                r[_mapName.NameProperty(m => m.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(r);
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
                DataTable dtmain = (DataTable)ugDanhSach.DataSource;
                dtmain.Clear();
                // Only the first row of dt is copied, so the grid holds exactly one row after this
                // call.
                dtmain.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = dtmain;
                // Keeps the single row's card expanded after the table was refilled.
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }

        }
        /// <summary>
        /// Returns a new table with the grid rows whose IdC70A equals the one in urow, after
        /// committing pending grid edits. When the grid has none, the queued entity with that id is
        /// used instead, so a row removed by unchecking can still be opened. The result may be
        /// empty.
        /// </summary>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            string IdFar = urow.Cells[_mapName.NameProperty(m => m.IdC70A)].Value.ToString();
            ugDanhSach.UpdateData();
            DataTable _dsource = (DataTable)ugDanhSach.DataSource;
            DataTable _table = GetTable();
            DataRow r;
            bool flag = true;
            foreach (DataRow item in _dsource.AsEnumerable().Where(o => o[_mapName.NameProperty(m => m.IdC70A)].Equals(IdFar)))
            {
                r = _table.NewRow();
                r.ItemArray = item.ItemArray;
                _table.Rows.Add(r);
                flag = false;
            }

            if (flag)
            {
                var delete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(IdFar)) : null;
                if (ConvertProcess.IsNotNullOrEmpty(delete))
                {
                    r = DataTableProcess.CreateRow<hs_GDYK_636>(_table, delete);
                    _table.Rows.Add(r);
                }
            }
            return _table;
        }
        /// <summary>
        /// Drops all pending deletions: the queued entities and the IDs SaveDetail would pass to
        /// the service.
        /// </summary>
        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }
        /// <summary>
        /// Deletes every stored row of IdRef. A non-numeric IdRef makes int.Parse throw, and that
        /// error, like any service error, is shown to the user and reported as false.
        /// </summary>
        protected override bool Delete()
        {
            bool resuft = true;
            try
            {
                _DTservice.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                resuft = false;
            }
            return resuft;
        }
        /// <summary>
        /// Commits pending edits, then passes when the grid is empty or when ValidateGrid accepts
        /// every row.
        /// </summary>
        public override bool ValidateData()
        {
            bool flag = false;
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count() > 0)
            {
                if (ValidateGrid(ugDanhSach))
                {
                    flag = true;
                }
            }
            else
                flag = true;

            return flag;
        }
        /// <summary>
        /// Builds the period caption from _kykekhai's Dot, Thang and Nam, so _kykekhai must be set
        /// first, as LoadFormChil does.
        /// </summary>
        protected override void LoadMaster()
        {
            lbtieude3.Text = "Kỳ đóng: Tháng " + _kykekhai.Dot.ToString() + " - Năm " + _kykekhai.Thang.ToString() + "-" + _kykekhai.Nam.ToString();
        }
        /// <summary>
        /// Reloads the rows of IdRef into the bound table, or into a new one, and skips entities
        /// whose ID is in ListPVSDelete so that unchecked but unsaved rows stay hidden. Loaded rows
        /// start with IsEdit false, so only later edits mark them for update. Errors are shown, not
        /// thrown.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // With no IdRef there is nothing to load, and the grid keeps its current rows.
                if (IdRef == null)
                    return;
                _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                // Clearing the bound table reuses the same instance that the grid already shows.
                _table.Clear();
                IList<hs_GDYK_636> itemdetail = _DTservice.GetAll_ByIDRef(int.Parse(IdRef));
                if (itemdetail.Count > 0)
                    foreach (var item in itemdetail)
                    {
                        if (!ListPVSDelete.Any(c => c.ID == item.ID))
                        {
                            DataRow row = DataTableProcess.CreateRow<hs_GDYK_636>(_table, item);
                            row[IsEditRowKey] = false;
                            _table.Rows.Add(row);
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
        /// Moves every saved row out of the grid. Each row with a positive ID that is not queued
        /// yet becomes an entity in ListPVSDelete, every queued positive ID is added to IdDelete
        /// without duplicates, and the grid is rebound to an empty table. Rows with ID 0 were never
        /// stored and are dropped.
        /// </summary>
        public override void TabUnCheckHadData()
        {
            foreach (UltraGridRow item in ugDanhSach.Rows.AsEnumerable().Where(o => ConvertProcess.IsNotNullOrEmpty(o.Cells[_mapName.Name(m => m.ID)].Value) && ConvertProcess.ToInt(o.Cells[_mapName.Name(m => m.ID)].Value) > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(ConvertProcess.ToInt(item.Cells[_mapName.Name(m => m.ID)].Value))))
                {
                    _mapName = new PropertyDefault<hs_GDYK_636>(); ;
                    // The grid is bound to a DataTable, so each row's ListObject is a DataRowView
                    // that wraps the underlying DataRow.
                    DataRow drow = ((DataRowView)ugDanhSach.Rows[item.Index].ListObject).Row;
                    hs_GDYK_636 Map = DataTableProcess.CreateEntity<hs_GDYK_636>(drow, _mapName);
                    ListPVSDelete.Add(Map);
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
        /// <summary>
        /// Makes the next SaveDetail write status 2 instead of 1; SaveDetail sets the flag back to
        /// true.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
        }
        /// <summary>
        /// Builds entities from rows with a non-empty HoTen and gives each the current IdRef. ID
        /// above 0 with IsEdit true means update, ID 0 or below means insert, and loaded rows left
        /// unchanged are skipped. It then writes the status, adds queued IDs to IdDelete, sends
        /// everything in one service call and reloads. Any exception is shown and returns false.
        /// </summary>
        protected override bool SaveDetail()
        {
            List<hs_GDYK_636> itemsave = new List<hs_GDYK_636>();
            List<hs_GDYK_636> itemupdate = new List<hs_GDYK_636>();
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {
                if (_table.Rows.Count > 0)
                {
                    int temp;
                    // Rows without HoTen are skipped, so blank rows seeded by LoadFormChil or
                    // ChangeData are never stored.
                    foreach (var o in _table.AsEnumerable().Where(c => ConvertProcess.IsNotNullOrEmpty(c[_mapName.NameProperty(m => m.HoTen)])))
                    {
                        temp = -1;
                        var mapValue = new PropertyDefault<hs_GDYK_636>();
                        mapValue.Add(m => m.IdRef, int.Parse(IdRef));
                        // The array lists columns left out of the entity mapping, here IsEdit.
                        hs_GDYK_636 Map = DataTableProcess.CreateEntity<hs_GDYK_636>(o, mapValue, new string[] { null, IsEditRowKey });
                        // When KhamGiamDinh holds an integer, it is cast to the KhamGiamDinh enum
                        // and replaced by that value's description; for example "2" becomes the
                        // description of enum value 2. Text that is not numeric stays as it is.
                        if (int.TryParse(Map.KhamGiamDinh, out temp))
                        {
                            KhamGiamDinh kgd = (KhamGiamDinh)ConvertProcess.ToInt(Map.KhamGiamDinh);
                            Map.KhamGiamDinh = EnumHelper.GetDescription(kgd);
                        }
                        if (Map.ID > 0 && ConvertProcess.ToBool(o[IsEditRowKey]))
                        {
                            //update
                            itemupdate.Add(Map);
                        }
                        else if (Map.ID <= 0)
                        {
                            //add
                            itemsave.Add(Map);
                        }
                    }
                }
                // Status goes in before the rows are saved. Convert.ToInt32 throws on a
                // non-numeric IdRef, which lands in the catch below.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                if (itemupdate != null)
                    itemsave.AddRange(itemupdate);
                // Same queueing as in TabUnCheckHadData, so rows removed through ChangeData are
                // deleted too.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c.Equals(item.ID)))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
                if (itemsave != null)
                    _DTservice.AddUpdateDelete(itemsave, IdDelete);
                // Reloads so the grid shows the stored rows, with IsEdit back to false.
                LoadDetail();
            }
            catch (Exception ex)
            {
                check = true;
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the empty schema. Column names come from _mapName so they match the entity
        /// properties used by CreateRow and CreateEntity. Each numbered caption gets the next
        /// counter value: STT 1, Ma 2, and so on to GhiChu 19. ID, IdC70A, IsEdit and IdSort get no
        /// numbered caption.
        /// </summary>
        public override DataTable GetTable()
        {
            int converNuniCode = 0;
            DataTable table = new DataTable();
            DataColumn Col;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.ID), typeof(int)); ;
            // Default 0 makes new rows count as inserts in SaveDetail.
            Col.DefaultValue = 0;
            Col = table.Columns.Add(AlertResource.String_stt, typeof(string)); Col.Caption = AlertResource.Label_Stt + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.Ma), typeof(string)); Col.Caption = AlertResource.Label_MaSo + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.SoGDYK), typeof(string)); Col.Caption = AlertResource.Label_SoGDYK + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.HDGDYK), typeof(string)); Col.Caption = AlertResource.Label_BoHoSo + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.NgayGDYK), typeof(DateTime)); Col.Caption = AlertResource.Label_NgayGDYK + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.HoTen), typeof(string)); Col.Caption = AlertResource.Label_Hoten + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.SoSoBHXH), typeof(string)); Col.Caption = AlertResource.Label_SoBHXH + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.SoCMND), typeof(string)); Col.Caption = AlertResource.Label_SoCMND + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.NgaySinh), typeof(DateTime)); Col.Caption = AlertResource.Label_Ngaysinh + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.DiaChi), typeof(string)); Col.Caption = AlertResource.Label_DiaChi + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.NguoiDeNghi), typeof(string)); Col.Caption = AlertResource.Label_NguoiDn + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.NgayVanBan), typeof(DateTime)); Col.Caption = AlertResource.Label_NgayVb + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.SoVanBan), typeof(string)); Col.Caption = AlertResource.Label_SoVb + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.KhamGiamDinh), typeof(string)); Col.Caption = AlertResource.Label_HinhThucKhamGiamDinh + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.BenhCanGiamDinh), typeof(string)); Col.Caption = AlertResource.Label_Benhk70 + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.DangHuongCheDo), typeof(string)); Col.Caption = AlertResource.Label_DangHuongCheDo + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.KetLuanGiamDinh), typeof(string)); Col.Caption = AlertResource.Label_KetLuanGiamDinh + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.TyLeSuyGiam), typeof(string)); Col.Caption = AlertResource.Label_TyleSuygiamkt + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.GhiChu), typeof(string)); Col.Caption = AlertResource.Label_GhiChu + ++converNuniCode + AlertResource.Tag_Colunm;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.IdC70A), typeof(string));
            // Default false means a new row is not taken as an edit of a stored row.
            Col = table.Columns.Add(IsEditRowKey, typeof(bool)); Col.DefaultValue = false;
            Col = table.Columns.Add(_mapName.NameProperty(m => m.IdSort), typeof(int));
            return table;
        }
        /// <summary>
        /// Numbers grid rows from 1 in their display order; it runs after RefressSort so the
        /// numbers follow IdSort.
        /// </summary>
        protected override void Stt()
        {
            var Stt = 0;
            foreach (var row in ugDanhSach.Rows)
            {
                row.Cells[AlertResource.String_stt].Value = ++Stt;
            }

        }
        /// <summary>
        /// Keeps the grid in step with the parent row drow. With type 0 and check true, a row is
        /// added: the queued entity for that IdC70A is restored and removed from both queues, or
        /// else a blank row seeded with Ma, IdC70A and IdSort is added; either way IsEdit is true.
        /// With check false, the first row with the same Ma is queued as an entity and removed,
        /// unless an entity for that IdC70A is already queued. Any other type only rewrites IdC70A
        /// on rows whose Ma matches.
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            string Ma = drow[_mapName.NameProperty(m => m.Ma)].ToString();
            string IdC70 = drow[_mapName.NameProperty(m => m.IdC70A)].ToString();
            // IdSort is read as text and later written into the int column, which relies on
            // DataTable's type conversion.
            string IdSort = drow[_mapName.NameProperty(m => m.IdSort)].ToString();
            if (type == 0)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                hs_GDYK_636 delete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A == IdC70) : null;
                if (check)
                {
                    if (ConvertProcess.IsNotNullOrEmpty(delete))
                    {
                        drow = DataTableProcess.CreateRow<hs_GDYK_636>(_table, delete);
                        ListPVSDelete.Remove(delete);
                        IdDelete.Remove(delete.ID);
                        // A restored entity keeps its stored ID, so IsEdit true makes SaveDetail
                        // send it as an update.
                        drow[IsEditRowKey] = true;
                    }
                    else
                    {
                        drow = _table.NewRow();
                        drow[_mapName.NameProperty(m => m.Ma)] = Ma;
                        drow[_mapName.NameProperty(m => m.IdC70A)] = IdC70;
                        drow[_mapName.NameProperty(m => m.IdSort)] = IdSort;
                        drow[IsEditRowKey] = true;
                    }
                    _table.Rows.Add(drow);
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // Matches by Ma, not IdC70A, and takes only the first such row.
                        DataRow row = _table.AsEnumerable().FirstOrDefault(o => o[_mapName.NameProperty(m => m.Ma)].ToString() == Ma);
                        if (ConvertProcess.IsNullOrEmpty(delete) && ConvertProcess.IsNotNullOrEmpty(row))
                        {
                            _mapName = new PropertyDefault<hs_GDYK_636>();
                            _mapName.Add(e => e.IdRef, int.Parse(IdRef));
                            hs_GDYK_636 Map = DataTableProcess.CreateEntity<hs_GDYK_636>(row, _mapName);
                            ListPVSDelete.Add(Map);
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
                foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(m => m.Ma)].Value.ToString().Equals(Ma)))
                {
                    item.Cells[_mapName.NameProperty(m => m.IdC70A)].Value = IdC70;
                }
            }
        }
        /// <summary>
        /// True when the grid holds at least one row.
        /// </summary>
        public override bool HasData()
        {
            if (ugDanhSach.Rows.Count > 0)
                return true;
            else return false;
        }
        /// <summary>
        /// Copies rows stored under IdSapChep into the grid. With KhongXoa true they are added to
        /// the current rows; otherwise the grid starts empty. Only entities whose IdC70A appears as
        /// IdC70a_Cu in list are copied. Each is moved to the new Ma and IdC70A, gets ID 0 and the
        /// current IdRef, so SaveDetail inserts it even though IsEdit is false.
        /// </summary>
        public override void SaoChep(bool KhongXoa, List<Frm.SaoChepC70A> list, int IdSapChep)
        {
            if (KhongXoa)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else _table = GetTable();
            IList<hs_GDYK_636> itemdetail = _DTservice.GetAll_ByIDRef(IdSapChep);
            if (itemdetail.Count > 0)
                foreach (var item in itemdetail)
                {
                    SaoChepC70A mapitem = list.FirstOrDefault(c => c.IdC70a_Cu == item.IdC70A);
                    if (mapitem != null)
                    {
                        item.Ma = mapitem.Ma;
                        item.IdC70A = mapitem.IdC70A_moi;
                        item.ID = 0;
                        item.IdRef = ConvertProcess.ToInt(IdRef);
                        int temp = ConvertProcess.ToInt(mapitem.IdC70A_moi.TrimStart('0'));
                        // IdSort is a base plus the number left after leading zeros are stripped
                        // from the new IdC70A. The base is 10000000 when Ma contains C71, else
                        // 40000000 when it contains C72, else 70000000. For example, Ma with C72
                        // and id "000123" gives 40000123.
                        item.IdSort = mapitem.Ma.Contains(IdC71Key) ? 10000000 + temp : mapitem.Ma.Contains(IdC72Key) ? 40000000 + temp : 70000000 + temp;

                        DataRow r = DataTableProcess.CreateRow<hs_GDYK_636>(_table, item);
                        r[IsEditRowKey] = false;
                        _table.Rows.Add(r);
                    }
                }
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Clears the cell's error, then checks it by column key and returns true when it sets an
        /// error. Name columns are required and must not match regexHoTen. KetLuanGiamDinh is
        /// required only when NgayVanBan is filled, and HDGDYK only when SoVanBan is filled. Ma,
        /// NgayVanBan and IdC70A are always required. Any other key returns false.
        /// </summary>
        public override bool ValidateCell(DataRow row, string key)
        {
            row.SetColumnError(key, "");
            switch (key)
            {
                case "Ho_Ten":
                case "ECTT_07B_HoTen":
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
                case "KetLuanGiamDinh":
                    if (ConvertProcess.IsNullOrEmpty(row[key]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(m => m.NgayVanBan)]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                case "HDGDYK":
                    if (ConvertProcess.IsNullOrEmpty(row[key]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(m => m.SoVanBan)]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                case "Ma":
                case "NgayVanBan":
                case "IdC70A":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// Turns SoGDYK and KhamGiamDinh into combo columns; callers run it once, guarded by
        /// FirstLoad.
        /// </summary>
        public override void CreateCombo()
        {
            List<string> listKeycombo = new List<string>();
            listKeycombo.Add(_mapName.NameProperty(m => m.SoGDYK));
            listKeycombo.Add(_mapName.NameProperty(m => m.KhamGiamDinh));
            CaseClass.CreateCombo(listKeycombo, ugDanhSach.DisplayLayout.Bands[0]);
        }
        /// <summary>
        /// Sets widths, length limits and hidden helper columns, keeps Ma fixed and read-only, and
        /// sorts ascending by IdSort. When IsWrapRowInGrid is set, STT and Ma are hidden and rows
        /// are wrapped into cards, which touches row 0 and so expects at least one row.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(m => m.SoSoBHXH)].Width = 150;
            band.Columns[_mapName.NameProperty(m => m.DiaChi)].Width = 300;
            band.Columns[_mapName.NameProperty(m => m.KhamGiamDinh)].Width = 300;
            band.Columns[_mapName.NameProperty(m => m.KhamGiamDinh)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(m => m.KetLuanGiamDinh)].Width = 300;
            band.Columns[_mapName.NameProperty(m => m.GhiChu)].Width = 300;
            band.Columns[_mapName.NameProperty(m => m.SoVanBan)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(m => m.HDGDYK)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(m => m.SoGDYK)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(m => m.HoTen)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(m => m.BenhCanGiamDinh)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(m => m.DangHuongCheDo)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(m => m.KetLuanGiamDinh)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(m => m.NguoiDeNghi)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(m => m.SoCMND)].MaxLength = 20;
            FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(m => m.SoSoBHXH)], 10);
            band.Columns[_mapName.NameProperty(m => m.DiaChi)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(m => m.GhiChu)].MaxLength = 1000;
            // Caps TyLeSuyGiam at 100.
            band.Columns[_mapName.NameProperty(m => m.TyLeSuyGiam)].MaxValue = 100;
            FormatProcess.FormatInt(band.Columns[_mapName.NameProperty(m => m.TyLeSuyGiam)], 3);
            band.Columns[_mapName.NameProperty(m => m.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(m => m.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(m => m.IdSort)].Hidden = true;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            BaseClass.FixGrid((UltraGrid)sender, false, false);
            band.Columns[_mapName.NameProperty(m => m.Ma)].CellActivation = Activation.Disabled;
            band.Columns[_mapName.NameProperty(m => m.Ma)].Header.Fixed = true;
            // The false argument means ascending, so rows appear in IdSort order: C71 rows first,
            // then C72 rows, then the rest, as built in SaoChep.
            band.SortedColumns.Add(_mapName.NameProperty(m => m.IdSort), false);

            if (IsWrapRowInGrid)
            {
                band.Columns[AlertResource.String_stt].Hidden = true;
                band.Columns[_mapName.NameProperty(m => m.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }
        /// <summary>
        /// An edit to any column other than IsEdit, Ma or STT turns IsEdit from false to true, so
        /// SaveDetail sends a loaded row as an update. In wrap mode the row is then validated again
        /// and its error state is reported for this tab.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string columnName = e.Cell.Column.Key;
            switch (columnName)
            {
                case "IsEdit":
                case "Ma":
                case "STT":
                    break;
                default:
                    // DBNull prints as an empty string, so the string test keeps the bool cast
                    // away from empty IsEdit cells.
                    if (!String.IsNullOrEmpty(e.Cell.Row.Cells["IsEdit"].Value.ToString()) && (bool)e.Cell.Row.Cells["IsEdit"].Value == false && columnName != _mapName.NameProperty(m => m.Ma))
                    {
                        e.Cell.Row.Cells["IsEdit"].Value = true;
                    }
                    break;
            }
            if (IsWrapRowInGrid)
            {
                var row = (e.Cell.Row.ListObject as DataRowView).Row;
                if (!ValidateCell(row, columnName))
                {
                    // The whole-row check runs only when the edited cell itself passed.
                    ValidateRow(row, InputValidate, AlertResource.Waring_RowHasError);
                }
                OnTabError(TabKey, row.HasErrors);
            }
        }

        /// <summary>
        /// Disposes the container of child components when it exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
      // 
      // ultraPanel1.ClientArea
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
      this.lbtieude3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.lbtieude3.Location = new System.Drawing.Point(0, 85);
      this.lbtieude3.Name = "lbtieude3";
      this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
      this.lbtieude3.TabIndex = 78;
      // 
      // lbtieude2
      // 
      appearance2.TextHAlignAsString = "Center";
      this.lbtieude2.Appearance = appearance2;
      this.lbtieude2.Dock = System.Windows.Forms.DockStyle.Top;
      this.lbtieude2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.lbtieude2.Location = new System.Drawing.Point(0, 40);
      this.lbtieude2.Name = "lbtieude2";
      this.lbtieude2.Size = new System.Drawing.Size(1000, 45);
      this.lbtieude2.TabIndex = 77;
      this.lbtieude2.Text = "Kèm theo hồ sơ giám định y khoa và bảng kê chi phí KCB bản gốc/bản sao y của Bệ" +
    "nh viện:";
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
      this.label14.Text = "Mẫu số C70-HSB";
      // 
      // label1
      // 
      appearance3.TextHAlignAsString = "Center";
      this.label1.Appearance = appearance3;
      this.label1.Dock = System.Windows.Forms.DockStyle.Top;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(1000, 40);
      this.label1.TabIndex = 72;
      this.label1.Text = "THÔNG BÁO KẾT QUẢ GIÁM ĐỊNH Y KHOA";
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
      this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
      this.ugDanhSach.Name = "ugDanhSach";
      this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
      this.ugDanhSach.TabIndex = 50;
      // 
      // GDYK_636
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraPanel2);
      this.Controls.Add(this.ultraPanel1);
      this.Name = "GDYK_636";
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

        #region Components
        /// <summary>
        /// Stays null unless components are added, so Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Main grid, bound to tables built by GetTable.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel lbtieude2;
        private Infragistics.Win.Misc.UltraLabel lbtieude3;

    }
}
