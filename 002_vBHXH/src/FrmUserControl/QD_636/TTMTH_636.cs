/*
 * Lets the user edit the hs_TTMTH_636 records of one declaration period in a grid. Each grid row
 * is a DataTable row shaped by GetTable, tied to a C70A record by IdC70A and ordered by IdSort.
 * LoadDetail fills the grid from the service by IdRef, and ChangeData, SaveRowData, SaoChep and
 * TabUnCheckHadData then add, replace or remove rows. SaveDetail writes the inserts, updates and
 * queued deletions in one AddUpdateDelete call and sets the period's status. Rows taken out of the
 * grid are kept as entities in ListPVSDelete so they can be restored, and their stored IDs are
 * queued in IdDelete. The Check column marks stored rows that were edited, and the check field
 * picks the status value written at save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win;
using nhibernateHlp;
using qualaza;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class TTMTH_636 : FunctionControlHasGrid
    {
       /// <summary>
       /// Gives grid column names from property expressions. Several methods replace it with a
       /// fresh instance that carries the current IdRef before turning a row into an entity, so its
       /// contents change between calls.
       /// </summary>
       private PropertyDefault<hs_TTMTH_636> _mapName;
        /// <summary>Keys of the grid's bookkeeping columns and the heading's prefix.</summary>
        private static class AppData
        {
            /// <summary>
            /// Key of the stored ID column; GetTable gives it a default of 0, which marks a row as
            /// not yet stored.
            /// </summary>
            public const string IdCol = "ID";
            public const string SttCol = "STT";
            /// <summary>
            /// Key of the Boolean column that is set to true when a stored row must be updated at
            /// save.
            /// </summary>
            public const string IsUpdate = "Check";
            /// <summary>
            /// Prefix of the heading that LoadMaster builds from the period's Dot, Thang and Nam
            /// values.
            /// </summary>
            public const string Title3 = "Đợt ";
        }
        private Ihs_TTMTH_636Service _DTService;
        private IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Chooses the status that SaveDetail writes: true writes 1, and false, set only by
        /// SaveTemporary, writes 2. SaveDetail sets it back to true on both success and failure.
        /// </summary>
        private bool check = true;
        /// <summary>
        /// Shared by LoadDetail, SaveDetail, ChangeData and SaoChep; some other methods declare a
        /// local of the same name instead.
        /// </summary>
        private DataTable _table;
        /// <summary>
        /// Entities removed from the grid but still recoverable. Those with an ID above 0 are added
        /// to IdDelete before the service call.
        /// </summary>
        public List<hs_TTMTH_636> ListPVSDelete;
       
        public TTMTH_636()
        {
            InitializeComponent();
            // Both services are resolved from the IoC container, so the control cannot be built
            // until they are registered.
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _DTService = IoC.Resolve<Ihs_TTMTH_636Service>();
            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ListPVSDelete = new List<hs_TTMTH_636>();
            _mapName = new PropertyDefault<hs_TTMTH_636>();
            // Maps the four name fields and NgayLap to the rules that ValidateRow applies after
            // each cell edit in wrap mode.
            InputValidate = new Dictionary<string, InputType>
            {
                { _mapName.NameProperty(x => x.TenVoMTH), InputType.DiaChi },
                { _mapName.NameProperty(x => x.TenChongMTH), InputType.DiaChi },
                { _mapName.NameProperty(x => x.TenChongNMTH), InputType.DiaChi },
                { _mapName.NameProperty(x => x.TenVoNMTH), InputType.DiaChi },
                { _mapName.NameProperty(x => x.NgayLap), InputType.DiaChi }
            };
        }
        /// <summary>
        /// Returns the first row of the bound table, so the grid must be bound to a DataTable that
        /// holds at least one row.
        /// </summary>
        public override DataRow GetRowData()
        {
            var _table = (DataTable)ugDanhSach.DataSource;            
            var row = _table.Rows[0];
            return row;
        }
        public override void SaveRowData(DataRow row)
        {
            var _table = (DataTable)ugDanhSach.DataSource;
            // Rows are matched by IdC70A. An existing row has its values overwritten in place, and
            // because of the break only the first match changes.
            if (_table.AsEnumerable().Any(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row["IdC70A"])))
            {
                foreach (var rowItem in _table.AsEnumerable().Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(row["IdC70A"])))
                {
                    rowItem.ItemArray = row.ItemArray;
                    break;
                }
            }
            else
            {
                // A row not yet in the grid is appended as a copy. Any pending-deleted entity with
                // the same IdC70A is then dropped from ListPVSDelete.
                var rowNew = _table.NewRow();
                rowNew.ItemArray = row.ItemArray;
                _table.Rows.Add(rowNew);

                //tim thong tin thoi gian dong bao hiem da bo
                var rowDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(row[_mapName.NameProperty(x => x.IdC70A)])) : null;
                if (ConvertProcess.IsNotNullOrEmpty(rowDelete))
                {
                    ListPVSDelete.Remove(rowDelete);
                }
            }
            // Re-sorting and renumbering keep STT in step with the IdSort order after a row is
            // added or changed.
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Prepares the grid for editing the row of a single C70A record; dt holds that record's
        /// rows.
        /// </summary>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            _kykekhai = kykekhai;
            LoadMaster();
            // An empty dt gets one blank row with the code, the IdC70A and the sort key from
            // CaseClass.GetIdSortC70, so the editor always has a row to show.
            if (dt.Rows.Count == 0)
            {
                var rowNew = dt.NewRow();
                rowNew[_mapName.NameProperty(x => x.Ma)] = IdCode;
                rowNew[_mapName.NameProperty(x => x.IdC70A)] = IdC70A;
                rowNew[_mapName.NameProperty(x => x.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(rowNew);
            }
            // The first call binds dt itself and builds the combos once. Later calls keep the
            // bound table and replace its contents with only the first row of dt.
            if (ugDanhSach.DataSource == null)
            {
                // Buoc1 : set dữ liệu vào grdData
                ugDanhSach.DataSource = dt;

                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                var tempTable = (DataTable)ugDanhSach.DataSource;
                tempTable.Clear();
                tempTable.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = tempTable;
                // Expands the single row's card so its fields are shown.
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }
        /// <summary>
        /// Builds a new table, shaped by GetTable, that holds the grid rows whose IdC70A matches
        /// the one in urow.
        /// </summary>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            string IdFar = urow.Cells["IdC70A"].Value.ToString();
            // Commits any cell still in edit mode so the copied values include it.
            ugDanhSach.UpdateData();

            var _table = (DataTable)ugDanhSach.DataSource;
            var tableS8173 = GetTable();

            DataRow newRow;
            // This local flag, not the field, records whether any grid row matched.
            bool check = true;

            foreach (var row in _table.AsEnumerable().Where(o => o[_mapName.NameProperty(x => x.IdC70A)].Equals(IdFar)))
            {
                newRow = tableS8173.NewRow();
                newRow.ItemArray = row.ItemArray;
                tableS8173.Rows.Add(newRow);
                check = false;
            }
            // With no match in the grid, an entity with that IdC70A in ListPVSDelete is returned
            // instead, so the record's last values stay available. With neither, the table comes
            // back empty.
            if (check)
            {
                //tim thong tin thoi gian dong bao hiem da bo
                var rowDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A.Equals(IdFar)) : null;
                if (ConvertProcess.IsNotNullOrEmpty(rowDelete))
                {
                    newRow = tableS8173.CreateRow(rowDelete);
                    tableS8173.Rows.Add(newRow);
                }
            }

            return tableS8173;

        }
        /// <summary>
        /// Drops every pending deletion, both the removed entities and the queued IDs.
        /// </summary>
        public override void CleanData()
        {
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }
        /// <summary>
        /// Deletes every stored record of the period by IdRef, which must parse as an int. A
        /// failure is shown to the user and reported as false.
        /// </summary>
        protected override bool Delete()
        {
            bool result = true;
            try
            {
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                result = false;
            }
            return result;
        }
        /// <summary>
        ///  Kiểm tra thông tin hợp lệ trước khi gửi xuống BD
        /// </summary>
        /// <returns>Kiểm tra thông tin hợp lệ trước khi gửi xuống BD</returns>
        public override bool ValidateData()
        {
            bool result = false;
            // Commits pending edits first so ValidateGrid sees them; an empty grid counts as
            // valid.
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count() > 0)
            {
                if (ValidateGrid(ugDanhSach))
                {
                    result = true;
                }
            }
            else
                result = true;
            return result;
        }
        // kiểm tra có dữ liệu chưa validate
        public override void TabUnCheckHadData()
        {
            // Selects only stored rows, meaning their ID is set and above 0. Unsaved rows are
            // simply lost when the grid is cleared below.
            var checkItem = from UltraGridRow item in ugDanhSach.Rows.AsEnumerable()
                            where ConvertProcess.IsNotNullOrEmpty(item.Cells[_mapName.Name(x => x.ID)].Value)
                                  && ConvertProcess.ToInt(item.Cells[_mapName.Name(x => x.ID)].Value) > 0
                            select item;

            foreach (var item in checkItem)
            {
                // Each stored row not already pending is turned into an entity and kept in
                // ListPVSDelete, so a later ChangeData or SaveRowData can restore it.
                if (!ListPVSDelete.Exists(o => o.ID == ConvertProcess.ToInt(item.Cells[_mapName.Name(x => x.ID)].Value)))
                {
                    _mapName = new PropertyDefault<hs_TTMTH_636>();
                    var row = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
                    var entity = row.CreateEntity(_mapName);
                    ListPVSDelete.Add(entity);
                }
            }


            //xoa
            if (ListPVSDelete.Count > 0)
            {
                // Queues the IDs of all pending entities, skipping duplicates, and then rebinds
                // the grid to an empty table. For example, stored rows 5 and 7 plus one new row
                // leave 5 and 7 in IdDelete and an empty grid.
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
        protected override void LoadMaster()
        {
            // _kykekhai must already be set, as LoadFormChil does before calling this.
            lbtieude3.Text = AppData.Title3 + _kykekhai.Dot.ToString() + " tháng " + _kykekhai.Thang.ToString() + " năm " + _kykekhai.Nam.ToString();
        }

        protected override void LoadDetail()
        {
            try
            {
                // Without an IdRef there is nothing to load, and the grid is left as it is.
                if (IdRef == null) return;
               // Reuses the bound table when there is one, so the columns and layout stay in
               // place, and then empties it.
               _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                _table.Clear();
                var dt = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
                if (dt.Count > 0)
                {
                    DataRow newRow;
                    foreach (var item in dt)
                    {
                        // Records already pending deletion stay hidden, so a reload does not bring
                        // back rows the user removed.
                        if (!ListPVSDelete.Any(o => o.ID == item.ID))
                        {
                            newRow = _table.CreateRow(item);
                            // Loaded rows start as unchanged; AfterCellUpdate sets the flag when
                            // the user edits one.
                            newRow[AppData.IsUpdate] = false;
                            _table.Rows.Add(newRow);
                        }

                    }
                }
                ugDanhSach.DataSource = _table;
                // The combos are built only on the first load that binds data.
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

        public void SaveTemporary()
        {
            // Makes this SaveDetail call write status 2 instead of 1 for the period.
            check = false;
            SaveDetail();
        }

        protected override bool SaveDetail()
        {
            List<hs_TTMTH_636> lstDataInsert = new List<hs_TTMTH_636>();
            List<hs_TTMTH_636> lstDataUpdate = new List<hs_TTMTH_636>();
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {
                hs_TTMTH_636 data;
                if (_table.Rows.Count > 0)
                {

                    // Rows with an ID above 0 and Check true become updates, and rows with an ID
                    // of 0 or below become inserts. Stored rows with Check false are skipped. For
                    // example, rows with ID 0, ID 9 edited and ID 12 untouched give one insert,
                    // one update and nothing for 12.
                    foreach (DataRow item in _table.AsEnumerable())
                    {
                        // A fresh mapping carrying the current IdRef is built for each row, and
                        // the Check column is passed to CreateEntity along with it.
                        _mapName = new PropertyDefault<hs_TTMTH_636>();
                        _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                        data = item.CreateEntity(_mapName, null, AppData.IsUpdate);
                        if ((data.ID > 0) && ((bool)item[AppData.IsUpdate]))
                        {
                            lstDataUpdate.Add(data);
                        }
                        else if (data.ID <= 0)
                        {
                            lstDataInsert.Add(data);
                        }
                    }
                }

                //xoa
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
                // Updates are appended to the inserts, so the service receives one list together
                // with the IDs to delete.
                if (lstDataUpdate != null)
                    lstDataInsert.AddRange(lstDataUpdate);
                if (lstDataInsert != null)
                    _DTService.AddUpdateDelete(lstDataInsert, IdDelete);
                // Writes the period status (1, or 2 after SaveTemporary) and then restores the
                // default for the next save.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), (check ? 1 : 2));
                check = true;

                // Reloads the grid through GetAll_ByIDRef after the save.
                LoadDetail();
            }
            catch (Exception ex)
            {
                // On failure the error is shown, the status flag is reset and false is returned,
                // without reloading.
                check = true;
                FormatProcess.ShowException(ex, false, "");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds the grid schema. ID comes first with no caption, then STT through CMNDChongMTH
        /// captioned "(Cột 1)" to "(Cột 12)", then IdC70A, Check and IdSort with no caption.
        /// </summary>
        public override DataTable GetTable()
        {
            int count = 0;
            DataTable datatable = new DataTable();
            var col = datatable.Columns.Add(AppData.IdCol, typeof(Int32));
            // New rows default to ID 0, which SaveDetail treats as an insert.
            col.DefaultValue = 0;
            col = datatable.Columns.Add(AppData.SttCol, typeof(String));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.Ma), typeof(string)); ;
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.NgayLap), typeof(DateTime));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.ChungThuc), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.TenVoNMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.CMNDVoNMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.TenChongNMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.CMNDChongNMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.TenVoMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.CMNDVoMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.TenChongMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.CMNDChongMTH), typeof(string));
            col.Caption = string.Format("(Cột {0})", ++count);

            col = datatable.Columns.Add(_mapName.NameProperty(x => x.IdC70A), typeof(string));

            col = datatable.Columns.Add(AppData.IsUpdate, typeof(Boolean));
            // Defaults to false, so a row added without setting it still casts to bool in
            // SaveDetail.
            col.DefaultValue = false;
            col = datatable.Columns.Add(_mapName.NameProperty(x => x.IdSort), typeof(Int32));
            return datatable;

        }

        /// <summary>
        /// Numbers the rows from 1 in the grid's current order, so it runs after RefressSort.
        /// </summary>
        protected override void Stt()
        {
            int stt = 0;
            foreach (UltraGridRow band in ugDanhSach.Rows)
            {
                band.Cells[AppData.SttCol].Value = ++stt;
            }
        }

        /// <summary>
        /// Import dữ liệu từ C70a
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            // Reacts to a C70A record being selected or deselected; check here is the parameter,
            // not the field. Type 0 adds or removes this control's row for the record. Any other
            // type only copies the new IdC70A onto rows with the same Ma.
            string Ma = drow["Ma"].ToString();
            string IdC70 = drow["IdC70A"].ToString();
            string ID = drow["IdSort"].ToString();
            if (type == 0)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                var rowDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A == IdC70) : null;
                DataRow newRow;
                // On selection, a pending-deleted entity for this IdC70A is restored and taken out
                // of both ListPVSDelete and IdDelete. Otherwise a new row with only Ma, IdC70A and
                // IdSort is added; in both cases Check is set to true.
                if (check)
                {
                    if (ConvertProcess.IsNotNullOrEmpty(rowDelete))
                    {
                        newRow = _table.CreateRow(rowDelete);
                        ListPVSDelete.Remove(rowDelete);
                        IdDelete.Remove(rowDelete.ID);
                        newRow[AppData.IsUpdate] = true;
                    }
                    else
                    {
                        newRow = _table.NewRow();
                        newRow[_mapName.NameProperty(x => x.Ma)] = Ma;
                        newRow[_mapName.NameProperty(x => x.IdC70A)] = IdC70;
                        newRow[_mapName.NameProperty(x => x.IdSort)] = ID;
                        newRow[AppData.IsUpdate] = true;
                    }
                    _table.Rows.Add(newRow);
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {


                        // On deselection, the first row with the same Ma is removed and kept as an
                        // entity in ListPVSDelete, unless an entity with this IdC70A is already
                        // pending.
                        var item = _table.AsEnumerable().FirstOrDefault(o => o[_mapName.NameProperty(x => x.Ma)].ToString() == Ma);

                        if (ConvertProcess.IsNullOrEmpty(rowDelete) && ConvertProcess.IsNotNullOrEmpty(item))
                        {
                            _mapName = new PropertyDefault<hs_TTMTH_636>();
                            _mapName.Add(x => x.IdRef, int.Parse(IdRef));
                            var obj = item.CreateEntity(_mapName);
                            ListPVSDelete.Add(obj);
                            _table.Rows.Remove(item);
                        }
                    }
                }
                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else
            {
                // Keeps the rows and relinks them to the new IdC70A by matching Ma.
                foreach (UltraGridRow row in ugDanhSach.Rows.AsEnumerable().Where(o => o.Cells[_mapName.NameProperty(x => x.Ma)].Value.ToString().Equals(Ma)))
                {
                    row.Cells[_mapName.NameProperty(x => x.IdC70A)].Value = IdC70;
                }
            }

        }

        public override bool HasData()
        {
            // True as soon as the grid shows at least one row.
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Copies rows of period IdSapChep into this grid. KhongXoa true appends them to the
        /// current rows after committing edits; false starts from an empty table.
        /// </summary>
        public override void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {
            if(KhongXoa)
            {
                ugDanhSach.UpdateData();                
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else _table = GetTable();
          
            var dt = _DTService.GetAll_ByIDRef(IdSapChep);
            if (dt.Count > 0)
            {
                int number;
                DataRow newRow;
                foreach (var item in dt)
                {

                    // Only source rows whose IdC70A appears as IdC70a_Cu in the list are copied.
                    // Each takes the new code and IdC70A, ID 0 so that SaveDetail inserts it, and
                    // this control's IdRef.
                    var check = list.FirstOrDefault(o => o.IdC70a_Cu == item.IdC70A);
                    if(check!=null)
                    {
                        item.Ma = check.Ma;
                        item.IdC70A = check.IdC70A_moi;
                        item.ID = 0;
                        item.IdRef = ConvertProcess.ToInt(IdRef);
                        // The sort key is the new IdC70A without leading zeros, plus an offset
                        // chosen by the code: 10000000 if it contains "I", else 40000000 if it
                        // contains "G", else 70000000. For example, "000123" with a code
                        // containing only "G" gives 40000123; a code with both letters takes the
                        // "I" offset.
                        number =ConvertProcess.ToInt(check.IdC70A_moi.TrimStart(new char[]{'0'}));

                        //Cap nhat IDSort
                        item.IdSort = check.Ma.Contains("I") ? 10000000 + number : check.Ma.Contains("G") ? 40000000 + number : 70000000 + number;


                        newRow = _table.CreateRow(item);
                        newRow[AppData.IsUpdate] = false;
                        _table.Rows.Add(newRow);
                    }   
                    
                }
            }
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Checks one column of a row and returns true when it sets an error; any earlier error on
        /// that column is cleared first.
        /// </summary>
        public override bool ValidateCell(DataRow row, string key)
        {

            //ckh xóa loi or cảnh báo ở ô 
            row.SetColumnError(key, "");

            switch (key)
            {
                case "TenVoMTH":
                case "TenChongMTH":
                case "TenVoNMTH":
                case "TenChongNMTH":

                    // The four name columns must be filled and must not match regexHoTen. An empty
                    // value reports the required-field warning before the pattern is tried.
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

                // Only the presence of a value is checked here.
                case "ngaylap":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
            }
            return false;

        }

        #region grdData GridControl

        /// <summary>
        /// Sets the widths and the limits of 100 characters for names and ChungThuc and 20 for the
        /// CMND columns. It hides ID, IdC70A and IdSort.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_mapName.NameProperty(x => x.TenChongMTH)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.TenChongNMTH)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.TenVoMTH)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.TenVoNMTH)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.TenChongMTH)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.TenChongNMTH)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.TenVoMTH)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.TenVoNMTH)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.CMNDChongMTH)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(x => x.CMNDChongNMTH)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(x => x.CMNDVoMTH)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(x => x.CMNDVoNMTH)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(x => x.ChungThuc)].MaxLength = 100;
            band.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.IdSort)].Hidden = true;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.Layout.UseFixedHeaders = true;

            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

            // Khoa luôn o cot
            band.Columns[_mapName.NameProperty(x => x.Ma)].CellActivation = Activation.Disabled;
            //sắp xếp cot
            BaseClass.FixGrid(sender as UltraGrid, false, false);
            // Ma is disabled and fixed, so the record code stays in view while scrolling.
            band.Columns[_mapName.NameProperty(x => x.Ma)].Header.Fixed = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // False makes the sort ascending, so rows follow the IdSort keys set by the other
            // methods.
            band.SortedColumns.Add(_mapName.NameProperty(x => x.IdSort), false);

            // Nếu sheet bị zoom
            if (IsWrapRowInGrid)
            {
                // In wrap mode STT and Ma are hidden, the rows are wrapped, and the first row's
                // card is opened, which needs at least one row.
                band.Columns[AppData.SttCol].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            if (key != AppData.IsUpdate && key != "Ma" && key != AppData.SttCol)
            {
                // An edit to any data column marks a row loaded as unchanged as changed; the flag,
                // code and row-number columns, which the code itself writes, do not.
                if (!string.IsNullOrEmpty(e.Cell.Row.Cells[AppData.IsUpdate].Value.ToString()) && !(bool)e.Cell.Row.Cells[AppData.IsUpdate].Value)
                {
                    if (key != _mapName.NameProperty(x => x.Ma))
                        e.Cell.Row.Cells[AppData.IsUpdate].Value = true;
                }
            }

            //Validate
            if (IsWrapRowInGrid)
            {
                // In wrap mode the edited cell is validated first. The InputValidate rules run
                // only when the cell has no error of its own, and the row's error state is then
                // reported to the tab.
                var row = (e.Cell.Row.ListObject as DataRowView).Row;
                if (!ValidateCell(row, key))
                {
                    ValidateRow(row, InputValidate, AlertResource.Waring_RowHasError);
                }
                OnTabError("TTTMTH_636", row.HasErrors);
            }

        }

        #endregion
    }
}
