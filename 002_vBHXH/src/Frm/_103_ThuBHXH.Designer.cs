using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;

namespace vBHXH.Frm
{
    partial class _103_ThuBHXH
    {
        private IContainer components = null;
        private UltraButton btnNapDuLieu;
        private UltraButton btnSaoChep;
        private UltraButton btnLamMoi;
        private UltraButton btnXoa;
        private UltraButton btnGhi;
        private UltraButton btnDong;
        private UltraLabel lbXoadong;
        private UltraLabel lbInsert;
        private Panel panel1;
        private Panel panel2;
        private Panel panel_KyKeKhai;
        private LinkLabel lbfilemau;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        private UltraTabPageControl ultraTabPage_D02TS;
        private Panel panel_D02TS;

        private UltraTabPageControl _ultraTabPageD01BTS_1;
        private Panel panel_D01bTS2;

        private UltraTabPageControl _ultraTabPageTK01TS;
        private Panel panel_TK01TS;

        private UltraTabPageControl ultraTabPageTK02TS1;
        private Panel panel_TK02TS1;

        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_DanhSach;

        private UltraTabPageControl _ultraTabPageD01BTs_2;
        private Panel panel_D01bTS3;

        private UltraTabPageControl ultraTabPageTK02TS2;
        private Panel panel_TK02TS2;

        private UltraTabPageControl ultraTabPageTK02TS3;
        private Panel panel_TK02TS3;

        private UltraTabPageControl ultraTabPage_DinhKem;
        private Panel panel_Dinhkem;
        private FlowLayoutPanel flowLayoutPanel1;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D02TS = new System.Windows.Forms.Panel();
            this._ultraTabPageTK01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK01TS = new System.Windows.Forms.Panel();
            this.ultraTabPageTK02TS1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK02TS1 = new System.Windows.Forms.Panel();
            this.ultraTabPageTK02TS2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK02TS2 = new System.Windows.Forms.Panel();
            this._ultraTabPageD01BTS_1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01bTS2 = new System.Windows.Forms.Panel();
            this.ultraTabPageTK02TS3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK02TS3 = new System.Windows.Forms.Panel();
            this._ultraTabPageD01BTs_2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01bTS3 = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Dinhkem = new System.Windows.Forms.Panel();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_D02TS.SuspendLayout();
            this._ultraTabPageTK01TS.SuspendLayout();
            this.ultraTabPageTK02TS1.SuspendLayout();
            this.ultraTabPageTK02TS2.SuspendLayout();
            this._ultraTabPageD01BTS_1.SuspendLayout();
            this.ultraTabPageTK02TS3.SuspendLayout();
            this._ultraTabPageD01BTs_2.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.SuspendLayout();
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
            // ultraTabPage_D02TS
            // 
            this.ultraTabPage_D02TS.Controls.Add(this.panel_D02TS);
            this.ultraTabPage_D02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D02TS.Name = "ultraTabPage_D02TS";
            this.ultraTabPage_D02TS.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_D02TS
            // 
            this.panel_D02TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D02TS.Location = new System.Drawing.Point(0, 0);
            this.panel_D02TS.Name = "panel_D02TS";
            this.panel_D02TS.Size = new System.Drawing.Size(778, 318);
            this.panel_D02TS.TabIndex = 0;
            // 
            // _ultraTabPageTK01TS
            // 
            this._ultraTabPageTK01TS.Controls.Add(this.panel_TK01TS);
            this._ultraTabPageTK01TS.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageTK01TS.Name = "_ultraTabPageTK01TS";
            this._ultraTabPageTK01TS.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TK01TS
            // 
            this.panel_TK01TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK01TS.Location = new System.Drawing.Point(0, 0);
            this.panel_TK01TS.Name = "panel_TK01TS";
            this.panel_TK01TS.Size = new System.Drawing.Size(778, 318);
            this.panel_TK01TS.TabIndex = 0;
            // 
            // ultraTabPageTK02TS1
            // 
            this.ultraTabPageTK02TS1.Controls.Add(this.panel_TK02TS1);
            this.ultraTabPageTK02TS1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageTK02TS1.Name = "ultraTabPageTK02TS1";
            this.ultraTabPageTK02TS1.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TK02TS1
            // 
            this.panel_TK02TS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK02TS1.Location = new System.Drawing.Point(0, 0);
            this.panel_TK02TS1.Name = "panel_TK02TS1";
            this.panel_TK02TS1.Size = new System.Drawing.Size(778, 318);
            this.panel_TK02TS1.TabIndex = 0;
            // 
            // ultraTabPageTK02TS2
            // 
            this.ultraTabPageTK02TS2.Controls.Add(this.panel_TK02TS2);
            this.ultraTabPageTK02TS2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageTK02TS2.Name = "ultraTabPageTK02TS2";
            this.ultraTabPageTK02TS2.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TK02TS2
            // 
            this.panel_TK02TS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK02TS2.Location = new System.Drawing.Point(0, 0);
            this.panel_TK02TS2.Name = "panel_TK02TS2";
            this.panel_TK02TS2.Size = new System.Drawing.Size(778, 318);
            this.panel_TK02TS2.TabIndex = 1;
            // 
            // _ultraTabPageD01BTS_1
            // 
            this._ultraTabPageD01BTS_1.Controls.Add(this.panel_D01bTS2);
            this._ultraTabPageD01BTS_1.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageD01BTS_1.Name = "_ultraTabPageD01BTS_1";
            this._ultraTabPageD01BTS_1.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_D01bTS2
            // 
            this.panel_D01bTS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01bTS2.Location = new System.Drawing.Point(0, 0);
            this.panel_D01bTS2.Name = "panel_D01bTS2";
            this.panel_D01bTS2.Size = new System.Drawing.Size(778, 318);
            this.panel_D01bTS2.TabIndex = 0;
            // 
            // ultraTabPageTK02TS3
            // 
            this.ultraTabPageTK02TS3.Controls.Add(this.panel_TK02TS3);
            this.ultraTabPageTK02TS3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageTK02TS3.Name = "ultraTabPageTK02TS3";
            this.ultraTabPageTK02TS3.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TK02TS3
            // 
            this.panel_TK02TS3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK02TS3.Location = new System.Drawing.Point(0, 0);
            this.panel_TK02TS3.Name = "panel_TK02TS3";
            this.panel_TK02TS3.Size = new System.Drawing.Size(778, 318);
            this.panel_TK02TS3.TabIndex = 1;
            // 
            // _ultraTabPageD01BTs_2
            // 
            this._ultraTabPageD01BTs_2.Controls.Add(this.panel_D01bTS3);
            this._ultraTabPageD01BTs_2.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageD01BTs_2.Name = "_ultraTabPageD01BTs_2";
            this._ultraTabPageD01BTs_2.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_D01bTS3
            // 
            this.panel_D01bTS3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01bTS3.Location = new System.Drawing.Point(0, 0);
            this.panel_D01bTS3.Name = "panel_D01bTS3";
            this.panel_D01bTS3.Size = new System.Drawing.Size(778, 318);
            this.panel_D01bTS3.TabIndex = 1;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_Dinhkem.Name = "panel_Dinhkem";
            this.panel_Dinhkem.Size = new System.Drawing.Size(778, 318);
            this.panel_Dinhkem.TabIndex = 2;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance1;
            this.btnNapDuLieu.Location = new System.Drawing.Point(205, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "F8 Nạp dữ liệu";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance2;
            this.btnSaoChep.Location = new System.Drawing.Point(347, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "F7 Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance3;
            this.btnLamMoi.Location = new System.Drawing.Point(487, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "F4 Nhập lại";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance4;
            this.btnXoa.Location = new System.Drawing.Point(631, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "F3 Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance5;
            this.btnGhi.Location = new System.Drawing.Point(744, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "F5 Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance6;
            this.btnDong.Location = new System.Drawing.Point(857, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "F12 Đóng";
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
            this.lbXoadong.Text = "F11 Xóa dòng";
            this.lbXoadong.Click += new System.EventHandler(this.lbXoadong_Click);
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2 Insert";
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
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(967, 66);
            this.panel1.TabIndex = 17;
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(242, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "Download fil mẫu";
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
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(967, 347);
            this.panel2.TabIndex = 20;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_D02TS);
            this.uTab.Controls.Add(this._ultraTabPageD01BTS_1);
            this.uTab.Controls.Add(this._ultraTabPageTK01TS);
            this.uTab.Controls.Add(this.ultraTabPageTK02TS1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this._ultraTabPageD01BTs_2);
            this.uTab.Controls.Add(this.ultraTabPageTK02TS2);
            this.uTab.Controls.Add(this.ultraTabPageTK02TS3);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(185, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(782, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_D02TS;
            ultraTab2.Text = "  Tờ khai tham gia BHXH";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this._ultraTabPageTK01TS;
            ultraTab3.Text = " TK01TS";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPageTK02TS1;
            ultraTab4.Text = " TK02TS";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPageTK02TS2;
            ultraTab5.Text = " TK02TS2";
            ultraTab6.TabPage = this._ultraTabPageD01BTS_1;
            ultraTab6.Text = "  D01BTS";
            ultraTab6.Visible = false;
            ultraTab7.TabPage = this.ultraTabPageTK02TS3;
            ultraTab7.Text = " TK02TS3";
            ultraTab8.TabPage = this._ultraTabPageD01BTs_2;
            ultraTab8.Text = " 1034";
            ultraTab9.TabPage = this.ultraTabPage_DinhKem;
            ultraTab9.Text = " Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(778, 318);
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
            // _103_ThuBHXH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_103_ThuBHXH";
            this.Size = new System.Drawing.Size(967, 413);
            this.Load += new System.EventHandler(this.ThuBHXH_Load);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_DanhSach.PerformLayout();
            this.ultraTabPage_D02TS.ResumeLayout(false);
            this._ultraTabPageTK01TS.ResumeLayout(false);
            this.ultraTabPageTK02TS1.ResumeLayout(false);
            this.ultraTabPageTK02TS2.ResumeLayout(false);
            this._ultraTabPageD01BTS_1.ResumeLayout(false);
            this.ultraTabPageTK02TS3.ResumeLayout(false);
            this._ultraTabPageD01BTs_2.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
