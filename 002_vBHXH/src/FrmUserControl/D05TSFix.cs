/*
 * Edits one D05TS declaration as a grid bound to a DataTable, where each row's STT value puts it
 * in a section. Template rows read with IdRef -1 give the section order, headings and totals.
 * Detail rows of the current IdRef fill the sections under their STT. LoadMaster and LoadDetail
 * fill the period boxes and the table. SaveMaster and SaveDetail write them back through the
 * services, and IdDelete collects the positive IdRef values of rows removed from the grid. Table
 * events rerun BatLoiDongCotSai, cell edits flag rows through CheckDelete, and leaving edit mode
 * refreshes the increase and decrease totals. Copying and Excel import rebuild the table in
 * template order the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TSFix : FunctionControlHasGrid
    {
        /// <summary>
        /// Detail-row service. Called with IdRef -1 it returns the template rows whose order
        /// defines every section of the grid.
        /// </summary>
        private readonly Ihs_D05TS_dtService _hsD05TSDTSrv;
        private readonly Ihs_D05TS_msService _hsD05TSMsSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// These three person lists feed the Ma drop-downs in AddValueListNhanSu and the prefill in
        /// Fill_All_Data. CreateValueList treats a null list as empty.
        /// </summary>
        List<ns_hosonhansu> _lstNhanSus;
        List<ns_hosonhansu> _lstNhanSuBenGiams;
        /// <summary>
        /// Detail rows last read by LoadDetail or SaoChep. Fill_All_Data only prefills people when
        /// this is null.
        /// </summary>
        List<hs_D05TS_dt> _lstHsD05TSDT = new List<hs_D05TS_dt>();
        List<ns_hosonhansu> _lstNhanSuBenTang;

        /// <summary>
        /// The table the grid shows. GetTable, SaoChep and NapDuLIeu each replace it with a fresh
        /// table and rebind, and the change handlers are attached only in LoadDetail, to the table
        /// built there.
        /// </summary>
        DataTable _tableNhanSu = new DataTable();


        /// <summary>
        /// Set by the caller before loading. LoadMaster only displays them, and SaveMaster reads
        /// the month and year back from the read-only boxes.
        /// </summary>
        public int Thang { get; set; }
        public int Nam { get; set; }

        /// <summary>
        /// Turns property lambdas into column names, so several columns in GetTable and
        /// InitializeLayout are keyed by hs_D05TS_dt property names instead of literal strings.
        /// </summary>
        PropertyDefault<hs_D05TS_dt> _mapName = new PropertyDefault<hs_D05TS_dt>();

        /// <summary>
        /// Services are resolved before any handler can fire. Grid handlers are wired once here,
        /// while the table handlers are attached per table in LoadDetail.
        /// </summary>
        public D05TSFix()
        {
            InitializeComponent();
            _hsD05TSDTSrv = IoC.Resolve<Ihs_D05TS_dtService>();
            _hsD05TSMsSrv = IoC.Resolve<Ihs_D05TS_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();

            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
        }

        #region Base Method

        /// <summary>
        /// Returns true as soon as one row fails BatLoiDongCotSai or the check throws, and false
        /// when every row passes. The "Ma" column is passed so the salary check in BatLoiDongCotSai
        /// is not skipped.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                // The cast needs a bound DataTable, so this only works after LoadDetail or another
                // method has set the grid's DataSource.
                foreach (var row in ((DataTable) ugDanhSach.DataSource).Rows)
                {
                    if (BatLoiDongCotSai((DataRow) row, ((DataRow) row).Table.Columns["Ma"])) continue;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                // A failed check counts as invalid data: the error is shown and true is returned.
                return true;
            }
        }

        protected override void LoadMaster()
        {
            try
            {
                // A missing master record leaves Dot empty instead of failing.
                var hsD02TsMs = _hsD05TSMsSrv.Get(IdRef.ToString());
                txtDot.Text = hsD02TsMs != null ? hsD02TsMs.Dot : "";
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef. The catch below shows the error and the
                // grid stays unbound.
                _lstHsD05TSDT = _hsD05TSDTSrv.GetAll_hs_D05TSdt_ByIDRef(int.Parse(IdRef));
                _tableNhanSu = GetTable();
                // Template rows fix the order. For each template, saved rows with the same STT
                // take its place, otherwise the template itself is shown. Example: templates with
                // STT 1, 2, 3 and two saved rows with STT 2 give rows T1, S2a, S2b, T3.
                var lstAll_hs_D05TSdt = _hsD05TSDTSrv.GetAll_hs_D05TSdt_ByIDRef(-1);
                if (lstAll_hs_D05TSdt != null && lstAll_hs_D05TSdt.Count > 0)
                {
                    foreach (var hsDanhSachKhenElbevoDt in lstAll_hs_D05TSdt)
                    {
                        D02TSEnum dsTsEnum = (D02TSEnum) hsDanhSachKhenElbevoDt.STT;
                        if (_lstHsD05TSDT != null && _lstHsD05TSDT.Count > 0 &&
                            _lstHsD05TSDT.Where(c => c.STT == (int) dsTsEnum).ToList().Count > 0)
                        {
                            foreach (var hs_hssong_nhansu in _lstHsD05TSDT.Where(c => c.STT == (int) dsTsEnum).ToList())
                            {
                                DataRow row = _tableNhanSu.CreateRow<hs_D05TS_dt>(hs_hssong_nhansu, "CheckDelete");
                                // CheckDelete starts false, so SaveDetail only re-sends a loaded
                                // row after an edit sets it in ugDanhSach_AfterCellUpdate.
                                row["CheckDelete"] = false;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        else
                        {
                            DataRow row = _tableNhanSu.CreateRow<hs_D05TS_dt>(hsDanhSachKhenElbevoDt, "CheckDelete");
                            row["CheckDelete"] = false;
                            // IdRef 0 means deleting this template-derived row adds nothing to
                            // IdDelete.
                            row["IdRef"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }

                // Attached only after the fill, so the rows added above raise no validation. From
                // here on, every column change and row change reruns BatLoiDongCotSai.
                _tableNhanSu.ColumnChanging += OnTableCellValueChanging;
                _tableNhanSu.ColumnChanged += table_ColumnChanged;
                _tableNhanSu.RowChanging += OnTableRowChanging;
                LocDuLieu();
                // Binding raises ugDanhSach_InitializeLayout, which formats columns, sets
                // drop-downs and computes both totals.
                ugDanhSach.DataSource = _tableNhanSu;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the empty schema used by loading, copying and Excel import. The column keys added
        /// here are what every other method indexes, so renaming one breaks those lookups.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            var cl = table.Columns.Add("IdRef", typeof(int));
            // IdRef defaults to 0, which the delete paths treat as a row with nothing to delete in
            // the database.
            cl.DefaultValue = 0;
            cl = table.Columns.Add("CT00", typeof(string));
            cl.Caption = @"STT";
            cl = table.Columns.Add("Ma", typeof(string));
            cl.Caption = "Mã";
            cl = table.Columns.Add("CT02", typeof(string));
            cl.Caption = @"Số sổ BHXH";
            cl.Map_Property(Map_Column, c => c.SoSoBHXH);
            cl = table.Columns.Add("CT03", typeof(double));
            cl.Caption =@"Mức lương";
            cl.Map_Property(Map_Column, c => c.ChucDanh);
            cl = table.Columns.Add("CT09", typeof(DateTime));
            cl.Caption =@"Từ tháng";
            cl = table.Columns.Add("CT10", typeof(DateTime));
            cl.Caption =@"Đến tháng";
            cl = table.Columns.Add("CT11", typeof(double));
            cl.Caption =@"Lương cơ bản";
            cl = table.Columns.Add("CT12", typeof(string));
            cl.Caption =@"(Đối với số lao động tăng ở cơ quan đơn vị, ghi trường hợp chuyển từ nơi khác đến, ghi là chưa có sổ BHXH, trường hợp của những người ở Đơn vị Mẫu A thì ghi là 'DVA', của Đơn vị Mẫu B thì ghi 'DVB')";
            cl = table.Columns.Add("CT13", typeof(int));
            cl.DefaultValue = 0;
            cl = table.Columns.Add("CT01", typeof(string));
            cl.Map_Property(Map_Column, c => c.Ma);
            // STT holds the section kind as an int. It is hidden in the grid and drives
            // IsColumnEdit, the Ma lists and the totals.
            table.Columns.Add("STT", typeof(int));
            // CheckDelete defaults to false, so rows added through NewRow start out not flagged as
            // edited.
            cl = table.Columns.Add("CheckDelete", typeof(bool));
            cl.DefaultValue = false;
            cl = table.Columns.Add("CT14", typeof(string));
            cl.Caption =@"Trạng thái";

            // These columns get their names from hs_D05TS_dt properties through _mapName, and
            // InitializeLayout looks some of them up the same way.
            table.Columns.Add(_mapName.NameProperty((c) => c.DaCoSo), typeof(bool)).Caption = "Sổ bị mất";

            table.Columns.Add(_mapName.NameProperty((c) => c.TraThe), typeof(bool)).Caption = "Trả thẻ";

            table.Columns.Add(_mapName.NameProperty((c) => c.TinhLai), typeof(bool)).Caption = "Tính lại";
            cl = table.Columns.Add("CT18", typeof(DateTime));
            cl.Caption =@"Chốt sổ từ tháng";

            table.Columns.Add(_mapName.NameProperty((c) => c.CT19), typeof(string)).Caption =
                @"Mức đóng";
            table.Columns.Add(_mapName.NameProperty((c) => c.CCNS), typeof(bool)).Caption =
                @"Tích CCNS";
            cl = table.Columns.Add("CT20", typeof(string));
            cl.Caption = @"Ghi chú khi tăng";
            return table;
        }
        protected override bool SaveMaster()
        {
            try
            {
                // Loads the master for IdRef or starts a new one. ID > 0 then chooses Update over
                // CreateNew.
                var hsD02TsMs = _hsD05TSMsSrv.Get(IdRef.ToString()) ?? new hs_D05TS_ms();
                hsD02TsMs.IdRef = int.Parse(IdRef);
                hsD02TsMs.Dot = txtDot.Text.Trim();
                // Month and year come from the read-only boxes that LoadMaster filled from Thang
                // and Nam.
                hsD02TsMs.Thang = txtThang.Value.ToString().ConvertToInt();
                hsD02TsMs.Nam = txtNam.Value.ToString().ConvertToInt();
                if (hsD02TsMs.ID > 0) _hsD05TSMsSrv.Update(hsD02TsMs);
                else _hsD05TSMsSrv.CreateNew(hsD02TsMs);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        protected override bool SaveDetail()
        {
            try
            {
                var lstSave = new List<hs_D05TS_dt>();
                var lstSaveUpdate = new List<hs_D05TS_dt>();

                // Reads the table back from the grid so rows inserted, copied or imported since
                // loading are included.
                _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    // Heading and total rows (IsColumnEdit false) and rows with an empty Ma are
                    // never saved.
                    if (!CheckEnumD02TS.IsColumnEdit(row) || string.IsNullOrEmpty(row["Ma"].ToString())) continue;
                    PropertyDefault<hs_D05TS_dt> propertyDefault = new PropertyDefault<hs_D05TS_dt>();
                    // Every entity saved here gets the master's IdRef.
                    propertyDefault.Add((c) => c.IdRef, int.Parse(IdRef));

                    var d05Tsdt = row.CreateEntity<hs_D05TS_dt>(propertyDefault, null, "CT00", "CheckDelete");

                    // New rows (ID <= 0) are always sent. Existing rows are sent only when an edit
                    // set CheckDelete, so untouched saved rows are skipped.
                    if (d05Tsdt.ID > 0 && (bool)row["CheckDelete"]) lstSaveUpdate.Add(d05Tsdt);
                    else if (d05Tsdt.ID <= 0) lstSave.Add(d05Tsdt);
                }
                // Updates go after inserts, and everything is sent in one call together with the
                // ids gathered in IdDelete.
                lstSave.AddRange(lstSaveUpdate);

               
                _hsD05TSDTSrv.AddUpdateDelete(lstSave, IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

            return true;
        }

        protected override bool Delete()
        {
            var xoa = true;
            try
            {
                // Removes master and details for IdRef. If the first call throws, the details are
                // not attempted and false is returned.
                _hsD05TSMsSrv.DeleteAll(int.Parse(IdRef));
                _hsD05TSDTSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                xoa = false;
            }
            return xoa;
        }

        /// <summary>
        /// Renumbers CT00 in grid order. A heading row resets the counter, its own CT00 text
        /// becomes the prefix for the rows under it, and the heading is locked and styled. Example:
        /// heading "I" followed by two editable rows gives "I1" and "I2"; before any heading the
        /// prefix is empty and rows get "1" and "2".
        /// </summary>
        protected override void Stt()
        {
            try
            {
                var count = ugDanhSach.Rows.Count;
                if (count <= 0) return;
                var temp = 0;
                string ma = "";
                foreach (var row in ugDanhSach.Rows)
                {
                    // Read before the row is changed, because for a heading row this text becomes
                    // the prefix.
                    string ma1 = row.Cells["CT00"].Value.ToString();
                    if (CheckEnumD02TS.IsColumnEdit(row))
                    {
                        try
                        {
                            row.Cells["CT00"].Value = string.IsNullOrEmpty(ma) ? string.Format(@"{0}", (++temp).ToString()) : string.Format(@"{0}{1}", ma, (++temp).ToString());
                            
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex);
                        }
                    }
                    else
                    {
                        temp = 0;
                        ma = ma1;
                        foreach (var cell in row.Cells)
                        {
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = System.Drawing.Color.PowderBlue;
                        }
                    }
                }
                // Clears the selection that the restyling may leave behind, so a later DeleteRow
                // does not act on stale selected rows.
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region Delete,Insert/ Key + Button

        protected override bool InsertRow()
        {
            try
            {
                // Exceptions are shown, but true is still returned, as in the other row commands.
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        public override bool KeyInsert()
        {
            try
            {
                // InsertRow already catches its own exceptions, so this catch only covers the call
                // itself.
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }

        }

        protected override bool DeleteRow()
        {
            try
            {
                // Deletion goes through DeleteUltraGridRow, which also records database ids in
                // IdDelete.
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            // frm_Closed runs once the modal copy dialog closes and starts SaoChep with the source
            // IdRef and keep flag chosen in the dialog.
            FrmCopyData frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the table in template order from another declaration's rows (idrefSaoChep). In
        /// each editable section, copied rows with a non-empty CT02 are added with IdRef 0, so they
        /// save as new rows. With khongXoa, the rows already in that section follow them. Otherwise
        /// the positive IdRef values of the section's current rows go to IdDelete and the template
        /// row is appended.
        /// </summary>
        void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            _tableNhanSu = GetTable();
            _lstHsD05TSDT = _hsD05TSDTSrv.GetAll_hs_D05TSdt_ByIDRef(idrefSaoChep);
            if (_lstHsD05TSDT != null)
            {
                var dt = (DataTable)ugDanhSach.DataSource;
                var lstAll_hs_D05TSdt = _hsD05TSDTSrv.GetAll_hs_D05TSdt_ByIDRef(-1);
                if (lstAll_hs_D05TSdt != null && lstAll_hs_D05TSdt.Count > 0)
                {
                    foreach (var hsDanhSachKhenElbevoDt in lstAll_hs_D05TSdt)
                    {
                        D02TSEnum dsTsEnum = (D02TSEnum)hsDanhSachKhenElbevoDt.STT;
                        if (CheckEnumD02TS.IsColumnEdit(dsTsEnum))
                        {
                            // The Rows.Count >= 1 test means nothing is copied while the new table
                            // is still empty.
                            if (_lstHsD05TSDT != null && _lstHsD05TSDT.Count > 0 &&
                            _lstHsD05TSDT.Where(c => c.STT == (int)dsTsEnum).ToList().Count > 0 && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (var hs_hssong_nhansu in _lstHsD05TSDT.Where(c => c.STT == (int)dsTsEnum && !string.IsNullOrEmpty(c.CT02)).ToList())
                                {
                                    DataRow row = _tableNhanSu.CreateRow<hs_D05TS_dt>(hs_hssong_nhansu);
                                    // IdRef 0 stops the copy from pointing at the source
                                    // declaration's records.
                                    row["IdRef"] = 0;
                                    _tableNhanSu.Rows.Add(row);
                                }
                            }
                            // The Any test guards CopyToDataTable, which throws on an empty
                            // sequence. Values are copied column by column because rows of another
                            // table cannot be added directly.
                            if (khongXoa && dt.AsEnumerable().Any(c => c.Field<D02TSEnum>("STT") == dsTsEnum) && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (DataRow row in
                                    dt.AsEnumerable().Where(c => c.Field<D02TSEnum>("STT") == dsTsEnum)
                                        .CopyToDataTable().Rows)
                                {
                                    DataRow newRow = _tableNhanSu.NewRow();
                                    foreach (DataColumn col in newRow.Table.Columns)
                                    {

                                        newRow[col.ColumnName] = row[col.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(newRow);
                                }
                            }
                            else
                            {
                                foreach (DataRow row in dt.AsEnumerable().Where(c => c.Field<D02TSEnum>("STT") == dsTsEnum).ToList())
                                {
                                    // Dropped rows with a database id are queued so SaveDetail
                                    // deletes them.
                                    if ((int)row["IdRef"] > 0) IdDelete.Add((int)row["IdRef"]);
                                }

                                _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow<hs_D05TS_dt>(hsDanhSachKhenElbevoDt));
                            }
                        }
                        else
                        {
                            DataRow row = _tableNhanSu.CreateRow<hs_D05TS_dt>(hsDanhSachKhenElbevoDt);
                            row["IdRef"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }

                // Rebinding raises InitializeLayout again, and Stt then renumbers the rows and
                // styles the headings.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }
        }

        /// <summary>
        /// Deletes either the row holding the active cell or the editable rows among the selection,
        /// so heading rows are never removed here. Each deleted row's positive IdRef goes to
        /// IdDelete, and a blank IdRef counts as 0. Afterwards focus moves to the Ma cell of a
        /// neighbouring editable row, if there is one.
        /// </summary>
        void DeleteUltraGridRow(UltraGrid grid)
        {
            var index = 0;
            if (grid.ActiveCell != null && CheckEnumD02TS.IsColumnEdit(ugDanhSach.Rows[grid.ActiveCell.Row.Index]))
            {
                string idDeleteStr = grid.Rows[grid.ActiveCell.Row.Index].Cells["IdRef"].Value.ToString();
                var idDelete = int.Parse(string.IsNullOrEmpty(idDeleteStr) ? 0.ToString() : idDeleteStr);
                if (idDelete > 0) IdDelete.Add(idDelete);
                index = grid.ActiveCell.Row.Index;
                // Delete(false) removes the row without the grid's confirmation prompt.
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                var lstTemp = new List<UltraGridRow>();
                foreach (var row in grid.Selected.Rows)
                {
                    string idDeleteStr = row.Cells["IdRef"].Value.ToString();
                    var idDelete = int.Parse(string.IsNullOrEmpty(idDeleteStr) ? 0.ToString() : idDeleteStr);
                    if (CheckEnumD02TS.IsColumnEdit(row))
                    {
                        if (idDelete > 0) IdDelete.Add(idDelete);
                        lstTemp.Add(row);
                        index = row.Index;
                    }
                }
                // The selection is replaced by the filtered list, so DeleteSelectedRows(false)
                // removes only editable rows and shows no prompt.
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(lstTemp.ToArray());
                grid.DeleteSelectedRows(false);

            }
            // index is the old position of the last deleted row, which now holds the row that
            // followed it. If both neighbours are editable, the second block runs last. Example:
            // deleting row 5 with rows 4 and 6 editable leaves row 6's Ma cell active.
            if (index >= ugDanhSach.Rows.Count) return;
            if (index - 1 > 0 && CheckEnumD02TS.IsColumnEdit(ugDanhSach.Rows[index - 1]))
            {
                grid.ActiveCell = ugDanhSach.Rows[index - 1].Cells["Ma"];
                ugDanhSach.Rows[index - 1].Cells["Ma"].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            if (index + 1 < ugDanhSach.Rows.Count && CheckEnumD02TS.IsColumnEdit(ugDanhSach.Rows[index + 1]))
            {
                grid.ActiveCell = ugDanhSach.Rows[index + 1].Cells["Ma"];
                ugDanhSach.Rows[index + 1].Cells["Ma"].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }

        }

        #endregion

        /// <summary>
        /// Clears and then re-sets the column errors on CT03, Ma, CT02 and CT10, and returns false
        /// at the first rule the row breaks. Heading rows are not checked. The rules run in this
        /// order: salary present and positive, Ma shared across increase and decrease rows, CT02
        /// shared across the two, CT02 against editable rows, then the month range.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            row.SetColumnError(row.Table.Columns["CT03"], ""); //lueong
            row.SetColumnError(row.Table.Columns["Ma"], "");
            row.SetColumnError(row.Table.Columns["CT02"], "");
            row.SetColumnError(row.Table.Columns["CT10"], "");
            bool isThanhCong = true;
            if (CheckEnumD02TS.IsColumnEdit(row))
            {
                // Only when Ma is filled and the changed column is not CT03: an empty CT03 or a
                // value <= 0 sets the salary error. Example: Ma "A" with an empty CT03 fails after
                // a change to CT02, but while CT03 itself is being edited the row falls through to
                // the checks below.
                if (!string.IsNullOrEmpty(row["Ma"].ToString()) && column1.ColumnName != "CT03" && (!(row["CT03"] != null && !string.IsNullOrEmpty(row["CT03"].ToString().Trim())) || (double) row["CT03"] <= 0))
                {
                    row.SetColumnError(row.Table.Columns["CT03"], TextMessage.MSG_ERROR_LUONG);
                    isThanhCong = false;
                }
                else if (row["Ma"] != null && !string.IsNullOrEmpty(row["Ma"].ToString().Trim()))
                {
                    // These comparisons use the grid's bound table, and the Ma and CT02 conflicts
                    // only pair TangLaoDong rows with GiamLaoDong rows.
                    var dt = (DataTable)ugDanhSach.DataSource;
                    if (dt.AsEnumerable().Any(c => c.Field<string>("Ma") == row["Ma"].ToString() && (c.Field<int>("STT") == (int)D02TSEnum.GiamLaoDong && ((int)row["STT"] == (int)D02TSEnum.TangLaoDong))))
                    {
                        row.SetColumnError(row.Table.Columns["Ma"], TextMessage.MSG_ERROR_TRUNGGIAM);
                        isThanhCong = false;
                    }
                    else if (dt.AsEnumerable().Any(c => c.Field<string>("Ma") == row["Ma"].ToString() && (c.Field<int>("STT") == (int)D02TSEnum.TangLaoDong && (int)row["STT"] == (int)D02TSEnum.GiamLaoDong)))
                    {
                        row.SetColumnError(row.Table.Columns["Ma"], TextMessage.MSG_ERROR_TRUNGTANG);
                        isThanhCong = false;
                    }
                    else if (dt.AsEnumerable().Any(c => c.Field<string>("CT02") == row["CT02"].ToString() && (c.Field<int>("STT") == (int)D02TSEnum.TangLaoDong && (int)row["STT"] == (int)D02TSEnum.GiamLaoDong)))
                    {
                        row.SetColumnError(row.Table.Columns["CT02"], TextMessage.MSG_ERROR_TRUNGGIAM_SOBHXH);
                        isThanhCong = false;
                    }
                    else
                    {
                        // Compares CT02 against every editable row of the bound table and stops
                        // straight away, skipping the date check.
                        if (dt.AsEnumerable().Any(c => c.Field<string>("CT02") == row["CT02"].ToString() && CheckEnumD02TS.IsColumnEdit(c.Field<int>("STT")) && CheckEnumD02TS.IsColumnEdit((int)row["STT"])))
                        {
                            row.SetColumnError(row.Table.Columns["Ma"], TextMessage.MSG_ERROR_DATRUNG);
                            isThanhCong = false;
                            return isThanhCong;
                        }

                        // Dates are compared by year and month only. Example: month 5 to month 4
                        // of the same year fails, while day 20 to day 1 of the same month passes.
                        if (!row["CT09"].ToString().StrIsNullOrEmpty() && !row["CT10"].ToString().StrIsNullOrEmpty())
                        {
                            var from = (DateTime)row["CT09"];
                            var to = (DateTime)row["CT10"];
                            if ((from.Year == to.Year && from.Month > to.Month) || from.Year > to.Year)
                            {
                                row.SetColumnError(row.Table.Columns["CT10"], "'Đến tháng' sau hoặc đồng thời với 'Từ tháng'");
                                isThanhCong = false;
                            }
                        }
                    }
                }
            }
            return isThanhCong;
        }

        /// <summary>
        /// Inserts a blank row right after the active editable row and copies its STT, so the new
        /// row joins the same section. It then renumbers, refreshes the Ma lists and opens the new
        /// row's Ma cell for editing. Nothing happens on a heading row or when no row is active.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if ((ugDanhSach.ActiveRow != null && CheckEnumD02TS.IsColumnEdit(ugDanhSach.ActiveRow)) || (ugDanhSach.ActiveCell != null && CheckEnumD02TS.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                var activeRowIdx = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (activeRowIdx == -1) return;
                var curr = ugDanhSach.Rows[activeRowIdx];
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var row = _tableNhanSu.NewRow();
                row["STT"] = curr.Cells["STT"].Value;
                _tableNhanSu.Rows.InsertAt(row, activeRowIdx + 1);
                // Rebinding, UpdateData and Update commit pending cell edits and repaint before
                // Stt walks the grid rows.
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                Stt();
                AddValueListNhanSu();
                ugDanhSach.ActiveCell = ugDanhSach.Rows[activeRowIdx + 1].Cells["Ma"];
                ugDanhSach.Rows[activeRowIdx + 1].Cells["Ma"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }

        }

        /// <summary>
        /// When only _lstNhanSus is set (the two other lists null and it is not empty), one
        /// column-wide Ma list with Suggest is used. Otherwise each editable row with an STT gets a
        /// per-cell list, and the column switches to SuggestAppend.
        /// </summary>
        private void AddValueListNhanSu()
        {
            var bands = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstNhanSus != null && _lstNhanSuBenGiams == null && _lstNhanSuBenTang == null && _lstNhanSus.Count > 0)
            {
                bands.Columns["Ma"].ValueList = CreateValueList(_lstNhanSus);
                bands.Columns["Ma"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                bands.Columns["Ma"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                var valueListNs = CreateValueList(_lstNhanSus);
                var valueListBenTang = CreateValueList(_lstNhanSuBenTang);
                var valueListBenGiam = CreateValueList(_lstNhanSuBenGiams);
                foreach (var row in ugDanhSach.Rows)
                {
                    if (!CheckEnumD02TS.IsColumnEdit(row)) continue;
                    if (string.IsNullOrEmpty(row.Cells["STT"].Value.ToString())) continue;
                    // The cast relies on STT holding a D02TSEnum value. Rows whose kind is not
                    // listed below keep the column-level list.
                    var enumdd = (D02TSEnum)row.Cells["STT"].Value;
                    switch (enumdd)
                    {
                        case D02TSEnum.TangLaoDong:
                        case D02TSEnum.TangLaoDongMucDong:
                        case D02TSEnum.TangLaoDongBHTN:
                        case D02TSEnum.TangLaoDongBHYT:
                            row.Cells["Ma"].ValueList = valueListNs;
                            break;
                        case D02TSEnum.GiamLaoDong:
                        case D02TSEnum.GiamLaoDongBHTN:
                        case D02TSEnum.GiamLaoDongBHYT:
                        case D02TSEnum.GiamLaoDongMucDong:
                            row.Cells["Ma"].ValueList = valueListNs;
                            break;
                    }
                }
                bands.Columns["Ma"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                bands.Columns["Ma"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }

        private void LocDuLieu()
        {
            try
            {
                // Reads the kykekhai for IdRef. Failures are shown, not thrown, so LoadDetail goes
                // on to bind the grid.
                nhibernateCor.Domain.kykekhai kk = _ikykekhaiService.Getbykey(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Each person becomes one item, with Ma as the stored value and Ten as the displayed text.
        /// A null list gives an empty ValueList, so callers can pass lists that were never set.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            ValueList valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (var hosonhansu in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(hosonhansu.Ma, hosonhansu.Ten);
                }
            }
            return valueList;
        }

        /// <summary>
        /// Only when no detail rows were loaded, inserts one row per person before each TangLaoDong
        /// row (from _lstNhanSuBenTang) and before each GiamLaoDong row (from _lstNhanSuBenGiams),
        /// filled through Fill_Data. i moves past each insert so it keeps pointing at the section
        /// row. Example: section row at 3 and two people gives inserts at 3 and 4, with the section
        /// row and i both at 5.
        /// </summary>
        private void Fill_All_Data()
        {
            if (_lstHsD05TSDT == null)
            {
                for (var i = 0; i < _tableNhanSu.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i]["STT"].ToString()) && (D02TSEnum)_tableNhanSu.Rows[i]["STT"] == D02TSEnum.TangLaoDong)
                    {
                        if (_lstNhanSuBenTang != null && _lstNhanSuBenTang.Count > 0)
                        {
                            foreach (var nhansu in _lstNhanSuBenTang)
                            {
                                DataRow r = _tableNhanSu.NewRow();
                                r["STT"] = _tableNhanSu.Rows[i]["STT"];
                                r["Ma"] = nhansu.Ma;
                                r.Fill_Data(nhansu, MapTableName);
                                _tableNhanSu.Rows.InsertAt(r, i);
                                i++;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i]["STT"].ToString()) && (D02TSEnum)_tableNhanSu.Rows[i]["STT"] == D02TSEnum.GiamLaoDong)
                    {
                        if (_lstNhanSuBenGiams != null && _lstNhanSuBenGiams.Count > 0)
                        {
                            foreach (var nhansu in _lstNhanSuBenGiams)
                            {
                                if (_lstHsD05TSDT == null)
                                {
                                    DataRow r = _tableNhanSu.NewRow();
                                    r["STT"] = _tableNhanSu.Rows[i]["STT"];
                                    r["Ma"] = nhansu.Ma;
                                    r.Fill_Data(nhansu, MapTableName);
                                    _tableNhanSu.Rows.InsertAt(r, i);
                                }
                                i++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums CT03 and CT11 over TangLaoDong and TangLaoDongMucDong rows and writes the sums into
        /// the first TangTieuDeLaoDong row, with DBNull for a zero sum. With editGrid true it only
        /// runs when the active cell is CT03 or CT11, and InitializeLayout passes false to force
        /// it. Example: salaries 5000000, 3000000 and an empty cell give 8000000.
        /// </summary>
        private void TinhCongTang(bool editGrid = true)
        {
            var acCell = ugDanhSach.ActiveCell;
            if (!editGrid || (acCell != null && (acCell.Column.Key == "CT03" || acCell.Column.Key == "CT11")))
            {
                double tienW = 0;
                double tienBH = 0;
                for (int j = 0; j < _tableNhanSu.Rows.Count; j++)
                {
                    if (!CheckEnumD02TS.IsColumnEdit(_tableNhanSu.Rows[j])) continue;
                    var intColumn = (D02TSEnum)_tableNhanSu.Rows[j]["STT"];
                    if (intColumn == D02TSEnum.TangLaoDong || intColumn == D02TSEnum.TangLaoDongMucDong)
                    {
                        tienW += string.IsNullOrEmpty(_tableNhanSu.Rows[j]["CT03"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[j]["CT03"].ToString());
                        tienBH += string.IsNullOrEmpty(_tableNhanSu.Rows[j]["CT11"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[j]["CT11"].ToString());
                    }
                }

                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    // Equals on the boxed value matches because STT is an int column; a DBNull STT
                    // never matches.
                    if (row["STT"].Equals((int)D02TSEnum.TangTieuDeLaoDong))
                    {
                        row["CT03"] = (tienW == 0 ? DBNull.Value : (object)(double)tienW);
                        row["CT11"] = (tienBH == 0 ? DBNull.Value : (object)(double)tienBH);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Same as TinhCongTang for GiamLaoDong and GiamLaoDongMucDong rows, written into
        /// GiamTieuDeLaoDong. Rows with an empty STT are skipped, and every matching total row is
        /// written, not just the first.
        /// </summary>
        private void TinhCongGiam(bool editGrid = true)
        {
            var acCell = ugDanhSach.ActiveCell;
            if (!editGrid || (acCell != null && (acCell.Column.Key == "CT03" || acCell.Column.Key == "CT11")))
            {
                double tienW = 0;
                double tienBH = 0;
                for (int j = 0; j < _tableNhanSu.Rows.Count; j++)
                {
                    if (!CheckEnumD02TS.IsColumnEdit(_tableNhanSu.Rows[j]) || string.IsNullOrEmpty(_tableNhanSu.Rows[j]["STT"].ToString())) continue;
                    var intColumn = (D02TSEnum)_tableNhanSu.Rows[j]["STT"];
                    if (intColumn == D02TSEnum.GiamLaoDong || intColumn == D02TSEnum.GiamLaoDongMucDong)
                    {
                        tienW += string.IsNullOrEmpty(_tableNhanSu.Rows[j]["CT03"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[j]["CT03"].ToString());
                        tienBH += string.IsNullOrEmpty(_tableNhanSu.Rows[j]["CT11"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[j]["CT11"].ToString());
                    }
                }

                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    if (row["STT"].Equals((int)D02TSEnum.GiamTieuDeLaoDong))
                    {
                        row["CT03"] = (tienW == 0 ? DBNull.Value : (object)(double)tienW);
                        row["CT11"] = (tienBH == 0 ? DBNull.Value : (object)(double)tienBH);
                    }
                }

            }
        }

        /// <summary>
        /// Imports sheet rows read by FrmReadExcel against GetTable's columns, then rebuilds the
        /// table in template order. mapHelp pairs each heading STT with the STT that closes its
        /// block in the sheet. When the template just before an editable template is such a
        /// heading, the sheet rows between that heading and its closing STT are added to the
        /// section. The template row is then appended, and any current rows are either kept or
        /// queued for deletion.
        /// </summary>
        public void NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel(EnumDm.D05TS, "");
            if (frm.ShowDialog(GetTable().Columns, 2, new[] { "IdRef" }) == DialogResult.OK)
            {
                try
                {
                    var result = frm.Table;
                    var d05TsAddNew = frm.AddNew;
                    var mapHelp = new Dictionary<D02TSEnum, D02TSEnum>() { { D02TSEnum.TangTieuDeLaoDong, D02TSEnum.TangTieuDeMucDong }, { D02TSEnum.TangTieuDeMucDong, D02TSEnum.CongTang }, { D02TSEnum.GiamTieuDeLaoDong, D02TSEnum.GiamTieuDeMucDong }, { D02TSEnum.GiamTieuDeMucDong, D02TSEnum.CongGiam } };

                    if (frm.Table.Rows.Count <= 0)
                    {
                        MessageBox.Show(@"Không có dữ liệu từ Excel", @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    _tableNhanSu = GetTable();
                    if (result != null)
                    {
                        var dt = (DataTable)ugDanhSach.DataSource;
                        var lstAll_hs_D05TSdt = _hsD05TSDTSrv.GetAll_hs_D05TSdt_ByIDRef(-1);
                        if (lstAll_hs_D05TSdt != null && lstAll_hs_D05TSdt.Count > 0)
                        {
                            for (int i = 0; i < lstAll_hs_D05TSdt.Count; i++)
                            {
                                var hsDanhSachKhenElbevoDt = lstAll_hs_D05TSdt[i];
                                D02TSEnum dsTsEnum = (D02TSEnum)hsDanhSachKhenElbevoDt.STT;
                                if (CheckEnumD02TS.IsColumnEdit(dsTsEnum))
                                {
                                    // i > 1 means the first two templates never take imported
                                    // rows.
                                    if (result.Rows.Count > 0 && dt.Rows.Count >= 1 && i > 1 &&
                                        mapHelp.ContainsKey((D02TSEnum)lstAll_hs_D05TSdt[i - 1].STT))
                                    {
                                        for (int j = 0; j < result.Rows.Count; j++)
                                        {
                                            if (string.IsNullOrEmpty(result.Rows[j]["STT"].ToString())) continue;
                                            var d02TSEnumExcel = (D02TSEnum)result.Rows[j]["STT"];
                                            if (mapHelp.ContainsKey(d02TSEnumExcel) && (int)d02TSEnumExcel == lstAll_hs_D05TSdt[i - 1].STT)
                                            {

                                                // k stops one short of the last sheet row, so that
                                                // row is never imported. Example: sheet rows
                                                // heading, a, b, closing give a and b, then the loop
                                                // stops at the closing row.
                                                for (int k = j + 1; k < result.Rows.Count - 1; k++)
                                                {
                                                    if (mapHelp.Any(c => c.Key == d02TSEnumExcel && !string.IsNullOrEmpty(result.Rows[k]["STT"].ToString()) && c.Value == (D02TSEnum)result.Rows[k]["STT"]))
                                                    {
                                                        j = k - 1;
                                                        break;
                                                    }
                                                    var row = _tableNhanSu.NewRow();
                                                    foreach (DataColumn col in row.Table.Columns)
                                                    {
                                                        row[col.ColumnName] = result.Rows[k][col.ColumnName];
                                                    }
                                                    // Imported rows take the current template's STT,
                                                    // whatever STT the sheet had, and rows without Ma
                                                    // are dropped.
                                                    row["STT"] = dsTsEnum;
                                                    if (!string.IsNullOrEmpty(row["Ma"].ToString())) _tableNhanSu.Rows.InsertAt(row, _tableNhanSu.Rows.Count);
                                                }

                                                break;
                                            }
                                        }
                                    }

                                    // In add-new mode, the existing rows of this section are kept
                                    // and added after the rows added so far.
                                    if (d05TsAddNew && dt.AsEnumerable().Any(c => !string.IsNullOrEmpty(c.Field<D02TSEnum>("STT").ToString()) && c.Field<D02TSEnum>("STT") == dsTsEnum) && dt.Rows.Count >= 1)
                                    {

                                        foreach (DataRow row in
                                            dt.AsEnumerable().Where(c => !string.IsNullOrEmpty(c.Field<D02TSEnum>("STT").ToString()) && c.Field<D02TSEnum>("STT") == dsTsEnum)
                                                .CopyToDataTable().Rows)
                                        {
                                            DataRow newRow = _tableNhanSu.NewRow();
                                            foreach (DataColumn col in newRow.Table.Columns)
                                            {
                                                newRow[col.ColumnName] = row[col.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(newRow["Ma"].ToString())) _tableNhanSu.Rows.InsertAt(newRow, _tableNhanSu.Rows.Count);
                                        }
                                    }
                                }
                                // The template row is appended after the imported and kept rows of
                                // its section.
                                DataRow r = _tableNhanSu.CreateRow<hs_D05TS_dt>(hsDanhSachKhenElbevoDt);
                                r["IdRef"] = 0;
                                _tableNhanSu.Rows.Add(r);
                            }
                        }

                        // In replace mode every current row with a positive IdRef is queued, so
                        // SaveDetail deletes it.
                        if (!d05TsAddNew)
                        {
                            foreach (var row in dt.Rows)
                            {
                                if (((DataRow)row)["IdRef"] != null && (int)((DataRow)row)["IdRef"] > 0)
                                {
                                    IdDelete.Add((int)((DataRow)row)["IdRef"]);
                                }
                            }
                        }

                        // Rebinding raises InitializeLayout, and Stt renumbers and styles the
                        // rebuilt table.
                        ugDanhSach.DataSource = _tableNhanSu;
                        Stt();
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }

        public void FileMau()
        {
            // Extracts the embedded sample workbook to the application's temp folder through
            // SaveAndRunFileEmbedded.
            FormatProcess.SaveAndRunFileEmbedded("HoSoKeKhai.HoSo05.XML_Mau.xlsx", "XML_Mau.xlsx",
                                                 ApplicationInfo.Folders.Temp, null);
        }
        #endregion

        #region Event

        /// <summary>
        /// Sets CheckDelete once any cell other than CT00 changes, so SaveDetail re-sends the row.
        /// CT00 is left out because Stt rewrites it on every renumber, which would otherwise flag
        /// every row. Setting CheckDelete raises this event again, but the value is then already
        /// true, so nothing more happens.
        /// </summary>
        void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && e.Cell.Column.Key != "CT00" && !string.IsNullOrEmpty(e.Cell.Row.Cells["CheckDelete"].Value.ToString()) && !((bool)e.Cell.Row.Cells["CheckDelete"].Value))
                    e.Cell.Row.Cells["CheckDelete"].Value = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            // Each total method decides for itself whether the active cell is CT03 or CT11.
            TinhCongTang();
            TinhCongGiam();
        }

        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                // IdRef, STT, CheckDelete, CT01 and CT13 are bookkeeping columns and stay hidden.
                band.Columns["IdRef"].Hidden = true;
                band.Columns["STT"].Hidden = true;
                band.Columns["CheckDelete"].Hidden = true;
                band.Columns["CT00"].MinWidth = 50;
                band.Columns["CT00"].MaxWidth = 50;
                band.Columns["Ma"].MinWidth = 150;
                band.Columns["Ma"].MaxWidth = 150;
                band.Columns["CT01"].Hidden = true;
                band.Columns["CT13"].Hidden = true;
                // CT00 is only written by Stt and ugDanhSach_AfterRowsDeleted, so its cells are
                // disabled.
                band.Columns["CT00"].CellActivation = Activation.Disabled;
                band.Columns["CT00"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["CT00"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                band.Columns["CT03"].FormatTien();
                band.Columns["CT11"].FormatTien();
                // CT00, Ma and CT02 headers stay fixed while the grid scrolls sideways.
                band.Columns["CT00"].Header.Fixed = true;
                band.Columns["Ma"].Header.Fixed = true;
                band.Columns["CT02"].Header.Fixed = true;
                band.Columns["CT02"].FormatSoDinhDanh();

                ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                // The Ma lists are refreshed on every rebind, because per-cell lists belong to the
                // old rows.
                AddValueListNhanSu();
                band.Columns["CT12"].PerformAutoResize();
                BaseClass.FixGrid(ugDanhSach, false, false);
                band.Columns["CT09"].FormatThangNam();
                band.Columns["CT10"].FormatThangNam();

                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle =
                    RowSelectorNumberStyle.RowIndex;
                band.Columns[_mapName.NameProperty((c) => c.CT14)].ValueList =
                    CaseClass.Vlstdm_phuonganAlls();
                band.Columns[_mapName.NameProperty((c) => c.CT14)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty((c) => c.CT19)].ValueList =
                    CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty((c) => c.CT19)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty((c) => c.CT18)].FormatThangNam();
                // false forces both totals whatever cell is active, so headings show sums as soon
                // as data is bound.
                TinhCongTang(false);
                TinhCongGiam(false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Renumbers CT00 the way Stt does. When a heading other than TangTieuDe, GiamTieuDe,
        /// CongTang or CongGiam is followed by another non-editable row, it inserts a row after the
        /// heading with the heading's STT plus one, so the section keeps an editable row. Example:
        /// heading STT 5 followed by a heading gives a new row with STT 6 at the next index, and i
        /// skips past it.
        /// </summary>
        void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                var count = ugDanhSach.Rows.Count;
                if (count <= 0) return;
                var temp = 0;
                string ma = string.Empty;
                // The loop stops one short of the last row, so Rows[row.Index + 1] below stays in
                // range.
                for (var i = 0; i < ugDanhSach.Rows.Count - 1; i++)
                {
                    var row = ugDanhSach.Rows[i];
                    string ma1 = row.Cells["CT00"].Value.ToString();
                    if (CheckEnumD02TS.IsColumnEdit(row))
                    {
                        row.Cells["CT00"].Value = string.Format(@"{0}{1}", ma, (++temp).ToString());
                    }
                    else
                    {
                        temp = 0;
                        ma = ma1;
                        foreach (var cell in row.Cells)
                        {
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = System.Drawing.Color.PowderBlue;
                        }
                        if (!string.IsNullOrEmpty(row.Cells["STT"].Value.ToString()) && ((D02TSEnum)row.Cells["STT"].Value != D02TSEnum.TangTieuDe && (D02TSEnum)row.Cells["STT"].Value != D02TSEnum.GiamTieuDe && (D02TSEnum)row.Cells["STT"].Value != D02TSEnum.CongTang && (D02TSEnum)row.Cells["STT"].Value != D02TSEnum.CongGiam)
                            && !CheckEnumD02TS.IsColumnEdit(ugDanhSach.Rows[row.Index + 1]))
                        {
                            // AddNew appends at the end, so the row is moved to just after the
                            // heading.
                            var rowNext = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                            rowNext.Cells["STT"].Value = (int)row.Cells["STT"].Value + 1;
                            rowNext.Cells["CT00"].Value = string.Format(@"{0}{1}", ma, (++temp).ToString());
                            rowNext.ParentCollection.Move(rowNext, row.Index + 1);
                            i++;
                        }
                    }
                }

                AddValueListNhanSu();
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs before the proposed value is stored, so the checks see the old value;
        /// table_ColumnChanged repeats them once the value is in place.
        /// </summary>
        void OnTableCellValueChanging(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        void OnTableRowChanging(object sender, DataRowChangeEventArgs e)
        {
            // Passing STT as the changed column keeps the salary check active for row-level
            // changes.
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["STT"]);
        }

        void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // SaoChep reads the rows to copy from the database using the IdRef chosen in the
                // dialog.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString())
                    && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                // Replaces the grid's data-error text by column position: index 10 gets
                // MSG_ERROR_MLX, index 3 gets the social-insurance-number message, and the generic
                // received-data text becomes the edit-grid message.
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = TextMessage.MSG_ERROR_MLX;
                }

                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = TextMessage.MSG_ERROR_SOBHXH;
                }

                if (e.ErrorText == TextMessage.DATA_ERROR_RECIEVED)
                {
                    e.ErrorText = TextMessage.MSG_VALIDATE_EDIT_GRID;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

    }
}
