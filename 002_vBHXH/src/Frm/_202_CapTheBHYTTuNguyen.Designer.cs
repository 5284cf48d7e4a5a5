using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

namespace vBHXH.Frm
{
    partial class _202_CapTheBHYTTuNguyen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private UltraTabPageControl ultraTabPage_TK01TS;
        private System.Windows.Forms.Panel panel_TK01TS;
        private UltraTabPageControl ultraTabPageD03TSTang;
        private System.Windows.Forms.Panel panel_D03TS_Tang;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private UltraTabPageControl ultraTabPage_C66HD;
        private System.Windows.Forms.Panel panel_C66HD;
        private UltraTabPageControl ultraTabPageD03TSGiam;
        private System.Windows.Forms.Panel panel_D03TS_Giam;
        private UltraTabPageControl ultraTabPageD03DC;
        private System.Windows.Forms.Panel panel_D03TS_DieuChinh;
        private UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_Dinhkem;
        private System.Windows.Forms.Panel panel1;
        private UltraButton btnDong;
        private UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private UltraButton btnXoa;
        private UltraButton btnLamMoi;
        private UltraButton btnSaoChep;
        private UltraButton btnNapDuLieu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private UltraLabel lbXoadong;
        private UltraLabel lbInsert;
        private System.ComponentModel.BackgroundWorker bgwInsert;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK01TS = new System.Windows.Forms.Panel();
            this.ultraTabPageD03TSTang = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D03TS_Tang = new System.Windows.Forms.Panel();

            //
            this.ultraTabPageD03TSGiam = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D03TS_Giam = new System.Windows.Forms.Panel();
            //
            this.ultraTabPageD03DC = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D03TS_DieuChinh = new System.Windows.Forms.Panel();
            this.ultraTabPage_C66HD = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_C66HD = new System.Windows.Forms.Panel();
            //
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Dinhkem = new System.Windows.Forms.Panel();
            //
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_TK01TS.SuspendLayout();
            this.ultraTabPageD03TSTang.SuspendLayout();
            this.ultraTabPageD03TSGiam.SuspendLayout();
            this.ultraTabPageD03DC.SuspendLayout();
            this.ultraTabPage_C66HD.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(653, 245);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_TK01TS
            // 
            this.ultraTabPage_TK01TS.Controls.Add(this.panel_TK01TS);
            this.ultraTabPage_TK01TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK01TS.Name = "ultraTabPage_TK01TS";
            this.ultraTabPage_TK01TS.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_TK01TS
            // 
            this.panel_TK01TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK01TS.Location = new System.Drawing.Point(0, 0);
            this.panel_TK01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_TK01TS.Name = "panel_TK01TS";
            this.panel_TK01TS.Size = new System.Drawing.Size(653, 245);
            this.panel_TK01TS.TabIndex = 1;
            // 
            // ultraTabPageD03TSTang
            // 
            this.ultraTabPageD03TSTang.Controls.Add(this.panel_D03TS_Tang);
            this.ultraTabPageD03TSTang.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageD03TSTang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPageD03TSTang.Name = "ultraTabPageD03TSTang";
            this.ultraTabPageD03TSTang.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_D03TS_Tang
            // 
            this.panel_D03TS_Tang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D03TS_Tang.Location = new System.Drawing.Point(0, 0);
            this.panel_D03TS_Tang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D03TS_Tang.Name = "panel_D03TS_Tang";
            this.panel_D03TS_Tang.Size = new System.Drawing.Size(653, 245);
            this.panel_D03TS_Tang.TabIndex = 1;
            // 
            // ultraTabPageD03TSGiam
            // 
            this.ultraTabPageD03TSGiam.Controls.Add(this.panel_D03TS_Giam);
            this.ultraTabPageD03TSGiam.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageD03TSGiam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPageD03TSGiam.Name = "ultraTabPageD03TSGiam";
            this.ultraTabPageD03TSGiam.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_D03TS_Giam
            // 
            this.panel_D03TS_Giam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D03TS_Giam.Location = new System.Drawing.Point(0, 0);
            this.panel_D03TS_Giam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D03TS_Giam.Name = "panel_D03TS_Giam";
            this.panel_D03TS_Giam.Size = new System.Drawing.Size(653, 245);
            this.panel_D03TS_Giam.TabIndex = 2;
            // 
            // ultraTabPageD03DC
            // 
            this.ultraTabPageD03DC.Controls.Add(this.panel_D03TS_DieuChinh);
            this.ultraTabPageD03DC.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageD03DC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPageD03DC.Name = "ultraTabPageD03DC";
            this.ultraTabPageD03DC.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_D03TS_DieuChinh
            // 
            this.panel_D03TS_DieuChinh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D03TS_DieuChinh.Location = new System.Drawing.Point(0, 0);
            this.panel_D03TS_DieuChinh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D03TS_DieuChinh.Name = "panel_D03TS_DieuChinh";
            this.panel_D03TS_DieuChinh.Size = new System.Drawing.Size(653, 245);
            this.panel_D03TS_DieuChinh.TabIndex = 3;
            // 
            // ultraTabPage_C66HD
            // 
            this.ultraTabPage_C66HD.Controls.Add(this.panel_C66HD);
            this.ultraTabPage_C66HD.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_C66HD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_C66HD.Name = "ultraTabPage_C66HD";
            this.ultraTabPage_C66HD.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_C66HD
            // 
            this.panel_C66HD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_C66HD.Location = new System.Drawing.Point(0, 0);
            this.panel_C66HD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_C66HD.Name = "panel_C66HD";
            this.panel_C66HD.Size = new System.Drawing.Size(653, 245);
            this.panel_C66HD.TabIndex = 2;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(653, 245);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_Dinhkem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_Dinhkem.Name = "panel_Dinhkem";
            this.panel_Dinhkem.Size = new System.Drawing.Size(653, 245);
            this.panel_Dinhkem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_TK01TS);
            this.uTab.Controls.Add(this.ultraTabPageD03TSTang);
            this.uTab.Controls.Add(this.ultraTabPage_C66HD);
            this.uTab.Controls.Add(this.ultraTabPageD03TSGiam);
            this.uTab.Controls.Add(this.ultraTabPageD03DC);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Arial", 10F);
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(657, 275);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách";
            ultraTab2.TabPage = this.ultraTabPage_TK01TS;
            ultraTab2.Text = "TK01-TS";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPageD03TSTang;
            ultraTab3.Text = "D03-TS TNM";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPageD03TSGiam;
            ultraTab4.Text = "D03-TS TNGH";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPageD03DC;
            ultraTab5.Text = "D03-TS DC";
            ultraTab5.Visible = false;
            ultraTab6.TabPage = this.ultraTabPage_C66HD;
            ultraTab6.Text = "Yêu cầu cấp thẻ";
            ultraTab6.Visible = false;
            ultraTab7.TabPage = this.ultraTabPage_DinhKem;
            ultraTab7.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(653, 245);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(871, 275);
            this.panel2.TabIndex = 52;
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Arial", 10F);
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 275);
            this.panel_KyKeKhai.TabIndex = 21;
            this.panel_KyKeKhai.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.btnSaoChep);
            this.panel1.Controls.Add(this.btnNapDuLieu);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 275);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 66);
            this.panel1.TabIndex = 53;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(761, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(648, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(146, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(535, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(391, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnLamMoi_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance6;
            this.btnSaoChep.Location = new System.Drawing.Point(251, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance5;
            this.btnNapDuLieu.Location = new System.Drawing.Point(109, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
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
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 16;
            this.lbInsert.Text = "Insert: Thêm dòng";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11: Xóa dòng";
            // 
            // _202_CapTheBHYTTuNguyen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_202_CapTheBHYTTuNguyen";
            this.Size = new System.Drawing.Size(871, 341);
            
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_TK01TS.ResumeLayout(false);
            this.ultraTabPageD03TSTang.ResumeLayout(false);
            this.ultraTabPageD03TSGiam.ResumeLayout(false);
            this.ultraTabPageD03DC.ResumeLayout(false);
            this.ultraTabPage_C66HD.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
