namespace vBHXH.Frm
{
    partial class _959_CheDoHuuTri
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.ultraTabPage_PGN = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_PGN = new System.Windows.Forms.Panel();
            this.ultraTabPage_12HSB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_12HSB = new System.Windows.Forms.Panel();
            this.ultraTabPage_13HSB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_13HSB = new System.Windows.Forms.Panel();
            this.ultraTabPage_14HSB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_14HSB = new System.Windows.Forms.Panel();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_PGN.SuspendLayout();
            this.ultraTabPage_12HSB.SuspendLayout();
            this.ultraTabPage_13HSB.SuspendLayout();
            this.ultraTabPage_14HSB.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_PGN);
            this.uTab.Controls.Add(this.ultraTabPage_12HSB);
            this.uTab.Controls.Add(this.ultraTabPage_13HSB);
            this.uTab.Controls.Add(this.ultraTabPage_14HSB);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(185, 0);
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(782, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_PGN;
            ultraTab2.Text = "PGN 606";
            ultraTab3.TabPage = this.ultraTabPage_12HSB;
            ultraTab3.Text = "12-HSB";
            ultraTab4.TabPage = this.ultraTabPage_13HSB;
            ultraTab4.Text = "13-HSB";
            ultraTab5.TabPage = this.ultraTabPage_14HSB;
            ultraTab5.Text = "14-HSB";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_DanhSach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new System.Drawing.Size(778, 318);
            this.panel_DanhSach.TabIndex = 0;
            // 
            // ultraTabPage_PGN
            // 
            this.ultraTabPage_PGN.Controls.Add(this.panel_PGN);
            this.ultraTabPage_PGN.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_PGN.Name = "ultraTabPage_PGN";
            this.ultraTabPage_PGN.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_PGN
            // 
            this.panel_PGN.AutoSize = true;
            this.panel_PGN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_PGN.Location = new System.Drawing.Point(0, 0);
            this.panel_PGN.Name = "panel_PGN";
            this.panel_PGN.Size = new System.Drawing.Size(778, 318);
            this.panel_PGN.TabIndex = 1;
            // 
            // ultraTabPage_12HSB
            // 
            this.ultraTabPage_12HSB.Controls.Add(this.panel_12HSB);
            this.ultraTabPage_12HSB.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_12HSB.Name = "ultraTabPage_12HSB";
            this.ultraTabPage_12HSB.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_12HSB
            // 
            this.panel_12HSB.AutoSize = true;
            this.panel_12HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_12HSB.Location = new System.Drawing.Point(0, 0);
            this.panel_12HSB.Name = "panel_12HSB";
            this.panel_12HSB.Size = new System.Drawing.Size(778, 318);
            this.panel_12HSB.TabIndex = 2;
            // 
            // ultraTabPage_13HSB
            // 
            this.ultraTabPage_13HSB.Controls.Add(this.panel_13HSB);
            this.ultraTabPage_13HSB.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_13HSB.Name = "ultraTabPage_13HSB";
            this.ultraTabPage_13HSB.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_13HSB
            // 
            this.panel_13HSB.AutoSize = true;
            this.panel_13HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_13HSB.Location = new System.Drawing.Point(0, 0);
            this.panel_13HSB.Name = "panel_13HSB";
            this.panel_13HSB.Size = new System.Drawing.Size(778, 318);
            this.panel_13HSB.TabIndex = 3;
            // 
            // ultraTabPage_14HSB
            // 
            this.ultraTabPage_14HSB.Controls.Add(this.panel_14HSB);
            this.ultraTabPage_14HSB.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_14HSB.Name = "ultraTabPage_14HSB";
            this.ultraTabPage_14HSB.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_14HSB
            // 
            this.panel_14HSB.AutoSize = true;
            this.panel_14HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_14HSB.Location = new System.Drawing.Point(0, 0);
            this.panel_14HSB.Name = "panel_14HSB";
            this.panel_14HSB.Size = new System.Drawing.Size(778, 318);
            this.panel_14HSB.TabIndex = 4;
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance1;
            this.btnLamMoi.Location = new System.Drawing.Point(487, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new System.Drawing.Point(631, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance3;
            this.btnGhi.Location = new System.Drawing.Point(744, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance4;
            this.btnDong.Location = new System.Drawing.Point(857, 26);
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
            this.lbXoadong.Text = "F11: Xóa dòng";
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
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(967, 66);
            this.panel1.TabIndex = 17;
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
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(967, 347);
            this.panel2.TabIndex = 20;
            this.panel2.Controls.SetChildIndex(this.panel_KyKeKhai, 0);
            this.panel2.Controls.SetChildIndex(this.uTab, 0);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(185, 347);
            this.panel_KyKeKhai.TabIndex = 19;
            this.panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(778, 318);
            // 
            // _959_CheDoHuuTri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_959_CheDoHuuTri";
            this.Size = new System.Drawing.Size(967, 413);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_DanhSach.PerformLayout();
            this.ultraTabPage_PGN.ResumeLayout(false);
            this.ultraTabPage_PGN.PerformLayout();
            this.ultraTabPage_12HSB.ResumeLayout(false);
            this.ultraTabPage_12HSB.PerformLayout();
            this.ultraTabPage_13HSB.ResumeLayout(false);
            this.ultraTabPage_13HSB.PerformLayout();
            this.ultraTabPage_14HSB.ResumeLayout(false);
            this.ultraTabPage_14HSB.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_DanhSach;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_PGN;
        private System.Windows.Forms.Panel panel_PGN;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_12HSB;
        private System.Windows.Forms.Panel panel_12HSB;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_13HSB;
        private System.Windows.Forms.Panel panel_13HSB;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_14HSB;
        private System.Windows.Forms.Panel panel_14HSB;
    }
}
