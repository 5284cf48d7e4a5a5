namespace vBHXH.Frm
{
    partial class _311_BHXHDaChot
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d02ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_tk02ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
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
            this.ultraTabPage_D02TS.SuspendLayout();
            this.ultraTabPage_TK02TS.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DanhSach.Name = "";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(617, 169);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "";
            this.panel_danhsach.Size = new System.Drawing.Size(617, 169);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_D02TS
            // 
            this.ultraTabPage_D02TS.Controls.Add(this.panel_d02ts);
            this.ultraTabPage_D02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D02TS.Name = "";
            this.ultraTabPage_D02TS.Size = new System.Drawing.Size(617, 169);
            // 
            // panel_d02ts
            // 
            this.panel_d02ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d02ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d02ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d02ts.Name = "";
            this.panel_d02ts.Size = new System.Drawing.Size(617, 169);
            this.panel_d02ts.TabIndex = 0;
            // 
            // ultraTabPage_TK02TS
            // 
            this.ultraTabPage_TK02TS.Controls.Add(this.panel_tk02ts);
            this.ultraTabPage_TK02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK02TS.Name = "";
            this.ultraTabPage_TK02TS.Size = new System.Drawing.Size(617, 169);
            // 
            // panel_tk02ts
            // 
            this.panel_tk02ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tk02ts.Location = new System.Drawing.Point(0, 0);
            this.panel_tk02ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_tk02ts.Name = "";
            this.panel_tk02ts.Size = new System.Drawing.Size(617, 169);
            this.panel_tk02ts.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(617, 169);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "";
            this.panel_DinhKem.Size = new System.Drawing.Size(617, 169);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_D02TS);
            this.uTab.Controls.Add(this.ultraTabPage_TK02TS);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(621, 199);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "";
            ultraTab2.TabPage = this.ultraTabPage_D02TS;
            ultraTab2.Text = "";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPage_TK02TS;
            ultraTab3.Text = "";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPage_DinhKem;
            ultraTab4.Text = "";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(617, 169);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 199);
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
            this.panel1.Location = new System.Drawing.Point(0, 199);
            this.panel1.Name = "";
            this.panel1.Size = new System.Drawing.Size(835, 66);
            this.panel1.TabIndex = 46;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(725, 26);
            this.btnDong.Name = "";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(612, 26);
            this.btnGhi.Name = "";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(110, 3);
            this.lbfilemau.Name = "";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(499, 26);
            this.btnXoa.Name = "";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(355, 26);
            this.btnLamMoi.Name = "";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new System.Drawing.Point(215, 26);
            this.btnSaoChep.Name = "";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(73, 26);
            this.btnNapDuLieu.Name = "";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 17;
            this.lbInsert.Text = "";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "";
            // 
            // _311_BHXHDaChot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_311_BHXHDaChot";
            this.Size = new System.Drawing.Size(835, 265);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D02TS.ResumeLayout(false);
            this.ultraTabPage_TK02TS.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D02TS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK02TS;
        private System.Windows.Forms.Panel panel_d02ts;
        private System.Windows.Forms.Panel panel_tk02ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
    }
}
