/*
 * Shows and edits a grid of leave records for the staff of the selected department, merging stored
 * records with placeholder rows for department staff who have none. LoadDetail builds the table
 * schema from GetTable, fills it from the staff and leave-record services, deletes stored records
 * whose staff code no longer matches any staff record, and binds the result to ugDanhSach. Edits
 * to visible cells set a hidden Active flag on the row. SaveDetail first deletes the IDs queued in
 * IdDelete and then sends every grid row back as an entity. F5 saves, F11 deletes the active row
 * after resetting that staff member's DaNghiViec, and F12 exports to Excel. _danhsachhs is shared
 * by loading and deleting and is reassigned by each of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateHlp;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using qualaza;
using vBHXH.Utils;
using static vBHXH.Frm.DangNhap;

namespace vBHXH.FrmUserControl
{
    public class NS_QLDS_NghiThaiSan : BaseGridNhanSu
    {
        /// <summary>
        /// Leave-record service, used to load, delete and save the grid rows.
        /// </summary>
        private readonly Ins_ds_nghithaisanService _ns_hosonhansu_NghiThaiSanSrv;
        /// <summary>
        /// Staff-record service, used for the department staff list and for the full staff table.
        /// </summary>
        readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        /// <summary>
        /// Reused buffer that SaveDetail clears and refills on each save.
        /// </summary>
        readonly List<ns_ds_nghithaisan> _addOrUpdateList = new List<ns_ds_nghithaisan>();
        /// <summary>
        /// Turns a property lambda into its name. Column keys are built this way, and the same
        /// _mapName is passed to CreateEntity when rows become entities again.
        /// </summary>
        readonly PropertyDefault<ns_ds_nghithaisan> _mapName = new PropertyDefault<ns_ds_nghithaisan>();
        /// <summary>
        /// Department staff list. It is replaced by LoadDetail, by the F11 and Xóa deletes and by
        /// LocDuLieu.
        /// </summary>
        List<ns_hosonhansu> _danhsachhs = new List<ns_hosonhansu>();
        private readonly string manv;
        /// <summary>
        /// Hidden bool column that starts false and is set true by UgDanhSach_AfterCellUpdate. Its
        /// key is passed to CreateEntity.
        /// </summary>
        private const string COL_ACTIVE = "Active";
        private static class TextMessage { public static class Constants { public const string COL_ID = "ID"; } }
        private static class ddata
        {
            public static class Constants
            {
                public static class FrmTimeSettings
                {
                    public const string NgayBD = "Ngày bắt đầu";
                    public const string NgayKT = "Ngày kết thúc";
                    public const string DK = "Ngày đi làm dự kiến";
                    public const string TT = "Ngày đi làm thực tế";
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private UltraButton btnXuatExcel;
        private UltraGrid ugDanhSach;
        private UltraButton btnXoa;
        private UltraPanel ultraPanel1;
        private UltraButton btnLuu;

        /// <summary>
        /// InitializeComponent runs first so ugDanhSach exists before the services are resolved and
        /// the grid events are wired.
        /// </summary>
        public NS_QLDS_NghiThaiSan()
        {
            InitializeComponent();
            _ns_hosonhansu_NghiThaiSanSrv = IoC.Resolve<Ins_ds_nghithaisanService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            // These two grid handlers are attached here, while InitializeLayout and
            // AfterExitEditMode are attached in InitializeComponent.
            ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowInsert += ugDanhSach_AfterRowInsert;
        }

        /// <summary>
        /// Builds the empty schema shared by loading and saving. It has an int ID, a display STT,
        /// one column per entity property keyed by its property name, and the hidden Active flag.
        /// Name, birth date, leave start, leave end and month count are marked Required.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            var col = table.Columns.Add(TextMessage.Constants.COL_ID, typeof(int));
            // STT is typed string, so the int counter written by LoadDetail is stored as text.
            col = table.Columns.Add("STT", typeof(string));
            col.Caption = "STT";
            col = table.Columns.Add(_mapName.NameProperty(c => c.HoTenNV), typeof (string));
            col.Caption = "Họ tên";
            // The name column is linked through Map_Column to HovaTen, the property that
            // placeholder rows read from staff records.
            DataTableProcess.Map_Property<string>(col, Map_Column,
                                                  c => c.HovaTen);
            DataTableProcess.AddValidate(col, Add_Validate, InputType.Required);
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgaySinh), typeof(DateTime));
            col.Caption = "Ngày sinh";
            DataTableProcess.Map_Property<string>(col, Map_Column,
                                                  c => c.NgaySinh);
            DataTableProcess.AddValidate(col, Add_Validate, InputType.Required);
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayNghiTu), typeof(DateTime));
            col.Caption = "Ngày nghỉ từ";
            DataTableProcess.AddValidate(col, Add_Validate, InputType.Required);
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayNghiDen), typeof(DateTime));
            col.Caption = "Ngày nghỉ đến";
            DataTableProcess.AddValidate(col, Add_Validate, InputType.Required);
            col = table.Columns.Add(_mapName.NameProperty(c => c.SoThangNghi), typeof(int));
            col.Caption = "Số tháng nghỉ";
            DataTableProcess.AddValidate(col, Add_Validate, InputType.Required);
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayBatDauCheDo), typeof(DateTime));
            col.Caption = ddata.Constants.FrmTimeSettings.NgayBD;
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayKetThucCheDo), typeof(DateTime));
            col.Caption = ddata.Constants.FrmTimeSettings.NgayKT;
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayDiLamDK), typeof(DateTime));
            col.Caption = ddata.Constants.FrmTimeSettings.DK;
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayDiLamTT), typeof(DateTime));
            col.Caption = ddata.Constants.FrmTimeSettings.TT;
            col = table.Columns.Add(_mapName.NameProperty(c => c.HoTro), typeof(string));
            col.Caption = "Bảo hiểm hỗ trợ";
            col = table.Columns.Add(_mapName.NameProperty(c => c.GhiChu), typeof(string));
            col.Caption = "Ghi chú";
            col = table.Columns.Add(_mapName.NameProperty(c => c.MaNhanVien), typeof(string));
            col.Caption = "Mã nhân viên";
            col = table.Columns.Add(_mapName.NameProperty(c => c.MaNV), typeof(string));
            col.Caption = "Mã NS";
            // A false default means rows added by LoadDetail start unflagged until a visible cell
            // is edited.
            col = table.Columns.Add(COL_ACTIVE, typeof(bool));
            col.DefaultValue = false;
            return table;
        }

        /// <summary>
        /// Rebuilds the grid from the services. Any exception is shown and leaves the grid without
        /// the new table.
        /// </summary>
        protected override void LoadDetail()
        {
            var dt = GetTable();
            try
            {
                var int_stt = 0;
                if (DsMaPhongBan != null)
                {
                    // The department list is fetched only when DsMaPhongBan is set, and the call
                    // passes DsMaPhongBan. When DsMaPhongBan is null, _danhsachhs keeps whatever
                    // list it held before, possibly the empty one it starts with, which leaves the
                    // grid empty.
                    _danhsachhs = _ns_hosonhansuSrv.Get_ByMaPhongBanTS(DsMaPhongBan) ?? new List<ns_hosonhansu>();
                }
                // Set of staff codes in the department, used to pick the leave records that belong
                // on this grid.
                var sod = new HashSet<string>(_danhsachhs.Select(c => c.Ma));
                var lst_hsns = _ns_hosonhansuSrv.GetAll();
                var l = _ns_hosonhansu_NghiThaiSanSrv.GetAll();
                // Leave records whose MaNV is a department staff code; these become the first
                // rows.
                var DSThaiSan = l.Where(c => sod.Contains(c.MaNV)).ToList();
                // Leave records whose MaNV matches no Ma in the whole staff table. ToDictionary
                // needs distinct Ma values, and a duplicate throws into the catch before anything
                // is deleted or bound.
                var lDelHsnsff = l.Where(c => !lst_hsns.ToDictionary(x => x.Ma).Keys.Contains(c.MaNV)).ToList();
                // Department staff without a leave record. For example, with staff A, B and C and
                // records for A and X (X not in the staff table), the grid shows A (STT 1), B (STT
                // 2) and C (STT 3), and X's record is deleted.
                var lDelHsns = _danhsachhs.Where(c => !DSThaiSan.Select(x => x.MaNV).ToList().Contains(c.Ma)).ToList();
                // thêm gridview các mã nhân viên nghỉ thai sản tại bảng  ns_ds_nghithaisan
                foreach (var x in DSThaiSan)
                {
                    var row = dt.NewRow();
                    // The stored record ID is kept in the hidden ID column, while placeholder rows
                    // below use 0.
                    row[TextMessage.Constants.COL_ID] = x.ID;
                    // The counter is shared by both loops, so placeholder rows continue the
                    // numbering.
                    row["STT"] = ++int_stt;
                    row[_mapName.NameProperty(c => c.HoTenNV)] = x.HoTenNV ?? "";
                    // These dates are strings placed in DateTime columns. The DataTable converts
                    // them on assignment, and text it can't convert throws into the catch.
                    row[_mapName.NameProperty(c => c.NgaySinh)] = !x.NgaySinh.StrIsNullOrEmpty() ? (object)x.NgaySinh : DBNull.Value;
                    row[_mapName.NameProperty(c => c.NgayNghiTu)] = !x.NgayNghiTu.StrIsNullOrEmpty() ? (object)x.NgayNghiTu : DBNull.Value;
                    row[_mapName.NameProperty(c => c.NgayNghiDen)] = !x.NgayNghiDen.StrIsNullOrEmpty() ? (object)x.NgayNghiDen : DBNull.Value;
                    row[_mapName.NameProperty(c => c.SoThangNghi)] = x.SoThangNghi ?? (object)DBNull.Value;

                    // The four optional dates are written only when non-empty. Otherwise the cell
                    // stays DBNull, because these columns have no DefaultValue.
                    if (x.NgayDiLamDK != null && !(string.IsNullOrEmpty(x.NgayDiLamDK)))
                    {
                        row[_mapName.NameProperty(c => c.NgayDiLamDK)] = x.NgayDiLamDK;
                    }
                    if (x.NgayDiLamTT != null && !(string.IsNullOrEmpty(x.NgayDiLamTT)))
                    {
                        row[_mapName.NameProperty(c => c.NgayDiLamTT)] = x.NgayDiLamTT;
                    }
                    if (x.NgayBatDauCheDo != null && !(string.IsNullOrEmpty(x.NgayBatDauCheDo)))
                    {
                        row[_mapName.NameProperty(c => c.NgayBatDauCheDo)] = x.NgayBatDauCheDo;
                    }
                    if (x.NgayKetThucCheDo != null && !(string.IsNullOrEmpty(x.NgayKetThucCheDo)))
                    {
                        row[_mapName.NameProperty(c => c.NgayKetThucCheDo)] = x.NgayKetThucCheDo;
                    }
                    row[_mapName.NameProperty(c => c.HoTro)] = x.HoTro ?? (object)DBNull.Value;
                    row[_mapName.NameProperty(c => c.GhiChu)] = x.GhiChu ?? (object)DBNull.Value;
                    row[_mapName.NameProperty(c => c.MaNhanVien)] = x.MaNhanVien;
                    row[_mapName.NameProperty(c => c.MaNV)] = x.MaNV ?? (object)DBNull.Value;
                    dt.Rows.Add(row);
                }
                // thêm girdview danh sách tên nhân viên mới
                foreach (var x in lDelHsns)
                {
                    var row = dt.NewRow();
                    // Placeholder rows fill only ID, STT, name, birth date and staff code. The
                    // other Required columns stay empty until the user fills them.
                    row[TextMessage.Constants.COL_ID] = 0;
                    row["STT"] = ++int_stt;
                    row[_mapName.NameProperty(c => c.HoTenNV)] = x.HovaTen ?? "";
                    row[_mapName.NameProperty(c => c.NgaySinh)] = !x.NgaySinh.StrIsNullOrEmpty() ? (object)x.NgaySinh : DBNull.Value;
                    row[_mapName.NameProperty(c => c.MaNV)] = x.Ma ?? (object)DBNull.Value;
                    dt.Rows.Add(row);
                }
                // và xóa đi các mã nhân viên nghỉ thai sản cũ
                _ns_hosonhansu_NghiThaiSanSrv.Delete(lDelHsnsff.Select(c => c.ID).ToList());
                ugDanhSach.DataSource = dt;
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        public override bool ValidateData()
        {
            // Grid validation is delegated to ValidateHighlight with the InputValidate rules.
            return ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);
        }

        /// <summary>
        /// Returns false after showing the error on any exception. Deletes queued in IdDelete are
        /// sent before the upserts. If AddOrUpdate then throws, the deletes have already run and
        /// IdDelete keeps its IDs.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                if (IdDelete.Count > 0)
                {
                    _ns_hosonhansu_NghiThaiSanSrv.Delete(IdDelete);
                }
                // The cast assumes DataSource is still the DataTable bound by LoadDetail.
                var dt = (DataTable)ugDanhSach.DataSource;
                _addOrUpdateList.Clear();
                // Every row is converted, not only flagged ones, and the Active key goes to
                // CreateEntity along with the row.
                foreach (DataRow row in dt.Rows)
                {
                    var item = row.CreateEntity(_mapName, COL_ACTIVE);
                    _addOrUpdateList.Add(item);
                }
                if (_addOrUpdateList.Count > 0) _ns_hosonhansu_NghiThaiSanSrv.AddOrUpdate(_addOrUpdateList);
                // The queue is cleared only after both service calls succeed.
                IdDelete.Clear();
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a row to band 0, sets its defaults, and opens the staff-code cell in edit mode with
        /// its dropdown. It returns false if any step throws.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                // AddNew also raises AfterRowInsert, so SetValueRowInsert runs again with the same
                // values.
                var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                SetValueRowInsert(row);
                row.Cells[_mapName.NameProperty(c => c.MaNV)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return false;
            }
            return true;
        }

        private void SetValueRowInsert(UltraGridRow row)
        {
            // New rows get STT 0 and ID 0, the same ID that LoadDetail gives placeholder rows.
            row.Cells["STT"].Value = 0;
            row.Cells[TextMessage.Constants.COL_ID].Value = 0;
        }

        /// <summary>
        /// Hides ID, Active and both staff-code columns. It makes STT a read-only, fixed, 40-pixel
        /// column and gives the month count a spin editor.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var mainBand = e.Layout.Bands[0];
                // hidden
                mainBand.Columns[TextMessage.Constants.COL_ID].Hidden = true;
                mainBand.Columns[COL_ACTIVE].Hidden = true;
                mainBand.Columns[_mapName.NameProperty(c => c.MaNhanVien)].Hidden = true;
                mainBand.Columns[_mapName.NameProperty(c => c.MaNV)].Hidden = true;
                // style
                mainBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                mainBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                mainBand.Columns["STT"].CellActivation = Activation.NoEdit;
                mainBand.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
                mainBand.Columns["STT"].Width = 40;
                mainBand.Columns[_mapName.NameProperty(c => c.SoThangNghi)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;
                // fix header (stt)
                e.Layout.UseFixedHeaders = true;
                mainBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                mainBand.Columns["STT"].Header.Fixed = true;

            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Sets the flag at most once per row, and only for edits to visible columns other than
            // STT. Setting Active raises this event again, but Active is hidden, so the condition
            // fails and there is no loop. For example, editing GhiChu on a row with Active false
            // sets Active to true, and later edits leave it unchanged.
            if ((e.Cell.Column.Key != "STT") && ((e.Cell != null) && ((e.Cell.Row.Cells[COL_ACTIVE] != null) && ((!e.Cell.Column.Hidden) && ((bool)e.Cell.Row.Cells[COL_ACTIVE].Value == false)))))
            {
                e.Cell.Row.Cells[COL_ACTIVE].Value = true;
            }
        }

        /// <summary>
        /// Whatever the key, base.ProcessCmdKey is still called, including after an exception.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        { try
            {
                switch (keyData)
                {
                    case Keys.F5:
                        btnLuu.PerformClick();
                        break;
                    case Keys.F11:
                        try
                        {
                            if (DialogResult.Yes == MessageBox.Show(MainResource.msgxoathongtin, MainResource.textCaption,
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                if (DsMaPhongBan != null)
                                {
                                    _danhsachhs = _ns_hosonhansuSrv.Get_ByMaPhongBanTS(DsMaPhongBan);
                                    // The key is read from the hidden MaNV column, which holds the
                                    // staff Ma. ActiveRow being null
                                    // throws here, and the outer catch reports it.
                                    var key = ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[_mapName.NameProperty(c => c.MaNV)].Value
                                        .ToString();
                                    // Each department staff record with the matching Ma gets
                                    // DaNghiViec 0 and is saved at once through
                                    // _INsHosonhansuService, before DeleteRowGrid runs and apart
                                    // from any later save.
                                    foreach (var x in _danhsachhs)
                                        if (x.Ma == key)
                                        {
                                            x.DaNghiViec = 0;
                                            _INsHosonhansuService.AddOrUpdate(x);
                                        }
                                }
                                // This runs even when DsMaPhongBan is null, in which case no staff
                                // record is updated.
                                DeleteRowGrid(ugDanhSach);
                            }
                        }
                        catch (Exception exception)
                        {
                            exception.ShowException();
                        }

                        break;
                    case Keys.F12:
                        btnXuatExcel.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Repeats the F11 path: confirm, reset DaNghiViec for the active row's staff code, then
        /// DeleteRowGrid. InitializeComponent creates btnXoa disabled and hidden.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgxoathongtin, MainResource.textCaption,
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (DsMaPhongBan != null)
                    {
                        _danhsachhs = _ns_hosonhansuSrv.Get_ByMaPhongBanTS(DsMaPhongBan);
                        var key = ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[_mapName.NameProperty(c => c.MaNV)].Value
                            .ToString();
                        foreach (var x in _danhsachhs)
                            if (x.Ma == key)
                            {
                                x.DaNghiViec = 0;
                                _INsHosonhansuService.AddOrUpdate(x);
                            }
                    }
                    DeleteRowGrid(ugDanhSach);
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Title = "Xuất File Excel",
                    FileName = "DS HỒ SƠ NHÂN SỰ",
                    Filter = "Excel File (*.xls)|*.xls"
                };
                // Only Cancel skips the export, and any other dialog result writes the .xls file.
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    var strName = saveFileDialog.FileName;
                    UltraGridExcelExporter exporter = new UltraGridExcelExporter();

                    exporter.Export(ugDanhSach, strName);
                    ZMessageNotify.Ok("Xuất excel thành công! ", "Thông báo");
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Ghi is the base save path, and the success notice appears only when it returns
                // true.
                if (Ghi())
                {
                    ZMessageNotify.Ok("Lưu thành công", "Thông báo");
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Replaces _danhsachhs with all staff for ThongTinCongTy.ID. A null result keeps the
        /// previous list.
        /// </summary>
        private void LocDuLieu()
        {
            #region
            try
            {
                // Load Data Hồ sơ nhân sự
                var ishosonhansusrv = _ns_hosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (ishosonhansusrv != null) _danhsachhs = ishosonhansusrv.ToList();
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
            #endregion
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
        }

        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            #region
            // Rows added through the grid UI get the same zero STT and ID as rows added by
            // InsertRow.
            SetValueRowInsert(e.Row);
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the control above a 40-pixel bottom panel. The panel holds Lưu, Xóa and
        /// Xuất Excel, anchored top-right.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.btnXuatExcel = new UltraButton();
            this.ugDanhSach = new UltraGrid();
            this.btnXoa = new UltraButton();
            this.ultraPanel1 = new UltraPanel();
            this.btnLuu = new UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance1.Image = Properties.Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance1;
            this.btnXuatExcel.Location = new Point(589, 5);
            this.btnXuatExcel.Margin = new Padding(3, 5, 3, 5);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new Size(120, 29);
            this.btnXuatExcel.TabIndex = 4;
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new EventHandler(this.btnXuatExcel_Click);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(712, 458);
            this.ugDanhSach.TabIndex = 38;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new EventHandler(this.ugDanhSach_AfterExitEditMode);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance2.Image = Properties.Resources.Error;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Enabled = false;
            this.btnXoa.Location = new Point(307, 5);
            this.btnXoa.Margin = new Padding(3, 5, 3, 5);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(120, 29);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Visible = false;
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXuatExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLuu);
            this.ultraPanel1.Dock = DockStyle.Bottom;
            this.ultraPanel1.Location = new Point(0, 458);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(712, 40);
            this.ultraPanel1.TabIndex = 39;
            // 
            // btnLuu
            // 
            this.btnLuu.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance3.Image = Properties.Resources.Floppy;
            this.btnLuu.Appearance = appearance3;
            this.btnLuu.Location = new Point(446, 5);
            this.btnLuu.Margin = new Padding(3, 5, 3, 5);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new Size(120, 29);
            this.btnLuu.TabIndex = 2;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            // 
            // NS_QLDS_NghiThaiSan
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NS_QLDS_NghiThaiSan";
            this.Size = new Size(712, 498);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
