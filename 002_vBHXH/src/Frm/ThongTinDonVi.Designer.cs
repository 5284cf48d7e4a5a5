namespace vBHXH.Frm
{
    partial class ThongTinDonVi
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
            this.thongtinchung_TabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Thongtinchung = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_qlld = new Infragistics.Win.Misc.UltraPanel();
            this.thongtincoquan_TabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_ThongTinCoQuanQuanLy = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnBoQua = new Infragistics.Win.Misc.UltraButton();
            this.btnLuu = new Infragistics.Win.Misc.UltraButton();
            this.BtnSua = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.thongtinchung_TabPage.SuspendLayout();
            this.panel_Thongtinchung.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel_qlld.SuspendLayout();
            this.thongtincoquan_TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // thongtinchung_TabPage
            // 
            this.thongtinchung_TabPage.Controls.Add(this.panel_Thongtinchung);
            this.thongtinchung_TabPage.Location = new System.Drawing.Point(1, 30);
            this.thongtinchung_TabPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.thongtinchung_TabPage.Name = "";
            this.thongtinchung_TabPage.Size = new System.Drawing.Size(627, 293);
            // 
            // panel_Thongtinchung
            // 
            this.panel_Thongtinchung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Thongtinchung.Location = new System.Drawing.Point(0, 0);
            this.panel_Thongtinchung.Name = "";
            this.panel_Thongtinchung.Size = new System.Drawing.Size(627, 293);
            this.panel_Thongtinchung.TabIndex = 0;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel_qlld);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(627, 293);
            // 
            // panel_qlld
            // 
            this.panel_qlld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_qlld.Location = new System.Drawing.Point(0, 0);
            this.panel_qlld.Name = "";
            this.panel_qlld.Size = new System.Drawing.Size(627, 293);
            this.panel_qlld.TabIndex = 1;
            // 
            // thongtincoquan_TabPage
            // 
            this.thongtincoquan_TabPage.Controls.Add(this.panel_ThongTinCoQuanQuanLy);
            this.thongtincoquan_TabPage.Location = new System.Drawing.Point(-10000, -10000);
            this.thongtincoquan_TabPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.thongtincoquan_TabPage.Name = "";
            this.thongtincoquan_TabPage.Size = new System.Drawing.Size(627, 293);
            // 
            // panel_ThongTinCoQuanQuanLy
            // 
            this.panel_ThongTinCoQuanQuanLy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ThongTinCoQuanQuanLy.Location = new System.Drawing.Point(0, 0);
            this.panel_ThongTinCoQuanQuanLy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_ThongTinCoQuanQuanLy.Name = "";
            this.panel_ThongTinCoQuanQuanLy.Size = new System.Drawing.Size(627, 293);
            this.panel_ThongTinCoQuanQuanLy.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.thongtincoquan_TabPage);
            this.ultraTabControl1.Controls.Add(this.thongtinchung_TabPage);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabControl1.Name = "";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(629, 324);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = this.thongtinchung_TabPage;
            ultraTab1.Text = "Thông tin chung";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Cơ quan quản lý lao động";
            ultraTab2.ToolTipText = "";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.thongtincoquan_TabPage;
            ultraTab3.Text = "Cơ quan quản lý";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            this.ultraTabControl1.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ultraTabControl1_ActiveTabChanged);
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(627, 293);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDong.BackColorInternal = System.Drawing.SystemColors.Control;
            this.btnDong.Location = new System.Drawing.Point(537, 4);
            this.btnDong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDong.Name = "";
            this.btnDong.Size = new System.Drawing.Size(89, 30);
            this.btnDong.TabIndex = 76;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBoQua.BackColorInternal = System.Drawing.SystemColors.Control;
            this.btnBoQua.Location = new System.Drawing.Point(436, 4);
            this.btnBoQua.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBoQua.Name = "";
            this.btnBoQua.Size = new System.Drawing.Size(93, 30);
            this.btnBoQua.TabIndex = 75;
            this.btnBoQua.Text = "Bỏ qua (Esc)";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuu.BackColorInternal = System.Drawing.SystemColors.Control;
            this.btnLuu.Enabled = false;
            this.btnLuu.Location = new System.Drawing.Point(332, 4);
            this.btnLuu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLuu.Name = "";
            this.btnLuu.Size = new System.Drawing.Size(96, 30);
            this.btnLuu.TabIndex = 74;
            this.btnLuu.Text = "Lưu (F5)";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // BtnSua
            // 
            this.BtnSua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSua.BackColorInternal = System.Drawing.SystemColors.Control;
            this.BtnSua.Location = new System.Drawing.Point(230, 4);
            this.BtnSua.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnSua.Name = "";
            this.BtnSua.Size = new System.Drawing.Size(94, 30);
            this.BtnSua.TabIndex = 73;
            this.BtnSua.Text = "Sửa (F2)";
            this.BtnSua.Click += new System.EventHandler(this.BtnSua_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnSua);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnDong);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLuu);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnBoQua);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 324);
            this.ultraPanel1.Name = "";
            this.ultraPanel1.Size = new System.Drawing.Size(629, 43);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ThongTinDonVi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ThongTinDonVi";
            this.Size = new System.Drawing.Size(629, 367);
            this.thongtinchung_TabPage.ResumeLayout(false);
            this.panel_Thongtinchung.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel_qlld.ResumeLayout(false);
            this.thongtincoquan_TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnBoQua;
        private Infragistics.Win.Misc.UltraButton btnLuu;
        private Infragistics.Win.Misc.UltraButton BtnSua;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl thongtinchung_TabPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl thongtincoquan_TabPage;
        private System.Windows.Forms.Panel panel_ThongTinCoQuanQuanLy;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel panel_Thongtinchung;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel panel_qlld;
    }
}
