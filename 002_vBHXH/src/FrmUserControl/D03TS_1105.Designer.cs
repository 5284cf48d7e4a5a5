namespace vBHXH.FrmUserControl
{
    partial class D03TS_1105
    {
        #region Component Designer generated code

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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoThuTu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HoTen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaThe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NgaySinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GioiTinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoiCap");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F_TuNgay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F_DenNgay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F_DiaChi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaBenh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaBenhKhac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoiChuyenDen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TrangThai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TinhTrangRaVien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NgayTaiKham");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F_MaTinhCu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F_MaHuyenCu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F_MaXaCu");
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTongSoBanGhi = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Label17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtXa = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtHuyen = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtTinh = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tblMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinh)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.SystemColors.Control;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.Controls.Add(this.lblTongSoBanGhi, 0, 1);
            this.tblMain.Controls.Add(this.panel2, 0, 0);
            this.tblMain.Controls.Add(this.panel1, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 390F));
            this.tblMain.Size = new System.Drawing.Size(1362, 529);
            this.tblMain.TabIndex = 0;
            // 
            // lblTongSoBanGhi
            // 
            this.lblTongSoBanGhi.AutoSize = true;
            this.lblTongSoBanGhi.BackColor = System.Drawing.Color.White;
            this.lblTongSoBanGhi.ForeColor = System.Drawing.Color.Black;
            this.lblTongSoBanGhi.Location = new System.Drawing.Point(3, 505);
            this.lblTongSoBanGhi.Name = "lblTongSoBanGhi";
            this.lblTongSoBanGhi.Size = new System.Drawing.Size(114, 21);
            this.lblTongSoBanGhi.TabIndex = 300;
            this.lblTongSoBanGhi.Text = "TỔNG SỐ BẢN GHI:";
            // 
            // panel2
            // 
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.Label17);
            this.panel2.Controls.Add(this.txtXa);
            this.panel2.Controls.Add(this.txtHuyen);
            this.panel2.Controls.Add(this.txtTinh);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1356, 96);
            this.panel2.TabIndex = 373;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ugDanhSach);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1356, 369);
            this.panel1.TabIndex = 374;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.Appearance = new Infragistics.Win.Appearance();
            ultraGridColumn13.CellAppearance = appearance2;
            ultraGridColumn13.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn13.Header.Caption = "STT";
            ultraGridColumn13.Header.ToolTipText = "STT";
            ultraGridColumn13.Width = 56;
            ultraGridColumn14.CellAppearance = appearance3;
            ultraGridColumn14.Header.Caption = "Họ tên";
            ultraGridColumn14.Header.ToolTipText = "Họ tên";
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 221;
            ultraGridColumn15.CellAppearance = appearance4;
            ultraGridColumn15.Header.Caption = "Mã thẻ BHYT";
            ultraGridColumn15.Header.ToolTipText = "Mã thẻ BHYT";
            ultraGridColumn15.Width = 121;
            ultraGridColumn16.Format = "dd/MM/yyyy";
            ultraGridColumn16.Header.Caption = "Ngày sinh";
            ultraGridColumn16.Header.ToolTipText = "Ngày sinh";
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 96;
            ultraGridColumn17.Header.Caption = "Giới tính";
            ultraGridColumn17.Header.ToolTipText = "Giới tính";
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 100;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 92;
            ultraGridColumn19.Format = "dd/MM/yyyy";
            ultraGridColumn19.Header.Caption = "Sử dụng từ ngày";
            ultraGridColumn19.Header.ToolTipText = "Ngày có giá trị sử dụng";
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 119;
            ultraGridColumn20.Format = "dd/MM/yyyy";
            ultraGridColumn20.Header.Caption = "Sử dụng đến ngày";
            ultraGridColumn20.Header.ToolTipText = "Ngày hết giá trị sử dụng";
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 110;
            ultraGridColumn21.CellAppearance = appearance5;
            ultraGridColumn21.Header.Caption = "Địa chỉ";
            ultraGridColumn21.Header.ToolTipText = "Địa chỉ";
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 225;
            ultraGridColumn22.Header.Caption = "Mã bệnh";
            ultraGridColumn22.Header.ToolTipText = "Mã bệnh";
            ultraGridColumn23.Header.Caption = "Bệnh kèm theo";
            ultraGridColumn23.Header.ToolTipText = "Bệnh kèm theo";
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 97;
            ultraGridColumn24.Header.Caption = "Nơi chuyển đến";
            ultraGridColumn24.Header.ToolTipText = "Nơi chuyển đến";
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 89;
            ultraGridColumn25.Header.Caption = "Tình trạng";
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Header.Caption = "Tình trạng ra viện";
            ultraGridColumn26.Width = 110;
            ultraGridColumn27.Format = "dd/MM/yyyy";
            ultraGridColumn27.Header.Caption = "Ngày tái khám";
            ultraGridColumn27.Header.ToolTipText = "Ngày tái khám";
            ultraGridColumn28.Header.Caption = "F_MaTinhCu";
            ultraGridColumn29.Header.Caption = "F_MaHuyenCu";
            ultraGridColumn30.Header.Caption = "F_MaXaCu";
            this.ugDanhSach.DisplayLayout.Bands[0].Columns.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridColumn[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30});
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            this.ugDanhSach.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDanhSach.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.ugDanhSach.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ugDanhSach.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugDanhSach.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.CellPadding = 0;
            this.ugDanhSach.DisplayLayout.Override.CellSpacing = 0;
            this.ugDanhSach.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.ugDanhSach.DisplayLayout.Override.FilterRowPromptAppearance = appearance5;
            this.ugDanhSach.DisplayLayout.Override.FilterRowStatusIndicatorUIType = Infragistics.Win.UltraWinGrid.UltraGridUIElementType.RowStatusIcon;
            appearance1.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDanhSach.DisplayLayout.Override.HighlightCellAppearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            this.ugDanhSach.DisplayLayout.Override.HighlightRowAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugDanhSach.DisplayLayout.Override.GroupByRowAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDanhSach.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            this.ugDanhSach.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ugDanhSach.DisplayLayout.Override.TemplateAddRowAppearance = appearance5;
            this.ugDanhSach.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugDanhSach.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugDanhSach.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1356, 369);
            this.ugDanhSach.TabIndex = 300;
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(14, 13);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(392, 17);
            this.Label17.Text = "Xem danh sách Thẻ BHYT đi khám chữa bệnh ban đầu tại";
            // 
            // txtXa
            // 
            this.txtXa.Location = new System.Drawing.Point(10, 65);
            this.txtXa.Name = "txtXa";
            this.txtXa.Size = new System.Drawing.Size(332, 26);
            this.txtXa.TabIndex = 3;
            // 
            // txtHuyen
            // 
            this.txtHuyen.Location = new System.Drawing.Point(348, 34);
            this.txtHuyen.Name = "txtHuyen";
            this.txtHuyen.Size = new System.Drawing.Size(234, 26);
            this.txtHuyen.TabIndex = 2;
            // 
            // txtTinh
            // 
            this.txtTinh.Location = new System.Drawing.Point(10, 34);
            this.txtTinh.Name = "txtTinh";
            this.txtTinh.Size = new System.Drawing.Size(332, 26);
            this.txtTinh.TabIndex = 1;
            // 
            // D03TS_1105
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "D03TS_1105";
            this.Size = new System.Drawing.Size(1362, 529);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        public Infragistics.Win.Misc.UltraLabel lblTongSoBanGhi;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel1;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        public Infragistics.Win.Misc.UltraLabel Label17;
        public Infragistics.Win.UltraWinGrid.UltraCombo txtXa;
        public Infragistics.Win.UltraWinGrid.UltraCombo txtHuyen;
        public Infragistics.Win.UltraWinGrid.UltraCombo txtTinh;
    }
}
