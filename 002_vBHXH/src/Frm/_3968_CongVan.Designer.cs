using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Properties;

namespace vBHXH.Frm
{
    partial class _3968_CongVan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.tab_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.tab_M05A_HSB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_M05A_HSB = new System.Windows.Forms.Panel();
            this.tab_DNHDKCB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DNHDKCB = new System.Windows.Forms.Panel();
            this.tab_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveProvisional = new Infragistics.Win.Misc.UltraButton();
            this.lbdmhc = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.tab_DanhSach.SuspendLayout();
            this.tab_M05A_HSB.SuspendLayout();
            this.tab_DNHDKCB.SuspendLayout();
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
            this.uTab.Controls.Add(this.tab_DNHDKCB);
            this.uTab.Controls.Add(this.tab_M05A_HSB);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(1046, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "DanhSach";
            ultraTab1.TabPage = this.tab_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.Key = CaseHelper.GetInstance().MaHoSo.MS_M05A_HSB;
            ultraTab2.TabPage = this.tab_M05A_HSB;
            ultraTab2.Text = "M05A-HSB";
            ultraTab3.Key = CaseHelper.GetInstance().MaHoSo.MS_M08_DN_HDK_HDDT;
            ultraTab3.TabPage = this.tab_DNHDKCB;
            ultraTab3.Text = "Danh sách đề nghị";
            ultraTab4.Key = "DinhKem";
            ultraTab4.TabPage = this.tab_DinhKem;
            ultraTab4.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // tab_DanhSach
            // 
            this.tab_DanhSach.Controls.Add(this.panel_DanhSach);
            this.tab_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.tab_DanhSach.Name = "tab_DanhSach";
            this.tab_DanhSach.Size = new System.Drawing.Size(1042, 313);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new System.Drawing.Size(1042, 313);
            this.panel_DanhSach.TabIndex = 1;
            // 
            // tab_M05A_HSB
            // 
            this.tab_M05A_HSB.Controls.Add(this.panel_M05A_HSB);
            this.tab_M05A_HSB.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_M05A_HSB.Name = "tab_M05A_HSB";
            this.tab_M05A_HSB.Size = new System.Drawing.Size(1042, 313);
            // 
            // panel_M05A_HSB
            // 
            this.panel_M05A_HSB.AutoScroll = true;
            this.panel_M05A_HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_M05A_HSB.Location = new System.Drawing.Point(0, 0);
            this.panel_M05A_HSB.Name = "panel_M05A_HSB";
            this.panel_M05A_HSB.Size = new System.Drawing.Size(1042, 313);
            this.panel_M05A_HSB.TabIndex = 4;
            // 
            // tab_DNHDKCB
            // 
            this.tab_DNHDKCB.Controls.Add(this.panel_DNHDKCB);
            this.tab_DNHDKCB.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_DNHDKCB.Name = "tab_DNHDKCB";
            this.tab_DNHDKCB.Size = new System.Drawing.Size(1042, 313);
            // 
            // panel_DNHDKCB
            // 
            this.panel_DNHDKCB.AutoScroll = true;
            this.panel_DNHDKCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DNHDKCB.Location = new System.Drawing.Point(0, 0);
            this.panel_DNHDKCB.Name = "panel_DNHDKCB";
            this.panel_DNHDKCB.Size = new System.Drawing.Size(1042, 313);
            this.panel_DNHDKCB.TabIndex = 3;
            // 
            // tab_DinhKem
            // 
            this.tab_DinhKem.Controls.Add(this.panel_DinhKem);
            this.tab_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_DinhKem.Name = "tab_DinhKem";
            this.tab_DinhKem.Size = new System.Drawing.Size(1042, 313);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(1042, 313);
            this.panel_DinhKem.TabIndex = 3;
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance1.Image = Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance1;
            this.btnSaoChep.Location = new System.Drawing.Point(245, 3);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Visible = false;
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance2;
            this.btnLamMoi.Location = new System.Drawing.Point(385, 3);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Nhập lại (Esc)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(525, 3);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(134, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Visible = false;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearance4;
            this.btnGhi.Location = new System.Drawing.Point(665, 3);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = Resources.Error;
            this.btnDong.Appearance = appearance5;
            this.btnDong.Location = new System.Drawing.Point(776, 3);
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
            this.lbXoadong.Location = new System.Drawing.Point(3, 55);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(113, 46);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F3: Xóa dòng";
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(117, 46);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2: Thêm dòng";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.lbdmhc);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1046, 66);
            this.panel1.TabIndex = 17;
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(325, 0);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(74, 23);
            this.lbfilemau.TabIndex = 23;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnDong);
            this.flowLayoutPanel2.Controls.Add(this.btnGhi);
            this.flowLayoutPanel2.Controls.Add(this.btnXoa);
            this.flowLayoutPanel2.Controls.Add(this.btnLamMoi);
            this.flowLayoutPanel2.Controls.Add(this.btnSaoChep);
            this.flowLayoutPanel2.Controls.Add(this.btnNapDuLieu);
            this.flowLayoutPanel2.Controls.Add(this.btnSaveProvisional);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(160, 20);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(884, 44);
            this.flowLayoutPanel2.TabIndex = 22;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(105, 3);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 21;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
            this.btnNapDuLieu.Visible = false;
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaveProvisional
            // 
            this.btnSaveProvisional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = Resources.file_excel_alt_128;
            this.btnSaveProvisional.Appearance = appearance7;
            this.btnSaveProvisional.Enabled = false;
            this.btnSaveProvisional.Location = new System.Drawing.Point(7, 3);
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
            this.lbdmhc.Location = new System.Drawing.Point(405, 0);
            this.lbdmhc.Name = "lbdmhc";
            this.lbdmhc.Size = new System.Drawing.Size(214, 23);
            this.lbdmhc.TabIndex = 18;
            this.lbdmhc.TabStop = true;
            this.lbdmhc.Text = "Danh mục hành chính";
            this.lbdmhc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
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
            this.panel2.Size = new System.Drawing.Size(1046, 347);
            this.panel2.TabIndex = 20;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1042, 313);
            // 
            // _3968_CongVan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_3968_CongVan";
            this.Size = new System.Drawing.Size(1046, 413);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.tab_DanhSach.ResumeLayout(false);
            this.tab_DanhSach.PerformLayout();
            this.tab_M05A_HSB.ResumeLayout(false);
            this.tab_DNHDKCB.ResumeLayout(false);
            this.tab_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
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
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DNHDKCB;
        private System.Windows.Forms.Panel panel_DNHDKCB;
        private System.Windows.Forms.LinkLabel lbdmhc;
        private Infragistics.Win.Misc.UltraButton btnSaveProvisional;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_M05A_HSB;
        private System.Windows.Forms.Panel panel_M05A_HSB;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private System.Windows.Forms.LinkLabel lbfilemau;
    }
}
