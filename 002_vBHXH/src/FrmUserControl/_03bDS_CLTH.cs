/*
 * Edits the detail rows that belong to one hs_03b_DSCLTH master record, chosen by the inherited
 * IdRef, in an Infragistics grid bound to a DataTable whose columns come from GetTable. LoadData
 * first puts the company's staff records into _nhansu and then runs the base load. LoadDetail
 * reads the stored rows, writes their CT02..CT12 fields into the table by position, and narrows
 * each row's hospital list to its province. Edits set a per-row flagset cell, and SaveDetail uses
 * it with the row ID to choose update, insert or skip, then deletes the IDs gathered in IdDelete.
 * The copy and spreadsheet import paths rebuild the same table, and ValidateData returns true when
 * it finds a date or duplicate problem.
 */
#pragma warning disable 108,114
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using nhibernateCor.Domain;
    using nhibernateHlp;
    using Infragistics.Win.UltraWinGrid;
    using vBHXH.Base;
    using nhibernateCor.IService;
    using vBHXH.Utils;
    using vBHXH.Frm;

    public class _03bDS_CLTH : FunctionControlHasGrid
    {
        private Ihs_03b_DSCLTH_dtService _hs03BDsclthDtSrv;
        private Ihs_03b_DSCLTH_msService _hs03BDsclthMsSrv;
        private Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Staff records of the logged-in company. It stays null until LoadData or LoadUltraCombo
        /// gets a non-null list, and it is read when the layout builds the staff code list and when
        /// a staff code is entered.
        /// </summary>
        private List<ns_hosonhansu> _nhansu = null;
        private UltraCombo _ucNhanSu = new UltraCombo();
        /// <summary>
        /// Mapped columns are created with a NameProperty key, and their cells are always looked up
        /// with the same NameProperty call, so the column key and every lookup stay in step.
        /// FocusElement is the one place that addresses a cell by index instead.
        /// </summary>
        private PropertyDefault<hs_03b_DSCLTH_dt> mapName = new PropertyDefault<hs_03b_DSCLTH_dt>();
        /// <summary>
        /// Maps a grid row index to the staff code that was in that row's M_HosoNhansu cell when it
        /// last left edit mode. A later blank entry is compared against it.
        /// </summary>
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        /// <summary>
        /// InitializeComponent runs first so that ugDanhSach exists before the two handlers are
        /// attached. The three services resolved here are used by every load, save and delete
        /// method.
        /// </summary>
        public _03bDS_CLTH()
        {
            InitializeComponent();
            _hs03BDsclthDtSrv = IoC.Resolve<Ihs_03b_DSCLTH_dtService>();
            _hs03BDsclthMsSrv = IoC.Resolve<Ihs_03b_DSCLTH_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ugDanhSach.CellListSelect += new CellEventHandler(ugDanhSach_CellListSelect);
        }
        /// <summary>
        /// Marks the row as changed for SaveDetail. Hidden columns such as ID, and the sottbc
        /// column, are excluded, so the ID and sequence number written by InsertRow do not flag a
        /// row. Any other visible edit does, including values written by a staff lookup. Nothing
        /// here resets flagset; only a fresh load puts false back. Example: a loaded row with ID 7
        /// whose note is edited gets flagset true and is sent to Update on save.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "sottbc" && e.Cell != null && e.Cell.Row.Cells["flagset"] != null && !e.Cell.Column.Hidden)
            {
                if (!(bool)e.Cell.Row.Cells["flagset"].Value)
                {
                    e.Cell.Row.Cells["flagset"].Value = true;
                }
            }
        }
        /// <summary>
        /// Passes the embedded template resource name and two text values to
        /// FormatProcess.SaveAndRunFileEmbedded. NapDuLIeu gives the spreadsheet reader the same
        /// resource name.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Template.03b_DS_CL_BHYT.xls", "Chèn body", "ĐANH SÁCH CƠ SỞ KCB BAN ĐẦU NĂM", null);

        }
        /// <summary>
        /// Fetches the staff records of the logged-in company. A null result leaves _nhansu as it
        /// was.
        /// </summary>
        private void LoadUltraCombo()
        {
            var lstNhanSu = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
            if (lstNhanSu != null) _nhansu = lstNhanSu.ToList();
        }
        /// <summary>
        /// Builds the empty table shape used by loading, copying, import and validation. The column
        /// order matters because LoadDetail and SaoChep add rows by position and FocusElement
        /// activates index 2. The 14 columns are ID and sottbc, then one column each for CT02 to
        /// CT12 in order, then flagset.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            DataColumn dataColumn = dt.Columns.Add("ID", typeof(int));
            dataColumn = dt.Columns.Add("sottbc", typeof(int));
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.SoSoBHXH), typeof(string));
            dataColumn.Caption = "Số sổ bảo hiểm xã hội";
            DataTableProcess.Map_Property<string>(dataColumn, Map_Column, p => p.SoSoBHXH);
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.MaTheBHYT), typeof(string));
            dataColumn.Caption = "Mã thẻ bảo hiểm y tế";
            DataTableProcess.Map_Property<string>(dataColumn, Map_Column, p => p.SoTheBHYT);
            // This column has a fixed key rather than a mapped name. It holds the staff code
            // stored as CT04, and entering a code here fills the row in
            // ugDanhSach_AfterExitEditMode.
            dataColumn = dt.Columns.Add("M_HosoNhansu", typeof(string));
            dataColumn.Caption = "Tên cơ sở khám chữa bệnh (viết tắt)";
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.GioiTinh), typeof(int));
            DataTableProcess.Map_Property<int>(dataColumn, Map_Column, p => p.GioiTinh);
            dataColumn.Caption = "Giới tính";
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.NgaySinh), typeof(DateTime));
            DataTableProcess.Map_Property<string>(dataColumn, Map_Column, p => p.NgaySinh);
            dataColumn.Caption = "Ngày sinh";
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.Tinh), typeof(string));
            dataColumn.Caption = "Thuộc tỉnh";
            DataTableProcess.Map_Property<string>(dataColumn, Map_Column, p => p.TinhThanhNoiKCB);
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.TenBenhVien), typeof(string));
            dataColumn.Caption = "Tên cơ sở khám chữa bệnh (viết tắt)";
            DataTableProcess.Map_Property<string>(dataColumn, Map_Column, p => p.NoiKhamChuaBenh);
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.MaBenhVien), typeof(string));
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.TuNgay), typeof(DateTime));
            dataColumn.Caption = "Từ ngày";
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.DenNgay), typeof(DateTime));
            dataColumn.Caption = "Đến ngày";
            dataColumn = dt.Columns.Add(mapName.NameProperty(p => p.GhiChu), typeof(string));
            dataColumn.Caption = "Ghi chú";
            // Defaults to false so that every new or loaded row starts out unchanged and always
            // has a value for the bool casts in the edit handler and in SaveDetail.
            dataColumn = dt.Columns.Add("flagset", typeof(bool));
            dataColumn.DefaultValue = false;
            return dt;
        }
        protected override void LoadMaster()
        {
            hs_03b_DSCLTH_ms hs = _hs03BDsclthMsSrv.Get(IdRef.ToString());
        }
        /// <summary>
        /// Resets IdDelete so that deletions queued before this load are not replayed on the next
        /// save, then rebuilds the table from the stored rows of IdRef.
        /// </summary>
        protected override void LoadDetail()
        {
            IdDelete = new List<int>();
            var dt = GetTable();
            var lst = _hs03BDsclthDtSrv.GetList(IdRef);
            if (lst != null)
            {
                foreach (hs_03b_DSCLTH_dt item in lst)
                {
                    if (!string.IsNullOrEmpty(item.CT04))
                    {
                        // For a stored row whose staff code contains "51", the company's staff
                        // list is fetched and scanned for an exact match. When no staff record has
                        // that code, DeleteByMa is called with it before anything is shown.
                        if (item.CT04.Contains("51"))
                        {
                            bool cNhanSu = false;
                            foreach (var itenhan in _nsHosonhansuSrv.Get_Alls(vBHXH.Frm.DangNhap.ThongTinCongTy.ID))
                            {
                                if (item.CT04.Equals(itenhan.Ma))
                                {
                                    cNhanSu = true;
                                    break;
                                }
                            }
                            if (cNhanSu != true)
                            {
                                _hs03BDsclthDtSrv.DeleteByMa(item.CT04);
                            }

                        }
                    }
                    // lst is fetched again after each item. The running foreach keeps enumerating
                    // the list it started with, while the rows shown below come from the last
                    // fetch, so anything removed above does not appear.
                    lst = _hs03BDsclthDtSrv.GetList(IdRef);


                }

            }
            foreach (var item in lst)
            {
                // Values go in by position. The null leaves sottbc empty, CT05 is parsed to an int
                // for the gender column or stays null when empty, and false marks the row
                // unchanged. Example: a CT05 of "1" becomes 1, and "" becomes null.
                dt.Rows.Add(new object[]
                { 
                    item.ID
                    , null
                    , item.CT02
                    , item.CT03
                    , item.CT04
                    ,!string.IsNullOrEmpty(item.CT05) ? int.Parse(item.CT05) :(int?)null
                    , item.CT06
                    , item.CT07
                    , item.CT08
                    , item.CT09
                    , item.CT10
                    , item.CT11
                    , item.CT12
                    , false
                });
            }

            // Binding the table lays out the grid, where TenBenhVien gets the list of all
            // hospitals. The loop then replaces that list per row with the hospitals of the row's
            // province. Rows without a province keep the full list.
            ugDanhSach.DataSource = dt;
            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                if (row.Cells[mapName.NameProperty(p => p.Tinh)].Value != null && !string.IsNullOrEmpty(row.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString()))
                {
                    row.Cells[mapName.NameProperty(p => p.TenBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(row.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString());
                }
            }
        }
        /// <summary>
        /// Reads the master record for IdRef and writes it back. It is inserted when its ID is zero
        /// or less and updated otherwise, since the grid holds no master fields.
        /// </summary>
        protected override bool SaveMaster()
        {
            hs_03b_DSCLTH_ms r = _hs03BDsclthMsSrv.Get(IdRef.ToString());
          
            if (r.ID <= 0) _hs03BDsclthMsSrv.CreateNew(r);
            else _hs03BDsclthMsSrv.Update(r);
            return true;
        }
        /// <summary>
        /// UpdateData first pushes any pending cell edit into the bound table so the last typed
        /// value is read. Each data row becomes an entity: empty cells give "" through ToString,
        /// while the three date fields become null when empty. Rows are sorted by ID and flagset.
        /// An ID above 0 with flagset true goes to Update, an ID of 0 or less goes to Add, and an
        /// ID above 0 with flagset false is skipped. Updates, inserts and the queued deletes then
        /// run in that order.
        /// </summary>
        protected override bool SaveDetail()
        {
            var listItem = new List<hs_03b_DSCLTH_dt>();
            var listItemUpdate = new List<hs_03b_DSCLTH_dt>();
            ugDanhSach.UpdateData();
            foreach (UltraGridRow row in ugDanhSach.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                hs_03b_DSCLTH_dt obj = new hs_03b_DSCLTH_dt()
                {
                    IdRef = int.Parse(IdRef),
                    ID = int.Parse(string.IsNullOrEmpty(row.Cells["ID"].Value.ToString()) ? "0" : row.Cells["ID"].Value.ToString()),
                    CT02 = row.Cells[mapName.NameProperty(p => p.SoSoBHXH)].Value.ToString(),
                    CT03 = row.Cells[mapName.NameProperty(p => p.MaTheBHYT)].Value.ToString(),
                    CT04 = row.Cells["M_HosoNhansu"].Value.ToString(),
                    CT05 = row.Cells[mapName.NameProperty(p => p.GioiTinh)].Value.ToString(),
                    CT06 = row.Cells[mapName.NameProperty(p => p.NgaySinh)].Value != null && !string.IsNullOrEmpty(row.Cells[mapName.NameProperty(p => p.NgaySinh)].Value.ToString()) ? row.Cells[mapName.NameProperty(p => p.NgaySinh)].Value.ToString() : null,
                    CT07 = row.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString(),
                    CT08 = row.Cells[mapName.NameProperty(p => p.TenBenhVien)].Value.ToString(),
                    CT09 = row.Cells[mapName.NameProperty(p => p.MaBenhVien)].Value.ToString(),
                    CT10 = row.Cells[mapName.NameProperty(p => p.TuNgay)].Value != null && !string.IsNullOrEmpty(row.Cells[mapName.NameProperty(p => p.TuNgay)].Value.ToString()) ? row.Cells[mapName.NameProperty(p => p.TuNgay)].Value.ToString() : null,
                    CT11 = row.Cells[mapName.NameProperty(p => p.DenNgay)].Value != null && !string.IsNullOrEmpty(row.Cells[mapName.NameProperty(p => p.DenNgay)].Value.ToString()) ? row.Cells[mapName.NameProperty(p => p.DenNgay)].Value.ToString() : null,
                    CT12 = row.Cells[mapName.NameProperty(p => p.GhiChu)].Value.ToString(),

                };
                // Example: rows with IDs 7 (edited), 9 (untouched) and 0 (new) give one update,
                // one insert and no write for 9.
                if (obj.ID > 0 && (bool)row.Cells["flagset"].Value == true) listItemUpdate.Add(obj);
                else if (!(obj.ID > 0)) listItem.Add(obj);
            }
            _hs03BDsclthDtSrv.Update(listItemUpdate);
            _hs03BDsclthDtSrv.Add(listItem);
            _hs03BDsclthDtSrv.Delete(IdDelete);

            return true;
        }
        /// <summary>
        /// _nhansu is filled before base.LoadData runs, because the layout handler and the staff
        /// code check read it. LoadUltraCombo repeats the same fetch through Control.Invoke, on the
        /// thread that owns the control.
        /// </summary>
        protected override void LoadData()
        {
            var lstNhanSu = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
            if (lstNhanSu != null) _nhansu = lstNhanSu.ToList();
            Invoke(new Action(LoadUltraCombo));
            base.LoadData();
        }
        /// <summary>
        /// Removes the master record and then all detail rows for IdRef. Any failure is shown and
        /// turns the result false, and a failure in the master call means the detail call is never
        /// reached.
        /// </summary>
        protected override bool Delete()
        {
            bool r = true;
            try
            {
                _hs03BDsclthMsSrv.DeleteAll(int.Parse(IdRef));
                _hs03BDsclthDtSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                r = false;
            }
            return r;
        }
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);
                // After a delete, focus moves to the staff code cell of whichever row becomes
                // active, if any. Any failure is shown and still reported as success.
                if (ugDanhSach.ActiveRow == null) return true;
                ugDanhSach.ActiveRow.Cells["M_HosoNhansu"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
            }
            return true;
        }
        /// <summary>
        /// The new row gets ID 0, which SaveDetail treats as an insert. Its sequence number is the
        /// row count after the add: with 3 rows, AddNew makes 4 and the new row shows 4. sottbc is
        /// for display only, since LoadDetail leaves it empty and SaveDetail never reads it.
        /// </summary>
        protected override bool InsertRow()
        {
            UltraGridRow row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            int index = ugDanhSach.Rows.Count;
            row.Cells["ID"].Value = 0;
            row.Cells["sottbc"].Value = index;
            row.Cells["M_HosoNhansu"].Activate();
            ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            return true;
        }
        /// <summary>
        /// Activates the cell at index 2 of the first row and enters edit mode. In GetTable's order
        /// that is the SoSoBHXH column, after ID and sottbc. An empty grid is left alone.
        /// </summary>
        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                if (ugDanhSach.Rows[0].Cells.Count > 0)
                {
                    ugDanhSach.Rows[0].Cells[2].Activate();
                    ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        #region --- Sao chép ---
        /// <summary>
        /// Opens the copy dialog modally. The dialog result leads to nothing here; the copy itself
        /// starts from frm_Closed when the dialog closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            var frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            if (frm.ShowDialog() == DialogResult.OK)
                return;
        }
        /// <summary>
        /// sender is the FrmCopyData that raised Closed. Errors reaching this handler are shown
        /// rather than thrown out of the close event.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // The copy runs only when the copy dialog was accepted.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Loads the detail rows of another master (idRefSaoChep) into a fresh table. Each row gets
        /// ID 0 so that SaveDetail inserts it under the current IdRef. Date strings go through
        /// ConvertProcess.ConvertCultureVN before entering the DateTime columns, and an empty
        /// gender becomes 0 here rather than null as in LoadDetail.
        /// </summary>
        private void SaoChep(int idRefSaoChep, bool khongXoa)
        {
            try
            {
                var listItem = _hs03BDsclthMsSrv.Getbykey(idRefSaoChep);
                var lst = _hs03BDsclthDtSrv.GetList(idRefSaoChep.ToString());
                DataTable dt = GetTable();
                if (lst != null && lst.Count > 0)
                {
                    foreach (var item in lst)
                    {
                        item.ID = 0;
                        item.IdRef = int.Parse(IdRef);
                        dt.Rows.Add(new object[]
                        {
                            0
                            , null
                            , item.CT02
                            ,item.CT03
                            ,item.CT04
                            , string.IsNullOrEmpty(item.CT05)?0:int.Parse(item.CT05)
                            , ConvertProcess.ConvertCultureVN(item.CT06)
                            ,item.CT07
                            ,item.CT08
                            ,item.CT09
                            ,ConvertProcess.ConvertCultureVN(item.CT10)
                            ,ConvertProcess.ConvertCultureVN(item.CT11)
                            ,item.CT12
                            ,false
                        });
                    }
                }
                // When khongXoa is true, Merge appends the current grid rows after the copied
                // ones, keeping their IDs. Otherwise the current rows are dropped from the grid,
                // and each stored one (ID above 0) is queued in IdDelete so that saving replaces
                // the old rows with the copies. Example: with current IDs 5 and 0 and khongXoa
                // false, ID 5 is queued for deletion and the unsaved row is discarded.
                DataTable ListItemOld = (DataTable)ugDanhSach.DataSource;

                if (khongXoa)
                    dt.Merge(ListItemOld);
                else
                {
                    foreach (DataRow item in ListItemOld.Rows)
                    {
                        if ((int)item["ID"] > 0) IdDelete.Add((int)item["ID"]);
                    }
                }
                ugDanhSach.DataSource = dt;
                // A row with a province gets that province's hospital list. A row without one is
                // handed to Base.CaseClass.GetTinhThanhBenhVien together with the province and
                // hospital column keys.
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    if (row.Cells[mapName.NameProperty(p => p.Tinh)].Value != null && !string.IsNullOrEmpty(row.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString()))
                    {
                        row.Cells[mapName.NameProperty(p => p.TenBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(row.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString());
                    }
                    else
                    {
                        Base.CaseClass.GetTinhThanhBenhVien(row, mapName.NameProperty(p => p.Tinh), mapName.NameProperty(p => p.TenBenhVien));
                    }
                }

            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
            }

        }
        #endregion

        /// <summary>
        /// Opens the spreadsheet reader with the template resource, the table's columns, the number
        /// 2 and the keys ID, sottbc and MaBenhVien, and does nothing unless the result is OK.
        /// f.Table is then passed to the inherited NapDuLieu with the grid, the key column ID and
        /// !f.AddNew. Afterwards the hospital lists are rebuilt per row in the same way as in
        /// SaoChep.
        /// </summary>
        public void NapDuLIeu()
        {

            FrmReadExcel f = new FrmReadExcel("vBHXH.Template.03b_DS_CL_BHYT.xls", "");
            if (f.ShowDialog
                (GetTable().Columns,
                2,
                new[]
                {
                    "ID",
                    "sottbc",
                    mapName.NameProperty(p => p.MaBenhVien)
                }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(f.Table, !f.AddNew, ugDanhSach, "ID");
                    foreach (UltraGridRow item in ugDanhSach.Rows)
                    {
                        if (!string.IsNullOrEmpty(item.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString()))
                        {
                            item.Cells[mapName.NameProperty(p => p.TenBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(item.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString());
                        }
                        else
                        {
                            Base.CaseClass.GetTinhThanhBenhVien(item, mapName.NameProperty(p => p.Tinh), mapName.NameProperty(p => p.TenBenhVien));
                        }

                    }
                }
                catch (Exception e)
                {
                    FormatProcess.ShowException(e, false, "");
                }

            }
        }
        /// <summary>
        /// Returns true when a problem was found. Every row has its SoSoBHXH highlight cleared and
        /// its date range checked. Duplicate book numbers are checked only if no row failed the
        /// date check, and duplicate card codes only if no book number repeats, so a run shows only
        /// the first kind of problem found. An exception is shown, and the value reached so far is
        /// returned.
        /// </summary>
        public override bool ValidateData()
        {
            bool returns = false;
            var dts = (DataTable)ugDanhSach.DataSource;
            try
            {
                foreach (var row in ((DataTable)ugDanhSach.DataSource).Rows)
                {
                    ValidateHighlight.HighlightColumnInColumnClear((DataRow)row, ((DataRow)row).Table.Columns[mapName.NameProperty(p => p.SoSoBHXH)]);
                    // A bad date range returns false and sets returns to true. The loop keeps
                    // going so that every bad row receives its error text.
                    if (!BatLoiDongCotSai((DataRow)row, ((DataRow)row).Table.Columns["M_HosoNhansu"]))
                        returns = true;
                }
                if (!returns)
                    returns = KiemTraTrungNhau(dts, mapName.NameProperty(p => p.SoSoBHXH));
                if (!returns)
                    returns = KiemTraTrungNhau(dts, mapName.NameProperty(p => p.MaTheBHYT));
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
            }
            return returns;
        }
        /// <summary>
        /// Compares the named column's text across all pairs of rows and returns true if any
        /// non-empty value repeats; empty cells never count as duplicates. Highlights on that
        /// column are cleared first, then both rows of each match are marked. The inner break stops
        /// at the first later match for each row. Example: values A, B, A, A mark rows 0 and 2,
        /// then rows 2 and 3. With fewer than two rows nothing is cleared and false is returned.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool returns = false;

            if (dt.Rows.Count > 1)
            {
                for (int k = 0; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
                        {
                            returns = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Trùng nhau");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Trùng nhau");
                            break;
                        }

                    }
                }
            }
            return returns;
        }
        /// <summary>
        /// Clears any earlier error on DenNgay first so that a corrected row loses its old message.
        /// When both dates are present, it sets an error and returns false only if TuNgay is later
        /// than DenNgay. Equal dates pass this check.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool returns = true;
            row.SetColumnError(row.Table.Columns[mapName.NameProperty(p => p.DenNgay)], "");
            if (!ConvertProcess.StrIsNullOrEmpty(row[mapName.NameProperty(p => p.TuNgay)].ToString()) && !ConvertProcess.StrIsNullOrEmpty(row[mapName.NameProperty(p => p.DenNgay)].ToString()))
            {
                DateTime TuNgay = (DateTime)row[mapName.NameProperty(p => p.TuNgay)], DenNgay = (DateTime)row[mapName.NameProperty(p => p.DenNgay)];
                // The full dates are compared here, so 15 Mar 2020 to 1 Mar 2020 fails this
                // check. The stricter rule is enforced when the cell is edited.
                if (TuNgay > DenNgay)
                {
                    row.SetColumnError(row.Table.Columns[mapName.NameProperty(p => p.DenNgay)], "'Từ ngày' không thể lớn hơn 'Đến ngày'");
                    returns = false;
                }
            }
            return returns;
        }
        /// <summary>
        /// Configures the columns once the table is bound: a hidden ID, a province drop-down with
        /// contains-style suggestions, a fixed-width hospital drop-down that starts with all
        /// hospitals, a hidden read-only MaBenhVien, and the staff code list built from _nhansu.
        /// Any failure, such as a missing column key, is shown rather than thrown.
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // The birth date limit is the moment this layout runs, not the moment of entry.
                band.Columns[mapName.NameProperty(p => p.NgaySinh)].MaxValue = DateTime.Now;
                band.Columns["ID"].Hidden = true;
                band.Columns["M_HosoNhansu"].Width = 150;

                band.Columns[mapName.NameProperty(p => p.Tinh)].ValueList = Base.CaseClass.VlstTinhsAll();
                band.Columns[mapName.NameProperty(p => p.Tinh)].Width = 150;
                band.Columns[mapName.NameProperty(p => p.Tinh)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns[mapName.NameProperty(p => p.Tinh)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                band.Columns[mapName.NameProperty(p => p.Tinh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].Width = 350;
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].MinWidth = 350;
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].MaxWidth = 350;
                band.Columns[mapName.NameProperty(p => p.MaBenhVien)].CellActivation = Activation.NoEdit;
                band.Columns[mapName.NameProperty(p => p.MaBenhVien)].Hidden = true;
                band.Columns[mapName.NameProperty(p => p.SoSoBHXH)].FormatSoSoBaoHiem();

                band.Columns["M_HosoNhansu"].GetValueListNhanSu(_nhansu, false);
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienAlls();
                // The hospital cell is checked against its value list, which starts with all
                // hospitals and is narrowed per row once a province is known.
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(p => p.TenBenhVien)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                band.Columns[mapName.NameProperty(p => p.GioiTinh)].CreateComboGioiTinh(2);
                ugDanhSach.FixGrid(true, false);

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }

        }
        /// <summary>
        /// Choosing a province clears the row's hospital name. For a non-empty choice, it also
        /// narrows the hospital list to that province, so a hospital from an earlier province does
        /// not stay selected.
        /// </summary>
        void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == mapName.NameProperty(p => p.Tinh))
                {
                    Infragistics.Win.ValueList vList = (Infragistics.Win.ValueList)e.Cell.ValueListResolved;
                    Infragistics.Win.ValueListItem item = vList.SelectedItem;
                    object value = item.DataValue;
                    e.Cell.Row.Cells[mapName.NameProperty(p => p.TenBenhVien)].Value = DBNull.Value;
                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        e.Cell.Row.Cells[mapName.NameProperty(p => p.TenBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Turns off the grid's own confirmation prompt before rows are deleted.
        /// </summary>
        void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }
        void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Handles two columns when editing ends. For M_HosoNhansu, a code found in _nhansu fills
        /// the row from that staff record through DataTableProcess.Fill_Data and MapTableName, and
        /// then every row's hospital list is rebuilt from its province. Otherwise, if flagHoSoNS
        /// holds a different earlier code for this row and that code belongs to a staff record, the
        /// row is filled from an empty record, all its cells are made editable and gender is
        /// blanked. The code now in the cell is then recorded for the row.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;
                if (ugDanhSach.ActiveCell.Column.Key == "M_HosoNhansu")
                {
                    object MaNhanSu = ugDanhSach.ActiveCell.Value;
                    if (MaNhanSu != null && !string.IsNullOrEmpty(MaNhanSu.ToString()) && _nhansu != null)
                    {
                        ns_hosonhansu item = _nhansu.FirstOrDefault(nv => nv.Ma == MaNhanSu.ToString());
                        if (!flag && item != null)
                        {

                            DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], item, MapTableName);
                            foreach (UltraGridRow ultraRow in ugDanhSach.Rows)
                            {
                                LoadValueListToRow(ultraRow);
                            }
                        }
                    }
                    else
                    {
                        // Example: row 2 first gets a code X, which is recorded. Clearing the cell
                        // later finds X under index 2, so the staff data filled in for X is wiped.
                        if (flagHoSoNS.ContainsKey(ugDanhSach.ActiveCell.Row.Index))
                        {
                            if (!MaNhanSu.ToString().Equals(flagHoSoNS[ugDanhSach.ActiveCell.Row.Index]))
                            {
                                ns_hosonhansu item = _nhansu.FirstOrDefault(nv => nv.Ma == flagHoSoNS[ugDanhSach.ActiveCell.Row.Index]);
                                if (item != null)
                                {
                                    DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], new ns_hosonhansu(), MapTableName);

                                    foreach (UltraGridCell cell in ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells)
                                    {
                                        cell.Activation = Activation.AllowEdit;
                                        if (cell.Column.Key == mapName.NameProperty(p => p.GioiTinh))
                                        {
                                            cell.Value = DBNull.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = MaNhanSu.ToString();
                }
                // For the two date columns, when both dates are present, an end date on or before
                // the start date is rejected with a message and DenNgay is emptied. Example: a
                // start and end on the same day clear the end date.
                if (ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(p => p.TuNgay)
                    || ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(p => p.DenNgay))
                {
                    if (ugDanhSach.ActiveCell != null
                        && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString())
                        && ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.DenNgay)].Value != null
                        && !ConvertProcess.StrIsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.DenNgay)].Value.ToString())
                        && ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.TuNgay)].Value != null
                        && !ConvertProcess.StrIsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.TuNgay)].Value.ToString()))
                    {
                        object tuNgay = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.TuNgay)].Value;
                        object denNgay = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.DenNgay)].Value;
                        if (tuNgay != null && denNgay != null)
                        {
                            DateTime tt = (DateTime)tuNgay;
                            DateTime dd = (DateTime)denNgay;
                            if (dd <= tt)
                            {
                                MessageBox.Show("'Đến ngày' phải lớn hơn 'Từ ngày'", "Lỗi");
                                ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(p => p.DenNgay)].Value = DBNull.Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Narrows the row's hospital list to its province when one is set. A row without a
        /// province keeps whatever list it already had.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            string tinh = ultraRow.Cells[mapName.NameProperty(p => p.Tinh)].Value.ToString();
            if (!string.IsNullOrEmpty(tinh.ToString()))
            {
                ultraRow.Cells[mapName.NameProperty(p => p.TenBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(tinh.ToString());
            }
        }
        /// <summary>
        /// Releases the designer's component container, if there is one, and then the base control.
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
        /// Builds the header panel with its two labels and the docked grid. It attaches the layout,
        /// exit-edit, list-select, row-delete and data-error handlers to ugDanhSach; the
        /// constructor attaches AfterCellUpdate after this method has run.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(800, 72);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(915, 72);
            this.panel1.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(779, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label1.Appearance = appearance1;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(224, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 35);
            this.label1.TabIndex = 20;
            this.label1.Text = "";
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 72);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(915, 359);
            this.ugDanhSach.TabIndex = 33;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.ugDanhSach_AfterExitEditMode);
            this.ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellListSelect);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugDanhSach_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugDanhSach_CellDataError);
            // 
            // _03bDS_CLTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.panel1);
            this.Name = "_03bDS_CLTH";
            this.Size = new System.Drawing.Size(915, 431);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
