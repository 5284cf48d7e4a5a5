namespace vBHXH.FrmUserControl.QD_636
{
    partial class C70A_636
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tab_DauOm = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugDanhSachOmDau = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tab_ThaiSan = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugDanhSachThaiSan = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tab_DuongSuc = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugDanhSachDuongSuc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtChiNhanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMoTai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDotKeKhai = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboDinhKem = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTab1 = new vBHXH.Base.ultraTab();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tab_DauOm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSachOmDau)).BeginInit();
            this.tab_ThaiSan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSachThaiSan)).BeginInit();
            this.tab_DuongSuc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSachDuongSuc)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoDienThoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboDinhKem)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTab1)).BeginInit();
            this.ultraTab1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_DauOm
            // 
            this.tab_DauOm.Controls.Add(this.ugDanhSachOmDau);
            this.tab_DauOm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.tab_DauOm.Location = new System.Drawing.Point(1, 1);
            this.tab_DauOm.Name = "tab_DauOm";
            this.tab_DauOm.Size = new System.Drawing.Size(1290, 456);
            // 
            // ugDanhSachOmDau
            // 
            this.ugDanhSachOmDau.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSachOmDau.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSachOmDau.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSachOmDau.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSachOmDau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachOmDau.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ugDanhSachOmDau.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSachOmDau.Name = "ugDanhSachOmDau";
            this.ugDanhSachOmDau.Size = new System.Drawing.Size(1290, 456);
            this.ugDanhSachOmDau.TabIndex = 48;
            this.ugDanhSachOmDau.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSachOmDau_KeyDown);
            // 
            // tab_ThaiSan
            // 
            this.tab_ThaiSan.Controls.Add(this.ugDanhSachThaiSan);
            this.tab_ThaiSan.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_ThaiSan.Name = "tab_ThaiSan";
            this.tab_ThaiSan.Size = new System.Drawing.Size(1290, 456);
            // 
            // ugDanhSachThaiSan
            // 
            this.ugDanhSachThaiSan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSachThaiSan.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSachThaiSan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSachThaiSan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSachThaiSan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachThaiSan.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSachThaiSan.Name = "ugDanhSachThaiSan";
            this.ugDanhSachThaiSan.Size = new System.Drawing.Size(1290, 456);
            this.ugDanhSachThaiSan.TabIndex = 49;
            // 
            // tab_DuongSuc
            // 
            this.tab_DuongSuc.Controls.Add(this.ugDanhSachDuongSuc);
            this.tab_DuongSuc.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_DuongSuc.Name = "tab_DuongSuc";
            this.tab_DuongSuc.Size = new System.Drawing.Size(1290, 456);
            // 
            // ugDanhSachDuongSuc
            // 
            this.ugDanhSachDuongSuc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSachDuongSuc.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSachDuongSuc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSachDuongSuc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSachDuongSuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachDuongSuc.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSachDuongSuc.Name = "ugDanhSachDuongSuc";
            this.ugDanhSachDuongSuc.Size = new System.Drawing.Size(1290, 456);
            this.ugDanhSachDuongSuc.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtChiNhanh);
            this.panel2.Controls.Add(this.txtMoTai);
            this.panel2.Controls.Add(this.txtSoTaiKhoan);
            this.panel2.Controls.Add(this.txtSoDienThoai);
            this.panel2.Controls.Add(this.txtMaDonVi);
            this.panel2.Controls.Add(this.txtDotKeKhai);
            this.panel2.Controls.Add(this.ultraLabel10);
            this.panel2.Controls.Add(this.ultraComboDinhKem);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1294, 151);
            this.panel2.TabIndex = 51;
            // 
            // txtChiNhanh
            // 
            this.txtChiNhanh.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextVAlignAsString = "Middle";
            this.txtChiNhanh.Appearance = appearance19;
            this.txtChiNhanh.AutoSize = false;
            this.txtChiNhanh.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtChiNhanh.Location = new System.Drawing.Point(711, 119);
            this.txtChiNhanh.Name = "txtChiNhanh";
            this.txtChiNhanh.Size = new System.Drawing.Size(421, 25);
            this.txtChiNhanh.TabIndex = 176;
            // 
            // txtMoTai
            // 
            this.txtMoTai.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance12.TextHAlignAsString = "Left";
            appearance12.TextVAlignAsString = "Middle";
            this.txtMoTai.Appearance = appearance12;
            this.txtMoTai.AutoSize = false;
            this.txtMoTai.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtMoTai.Location = new System.Drawing.Point(255, 119);
            this.txtMoTai.Name = "txtMoTai";
            this.txtMoTai.Size = new System.Drawing.Size(357, 25);
            this.txtMoTai.TabIndex = 175;
            // 
            // txtSoTaiKhoan
            // 
            this.txtSoTaiKhoan.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance57.TextHAlignAsString = "Left";
            appearance57.TextVAlignAsString = "Middle";
            this.txtSoTaiKhoan.Appearance = appearance57;
            this.txtSoTaiKhoan.AutoSize = false;
            this.txtSoTaiKhoan.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtSoTaiKhoan.Location = new System.Drawing.Point(711, 84);
            this.txtSoTaiKhoan.Name = "txtSoTaiKhoan";
            this.txtSoTaiKhoan.Size = new System.Drawing.Size(183, 25);
            this.txtSoTaiKhoan.TabIndex = 174;
            // 
            // txtSoDienThoai
            // 
            this.txtSoDienThoai.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance31.TextHAlignAsString = "Left";
            appearance31.TextVAlignAsString = "Middle";
            this.txtSoDienThoai.Appearance = appearance31;
            this.txtSoDienThoai.AutoSize = false;
            this.txtSoDienThoai.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtSoDienThoai.Location = new System.Drawing.Point(480, 84);
            this.txtSoDienThoai.Name = "txtSoDienThoai";
            this.txtSoDienThoai.Size = new System.Drawing.Size(132, 25);
            this.txtSoDienThoai.TabIndex = 173;
            // 
            // txtMaDonVi
            // 
            this.txtMaDonVi.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance79.TextHAlignAsString = "Left";
            appearance79.TextVAlignAsString = "Middle";
            this.txtMaDonVi.Appearance = appearance79;
            this.txtMaDonVi.AutoSize = false;
            this.txtMaDonVi.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtMaDonVi.Location = new System.Drawing.Point(255, 84);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.ReadOnly = true;
            this.txtMaDonVi.Size = new System.Drawing.Size(114, 25);
            this.txtMaDonVi.TabIndex = 172;
            // 
            // txtDotKeKhai
            // 
            appearance35.TextHAlignAsString = "Center";
            this.txtDotKeKhai.Appearance = appearance35;
            this.txtDotKeKhai.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDotKeKhai.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtDotKeKhai.Location = new System.Drawing.Point(0, 67);
            this.txtDotKeKhai.Name = "txtDotKeKhai";
            this.txtDotKeKhai.Size = new System.Drawing.Size(1294, 15);
            this.txtDotKeKhai.TabIndex = 136;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance36.TextHAlignAsString = "Center";
            appearance36.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance36;
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.ultraLabel10.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel10.Location = new System.Drawing.Point(1145, 3);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(146, 30);
            this.ultraLabel10.TabIndex = 135;
            this.ultraLabel10.Text = "02 - SS (Bản hành kèm theo Công văn số 665/BHXH-CNTT, 08/3/2018 của BHXH Việt Nam)" +
    "";
            // 
            // ultraComboDinhKem
            // 
            this.ultraComboDinhKem.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraComboDinhKem.AutoSize = false;
            this.ultraComboDinhKem.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboDinhKem.Location = new System.Drawing.Point(992, 84);
            this.ultraComboDinhKem.Name = "ultraComboDinhKem";
            this.ultraComboDinhKem.Size = new System.Drawing.Size(140, 25);
            this.ultraComboDinhKem.TabIndex = 69;
            this.ultraComboDinhKem.SelectionChangeCommitted += new System.EventHandler(this.ultraComboDinhKem_SelectionChangeCommitted);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance14;
            this.ultraLabel6.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel6.Location = new System.Drawing.Point(894, 84);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(98, 29);
            this.ultraLabel6.TabIndex = 68;
            this.ultraLabel6.Text = "Đính kèm Mã ĐV:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance13;
            this.ultraLabel5.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel5.Location = new System.Drawing.Point(612, 119);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(99, 29);
            this.ultraLabel5.TabIndex = 66;
            this.ultraLabel5.Text = "Mở tại NH:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel4.Location = new System.Drawing.Point(167, 119);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(88, 29);
            this.ultraLabel4.TabIndex = 64;
            this.ultraLabel4.Text = "Tài khoản:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance34.TextHAlignAsString = "Left";
            appearance34.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance34;
            this.ultraLabel3.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel3.Location = new System.Drawing.Point(612, 84);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(99, 29);
            this.ultraLabel3.TabIndex = 62;
            this.ultraLabel3.Text = "Điện thoại:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance18;
            this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel2.Location = new System.Drawing.Point(369, 84);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(111, 29);
            this.ultraLabel2.TabIndex = 60;
            this.ultraLabel2.Text = "Tên đơn vị:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance97.TextHAlignAsString = "Left";
            appearance97.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance97;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel1.Location = new System.Drawing.Point(167, 84);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(88, 29);
            this.ultraLabel1.TabIndex = 58;
            this.ultraLabel1.Text = "Mã đơn vị:";
            // 
            // label1
            // 
            appearance77.TextHAlignAsString = "Center";
            this.label1.Appearance = appearance77;
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1294, 67);
            this.label1.TabIndex = 56;
            this.label1.Text = "ĐỀ NGHỊ THANH TOÁN CHẾ ĐỘ ỐM ĐAU, THAI SẢN, DƯỠNG SỨC PHỤC HỒI SỨC KHỎE";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTab1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1294, 485);
            this.panel1.TabIndex = 52;
            // 
            // ultraTab1
            // 
            this.ultraTab1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTab1.Controls.Add(this.tab_DauOm);
            this.ultraTab1.Controls.Add(this.tab_ThaiSan);
            this.ultraTab1.Controls.Add(this.tab_DuongSuc);
            this.ultraTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTab1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraTab1.Location = new System.Drawing.Point(0, 0);
            this.ultraTab1.Name = "ultraTab1";
            this.ultraTab1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTab1.Size = new System.Drawing.Size(1294, 485);
            this.ultraTab1.TabIndex = 0;
            this.ultraTab1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "OM";
            ultraTab1.TabPage = this.tab_DauOm;
            ultraTab1.Text = "Ốm đau";
            ultraTab2.Key = "KH";
            ultraTab2.TabPage = this.tab_ThaiSan;
            ultraTab2.Text = "Thai sản";
            ultraTab3.Key = "DS";
            ultraTab3.TabPage = this.tab_DuongSuc;
            ultraTab3.Text = "Dưỡng sức";
            this.ultraTab1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.ultraTab1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTab1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1290, 456);
            // 
            // C70A_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "C70A_636";
            this.Size = new System.Drawing.Size(1294, 636);
            this.tab_DauOm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSachOmDau)).EndInit();
            this.tab_ThaiSan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSachThaiSan)).EndInit();
            this.tab_DuongSuc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSachDuongSuc)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoDienThoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboDinhKem)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTab1)).EndInit();
            this.ultraTab1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
