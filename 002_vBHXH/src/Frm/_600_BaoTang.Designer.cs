namespace vBHXH.Frm
{
    partial class _600_BaoTang
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.tab_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.tab_D02TS_TK01_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D02TS_TK01_595 = new System.Windows.Forms.Panel();
            this.tab_D03TS_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D03TS_595 = new System.Windows.Forms.Panel();
            this.tab_D05TS_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D05TS_595 = new System.Windows.Forms.Panel();
            this.tab_TK01TS_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK01TS_595 = new System.Windows.Forms.Panel();
            this.tab_TK03TS_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK3TS_595 = new System.Windows.Forms.Panel();
            this.tab_D01TS_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01TS_595 = new System.Windows.Forms.Panel();
            this.tab_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btl_UpdateToPersonnelProfile = new Infragistics.Win.Misc.UltraButton();
            this.btnExportExcel = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveProvisional = new Infragistics.Win.Misc.UltraButton();
            this.lbdmhc = new System.Windows.Forms.LinkLabel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.tab_DanhSach.SuspendLayout();
            this.tab_D02TS_TK01_595.SuspendLayout();
            this.tab_D03TS_595.SuspendLayout();
            this.tab_D05TS_595.SuspendLayout();
            this.tab_TK01TS_595.SuspendLayout();
            this.tab_TK03TS_595.SuspendLayout();
            this.tab_D01TS_595.SuspendLayout();
            this.tab_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.tab_DanhSach);
            this.uTab.Controls.Add(this.tab_DinhKem);
            this.uTab.Controls.Add(this.tab_TK01TS_595);
            this.uTab.Controls.Add(this.tab_D01TS_595);
            this.uTab.Controls.Add(this.tab_TK03TS_595);
            this.uTab.Controls.Add(this.tab_D05TS_595);
            this.uTab.Controls.Add(this.tab_D03TS_595);
            this.uTab.Controls.Add(this.tab_D02TS_TK01_595);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(1272, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "tab_DanhSach";
            ultraTab1.TabPage = this.tab_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.Key = "tab_D02TS_TK01_595";
            ultraTab2.TabPage = this.tab_D02TS_TK01_595;
            ultraTab2.Text = "D02-TS";
            ultraTab3.Key = "tab_D03TS_595";
            ultraTab3.TabPage = this.tab_D03TS_595;
            ultraTab3.Text = "D03-TS";
            ultraTab4.Key = "tab_D05TS_595";
            ultraTab4.TabPage = this.tab_D05TS_595;
            ultraTab4.Text = "D05-TS";
            ultraTab5.Key = "tab_TK01TS_595";
            ultraTab5.TabPage = this.tab_TK01TS_595;
            ultraTab5.Text = "TK01-TS";
            ultraTab5.Visible = false;
            ultraTab6.Key = "tab_TK3TS";
            ultraTab6.TabPage = this.tab_TK03TS_595;
            ultraTab6.Text = "TK3-TS";
            ultraTab7.Key = "tab_D01TS_595";
            ultraTab7.TabPage = this.tab_D01TS_595;
            ultraTab7.Text = "D01-TS";
            ultraTab8.Key = "tab_DinhKem";
            ultraTab8.TabPage = this.tab_DinhKem;
            ultraTab8.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // tab_DanhSach
            // 
            this.tab_DanhSach.Controls.Add(this.panel_DanhSach);
            this.tab_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.tab_DanhSach.Name = "tab_DanhSach";
            this.tab_DanhSach.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new System.Drawing.Size(1268, 318);
            this.panel_DanhSach.TabIndex = 1;
            // 
            // tab_D02TS_TK01_595
            // 
            this.tab_D02TS_TK01_595.Controls.Add(this.panel_D02TS_TK01_595);
            this.tab_D02TS_TK01_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_D02TS_TK01_595.Name = "tab_D02TS_TK01_595";
            this.tab_D02TS_TK01_595.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_D02TS_TK01_595
            // 
            this.panel_D02TS_TK01_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D02TS_TK01_595.Location = new System.Drawing.Point(0, 0);
            this.panel_D02TS_TK01_595.Name = "panel_D02TS_TK01_595";
            this.panel_D02TS_TK01_595.Size = new System.Drawing.Size(1268, 318);
            this.panel_D02TS_TK01_595.TabIndex = 3;
            // 
            // tab_D03TS_595
            // 
            this.tab_D03TS_595.Controls.Add(this.panel_D03TS_595);
            this.tab_D03TS_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_D03TS_595.Name = "tab_D03TS_595";
            this.tab_D03TS_595.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_D03TS_595
            // 
            this.panel_D03TS_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D03TS_595.Location = new System.Drawing.Point(0, 0);
            this.panel_D03TS_595.Name = "panel_D03TS_595";
            this.panel_D03TS_595.Size = new System.Drawing.Size(1268, 318);
            this.panel_D03TS_595.TabIndex = 3;
            // 
            // tab_D05TS_595
            // 
            this.tab_D05TS_595.Controls.Add(this.panel_D05TS_595);
            this.tab_D05TS_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_D05TS_595.Name = "tab_D05TS_595";
            this.tab_D05TS_595.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_D05TS_595
            // 
            this.panel_D05TS_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D05TS_595.Location = new System.Drawing.Point(0, 0);
            this.panel_D05TS_595.Name = "panel_D05TS_595";
            this.panel_D05TS_595.Size = new System.Drawing.Size(1268, 318);
            this.panel_D05TS_595.TabIndex = 3;
            // 
            // tab_TK01TS_595
            // 
            this.tab_TK01TS_595.Controls.Add(this.panel_TK01TS_595);
            this.tab_TK01TS_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_TK01TS_595.Name = "tab_TK01TS_595";
            this.tab_TK01TS_595.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_TK01TS_595
            // 
            this.panel_TK01TS_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK01TS_595.Location = new System.Drawing.Point(0, 0);
            this.panel_TK01TS_595.Name = "panel_TK01TS_595";
            this.panel_TK01TS_595.Size = new System.Drawing.Size(1268, 318);
            this.panel_TK01TS_595.TabIndex = 1;
            // 
            // tab_TK03TS_595
            // 
            this.tab_TK03TS_595.Controls.Add(this.panel_TK3TS_595);
            this.tab_TK03TS_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_TK03TS_595.Name = "tab_TK03TS_595";
            this.tab_TK03TS_595.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_TK3TS_595
            // 
            this.panel_TK3TS_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK3TS_595.Location = new System.Drawing.Point(0, 0);
            this.panel_TK3TS_595.Name = "panel_TK3TS_595";
            this.panel_TK3TS_595.Size = new System.Drawing.Size(1268, 318);
            this.panel_TK3TS_595.TabIndex = 3;
            // 
            // tab_D01TS_595
            // 
            this.tab_D01TS_595.Controls.Add(this.panel_D01TS_595);
            this.tab_D01TS_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_D01TS_595.Name = "tab_D01TS_595";
            this.tab_D01TS_595.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_D01TS_595
            // 
            this.panel_D01TS_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01TS_595.Location = new System.Drawing.Point(0, 0);
            this.panel_D01TS_595.Name = "panel_D01TS_595";
            this.panel_D01TS_595.Size = new System.Drawing.Size(1268, 318);
            this.panel_D01TS_595.TabIndex = 2;
            // 
            // tab_DinhKem
            // 
            this.tab_DinhKem.Controls.Add(this.panel_DinhKem);
            this.tab_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_DinhKem.Name = "tab_DinhKem";
            this.tab_DinhKem.Size = new System.Drawing.Size(1268, 318);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(1268, 318);
            this.panel_DinhKem.TabIndex = 3;
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance1;
            this.btnLamMoi.Location = new System.Drawing.Point(389, 30);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(529, 30);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance3;
            this.btnDong.Location = new System.Drawing.Point(1002, 30);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F3: Xóa dòng";
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2: Thêm dòng";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1272, 66);
            this.panel1.TabIndex = 17;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnDong);
            this.flowLayoutPanel2.Controls.Add(this.btl_UpdateToPersonnelProfile);
            this.flowLayoutPanel2.Controls.Add(this.btnExportExcel);
            this.flowLayoutPanel2.Controls.Add(this.btnGhi);
            this.flowLayoutPanel2.Controls.Add(this.btnLamMoi);
            this.flowLayoutPanel2.Controls.Add(this.btnSaveProvisional);
            this.flowLayoutPanel2.Controls.Add(this.lbdmhc);
            this.flowLayoutPanel2.Controls.Add(this.lbfilemau);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(160, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 27, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1110, 64);
            this.flowLayoutPanel2.TabIndex = 18;
            // 
            // btl_UpdateToPersonnelProfile
            // 
            this.btl_UpdateToPersonnelProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btl_UpdateToPersonnelProfile.Appearance = appearance4;
            this.btl_UpdateToPersonnelProfile.Location = new System.Drawing.Point(802, 30);
            this.btl_UpdateToPersonnelProfile.Name = "btl_UpdateToPersonnelProfile";
            this.btl_UpdateToPersonnelProfile.Size = new System.Drawing.Size(194, 27);
            this.btl_UpdateToPersonnelProfile.TabIndex = 21;
            this.btl_UpdateToPersonnelProfile.Text = "Cập nhật hồ sơ nhân sự";
            this.btl_UpdateToPersonnelProfile.Click += new System.EventHandler(this.UpdateToPersonnelProfile_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.export_excel_icon;
            this.btnExportExcel.Appearance = appearance5;
            this.btnExportExcel.Location = new System.Drawing.Point(640, 30);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(156, 27);
            this.btnExportExcel.TabIndex = 19;
            this.btnExportExcel.Text = "Xuất Excel";
            this.btnExportExcel.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // btnSaveProvisional
            // 
            this.btnSaveProvisional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnSaveProvisional.Appearance = appearance6;
            this.btnSaveProvisional.Location = new System.Drawing.Point(291, 30);
            this.btnSaveProvisional.Name = "btnSaveProvisional";
            this.btnSaveProvisional.Size = new System.Drawing.Size(92, 27);
            this.btnSaveProvisional.TabIndex = 20;
            this.btnSaveProvisional.Text = "Lưu tạm";
            this.btnSaveProvisional.Click += new System.EventHandler(this.btnSaveProvisional_Click);
            // 
            // lbdmhc
            // 
            this.lbdmhc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbdmhc.AutoSize = true;
            this.lbdmhc.Location = new System.Drawing.Point(127, 38);
            this.lbdmhc.Name = "lbdmhc";
            this.lbdmhc.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbdmhc.Size = new System.Drawing.Size(158, 22);
            this.lbdmhc.TabIndex = 18;
            this.lbdmhc.TabStop = true;
            this.lbdmhc.Text = "Danh mục hành chính";
            this.lbdmhc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(65, 38);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbfilemau.Size = new System.Drawing.Size(56, 22);
            this.lbfilemau.TabIndex = 22;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1272, 347);
            this.panel2.TabIndex = 20;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1268, 318);
            // 
            // _600_BaoTang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_600_BaoTang";
            this.Size = new System.Drawing.Size(1272, 413);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.tab_DanhSach.ResumeLayout(false);
            this.tab_DanhSach.PerformLayout();
            this.tab_D02TS_TK01_595.ResumeLayout(false);
            this.tab_D03TS_595.ResumeLayout(false);
            this.tab_D05TS_595.ResumeLayout(false);
            this.tab_TK01TS_595.ResumeLayout(false);
            this.tab_TK03TS_595.ResumeLayout(false);
            this.tab_D01TS_595.ResumeLayout(false);
            this.tab_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DinhKem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_TK01TS_595;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_D01TS_595;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_TK03TS_595;
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel_D01TS_595;
        private System.Windows.Forms.Panel panel_TK3TS_595;
        private System.Windows.Forms.Panel panel_TK01TS_595;
        private System.Windows.Forms.Panel panel_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_D05TS_595;
        private System.Windows.Forms.Panel panel_D05TS_595;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_D03TS_595;
        private System.Windows.Forms.Panel panel_D03TS_595;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_D02TS_TK01_595;
        private System.Windows.Forms.Panel panel_D02TS_TK01_595;
        private System.Windows.Forms.LinkLabel lbdmhc;
        private Infragistics.Win.Misc.UltraButton btnExportExcel;
        private Infragistics.Win.Misc.UltraButton btnSaveProvisional;
        private Infragistics.Win.Misc.UltraButton btl_UpdateToPersonnelProfile;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.LinkLabel lbfilemau;
    }
}
