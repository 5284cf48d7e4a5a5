/*
 * Shows a company's personnel records in a grid so the user can narrow it to rows whose full name,
 * ID card number or BHXH code repeats, tick rows, and permanently delete the ticked records along
 * with their salary, labour contract and family entries. The constructor binds an empty table
 * built by GetTable, and InitService must then run before LoadDetail or a delete, since the
 * service fields stay null until it does. LoadDetail refills that same table and reapplies
 * whichever duplicate view FilterField remembers. HighlightDuplicateField sets that field, and the
 * exit and refresh buttons clear it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using vBHXH.Utils;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Properties;

namespace vBHXH.FrmNhanSu.NhanSu
{
    /// <summary>
    /// Grid control for finding and removing duplicate personnel records, built on the shared
    /// personnel grid base class.
    /// </summary>
    public class FilterHSNS : BaseGridNhanSu
    {
        /// <summary>
        /// Turns property lambdas into name strings, so table columns, grid cell keys and combo
        /// columns all use the same keys.
        /// </summary>
        private PropertyDefault<ns_hosonhansu> map;
        private Ins_hosonhansuService _ns_hosonhansuSrv;
        private Ins_hosonhansu_LuongService _ns_hosonhansuLuongSrv;
        private Ins_hosonhansu_HDLDService _ns_hosonhansuHDLDSrv;
        private Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhSrv;

        public delegate void CloseHandler();

        public event CloseHandler CloseEvent;

        /// <summary>
        /// Only InitService sets this to true.
        /// </summary>
        public bool isActiveService;
        /// <summary>
        /// Holds the records from the last LoadDetail; nothing else writes it.
        /// </summary>
        IList<ns_hosonhansu> listHSNS;
        /// <summary>
        /// Column key of the active duplicate view; empty means every row is shown. It is kept
        /// across reloads, so the view comes back after a delete.
        /// </summary>
        private string FilterField;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraButton btnThoat;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnTrungHoTen;
        private Infragistics.Win.Misc.UltraButton btnTrungCMT;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnTrungMaBHXH;

        /// <summary>
        /// The empty schema is bound here so InitializeLayout finds every column it configures
        /// before any data is loaded.
        /// </summary>
        public FilterHSNS()
        {
            map = new PropertyDefault<ns_hosonhansu>();
            this.isActiveService = false;
            FilterField = string.Empty;
            components = null;
            this.InitializeComponent();
            this.ugDanhSach.DataSource = GetTable();
        }

        /// <summary>
        /// Resolves the four services used by LoadDetail and btnXoa_Click.
        /// </summary>
        public void InitService()
        {
            this._ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            this._ns_hosonhansuLuongSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_LuongService>();
            this._ns_hosonhansuHDLDSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            this._ns_hosonhansu_GiaDinhSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            this.isActiveService = true;
        }

        /// <summary>
        /// Column keys follow the record's property names, except STT, which has no matching
        /// property. Ma is the key sent to the delete services, and Chon backs the tick box.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(map.NameProperty(x => x.Ma), typeof(string));
            dataTable.Columns.Add(map.NameProperty(x => x.ID), typeof(int));
            dataTable.Columns.Add("STT", typeof(int));
            dataTable.Columns.Add(map.NameProperty(x => x.Chon), typeof(bool));
            dataTable.Columns.Add(map.NameProperty(x => x.HovaTen), typeof(string)).Caption = "Họ và tên";
            dataTable.Columns.Add(map.NameProperty(x => x.MaSoBHXH), typeof(string)).Caption = "Mã số BHXH";
            dataTable.Columns.Add(map.NameProperty(x => x.CMT), typeof(string)).Caption = "Số CMND/HC";
            dataTable.Columns.Add(map.NameProperty(x => x.NgaySinh), typeof(DateTime)).Caption = "Ngày tháng năm sinh";
            dataTable.Columns.Add(map.NameProperty(x => x.CCNS), typeof(string)).Caption = "Chức vụ";
            dataTable.Columns.Add(map.NameProperty(x => x.GioiTinh), typeof(string)).Caption = "Giới tính";
            dataTable.Columns.Add(map.NameProperty(x => x.KhaiSinhTinhThanh), typeof(string)).Caption = "Khai sinh tỉnh thành";
            dataTable.Columns.Add(map.NameProperty(x => x.KhaiSinhQuanHuyen), typeof(string)).Caption = "Khai sinh quận huyện";
            dataTable.Columns.Add(map.NameProperty(x => x.KhaiSinhPhuongXa), typeof(string)).Caption = "Khai sinh phường xã";
            return dataTable;
        }

        private void GetData()
        {
        }

        protected override void LoadDetail()
        {
            // Clears rows but keeps the columns and binding; the cast assumes DataSource is still
            // the table bound in the constructor.
            DataTable dataTable = this.ugDanhSach.DataSource as DataTable;
            dataTable.Clear();

            // Loads only the records of the company in ThongTinCongTy.ID.
            this.listHSNS = _ns_hosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
            if (listHSNS != null && listHSNS.Count > 0)
            {
                try
                {
                    foreach (var model in listHSNS.OrderBy(x => x.HovaTen))
                    {
                        // STT is the one column named in the array passed here, since no record
                        // property feeds it.
                        var dr = DataTableProcess.CreateRow(dataTable, model, new string[] { "STT" });
                        dataTable.Rows.Add(dr);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            this.ugDanhSach.DataSource = dataTable;

            // Drops the selection and active row left from the previous load.
            this.ugDanhSach.Selected.Rows.Clear();
            this.ugDanhSach.ActiveRow = null;

            // An active duplicate view is rebuilt over the fresh rows; otherwise the grid scrolls
            // to the first row not hidden.
            if (FilterField.IsNotNullOrEmpty())
            {
                HighlightDuplicateField(FilterField);
            }
            else
            {
                if (this.ugDanhSach.Rows.Where(c => !c.Hidden).Count() > 0)
                {
                    this.ugDanhSach.ActiveRowScrollRegion.ScrollRowIntoView(this.ugDanhSach.Rows.Where(c => !c.Hidden).First());
                }
            }
        }

        public void CreateCombo()
        {
            List<string> text = new List<string>
            {
                map.NameProperty(x => x.KhaiSinhTinhThanh),
                map.NameProperty(x => x.KhaiSinhQuanHuyen),
                map.NameProperty(x => x.KhaiSinhPhuongXa),
                map.NameProperty(x => x.CCNS),
                map.NameProperty(x => x.GioiTinh)
            };
            vBHXH.Base.CaseClass.CreateCombo(text, this.ugDanhSach.DisplayLayout.Bands[0]);
        }

        /// <summary>
        /// Stores the field first so later reloads reapply it, then sorts by it ascending, hides
        /// and unticks every row, and shows only rows whose lowercased value occurs more than once.
        /// Groups alternate colours by counter: with names An, an, Binh, Cuong, cuong, group "an"
        /// (num 1) is white, "cuong" (num 2) yellow-green, and Binh stays hidden. Rows with empty
        /// values also form one group. Errors are shown, not rethrown.
        /// </summary>
        private void HighlightDuplicateField(string field)
        {
            try
            {
                FilterField = field;
                this.ugDanhSach.DisplayLayout.Bands[0].SortedColumns.Clear();
                this.ugDanhSach.DisplayLayout.Bands[0].SortedColumns.Add(field, false, false);

                // Unticking every row means ticks made in an earlier view never carry into this
                // one.
                foreach (var row in this.ugDanhSach.Rows)
                {
                    row.Hidden = true;
                    row.Cells[map.NameProperty(x => x.Chon)].Value = false;
                }

                Color color = Color.YellowGreen;
                Color color2 = Color.White;
                int num = 1;
                foreach (var group in this.ugDanhSach.Rows.GroupBy(c => c.Cells[field].Value.ToString().ToLower()).Where(c => c.Count() > 1).OrderBy(c => c.Key))
                {
                    foreach (var item in group.ToList())
                    {
                        item.Hidden = false;
                        if (num % 2 == 0)
                        {
                            item.Appearance.BackColor = color;
                        }
                        else
                        {
                            item.Appearance.BackColor = color2;
                        }
                    }

                    num++;
                }

                // Clears selection and the active cell so only the group colours mark rows.
                this.ugDanhSach.Selected.Rows.Clear();
                this.ugDanhSach.Selected.Columns.Clear();
                this.ugDanhSach.ActiveRow = null;
                this.ugDanhSach.ActiveCell = null;

                if (this.ugDanhSach.Rows.Where(x => !x.Hidden).Count() > 0)
                {
                    this.ugDanhSach.ActiveRowScrollRegion.ScrollRowIntoView(this.ugDanhSach.Rows.Where(x => !x.Hidden).First());
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Hides the ID and Ma columns, makes every column read-only except STT, and pins STT and
        /// the name column. STT stays visible but at width 1, so mainly its header check box is
        /// usable.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];

            band.Columns[map.NameProperty(x => x.ID)].Hidden = true;
            band.Columns[map.NameProperty(x => x.Ma)].Hidden = true;

            this.ugDanhSach.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            band.Columns["STT"].Width = 50;
            band.Columns[map.NameProperty(x => x.HovaTen)].Width = 200;

            UltraGridColumn ugcSTT = this.ugDanhSach.DisplayLayout.Bands[0].Columns["STT"];
            ugcSTT.Header.Caption = "";
            ugcSTT.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            ugcSTT.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
            // The header check box is tied to the rows collection.
            ugcSTT.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;
            CreateCombo();

            // Read-only cells mean a click does not edit; ticking goes through
            // ugDanhSach_ClickCell instead.
            foreach (var item in band.Columns)
            {
                item.CellActivation = Activation.NoEdit;
            }

            // Must follow the loop, which would otherwise leave STT read-only too.
            band.Columns["STT"].CellActivation = Activation.AllowEdit;

            //Khóa cột
            BaseClass.FixGrid((UltraGrid)sender, false, true);

            band.Columns["STT"].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.HovaTen)].Header.Fixed = true;

            band.Columns["STT"].Hidden = false;
            // Clamping width, MinWidth and MaxWidth to 1 stops the user from resizing STT.
            band.Columns["STT"].Width = 1;
            band.Columns["STT"].MinWidth = 1;
            band.Columns["STT"].MaxWidth = 1;

            this.ugDanhSach.DisplayLayout.UseFixedHeaders = false;
        }

        /// <summary>
        /// A click on any cell except STT flips that row's Chon value. UpdateData first commits any
        /// pending cell edit so the value read is current.
        /// </summary>
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (!e.Cell.Column.Key.Equals("STT"))
            {
                this.ugDanhSach.UpdateData();

                bool chon = e.Cell.Row.Cells["Chon"].Value.ToBool();
                if (chon == true)
                    e.Cell.Row.Cells["Chon"].Value = false;
                else
                    e.Cell.Row.Cells["Chon"].Value = true;
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // On Yes the duplicate view is forgotten and CloseEvent is raised; focus returns to
            // the parent form either way.
            DialogResult dlr = ZMessageNotify.YesNoInQuestion("Bạn có muốn thoát? khi thoát sẽ mất toàn bộ lựa chọn trùng lặp", "Thông báo");
            if (dlr == DialogResult.Yes)
            {
                FilterField = string.Empty;
                this.CloseEvent();
            }
            this.ParentForm.Focus();
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                this.ugDanhSach.UpdateData();

                // Only rows that are both ticked and visible count, so hidden rows are never
                // deleted.
                if (this.ugDanhSach.Rows.Where(c => c.Cells[map.NameProperty(x => x.Chon)].Value.ToBool() && !c.Hidden).Count() > 0)
                {
                    DialogResult dlr = ZMessageNotify.YesNoInQuestion("Bạn có muốn xóa vĩnh viễn hồ sơ nhân sự trùng lặp?", "Thông báo");
                    if (dlr == DialogResult.Yes)
                    {
                        // Collects the Ma of each ticked visible row; the same keys go to all four
                        // delete calls.
                        List<string> lstId = this.ugDanhSach.Rows.Where(c => c.Cells[map.NameProperty(x => x.Chon)].Value.ToBool() && !c.Hidden).Select(c => c.Cells[map.NameProperty(x => x.Ma)].Value.ToString()).ToList();
                        // The sync flag is cleared only when the main record delete reports
                        // success. The salary, contract and family deletes run regardless of that
                        // result.
                        if (_ns_hosonhansuSrv.DeleteAllByMa(lstId)) Settings.Default.isSyncHSNS = false;
                        //Xóa bảng lương của nhân sự
                        _ns_hosonhansuLuongSrv.DeleteAllByMa(lstId);
                        //Xóa thông tin HĐLĐ của nhân sự
                        _ns_hosonhansuHDLDSrv.DeleteAllByMa(lstId);
                        //Xóa thông tin Vợ/Chồng/Con của nhân sự
                        _ns_hosonhansu_GiaDinhSrv.DeleteAllByMa(lstId);

                        // Reloads the form; FilterField is kept, so the same duplicate view is
                        // rebuilt without the deleted rows.
                        LoadForm();
                    }
                }
                else
                {
                    ZMessageNotify.OkWarning("Bạn chưa chọn hồ sơ nhân sự trùng lặp để xóa, vui lòng chọn và thực hiện lại!", "Thông báo");
                    this.ParentForm.Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            // Clearing the field before reloading makes LoadDetail show all rows.
            FilterField = string.Empty;
            LoadForm();
        }

        private void btnTrungCMT_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the view is built, which blocks a repeated click.
            this.btnTrungCMT.Enabled = false;
            HighlightDuplicateField(map.NameProperty(x => x.CMT));
            this.btnTrungCMT.Enabled = true;
        }

        private void btnTrungHoTen_Click(object sender, EventArgs e)
        {
            this.btnTrungHoTen.Enabled = false;
            HighlightDuplicateField(map.NameProperty(x => x.HovaTen));
            this.btnTrungHoTen.Enabled = true;
        }

        private void btnTrungMaBHXH_Click(object sender, EventArgs e)
        {
            this.btnTrungMaBHXH.Enabled = false;
            HighlightDuplicateField(map.NameProperty(x => x.MaSoBHXH));
            this.btnTrungMaBHXH.Enabled = true;
        }

        /// <summary>
        /// Nhận tổ hợp phím
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F7, F6 and F5 pick name, ID card and BHXH duplicates; F3 deletes, F12 exits and
                // Esc refreshes. F4 does nothing here.
                switch (keyData)
                {
                    case Keys.F4:
                        break;
                    case Keys.F7:
                        this.btnTrungHoTen.PerformClick();
                        break;
                    case Keys.F3:
                        this.btnXoa.PerformClick();
                        break;
                    case Keys.F5:
                        this.btnTrungMaBHXH.PerformClick();
                        break;
                    case Keys.F6:
                        this.btnTrungCMT.PerformClick();
                        break;
                    case Keys.F12:
                        this.btnThoat.PerformClick();
                        break;
                    case Keys.Escape:
                        this.btnLamMoi.PerformClick();
                        break;
                    default:
                        break;
                }
                // The key is still passed to the base class after the button action.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is set to null in the constructor and not assigned elsewhere in this
            // class, so only base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons sit in a bottom panel that flows right to left, and the grid fills the rest. The
        /// grid's InitializeLayout and ClickCell handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnTrungHoTen = new Infragistics.Win.Misc.UltraButton();
            this.btnTrungCMT = new Infragistics.Win.Misc.UltraButton();
            this.btnTrungMaBHXH = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 459);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 41);
            this.panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnThoat);
            this.flowLayoutPanel1.Controls.Add(this.btnXoa);
            this.flowLayoutPanel1.Controls.Add(this.btnTrungHoTen);
            this.flowLayoutPanel1.Controls.Add(this.btnTrungCMT);
            this.flowLayoutPanel1.Controls.Add(this.btnTrungMaBHXH);
            this.flowLayoutPanel1.Controls.Add(this.btnLamMoi);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1000, 41);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // btnThoat
            // 
            appearance.Image = global::vBHXH.Properties.Resources.Error;
            this.btnThoat.Appearance = appearance;
            this.btnThoat.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnThoat.Location = new System.Drawing.Point(879, 3);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(118, 27);
            this.btnThoat.TabIndex = 3;
            this.btnThoat.Text = "Thoát (F12)";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnXoa.Location = new System.Drawing.Point(755, 3);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(118, 27);
            this.btnXoa.TabIndex = 12;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnTrungHoTen
            // 
            this.btnTrungHoTen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnTrungHoTen.Appearance = appearance3;
            this.btnTrungHoTen.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnTrungHoTen.Location = new System.Drawing.Point(574, 3);
            this.btnTrungHoTen.Name = "btnTrungHoTen";
            this.btnTrungHoTen.Size = new System.Drawing.Size(175, 27);
            this.btnTrungHoTen.TabIndex = 21;
            this.btnTrungHoTen.Text = "Đồ danh sách trùng (F7)";
            this.btnTrungHoTen.Click += new System.EventHandler(this.btnTrungHoTen_Click);
            // 
            // btnTrungCMT
            // 
            this.btnTrungCMT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnTrungCMT.Appearance = appearance4;
            this.btnTrungCMT.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnTrungCMT.Location = new System.Drawing.Point(393, 3);
            this.btnTrungCMT.Name = "btnTrungCMT";
            this.btnTrungCMT.Size = new System.Drawing.Size(175, 27);
            this.btnTrungCMT.TabIndex = 22;
            this.btnTrungCMT.Text = "Đồ danh sách trùng (F6)";
            this.btnTrungCMT.Click += new System.EventHandler(this.btnTrungCMT_Click);
            // 
            // btnTrungMaBHXH
            // 
            this.btnTrungMaBHXH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnTrungMaBHXH.Appearance = appearance5;
            this.btnTrungMaBHXH.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnTrungMaBHXH.Location = new System.Drawing.Point(191, 3);
            this.btnTrungMaBHXH.Name = "btnTrungMaBHXH";
            this.btnTrungMaBHXH.Size = new System.Drawing.Size(196, 27);
            this.btnTrungMaBHXH.TabIndex = 24;
            this.btnTrungMaBHXH.Text = "Đồ danh sách trùng (F5)";
            this.btnTrungMaBHXH.Click += new System.EventHandler(this.btnTrungMaBHXH_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance6;
            this.btnLamMoi.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnLamMoi.Location = new System.Drawing.Point(67, 3);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(118, 27);
            this.btnLamMoi.TabIndex = 23;
            this.btnLamMoi.Text = "Đồ mới (Esc)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnLamMoi_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 459);
            this.panel2.TabIndex = 1;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.ugDanhSach.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.ugDanhSach.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.ugDanhSach.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.ugDanhSach.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 459);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDanhSach_ClickCell);
            // 
            // FilterHSNS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FilterHSNS";
            this.Size = new System.Drawing.Size(1000, 500);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
