namespace vBHXH.Frm
{
    partial class QLNS_HSNV_Luong_Chitiet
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

        private void InitializeComponent()
        {
            this.Name = "QLNS_HSNV_Luong_Chitiet";
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtPhuCapBoSung_HSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapLuong_HSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapTNN_HSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapTNVK_HSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapCV_HSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTienLuong_HSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.btncapnhat1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtPhuCapCV_ML = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTienLuong_ML = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapBoSung_ML = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapLuong_ML = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapTNN_ML = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhuCapTNVK_ML = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnLuuSua = new Infragistics.Win.Misc.UltraButton();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ucDiaDiem = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dtpHieuLucDen = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbHieuLucDen = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabMucDong = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoHopDong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayKy = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ucLoaiHopDong = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGhiChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtpHieuLucTu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgheNghiep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.upnHeSo = new Infragistics.Win.Misc.UltraPanel();
            this.ucBac = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucChucDanh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapBoSung_HSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapLuong_HSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNN_HSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNVK_HSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapCV_HSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienLuong_HSL)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapCV_ML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienLuong_ML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapBoSung_ML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapLuong_ML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNN_ML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNVK_ML)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucDiaDiem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHieuLucDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabMucDong)).BeginInit();
            this.ultraTabMucDong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHopDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayKy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLoaiHopDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHieuLucTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgheNghiep)).BeginInit();
            this.upnHeSo.ClientArea.SuspendLayout();
            this.upnHeSo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucBac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucChucDanh)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(597, 541);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.txtPhuCapBoSung_HSL);
            this.ultraTabPageControl4.Controls.Add(this.txtPhuCapLuong_HSL);
            this.ultraTabPageControl4.Controls.Add(this.txtPhuCapTNN_HSL);
            this.ultraTabPageControl4.Controls.Add(this.txtPhuCapTNVK_HSL);
            this.ultraTabPageControl4.Controls.Add(this.txtPhuCapCV_HSL);
            this.ultraTabPageControl4.Controls.Add(this.txtTienLuong_HSL);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel20);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel24);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl4.Controls.Add(this.btncapnhat1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 26);
            this.ultraTabPageControl4.Size = new System.Drawing.Size(420, 203);
            // 
            // txtPhuCapBoSung_HSL
            // 
            this.txtPhuCapBoSung_HSL.Location = new System.Drawing.Point(159, 170);
            this.txtPhuCapBoSung_HSL.MaxValue = 1000000000000000000m;
            this.txtPhuCapBoSung_HSL.MinValue = 0D;
            this.txtPhuCapBoSung_HSL.Nullable = true;
            this.txtPhuCapBoSung_HSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPhuCapBoSung_HSL.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapBoSung_HSL.TabIndex = 5;
            this.txtPhuCapBoSung_HSL.Value = null;
            // 
            // txtPhuCapLuong_HSL
            // 
            this.txtPhuCapLuong_HSL.Location = new System.Drawing.Point(159, 138);
            this.txtPhuCapLuong_HSL.MaxValue = 1000000000000000000m;
            this.txtPhuCapLuong_HSL.MinValue = 0D;
            this.txtPhuCapLuong_HSL.Nullable = true;
            this.txtPhuCapLuong_HSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPhuCapLuong_HSL.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapLuong_HSL.TabIndex = 4;
            this.txtPhuCapLuong_HSL.Value = null;
            // 
            // txtPhuCapTNN_HSL
            // 
            this.txtPhuCapTNN_HSL.Location = new System.Drawing.Point(159, 106);
            this.txtPhuCapTNN_HSL.MaxValue = 100;
            this.txtPhuCapTNN_HSL.MinValue = 0D;
            this.txtPhuCapTNN_HSL.Nullable = true;
            this.txtPhuCapTNN_HSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPhuCapTNN_HSL.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapTNN_HSL.TabIndex = 3;
            this.txtPhuCapTNN_HSL.Value = null;
            // 
            // txtPhuCapTNVK_HSL
            // 
            this.txtPhuCapTNVK_HSL.Location = new System.Drawing.Point(159, 74);
            this.txtPhuCapTNVK_HSL.MaxValue = 100;
            this.txtPhuCapTNVK_HSL.MinValue = 0D;
            this.txtPhuCapTNVK_HSL.Nullable = true;
            this.txtPhuCapTNVK_HSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPhuCapTNVK_HSL.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapTNVK_HSL.TabIndex = 2;
            this.txtPhuCapTNVK_HSL.Value = null;
            // 
            // txtPhuCapCV_HSL
            // 
            this.txtPhuCapCV_HSL.Location = new System.Drawing.Point(159, 42);
            this.txtPhuCapCV_HSL.MaxValue = 100;
            this.txtPhuCapCV_HSL.MinValue = 0D;
            this.txtPhuCapCV_HSL.Nullable = true;
            this.txtPhuCapCV_HSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPhuCapCV_HSL.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapCV_HSL.TabIndex = 1;
            this.txtPhuCapCV_HSL.Value = null;
            // 
            // txtTienLuong_HSL
            // 
            this.txtTienLuong_HSL.Location = new System.Drawing.Point(159, 10);
            this.txtTienLuong_HSL.MaxValue = 100;
            this.txtTienLuong_HSL.MinValue = 0D;
            this.txtTienLuong_HSL.Nullable = true;
            this.txtTienLuong_HSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTienLuong_HSL.Size = new System.Drawing.Size(226, 26);
            this.txtTienLuong_HSL.TabIndex = 0;
            this.txtTienLuong_HSL.Value = null;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel20.Location = new System.Drawing.Point(3, 170);
            this.ultraLabel20.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel20.TabIndex = 10;
            this.ultraLabel20.Text = "Các khoản bổ sung";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel21.Location = new System.Drawing.Point(3, 138);
            this.ultraLabel21.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel21.TabIndex = 8;
            this.ultraLabel21.Text = "Phụ cấp lương";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel22.Location = new System.Drawing.Point(3, 106);
            this.ultraLabel22.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel22.TabIndex = 6;
            this.ultraLabel22.Text = "Phụ cấp TNN (%)";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel23.Location = new System.Drawing.Point(3, 74);
            this.ultraLabel23.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel23.TabIndex = 4;
            this.ultraLabel23.Text = "Phụ cấp TNVK (%)";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel24.Location = new System.Drawing.Point(3, 42);
            this.ultraLabel24.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel24.TabIndex = 2;
            this.ultraLabel24.Text = "Phụ cấp chức vụ";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel25.Location = new System.Drawing.Point(3, 10);
            this.ultraLabel25.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel25.TabIndex = 0;
            this.ultraLabel25.Text = "Hệ số lương";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel12.Location = new System.Drawing.Point(0, 1000);
            this.ultraLabel12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraLabel12.Size = new System.Drawing.Size(138, 22);
            this.ultraLabel12.TabIndex = 217;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel11.Location = new System.Drawing.Point(0, 1000);
            this.ultraLabel11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraLabel11.Size = new System.Drawing.Size(138, 22);
            this.ultraLabel11.TabIndex = 216;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 1000);
            this.ultraLabel5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraLabel5.Size = new System.Drawing.Size(138, 22);
            this.ultraLabel5.TabIndex = 215;
            // 
            // btncapnhat1
            // 
            this.btncapnhat1.Location = new System.Drawing.Point(112, 1227);
            this.btncapnhat1.Size = new System.Drawing.Size(95, 31);
            this.btncapnhat1.TabIndex = 30;
            this.btncapnhat1.Text = "Cập nhật";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.txtPhuCapCV_ML);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl3.Controls.Add(this.txtTienLuong_ML);
            this.ultraTabPageControl3.Controls.Add(this.txtPhuCapBoSung_ML);
            this.ultraTabPageControl3.Controls.Add(this.txtPhuCapLuong_ML);
            this.ultraTabPageControl3.Controls.Add(this.txtPhuCapTNN_ML);
            this.ultraTabPageControl3.Controls.Add(this.txtPhuCapTNVK_ML);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Size = new System.Drawing.Size(420, 203);
            // 
            // txtPhuCapCV_ML
            // 
            this.txtPhuCapCV_ML.Location = new System.Drawing.Point(161, 40);
            this.txtPhuCapCV_ML.MaxValue = 100D;
            this.txtPhuCapCV_ML.MinValue = 0m;
            this.txtPhuCapCV_ML.Nullable = true;
            this.txtPhuCapCV_ML.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPhuCapCV_ML.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapCV_ML.TabIndex = 1;
            this.txtPhuCapCV_ML.Value = null;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel18.Location = new System.Drawing.Point(5, 40);
            this.ultraLabel18.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel18.TabIndex = 12;
            this.ultraLabel18.Text = "Phụ cấp chức vụ";
            // 
            // txtTienLuong_ML
            // 
            this.txtTienLuong_ML.Location = new System.Drawing.Point(161, 8);
            this.txtTienLuong_ML.MaxValue = 1000000000000000000m;
            this.txtTienLuong_ML.MinValue = 0m;
            this.txtTienLuong_ML.Nullable = true;
            this.txtTienLuong_ML.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTienLuong_ML.Size = new System.Drawing.Size(226, 26);
            this.txtTienLuong_ML.TabIndex = 0;
            // 
            // txtPhuCapBoSung_ML
            // 
            this.txtPhuCapBoSung_ML.Location = new System.Drawing.Point(161, 169);
            this.txtPhuCapBoSung_ML.MaxValue = 1000000000000000000m;
            this.txtPhuCapBoSung_ML.MinValue = 0m;
            this.txtPhuCapBoSung_ML.Nullable = true;
            this.txtPhuCapBoSung_ML.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPhuCapBoSung_ML.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapBoSung_ML.TabIndex = 5;
            // 
            // txtPhuCapLuong_ML
            // 
            this.txtPhuCapLuong_ML.Location = new System.Drawing.Point(161, 137);
            this.txtPhuCapLuong_ML.MaxValue = 1000000000000000000m;
            this.txtPhuCapLuong_ML.MinValue = 0m;
            this.txtPhuCapLuong_ML.Nullable = true;
            this.txtPhuCapLuong_ML.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPhuCapLuong_ML.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapLuong_ML.TabIndex = 4;
            // 
            // txtPhuCapTNN_ML
            // 
            this.txtPhuCapTNN_ML.Location = new System.Drawing.Point(161, 105);
            this.txtPhuCapTNN_ML.MaxValue = 100;
            this.txtPhuCapTNN_ML.MinValue = 0;
            this.txtPhuCapTNN_ML.Nullable = true;
            this.txtPhuCapTNN_ML.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapTNN_ML.TabIndex = 3;
            // 
            // txtPhuCapTNVK_ML
            // 
            this.txtPhuCapTNVK_ML.Location = new System.Drawing.Point(161, 73);
            this.txtPhuCapTNVK_ML.MaxValue = 100;
            this.txtPhuCapTNVK_ML.MinValue = 0;
            this.txtPhuCapTNVK_ML.Nullable = true;
            this.txtPhuCapTNVK_ML.Size = new System.Drawing.Size(226, 26);
            this.txtPhuCapTNVK_ML.TabIndex = 2;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel14.Location = new System.Drawing.Point(5, 169);
            this.ultraLabel14.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel14.TabIndex = 10;
            this.ultraLabel14.Text = "Các khoản bổ sung";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel15.Location = new System.Drawing.Point(5, 137);
            this.ultraLabel15.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel15.TabIndex = 8;
            this.ultraLabel15.Text = "Phụ cấp lương";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel16.Location = new System.Drawing.Point(5, 105);
            this.ultraLabel16.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel16.TabIndex = 6;
            this.ultraLabel16.Text = "Phụ cấp TNN (%)";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel17.Location = new System.Drawing.Point(5, 73);
            this.ultraLabel17.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel17.TabIndex = 4;
            this.ultraLabel17.Text = "Phụ cấp TNVK (%)";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel19.Location = new System.Drawing.Point(5, 8);
            this.ultraLabel19.Size = new System.Drawing.Size(131, 22);
            this.ultraLabel19.TabIndex = 0;
            this.ultraLabel19.Text = "Mức lương";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLuuSua);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnThoat);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 499);
            this.ultraPanel1.Size = new System.Drawing.Size(597, 42);
            this.ultraPanel1.TabIndex = 225;
            // 
            // btnLuuSua
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Check;
            this.btnLuuSua.Appearance = appearance1;
            this.btnLuuSua.ImageSize = new System.Drawing.Size(20, 20);
            this.btnLuuSua.Location = new System.Drawing.Point(327, 6);
            this.btnLuuSua.Size = new System.Drawing.Size(126, 30);
            this.btnLuuSua.TabIndex = 0;
            this.btnLuuSua.Text = "Lưu (F5)";
            this.btnLuuSua.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnThoat
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Error;
            this.btnThoat.Appearance = appearance2;
            this.btnThoat.ImageSize = new System.Drawing.Size(20, 20);
            this.btnThoat.Location = new System.Drawing.Point(459, 6);
            this.btnThoat.Size = new System.Drawing.Size(126, 30);
            this.btnThoat.TabIndex = 1;
            this.btnThoat.Text = "Thoát (F12)";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox3.Controls.Add(this.ucDiaDiem);
            this.ultraGroupBox3.Controls.Add(this.dtpHieuLucDen);
            this.ultraGroupBox3.Controls.Add(this.lbHieuLucDen);
            this.ultraGroupBox3.Controls.Add(this.ultraTabMucDong);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox3.Controls.Add(this.txtSoHopDong);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox3.Controls.Add(this.dtpNgayKy);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox3.Controls.Add(this.ultraOptionSet1);
            this.ultraGroupBox3.Controls.Add(this.ucLoaiHopDong);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox3.Controls.Add(this.txtGhiChu);
            this.ultraGroupBox3.Controls.Add(this.dtpHieuLucTu);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox3.Controls.Add(this.label8);
            this.ultraGroupBox3.Controls.Add(this.txtNgheNghiep);
            this.ultraGroupBox3.Controls.Add(this.upnHeSo);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Size = new System.Drawing.Size(597, 499);
            this.ultraGroupBox3.TabIndex = 226;
            this.ultraGroupBox3.Text = "Hợp đồng và mức đóng";
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel13.Location = new System.Drawing.Point(11, 247);
            this.ultraLabel13.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel13.TabIndex = 14;
            this.ultraLabel13.Text = "Tiền lương, phụ cấp";
            // 
            // ucDiaDiem
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ucDiaDiem.Appearance = appearance3;
            this.ucDiaDiem.AutoSize = false;
            this.ucDiaDiem.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucDiaDiem.Location = new System.Drawing.Point(0, 1000);
            this.ucDiaDiem.Size = new System.Drawing.Size(161, 22);
            this.ucDiaDiem.TabIndex = 234;
            // 
            // dtpHieuLucDen
            // 
            this.dtpHieuLucDen.AutoSize = false;
            this.dtpHieuLucDen.Location = new System.Drawing.Point(390, 46);
            this.dtpHieuLucDen.Size = new System.Drawing.Size(171, 22);
            this.dtpHieuLucDen.TabIndex = 4;
            this.dtpHieuLucDen.Value = null;
            // 
            // lbHieuLucDen
            // 
            this.lbHieuLucDen.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbHieuLucDen.Location = new System.Drawing.Point(304, 48);
            this.lbHieuLucDen.Size = new System.Drawing.Size(80, 22);
            this.lbHieuLucDen.TabIndex = 6;
            this.lbHieuLucDen.Text = "Đến ngày";
            // 
            // ultraTabMucDong
            // 
            this.ultraTabMucDong.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabMucDong.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabMucDong.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabMucDong.Location = new System.Drawing.Point(137, 247);
            this.ultraTabMucDong.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabMucDong.Size = new System.Drawing.Size(424, 232);
            this.ultraTabMucDong.TabIndex = 15;
            ultraTab1.Key = "0";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "Hệ số lương";
            ultraTab2.Key = "1";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Mức lương";
            ultraTab2.Visible = false;
            this.ultraTabMucDong.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(420, 203);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 17);
            this.ultraLabel2.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Số hợp đồng";
            // 
            // txtSoHopDong
            // 
            this.txtSoHopDong.AutoSize = false;
            this.txtSoHopDong.Location = new System.Drawing.Point(137, 17);
            this.txtSoHopDong.MaxLength = 255;
            this.txtSoHopDong.Size = new System.Drawing.Size(161, 22);
            this.txtSoHopDong.TabIndex = 0;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 73);
            this.ultraLabel3.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Ngày ký";
            // 
            // dtpNgayKy
            // 
            this.dtpNgayKy.AutoSize = false;
            this.dtpNgayKy.Location = new System.Drawing.Point(137, 73);
            this.dtpNgayKy.Size = new System.Drawing.Size(161, 22);
            this.dtpNgayKy.TabIndex = 5;
            this.dtpNgayKy.Value = null;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(304, 17);
            this.ultraLabel4.Size = new System.Drawing.Size(80, 22);
            this.ultraLabel4.TabIndex = 1;
            this.ultraLabel4.Text = "Loại hợp đồng";
            // 
            // ultraOptionSet1
            // 
            appearance4.FontData.SizeInPoints = 10F;
            this.ultraOptionSet1.Appearance = appearance4;
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet1.ItemOrigin = new System.Drawing.Point(15, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DisplayText = "Hệ số lương";
            valueListItem2.DisplayText = "Mức lương";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet1.Location = new System.Drawing.Point(137, 205);
            this.ultraOptionSet1.Size = new System.Drawing.Size(173, 22);
            this.ultraOptionSet1.TabIndex = 7;
            this.ultraOptionSet1.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // ucLoaiHopDong
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ucLoaiHopDong.Appearance = appearance5;
            this.ucLoaiHopDong.AutoSize = false;
            this.ucLoaiHopDong.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucLoaiHopDong.Location = new System.Drawing.Point(390, 17);
            this.ucLoaiHopDong.Size = new System.Drawing.Size(171, 22);
            this.ucLoaiHopDong.TabIndex = 2;
            this.ucLoaiHopDong.Leave += new System.EventHandler(this.dtpHieuLucTu_Leave);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 205);
            this.ultraLabel1.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Mức đóng theo";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 45);
            this.ultraLabel6.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Text = "Hiệu lực từ ngày";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(137, 110);
            this.txtGhiChu.MaxLength = 255;
            this.txtGhiChu.Multiline = true;
            this.txtGhiChu.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGhiChu.Size = new System.Drawing.Size(424, 78);
            this.txtGhiChu.TabIndex = 6;
            // 
            // dtpHieuLucTu
            // 
            this.dtpHieuLucTu.AutoSize = false;
            this.dtpHieuLucTu.Location = new System.Drawing.Point(137, 45);
            this.dtpHieuLucTu.Size = new System.Drawing.Size(161, 22);
            this.dtpHieuLucTu.TabIndex = 3;
            this.dtpHieuLucTu.Value = null;
            this.dtpHieuLucTu.Leave += new System.EventHandler(this.dtpHieuLucTu_Leave);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel7.Location = new System.Drawing.Point(12, 110);
            this.ultraLabel7.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Ghi chú";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel10.Location = new System.Drawing.Point(0, 1000);
            this.ultraLabel10.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel10.TabIndex = 222;
            // 
            // label8
            // 
            this.label8.BackColorInternal = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(0, 1000);
            this.label8.Size = new System.Drawing.Size(119, 22);
            this.label8.TabIndex = 178;
            // 
            // txtNgheNghiep
            // 
            this.txtNgheNghiep.AutoSize = false;
            this.txtNgheNghiep.Location = new System.Drawing.Point(0, 1000);
            this.txtNgheNghiep.MaxLength = 255;
            this.txtNgheNghiep.Size = new System.Drawing.Size(424, 22);
            this.txtNgheNghiep.TabIndex = 5;
            // 
            // upnHeSo
            // 
            this.upnHeSo.ClientArea.Controls.Add(this.ucBac);
            this.upnHeSo.ClientArea.Controls.Add(this.ucChucDanh);
            this.upnHeSo.ClientArea.Controls.Add(this.ultraLabel9);
            this.upnHeSo.ClientArea.Controls.Add(this.ultraLabel8);
            this.upnHeSo.Location = new System.Drawing.Point(8, 1261);
            this.upnHeSo.Size = new System.Drawing.Size(570, 390);
            this.upnHeSo.TabIndex = 223;
            // 
            // ucBac
            // 
            this.ucBac.AutoSize = false;
            this.ucBac.Location = new System.Drawing.Point(121, 30);
            this.ucBac.Size = new System.Drawing.Size(173, 22);
            this.ucBac.TabIndex = 222;
            // 
            // ucChucDanh
            // 
            this.ucChucDanh.AlwaysInEditMode = true;
            this.ucChucDanh.AutoSize = false;
            this.ucChucDanh.Location = new System.Drawing.Point(121, 2);
            this.ucChucDanh.Size = new System.Drawing.Size(173, 22);
            this.ucChucDanh.TabIndex = 222;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(3, 31);
            this.ultraLabel9.Size = new System.Drawing.Size(100, 22);
            this.ultraLabel9.TabIndex = 221;
            this.ultraLabel9.Text = "Bậc";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(3, 4);
            this.ultraLabel8.Size = new System.Drawing.Size(124, 22);
            this.ultraLabel8.TabIndex = 220;
            this.ultraLabel8.Text = "Chức danh";
            // 
            // QLNS_HSNV_Luong_Chitiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 541);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin lương, hợp đồng";
            this.FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapBoSung_HSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapLuong_HSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNN_HSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNVK_HSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapCV_HSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienLuong_HSL)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapCV_ML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienLuong_ML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapBoSung_ML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapLuong_ML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNN_ML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuCapTNVK_ML)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucDiaDiem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHieuLucDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabMucDong)).EndInit();
            this.ultraTabMucDong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHopDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayKy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLoaiHopDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHieuLucTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgheNghiep)).EndInit();
            this.upnHeSo.ClientArea.ResumeLayout(false);
            this.upnHeSo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucBac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucChucDanh)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucDiaDiem;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabMucDong;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraButton btncapnhat1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoHopDong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayKy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucLoaiHopDong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGhiChu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpHieuLucTu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel lbHieuLucDen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpHieuLucDen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNgheNghiep;
        private Infragistics.Win.Misc.UltraPanel upnHeSo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucBac;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucChucDanh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnLuuSua;
        private Infragistics.Win.Misc.UltraButton btnThoat;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTienLuong_HSL;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTienLuong_ML;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapBoSung_ML;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapLuong_ML;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapTNN_ML;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapTNVK_ML;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapBoSung_HSL;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapLuong_HSL;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapTNN_HSL;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapTNVK_HSL;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapCV_HSL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhuCapCV_ML;
    }
}
