/*
 * A WinForms control that shows, in an Infragistics grid, the checklist of dossier documents for
 * one declaration keyed by IdRef, and saves or deletes that checklist. Load_FormDanhSach marshals
 * to LoadDataGridview, which binds the DataTable from GetAll_DanhSachThu and raises CheckHoSo for
 * each row. The grid's InitializeLayout handler then styles the grid, hides columns and rebuilds
 * LstDanhMucHs. Edits to the check column raise TabHasData, and cellChange and NotChange take the
 * same CellEventArgs. Ghi_DanhSachHoSo writes the rows back, and Xoa_danhsachhoso deletes them and
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;
using Label = System.Windows.Forms.Label;

namespace vBHXH.FrmUserControl
{
    public class _630_DanhSachHoSo : UserControl
    {
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// Raised with a row's checked state and its BangDuLieu value, on every load and from
        /// cellChange.
        /// </summary>
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Raised by the CellChange handler, only for edits in column 3 (STT_TT).
        /// </summary>
        public event CustomHandlerCheckHasData TabHasData;
        /// <summary>
        /// Filled by the layout handler with one entry per row whose BangDuLieu is non-empty, and
        /// cleared before each load.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        /// <summary>
        /// Declaration key kept as text; loading skips it when it equals EnumBasis.TextIdref, and
        /// otherwise it must parse as an int.
        /// </summary>
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        private string _idPhieuGiaoNhan = "";
        private readonly ValidateHighlight _validateHighlight;
        private System.ComponentModel.IContainer components = null;
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;
        /// <summary>
        /// The controls are built first, then the three data services are resolved from IoC.
        /// </summary>
        public _630_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        public void Enable_Gridview(bool b)
        {
            this.Enabled = b;
        }
        /// <summary>
        /// Runs the load through the grid's Invoke so it executes on the UI thread, which lets
        /// Xoa_danhsachhoso and other callers reach it from elsewhere; a non-numeric IdRef throws
        /// here, outside the try in LoadDataGridview.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null)
                _validateHighlight.ClearHighlightLstControl();

            if (IdRef.Equals(EnumBasis.TextIdref)) return;
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        /// <summary>
        /// LstDanhMucHs is cleared first because the layout handler only appends to it, so a reload
        /// would otherwise duplicate entries.
        /// </summary>
        public void LoadDataGridview(int idref)
        {
            try
            {
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
                foreach (var row in uG_DanhMucHS.Rows)
                {
                    // STT_TT is stored as a bool, so its text is "True" or "False", and bool.Parse
                    // accepts either.
                    var checkState = bool.Parse(row.Cells["STT_TT"].Value.ToString());
                    var declarationId = row.Cells["BangDuLieu"].Value.ToString();
                    CheckHoSo(checkState, declarationId);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Column order is a contract: Ghi_DanhSachHoSo and the layout handler read cells by
        /// position (0 ID, 1 STT, 2 Ten_HoSo, 3 STT_TT, 4 So_Luong_HoSo, 5 BangDuLieu, 6
        /// LoaiHienThi, 7 Ten2, 8 BoSung1).
        /// </summary>
        public DataTable GetTable()
        {
            var table = new DataTable();
            var column0 = table.Columns.Add("ID", typeof(int));
            // Template rows pass null for ID, which DataRowCollection.Add replaces with this
            // default, so they carry 0 and Ghi_DanhSachHoSo takes its insert path for them.
            column0.DefaultValue = 0;
            var column1 = table.Columns.Add("STT", typeof(string));
            column1.Caption = "STT";

            var column2 = table.Columns.Add("Ten_HoSo", typeof(string));
            column2.Caption = MainResource.txt94;

            var column3 = table.Columns.Add("STT_TT", typeof(bool));
            column3.Caption = MainResource.txt95;

            var column4 = table.Columns.Add("So_Luong_HoSo", typeof(string));
            column4.Caption = MainResource.txt96;
            table.Columns.Add("BangDuLieu", typeof(string));
            table.Columns.Add("LoaiHienThi", typeof(string));
            table.Columns.Add("Ten2", typeof(string));
            table.Columns.Add("BoSung1", typeof(string));
            return table;
        }
        /// <summary>
        /// Saved rows for idref are used when any exist; otherwise the template list for the
        /// declaration's Loai is used. That Loai is looked up through the IdRef property, not the
        /// parameter. On an exception the error is shown and the rows added so far are returned.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            var table = GetTable();
            try
            {
                var lst = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lst.Count > 0)
                {
                    foreach (var item in lst)
                    {
                        // The row with STT "0" supplies the heading: "- " is removed and the first
                        // letter is upper-cased, so "- abc" becomes "Abc".
                        if (item.STT == "0") // dong thay the
                        {
                            var tenthaythe = item.Ten.Replace("- ", "");
                            var firstLetter = tenthaythe.FirstOrDefault();
                            tenthaythe = char.ToUpper(firstLetter) + tenthaythe.Substring(1);
                            label3.Text = tenthaythe;
                        }
                        // A saved quantity of 0 is shown as EnumBasis.TextIdref rather than as a
                        // number.
                        table.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong == 0 ? EnumBasis.TextIdref : item.SoLuong.ToString(), item.BangDuLieu, item.LoaiHienThi, item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    var loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    var lsthoso = _hosoSrv.GetAll_TheoLoai(loai.ToString());
                    var nam = Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd"));
                    foreach (var item in lsthoso)
                    {
                        if (item.STT == "0") // dong thay the
                        {
                            var tenthaythe = item.Ten.Replace("- ", "");
                            var firstLetter = tenthaythe.FirstOrDefault();
                            tenthaythe = char.ToUpper(firstLetter) + tenthaythe.Substring(1);
                            label3.Text = tenthaythe;
                        }
                        // Ten2 and BoSung1 are left null for template rows, and they read back as
                        // empty text when saved.
                        table.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            return table;
        }
        /// <summary>
        /// Always true, so callers never get a validation failure from this control.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }
        /// <summary>
        /// Returns false after showing the error if any parse or service call throws, and rows
        /// handled before the failure stay written. Thang and Nam must hold integers, or the method
        /// fails before any row is touched.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var hs = new danhsachhoso();
                var item = new hs_phieugiaonhan
                {
                    IdRef = ConvertProcess.ToInt(IdRef),
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt500),
                    CT4 = TrangThaiPhieu.DaTao.ToString(),
                    CT7 = Frm.DangNhap.TaiKhoanId.ToString(),
                    CT8 = "0",
                    CT9 = "0"
                };
                item.CT2 = TrangThaiPhieu.DaDuyet.ToString();
                // Commits any cell still being edited, so the loop reads the values the user sees.
                uG_DanhMucHS.UpdateData();
                foreach (var rows in uG_DanhMucHS.Rows)
                {
                    var id = rows.Cells[0].Value.ToString();
                    hs.IdRef =ConvertProcess.ToInt( IdRef);
                    hs.STT = rows.Cells[1].Value.ToString();
                    hs.Ten = rows.Cells[2].Value.ToString();
                    hs.TrangThaiChon = bool.Parse(rows.Cells[3].Value.ToString());
                    // An empty quantity becomes 0, and "3" becomes 3.
                    hs.SoLuong = !string.IsNullOrEmpty(rows.Cells[4].Value.ToString()) ? int.Parse(rows.Cells[4].Value.ToString()) : 0;
                    hs.BangDuLieu = rows.Cells[5].Value.ToString();
                    hs.LoaiVanBan = MainResource.txt103;
                    hs.LoaiHienThi = int.Parse(rows.Cells[6].Value.ToString());
                    hs.Ten2 = rows.Cells[7].Value.ToString();
                    hs.BoSung1 = rows.Cells[8].Value.ToString();
                    // Rows with an ID above 0 already exist and are updated. Template rows have ID
                    // 0 and are inserted.
                    if (ConvertProcess.IsNotNullOrEmpty(id) && int.Parse(id) > 0)
                    {
                        hs.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(hs);
                        _danhsachhosoSrv.Update_Sign(hs.ID, "", false, "");  // xóa ký
                        _danhsachhosoSrv.Update_Send(hs.ID, false); // xóa trạng thái hồ sơ đã gửi
                    }
                    else
                    {
                        // The new ID is written back into the grid, so a second save of the same
                        // rows updates them instead of inserting again.
                        rows.Cells[0].Value = _danhsachhosoSrv.Add_danhsachhoso(hs);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
        }

        /// <summary>
        /// Removes the document list and the delivery receipts for IdRef, then reloads the grid on
        /// the UI thread; nothing happens when IdRef is null or empty.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Sets STT_TT on every row whose BangDuLieu exactly equals req (case-sensitive). Rebinding
        /// the same table then refreshes the grid. No match leaves the values unchanged.
        /// </summary>
        public void SetCheckForCell(string req, bool status)
        {
            DataTable source = (DataTable)uG_DanhMucHS.DataSource;
            foreach (DataRow c in source.AsEnumerable().Where(c => c["BangDuLieu"].Equals(req)))
            {
                c["STT_TT"] = status;
            }

            uG_DanhMucHS.DataSource = source;
        }
        public delegate void CustomHandler(bool checkState, string DeclarationId);
        public delegate void CustomHandlerCheckHasData(CellEventArgs e);
        /// <summary>
        /// Only the check column (index 3) is forwarded to TabHasData subscribers.
        /// </summary>
        private void uG_DanhSachHS_600_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Index == 3) TabHasData(e);
        }

        /// <summary>
        /// StringComparer.Equals on two boxed ints falls back to their own Equals, so this is a
        /// plain test that the column index is 3.
        /// </summary>
        public void cellChange(CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                var isStt = bool.Parse(e.Cell.Text);
                // The quantity cell is shown only while its row is checked.
                e.Cell.Row.Cells[4].Hidden = !isStt;
                // Only the fifth row (row index 4) gets its quantity set, to "1" when checked and
                // to empty when unchecked.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }
                // Unlike LoadDataGridview, this passes BangDuLieu lower-cased, and only when it is
                // non-empty.
                if (ConvertProcess.StrNotNullOrEmpty((e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower()))
                    @CheckHoSo(isStt, (e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower());
            }
        }

        /// <summary>
        /// Shows one of two warnings, chosen by the row's BangDuLieu value, and then forces the
        /// cell back to checked so the document cannot be deselected.
        /// </summary>
        public void NotChange(CellEventArgs e)
        {
            if ((e.Cell.Row.Cells["BangDuLieu"].Value).Equals("Danh sách lao động"))
            {
                ZMessageNotify.OkWarning("Không thể dừng hồ sơ này", "Thông báo");
            }
            else ZMessageNotify.OkWarning("Không thể dừng " + (e.Cell.Row.Cells["Ten_HoSo"].Value).ToString() + "trong phiên bản này", "Thông báo");
            e.Cell.Value = true;
        }
        /// <summary>
        /// Any exception is shown rather than thrown, including the one from Rows[0] when the table
        /// has no rows.
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("So_Luong_HoSo"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["So_Luong_HoSo"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("STT_TT"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["STT_TT"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["STT_TT"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["STT_TT"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;

                var band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits top out at 999,999,999, which stays below Int32.MaxValue
                // (2,147,483,647), so int.Parse in Ghi_DanhSachHoSo cannot overflow on a typed
                // value.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;
                UltraGridLayout layout = e.Layout;
                UltraGridOverride over = layout.Override;
                over.RowSizing = RowSizing.AutoFree;
                over.CellMultiLine = DefaultableBoolean.True;
                // Method to fix UltraGrid properties
                BaseClass.FixGrid((UltraGrid) sender, false);

                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Ten_HoSo"].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["STT_TT"].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["So_Luong_HoSo"].Width = 50;
                uG_DanhMucHS.Rows[0].Cells["Ten_HoSo"].Activation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                for (var i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // The quantity cell's visibility follows the row's check state, the same rule
                    // cellChange applies on edits.
                    uG_DanhMucHS.Rows[i].Cells["So_Luong_HoSo"].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells["STT_TT"].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells["STT_TT"].Value.ToString()),
                            Key = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString().Replace(EnumBasis.KeyDoiTra, "").Replace(EnumBasis.KeyTrungBay, "").ToUpper()
                        });
                    }

                    // Rows whose LoaiHienThi equals EnumBasis.TextIdref become bold, read-only
                    // heading rows. Every cell from column 3 onward is hidden, which drops the
                    // checkbox and quantity.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == EnumBasis.TextIdref)
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = System.Drawing.Color.LightCyan;
                        for (var j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        /// <summary>
        /// In the quantity column only digits and control keys such as Backspace get through.
        /// Together with MaxLength 9, this keeps the cell parseable by int.Parse.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) { return; }
                if ((uG_DanhMucHS.ActiveCell.Column.Index == 4))
                {
                    if ((!char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// components is null unless the designer added container-managed parts, hence the check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The heading label label3 and the label label2 sit in panel1, docked at the top. The grid
        /// fills panel3 below them, and its InitializeLayout, CellChange and KeyPress events are
        /// wired to this control's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            this.label3 = new UltraLabel();
            this.panel1 = new Panel();
            this.label2 = new UltraLabel();
            this.panel3 = new Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.Dock = DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(974, 68);
            this.label3.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(210, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(554, 42);
            this.label2.TabIndex = 41;
            this.label2.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhSachHS_600_CellChange);
            this.uG_DanhMucHS.KeyPress += new KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _630_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_630_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
