/*
 * A WinForms user control that edits the rows stored for one declaration, identified by the
 * numeric IdRef, in an Infragistics grid bound to a DataTable that GetTable builds. LoadData first
 * caches the company's staff records in _nhansu and then lets LoadDetail fill the table from the
 * hs_D60TS_595 service. Assigning the table raises InitializeLayout, which builds the staff-code
 * combo only if _nhansu is already filled. Grid events mark edited rows, copy staff data into a
 * row when a code is chosen, and narrow the hospital list to the row's province. Copying, Excel
 * import and data linking add rows to the grid without saving and clear issaved; SaveDetail
 * inserts rows whose ID is 0 or less, updates edited rows, and sets issaved, which
 * Declaration_ExportExcel requires.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class D60TS_595 : FunctionControlHasGrid
    {
        private readonly Idm_tinhService _tinhSrv;
        private readonly Ihs_D60TS_595Service _hsD60Srv;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        /// <summary>
        /// Staff records of the logged-in company, filled by LocDuLieu; null until then. The
        /// ItemCode combo and the lookup in AfterExitEditMode both read it.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        /// <summary>
        /// Reused by linkdata to hold the first record found for each linked code.
        /// </summary>
        private ns_hosonhansu ns;
        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        /// <summary>
        /// Hospitals of the active row's province, recomputed each time a Ma_BV cell is activated.
        /// </summary>
        private List<dm_benhvien> dmBenhVien;
        /// <summary>
        /// Sent to UpdateByID as status 1 when true and 2 when false. SaveTemporary clears it for
        /// one save, and each successful SaveDetail sets it back to true.
        /// </summary>
        private bool check = true;
        /// <summary>
        /// Turns property lambdas into column keys, so GetTable and the grid handlers use the same
        /// key for a property, e.g. c =&gt; c.MaSoBHXH.
        /// </summary>
        private PropertyDefault<hs_D60TS_595> _mapName = new PropertyDefault<hs_D60TS_595>();
        /// <summary>
        /// Snapshot of the stored records from the last load. SaoChep extends or replaces it.
        /// </summary>
        private List<hs_D60TS_595> listBackUp = new List<hs_D60TS_595>();
        private IContainer components = null;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Panel panel2;
        private UltraGrid uG_D60TS;
        private Button button1;

        public D60TS_595()
        {
            InitializeComponent();
            _hsD60Srv = IoC.Resolve<Ihs_D60TS_595Service>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            // This handler is wired here rather than in InitializeComponent. Without it, edits to
            // existing rows never set IsEdit and SaveDetail would skip them.
            uG_D60TS.AfterCellUpdate += uG_D60TS_AfterCellUpdate;
        }

        /// <summary>
        /// Marks the row as edited after any cell change except in STT, so SaveDetail sends rows
        /// with ID &gt; 0 to Update. issaved is cleared for every update, STT included, so export
        /// is refused until the next save.
        /// </summary>
        void uG_D60TS_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && e.Cell.Column.Key != "STT")
                {
                    // A DBNull cell gives an empty string from ToString, so the bool cast below
                    // only runs when the cell holds a value.
                    if (!String.IsNullOrEmpty(e.Cell.Row.Cells["IsEdit"].Value.ToString()))
                    {
                        if (!((bool)e.Cell.Row.Cells["IsEdit"].Value))
                        {
                            e.Cell.Row.Cells["IsEdit"].Value = true;
                        }
                    }
                }
                issaved = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.FrmUserControl.D60TS_EXCEL.xlsx", "D60TS_EXCEL.xls", "Excel 97 - 2003 Workbook 12.0", new[] { "Excel" });
        }


        #region Buttons



        /// <summary>
        /// Exports the records stored for IdRef, read from the service rather than the grid, so
        /// unsaved edits are never written. The export runs only when stored rows exist and issaved
        /// is true; otherwise the no-data error is shown.
        /// </summary>
        public override void Declaration_ExportExcel()
        {
            try
            {
                var success = false;
                var list = _hsD60Srv.GetAll_ByIDRef(int.Parse(IdRef)).ToList();
                if (list.Count > 0 && issaved)
                {
                    var sfdlg = new SaveFileDialog();
                    sfdlg.Filter = "Microsoft Excel 97-2003 Workbook (*.xls)|*.xls";
                    sfdlg.FileName = "D60TS_EXCEL.xls";
                    sfdlg.FilterIndex = 2;
                    sfdlg.RestoreDirectory = true;
                    if (sfdlg.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates or truncates the chosen file and it is closed at once,
                        // so the path exists before the exporter writes to it.
                        var fileStream = sfdlg.OpenFile();
                        if (fileStream != null) fileStream.Close();
                        ZThreadLoadingFrm.ShowForm("Đang xuất ra Excel...");
                        success = ExcelExporter.D60_ExportExcel(sfdlg.FileName, list);
                        // A further file is written into the folder of the export, whether or not
                        // the export succeeded.
                        BaseClass.SaveFileDanhMucHanhChinh(Path.GetDirectoryName(sfdlg.FileName));
                        if (success) ZMessageNotify.Ok("Xuất ra Excel thành công.");
                        else ZMessageNotify.OkError("Xuất ra Excel không thành công.");
                    }
                }
                else
                {
                    ZMessageNotify.OkError("Không có dữ liệu để xuất ra Excel.");
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // Closes the loading form on success, failure or exception. The check covers the
                // cases where it was never shown, such as a cancelled dialog or no data.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// Counts stored rows, not grid rows. int.Parse throws when IdRef is null or not numeric.
        /// </summary>
        public bool IsHasData()
        {
            return _hsD60Srv.GetAll_ByIDRef(int.Parse(IdRef)).Count > 0;
        }

        #endregion

        #region Method
        /// <summary>
        /// Loads the declaration period and the company's staff. When the service returns null,
        /// _nhansu keeps its previous value. Exceptions are shown and swallowed, so LoadData still
        /// goes on to LoadDetail.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                var kk = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var nhansu = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (nhansu != null) _nhansu = nhansu.ToList();
                if (kk != null)
                {
                    var loai = kk.Loai;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The order matters: _nhansu must be filled before LoadDetail assigns the grid's
        /// DataSource, because the InitializeLayout that this raises builds the staff combo only
        /// from a non-empty _nhansu.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LocDuLieu();
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Builds the empty table the grid binds to. Column order must match the positional
        /// Rows.Add calls in LoadDetail and SaoChep: ID, STT, ItemCode, MaSoBHXH, NgaySinh,
        /// GioiTinh, TuThang, DenThang, MaTinh_BV, Ma_BV, GhiChu, IsEdit. Counter a numbers the
        /// captions, so STT gets "Cột 1 (A)" and GhiChu gets "Cột 10 (K)".
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            var a = 0;
            var col = dt.Columns.Add(("ID"), typeof(int));
            col.DefaultValue = 0;
            col = dt.Columns.Add(("STT"), typeof(string));
            col.Caption = ("Cột " + ++a + " (A)");
            // Receives HoTen when rows are loaded or copied, and the staff code Ma when rows come
            // from linking, so it may hold either kind of value.
            col = dt.Columns.Add(("ItemCode"), typeof(string));
            col.Caption = ("Cột " + ++a + " (B)");
            // Map_Property ties the column to a staff-record property through Map_Column. TuThang,
            // DenThang and GhiChu get no such mapping.
            DataTableProcess.Map_Property(col, Map_Column, m => m.HovaTen);
            col = dt.Columns.Add(_mapName.NameProperty(c => c.MaSoBHXH), typeof(string));
            col.Caption = ("Cột " + ++a + " (C)");
            DataTableProcess.Map_Property(col, Map_Column, m => m.MaSoBHXH);
            col = dt.Columns.Add(_mapName.NameProperty(c => c.NgaySinh), typeof(DateTime));
            col.Caption = ("Cột " + ++a + " (D)");
            DataTableProcess.Map_Property(col, Map_Column, m => m.NgaySinh);
            col = dt.Columns.Add(_mapName.NameProperty(c => c.GioiTinh), typeof(int));
            col.Caption = ("Cột " + ++a + " (E)");
            DataTableProcess.Map_Property(col, Map_Column, m => m.GioiTinh);
            col = dt.Columns.Add(_mapName.NameProperty(c => c.TuThang), typeof(string));
            col.Caption = ("Cột " + ++a + " (F)");
            col = dt.Columns.Add(_mapName.NameProperty(c => c.DenThang), typeof(string));
            col.Caption = ("Cột " + ++a + " (G)");
            col = dt.Columns.Add(_mapName.NameProperty(c => c.MaTinh_BV), typeof(string));
            col.Caption = ("Cột " + ++a + " (H)");
            DataTableProcess.Map_Property(col, Map_Column, m => m.TinhThanhNoiKCB);
            col = dt.Columns.Add(_mapName.NameProperty(c => c.Ma_BV), typeof(string));
            col.Caption = ("Cột " + ++a + " (I)");
            DataTableProcess.Map_Property(col, Map_Column, m => m.NoiKhamChuaBenh);
            col = dt.Columns.Add(_mapName.NameProperty(c => c.GhiChu), typeof(string));
            col.Caption = ("Cột " + ++a + " (K)");
            // Defaults to false so new and freshly loaded rows count as unedited until
            // AfterCellUpdate sets the flag.
            col = dt.Columns.Add(("IsEdit"), typeof(Boolean));
            col.DefaultValue = false;
            return dt;
        }

        /// <summary>
        /// Returns true when any row has an error. An empty grid, or one where every HoTen cell is
        /// blank, returns true at once without checking rows.
        /// </summary>
        public override bool ValidateData()
        {
            // Commits the cell still being edited to the DataTable before the rows are read.
            uG_D60TS.UpdateData();
            if (uG_D60TS.Rows.Count == 0 || uG_D60TS.Rows.All(c => c.Cells[_mapName.NameProperty(m => m.HoTen)].Value.ToString().Trim() == string.Empty))
            {
                return true;
            }
            var check = false;
            var hasError = false;
            foreach (DataRow item in ((DataTable)uG_D60TS.DataSource).Rows)
            {
                // Clears marks from the previous run, so rows that have been corrected lose their
                // errors.
                item.ClearErrors();
                check = false;
                if (!string.IsNullOrEmpty(item[_mapName.NameProperty(m => m.HoTen)].ToString()))
                {
                    if (regexHoTen.IsMatch(item[_mapName.NameProperty(m => m.HoTen)].ToString()))
                    {
                        item.SetColumnError(item.Table.Columns[_mapName.NameProperty(m => m.HoTen)], AlertResource.Warning_SpecialCharField);
                        check = true;
                    }
                }
                // A non-blank MaSoBHXH whose length is not exactly 10 is flagged: "123456789" (9
                // characters) fails and a blank value passes. The blank test trims but the length
                // test does not, so " 123456789" has length 10 and passes.
                if (item[_mapName.NameProperty(m => m.MaSoBHXH)] != null && !String.IsNullOrEmpty(item[_mapName.NameProperty(m => m.MaSoBHXH)].ToString().Trim()) && item[_mapName.NameProperty(m => m.MaSoBHXH)].ToString().Length != 10)
                {
                    item.SetColumnError(item.Table.Columns[_mapName.NameProperty(m => m.MaSoBHXH)], "Mã số BHXH phải đủ 10 số.");
                    check = true;
                }
                // A row with any failed column also gets a row error, and hasError stays true from
                // then on.
                if (check)
                {
                    hasError = true;
                    item.RowError = AlertResource.Waring_RowHasError;
                }
            }
            return hasError;
        }

        /// <summary>
        /// Rebuilds the grid from the store. Before display, any stored row whose HoTen contains
        /// "Mã NV: " and equals no staff Ma is deleted from the store. When IdRef is null the
        /// method returns before DataSource is set, so the grid keeps its old table.
        /// </summary>
        protected override void LoadDetail()
        {
            var dt = GetTable();
            try
            {

                var stt = 1;
                if (IdRef == null) return;
                var list = _hsD60Srv.GetAll_ByIDRef(int.Parse(IdRef));
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        if (!String.IsNullOrEmpty(item.HoTen))
                        {
                            if (item.HoTen.Contains("Mã NV: "))
                            {
                                var check = false;
                                // The staff list is fetched again for each matching row, and the
                                // whole HoTen must equal Ma exactly.
                                foreach (var ns in _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID))
                                {
                                    if (item.HoTen.Equals(ns.Ma))
                                    {
                                        check = true;
                                        break;
                                    }
                                }
                                if (!check)
                                {
                                    _hsD60Srv.DeleteByMa(item.HoTen);
                                }
                            }
                        }
                        // The foreach keeps walking the list it started with; this reassignment
                        // only changes what the code after the loop sees, so deletions made above
                        // are left out of the display.
                        list = _hsD60Srv.GetAll_ByIDRef(int.Parse(IdRef));
                    }
                }
               
                if (list.Count > 0)
                {
                    listBackUp = list.ToList();
                    foreach (var item in list)
                    {
                        // STT runs 1, 2, 3… in load order. IsEdit starts false, so untouched rows
                        // are not updated on save.
                        dt.Rows.Add(item.ID, stt++, item.HoTen, item.MaSoBHXH, item.NgaySinh,
                            item.GioiTinh, item.TuThang, item.DenThang, item.MaTinh_BV, item.Ma_BV, item.GhiChu, false);
                    }

                }
                uG_D60TS.DataSource = dt;
                // SaveTemporary calls this right after SaveDetail, so issaved ends up false there
                // as well.
                issaved = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Saves with check false, so UpdateByID receives 2, then reloads so inserted rows show
        /// their stored IDs.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
            LoadDetail();
        }

        /// <summary>
        /// Builds one entity per grid row. ID 0 or less goes to Add, ID &gt; 0 with IsEdit goes to
        /// Update, and ID &gt; 0 without IsEdit is skipped. IdDelete is then deleted and the
        /// declaration status updated. On an exception the method returns false, but writes already
        /// made stay in the store.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var insert = new List<hs_D60TS_595>();
                var update = new List<hs_D60TS_595>();
                foreach (UltraGridRow row in uG_D60TS.Rows)
                {
                    var item = new hs_D60TS_595();
                    // A blank ID becomes 0, so the row is treated as new.
                    item.ID = string.IsNullOrEmpty(row.Cells[_mapName.NameProperty(c => c.ID)].Value.ToString()) ? 0 : (int)row.Cells[_mapName.NameProperty(c => c.ID)].Value;
                    item.IdRef = int.Parse(IdRef);
                    item.HoTen = row.Cells[_mapName.NameProperty(c => c.HoTen)].Text.Trim();
                    // The date is written as dd/MM/yyyy whatever the current culture.
                    item.NgaySinh = row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value.IsNullOrEmpty() ? null : ((DateTime)row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    item.GioiTinh = row.Cells[_mapName.NameProperty(c => c.GioiTinh)].Value.IsNullOrEmpty() ? null : row.Cells[_mapName.NameProperty(c => c.GioiTinh)].Value.ToString();
                    // MaSoBHXH, GhiChu and MaTinh_BV go through ToString, so a blank cell is
                    // stored as an empty string, not null.
                    item.MaSoBHXH = row.Cells[_mapName.NameProperty(c => c.MaSoBHXH)].Value.ToString();
                    item.TuThang = row.Cells[_mapName.NameProperty(c => c.TuThang)].Value.IsNullOrEmpty() ? null : row.Cells[_mapName.NameProperty(c => c.TuThang)].Value.ToString();
                    item.DenThang = row.Cells[_mapName.NameProperty(c => c.DenThang)].Value.IsNullOrEmpty() ? null : row.Cells[_mapName.NameProperty(c => c.DenThang)].Value.ToString();
                    item.GhiChu = row.Cells[_mapName.NameProperty(c => c.GhiChu)].Value.ToString();
                    item.MaTinh_BV = row.Cells[_mapName.NameProperty(c => c.MaTinh_BV)].Value.ToString();
                    item.Ma_BV = row.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value.IsNullOrEmpty() ? null : row.Cells[_mapName.NameProperty(c => c.Ma_BV)].Value.ToString();
                    if (item.ID > 0 && (bool)row.Cells["IsEdit"].Value) update.Add(item);
                    else if (item.ID <= 0) insert.Add(item);
                }
                if (insert.Count > 0)
                {
                    foreach (var item in insert)
                    {
                        _hsD60Srv.Add(item);
                    }
                }
                if (update.Count > 0)
                {
                    foreach (var item in update)
                    {
                        _hsD60Srv.Update(item);
                    }
                }
                // Deletes of removed rows run only after all inserts and updates have succeeded.
                _hsD60Srv.Delete(IdDelete);
                issaved = true;
                // Status 1 for a normal save and 2 after SaveTemporary; check is then reset so the
                // next save sends 1 again.
                _ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes every stored row of the declaration; the grid itself is not touched.
        /// </summary>
        protected override bool Delete()
        {
            var success = true;
            try
            {
                _hsD60Srv.DeleteByIdRef(int.Parse(IdRef));

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns true even when removing the row throws.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(uG_D60TS);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// ID 0 makes SaveDetail insert the row; Stt then renumbers the STT column.
        /// </summary>
        protected override bool InsertRow()
        {
            var row = uG_D60TS.DisplayLayout.Bands[0].AddNew();
            row.Cells["ID"].Value = 0;
            Stt();
            return true;
        }

        #endregion


        #region Event

        /// <summary>
        /// Stops the Error event from being raised, and the cell leaves edit mode instead of
        /// keeping focus until the entry is corrected.
        /// </summary>
        void uG_D07TS_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// After an ItemCode edit, the entered value is matched against staff Ma and a match fills
        /// the row through MapTableName. TuThang and DenThang values are replaced with the result
        /// of CaseClass.checkNhapThangNam, and blank values are left as they are.
        /// </summary>
        void uG_D07TS_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                var ma = uG_D60TS.ActiveCell.Value;
                if (uG_D60TS.ActiveCell.Column.Key == "ItemCode")
                {
                    if (_nhansu.Count > 0)
                    {
                        var ns = _nhansu.FirstOrDefault(c => c.Ma == ma.ToString());
                        if (ns != null)
                        {
                            DataTableProcess.Fill_Data(uG_D60TS.Rows[uG_D60TS.ActiveCell.Row.Index], ns, MapTableName);
                        }
                    }
                }
                else if (uG_D60TS.ActiveCell.Column.Key == "TuThang" || uG_D60TS.ActiveCell.Column.Key == "DenThang")
                {
                    if (!String.IsNullOrEmpty(ma.ToString()))
                    {
                        string tmp = CaseClass.checkNhapThangNam(ma.ToString());
                        uG_D60TS.ActiveCell.Value = tmp;
                    }
                        
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Rows are deleted without the grid's confirmation prompt.
        /// </summary>
        private void uG_D07TS_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }


        /// <summary>
        /// Sets column visibility, widths and maximum lengths: HoTen 100, GhiChu 500 and MaSoBHXH
        /// 10. It also attaches value lists. This runs whenever a new DataSource is bound.
        /// </summary>
        void uG_D07TS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns["STT"].CellActivation = Activation.NoEdit;
                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].Width = 200;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].Width = 200;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(c => c.GhiChu)].MaxLength = 500;
                
                band.Columns[_mapName.NameProperty(c => c.Ma_BV)].Width = 250;

                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].MaxLength = 10;
                band.Override.CellAppearance.TextHAlign = HAlign.Center;
                band.Override.CellAppearance.TextVAlign = VAlign.Middle;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

                // The combo is keyed on Ma, so choosing an entry puts the staff code into the
                // cell, which AfterExitEditMode then resolves. Suggestions match anywhere in the
                // text.
                if (_nhansu != null && _nhansu.Count > 0)
                {
                    var dicCombo = new Dictionary<string, ItemCombo>();
                    dicCombo.Add("MA", new ItemCombo
                    {
                        Hidden = false,
                        Caption = "Mã nhân viên/Số phụ cấp"
                    });
                    dicCombo.Add("HOVATEN", new ItemCombo
                    {
                        Hidden = false,
                        Caption = "Họ và tên"
                    });
                    dicCombo.Add("TINHTHANHNOIKCB", new ItemCombo
                    {
                        Hidden = false,
                        Caption = "Tỉnh bệnh viện"
                    });

                    var combo = CaseClass.CreateComboValueList(this, _nhansu, "Ma", "MA", dicCombo);
                    band.Columns[_mapName.NameProperty(c => c.HoTen)].ValueList = combo;
                    band.Columns[_mapName.NameProperty(c => c.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    band.Columns[_mapName.NameProperty(c => c.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                }
                // Applied with a limit of 10, matching MaxLength above.
                FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)], 10);

                band.Columns[_mapName.NameProperty(c => c.GioiTinh)].GetValueListGioiTinh();
                // DropDownValidate requires a value from the list. Ma_BV starts with every
                // hospital; AfterCellActivate narrows it for each row.
                band.Columns[_mapName.NameProperty(c => c.MaTinh_BV)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(c => c.MaTinh_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(c => c.MaTinh_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(c => c.MaTinh_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns[_mapName.NameProperty(c => c.Ma_BV)].ValueList = CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(c => c.Ma_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(c => c.Ma_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(c => c.Ma_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                
                // Pinning both widths to 1 keeps STT in the layout while leaving it practically
                // invisible.
                band.Columns["STT"].MinWidth = 1;
                band.Columns["STT"].MaxWidth = 1;

                uG_D60TS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_D60TS.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
                BaseClass.FixGrid(this.uG_D60TS,true,false);
                band.Columns["ItemCode"].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].CellAppearance.TextHAlign = HAlign.Left;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Copies only when the copy dialog reports isSaoChep. The dialog's IdRef is the target and
        /// IdrefSaoChep the source.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) &&
                    frm.isSaoChep)
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Loads the source declaration's rows with ID 0 and STT 0, so SaveDetail inserts all of
        /// them. With khongXoa true they are added to the current grid rows. With false, the
        /// target's stored rows are deleted at once and the grid shows only the copies. An empty
        /// source only shows a message.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                var dt = GetTable();
                var list = _hsD60Srv.GetAll_ByIDRef(IdRefSaoChep);
                if (list != null && list.Count > 0)
                {
                    if (khongXoa) listBackUp.AddRange(list);
                    else
                    {
                        listBackUp.Clear();
                        // The deletion hits the store immediately, before any save.
                        _hsD60Srv.DeleteByIdRef(IdRef);
                        listBackUp.AddRange(list);
                    }

                    foreach (var item in list)
                    {
                        dt.Rows.Add(0, 0, item.HoTen, item.MaSoBHXH, item.NgaySinh,
                            item.GioiTinh, item.TuThang, item.DenThang, item.MaTinh_BV, item.Ma_BV, item.GhiChu, false);
                    }

                }
                else
                {
                    ZMessageNotify.Ok(AlertResource.Warning_EmptyData);
                    return;
                }
                var tabBackup = (DataTable)uG_D60TS.DataSource;
                // The table has no primary key, so Merge appends the existing grid rows after the
                // copied ones.
                if (khongXoa) dt.Merge(tabBackup);
                uG_D60TS.DataSource = dt;
                issaved = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Closed is subscribed before the modal dialog opens, so the copy runs as the dialog
        /// closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            var frm = new FrmCopyData(loai, idref,kyKeKhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// The reader is given this control's column set. Its AddNew choice is passed negated to
        /// the base NapDuLieu overload, and CapNhatStt then renumbers STT.
        /// </summary>
        public void NapDuLieu()
        {
            var reader = new FrmReadExcel("Excel D60TS");
            if (reader.ShowDialog(GetTable().Columns, 3, "ID") == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(reader.Table, !reader.AddNew, uG_D60TS, "ID");
                    CapNhatStt(uG_D60TS);
                    issaved = false;
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Cell 2 is ItemCode; 0 (ID) is hidden and 1 (STT) is read-only.
        /// </summary>
        public override void FocusElement()
        {
            if (uG_D60TS.Rows.Count() > 0)
            {
                uG_D60TS.Rows[0].Cells[2].Activate();
                uG_D60TS.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        
        /// <summary>
        /// Changing the province blanks the hospital, so a hospital from another province cannot
        /// remain in the row.
        /// </summary>
        void uG_D60TS_CellChange(object sender, CellEventArgs e)
        {
            if(e.Cell.Column.Key == "MaTinh_BV")
            {
                e.Cell.Row.Cells[_mapName.NameProperty(c=>c.Ma_BV)].Value = "";
            }
        }



        /// <summary>
        /// When a Ma_BV cell is activated, its list is limited to hospitals whose ma_tinh equals
        /// the row's MaTinh_BV value. A blank province gives an empty list, so no hospital can be
        /// chosen until a province is set.
        /// </summary>
        void uG_D60TS_AfterCellActivate(object sender, EventArgs e)
        {
            var emptyList = new ValueList();
            if (uG_D60TS.ActiveCell.Column.Key == "Ma_BV")
            {
                var temp = uG_D60TS.ActiveCell.Row.Cells[_mapName.NameProperty(c=>c.MaTinh_BV)].Text.ToString();
                if(temp == "")
                {
                    uG_D60TS.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.Ma_BV)].ValueList = emptyList;
                }
                else
                {
                    dmBenhVien = CaseClass.Lstdm_benhviens.Where(c => c.ma_tinh == uG_D60TS.ActiveCell.Row.Cells["MaTinh_BV"].Value.ToString()).ToList();
                    uG_D60TS.ActiveCell.Row.Cells["Ma_BV"].ValueList =  CaseClass.Vlstdm_benhvienAlls2(dmBenhVien);
                }
                
            }
        }



        /// <summary>
        /// The link dialog is modal and returns before the loading form is shown. The finally block
        /// closes the loading form even on error, while Dispose runs only on success.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                var  frmLinkDataHSNS = new FrmLinkDataHSNS_BangKe();
                frmLinkDataHSNS.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang thực hiện liên kết dữ liệu...", ParentForm.Handle);
                linkdata(frmLinkDataHSNS);
                frmLinkDataHSNS.Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// For each non-empty code, the first staff record found is appended as a new row. Its ID
        /// takes the column default 0 and IsEdit false, so SaveDetail inserts it. STT and GhiChu
        /// are left unset, and codes with no record are skipped.
        /// </summary>
        private void linkdata(FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {
                var listmann = frmLinkDataHSNS_BangKe.listhsns;
                var i = 0;
                var dt = new DataTable();

                dt = (DataTable)uG_D60TS.DataSource;

                if (listmann.Count > 0)
                {
                    foreach (var item in listmann)
                    {
                        if (item != null && !String.IsNullOrEmpty(item))
                        {
                            var nss = _nsHosonhansuSrv.GetNVbyMa(item.ToString());
                            if (nss != null)
                            {
                                ns = nss.ToList().FirstOrDefault();
                                if (ns != null)
                                {
                                    var tbl = dt.NewRow();
                                    tbl["ItemCode"] = ns.Ma;
                                    tbl[_mapName.NameProperty(c => c.MaSoBHXH)] = ns.MaSoBHXH;
                                    // NgaySinh is a DateTime column, so an empty birth date
                                    // becomes DBNull.
                                    tbl[_mapName.NameProperty(c => c.NgaySinh)] = ns.NgaySinh.IsNotNullOrEmpty() ? ns.NgaySinh : (object)DBNull.Value;
                                    tbl[_mapName.NameProperty(c => c.GioiTinh)] = ns.GioiTinh;
                                    tbl[_mapName.NameProperty(c => c.MaTinh_BV)] = ns.TinhThanhNoiKCB;
                                    tbl[_mapName.NameProperty(c => c.Ma_BV)] = ns.NoiKhamChuaBenh;
                                    dt.Rows.Add(tbl);
                                }
                            }
                        }
                        i++;
                    }
                    // Rebinding the same table refreshes the grid and raises InitializeLayout
                    // again.
                    uG_D60TS.DataSource = dt;
                    issaved = false;


                }

            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }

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
        /// Builds the header panel with two labels and the link button, and docks the grid to fill
        /// the rest. All grid handlers are wired here except AfterCellUpdate, which the constructor
        /// adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_D60TS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_D60TS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 77);
            this.panel1.TabIndex = 22;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("Arial", 10F);
            this.button1.Location = new System.Drawing.Point(715, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(146, 29);
            this.button1.TabIndex = 61;
            this.button1.Text = "Liên kết dữ liệu";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(710, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu D60-TS";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(37, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(787, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "DANH SÁCH D60-TS";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_D60TS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 431);
            this.panel2.TabIndex = 23;
            // 
            // uG_D60TS
            // 
            this.uG_D60TS.AllowDrop = true;
            this.uG_D60TS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_D60TS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_D60TS.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_D60TS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_D60TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_D60TS.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_D60TS.Location = new System.Drawing.Point(0, 0);
            this.uG_D60TS.Name = "uG_D60TS";
            this.uG_D60TS.Size = new System.Drawing.Size(864, 431);
            this.uG_D60TS.TabIndex = 22;
            this.uG_D60TS.AfterCellActivate += new System.EventHandler(this.uG_D60TS_AfterCellActivate);
            this.uG_D60TS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D07TS_InitializeLayout);
            this.uG_D60TS.AfterExitEditMode += new System.EventHandler(this.uG_D07TS_AfterExitEditMode);
            this.uG_D60TS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D60TS_CellChange);
            this.uG_D60TS.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D07TS_BeforeRowsDeleted);
            this.uG_D60TS.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_D07TS_CellDataError);
            // 
            // D60TS_595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "D60TS_595";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_D60TS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
