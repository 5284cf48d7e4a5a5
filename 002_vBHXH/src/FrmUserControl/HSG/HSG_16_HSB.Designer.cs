namespace vBHXH.FrmUserControl.HSG
{
    partial class HSG_16_HSB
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.Drawing.FontFamily fontFamily = System.Drawing.SystemFonts.DefaultFont.FontFamily;
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cbbHovaTenNguoiChet = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSo_NC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgayChet = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtNgayLap = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtPhut = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtGio = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCMT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtHovaTen_UQ = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbHovaTenNguoiChet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSo_NC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayChet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayLap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHovaTen_UQ)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cbbHovaTenNguoiChet);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoSo_NC);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDiaChi);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNgayChet);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNgayLap);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtPhut);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtGio);
            this.ultraPanel1.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel20);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel19);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel18);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel17);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCMT);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel16);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel15);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtHovaTen_UQ);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel12);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 11);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(996, 660);
            this.ultraPanel1.TabIndex = 0;
            // 
            // cbbHovaTenNguoiChet
            // 
            this.cbbHovaTenNguoiChet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbbHovaTenNguoiChet.AutoSize = false;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbbHovaTenNguoiChet.DisplayLayout.Appearance = appearance1;
            this.cbbHovaTenNguoiChet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbbHovaTenNguoiChet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbHovaTenNguoiChet.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbHovaTenNguoiChet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cbbHovaTenNguoiChet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbHovaTenNguoiChet.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cbbHovaTenNguoiChet.DisplayLayout.MaxColScrollRegions = 1;
            this.cbbHovaTenNguoiChet.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.CellAppearance = appearance8;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.RowAppearance = appearance10;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbbHovaTenNguoiChet.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.cbbHovaTenNguoiChet.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbbHovaTenNguoiChet.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbbHovaTenNguoiChet.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbbHovaTenNguoiChet.Location = new System.Drawing.Point(553, 164);
            this.cbbHovaTenNguoiChet.Name = "cbbHovaTenNguoiChet";
            this.cbbHovaTenNguoiChet.Size = new System.Drawing.Size(424, 29);
            this.cbbHovaTenNguoiChet.TabIndex = 4;
            this.cbbHovaTenNguoiChet.TextChanged += new System.EventHandler(this.cbbHovaTenNguoiChet_TextChanged);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel11.Font = new System.Drawing.Font(fontFamily, 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(0, 78);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(996, 46);
            this.ultraLabel11.TabIndex = 173;
            this.ultraLabel11.Text = "";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.ultraLabel10.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(851, 0);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(126, 30);
            this.ultraLabel10.TabIndex = 172;
            this.ultraLabel10.Text = "";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel9.Font = new System.Drawing.Font(fontFamily, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(996, 78);
            this.ultraLabel9.TabIndex = 171;
            this.ultraLabel9.Text = "";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel8.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(635, 200);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(110, 29);
            this.ultraLabel8.TabIndex = 170;
            this.ultraLabel8.Text = "";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel7.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(424, 200);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(86, 29);
            this.ultraLabel7.TabIndex = 169;
            this.ultraLabel7.Text = "";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel6.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(18, 200);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(152, 29);
            this.ultraLabel6.TabIndex = 168;
            this.ultraLabel6.Text = "";
            // 
            // txtSoSo_NC
            // 
            this.txtSoSo_NC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSoSo_NC.AutoSize = false;
            this.txtSoSo_NC.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSo_NC.Location = new System.Drawing.Point(176, 200);
            this.txtSoSo_NC.MaxLength = 100;
            this.txtSoSo_NC.Name = "txtSoSo_NC";
            this.txtSoSo_NC.Size = new System.Drawing.Size(242, 29);
            this.txtSoSo_NC.TabIndex = 5;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtDiaChi.AutoSize = false;
            this.txtDiaChi.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.Location = new System.Drawing.Point(553, 130);
            this.txtDiaChi.MaxLength = 255;
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(424, 29);
            this.txtDiaChi.TabIndex = 3;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel5.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(18, 164);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(529, 29);
            this.ultraLabel5.TabIndex = 164;
            this.ultraLabel5.Text = "";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel4.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(520, 130);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(27, 29);
            this.ultraLabel4.TabIndex = 163;
            this.ultraLabel4.Text = "";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel3.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(332, 130);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(86, 29);
            this.ultraLabel3.TabIndex = 162;
            this.ultraLabel3.Text = "";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel2.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(241, 130);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 29);
            this.ultraLabel2.TabIndex = 161;
            this.ultraLabel2.Text = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel1.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(18, 130);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(152, 29);
            this.ultraLabel1.TabIndex = 160;
            this.ultraLabel1.Text = "";
            // 
            // txtNgayChet
            // 
            this.txtNgayChet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtNgayChet.AutoSize = false;
            this.txtNgayChet.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayChet.Location = new System.Drawing.Point(520, 200);
            this.txtNgayChet.Name = "txtNgayChet";
            this.txtNgayChet.Size = new System.Drawing.Size(109, 29);
            this.txtNgayChet.TabIndex = 6;
            // 
            // txtNgayLap
            // 
            this.txtNgayLap.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtNgayLap.AutoSize = false;
            this.txtNgayLap.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayLap.Location = new System.Drawing.Point(424, 130);
            this.txtNgayLap.Name = "txtNgayLap";
            this.txtNgayLap.Size = new System.Drawing.Size(90, 29);
            this.txtNgayLap.TabIndex = 2;
            // 
            // txtPhut
            // 
            this.txtPhut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPhut.AutoSize = false;
            this.txtPhut.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhut.Location = new System.Drawing.Point(285, 130);
            this.txtPhut.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this.txtPhut.MaxValue = 59;
            this.txtPhut.MinValue = 0;
            this.txtPhut.Name = "txtPhut";
            this.txtPhut.Nullable = true;
            this.txtPhut.Size = new System.Drawing.Size(41, 29);
            this.txtPhut.TabIndex = 1;
            this.txtPhut.Value = null;
            // 
            // txtGio
            // 
            this.txtGio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGio.AutoSize = false;
            this.txtGio.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGio.Location = new System.Drawing.Point(176, 130);
            this.txtGio.Margin = new System.Windows.Forms.Padding(0);
            this.txtGio.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.txtGio.MaxValue = 24;
            this.txtGio.MinValue = 0;
            this.txtGio.Name = "txtGio";
            this.txtGio.Nullable = true;
            this.txtGio.Size = new System.Drawing.Size(59, 29);
            this.txtGio.TabIndex = 0;
            this.txtGio.Value = null;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.Font = new System.Drawing.Font(fontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(18, 235);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(959, 170);
            this.ugDanhSach.TabIndex = 155;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel20.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(18, 626);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(959, 30);
            this.ultraLabel20.TabIndex = 154;
            this.ultraLabel20.Text = "";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel19.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(18, 590);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(959, 30);
            this.ultraLabel19.TabIndex = 153;
            this.ultraLabel19.Text = "";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel18.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(18, 554);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(959, 30);
            this.ultraLabel18.TabIndex = 152;
            this.ultraLabel18.Text = "";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel17.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(18, 517);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(959, 30);
            this.ultraLabel17.TabIndex = 151;
            this.ultraLabel17.Text = "";
            // 
            // txtCMT
            // 
            this.txtCMT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCMT.AutoSize = false;
            this.txtCMT.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCMT.Location = new System.Drawing.Point(688, 483);
            this.txtCMT.MaxLength = 20;
            this.txtCMT.Name = "txtCMT";
            this.txtCMT.Size = new System.Drawing.Size(289, 29);
            this.txtCMT.TabIndex = 8;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel16.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel16.Location = new System.Drawing.Point(59, 565);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(97, 30);
            this.ultraLabel16.TabIndex = 149;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel15.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(424, 483);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(258, 29);
            this.ultraLabel15.TabIndex = 0;
            this.ultraLabel15.Text = "";
            // 
            // txtHovaTen_UQ
            // 
            this.txtHovaTen_UQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtHovaTen_UQ.AutoSize = false;
            this.txtHovaTen_UQ.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHovaTen_UQ.Location = new System.Drawing.Point(18, 483);
            this.txtHovaTen_UQ.MaxLength = 100;
            this.txtHovaTen_UQ.Name = "txtHovaTen_UQ";
            this.txtHovaTen_UQ.Size = new System.Drawing.Size(400, 29);
            this.txtHovaTen_UQ.TabIndex = 7;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel13.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(18, 447);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(959, 30);
            this.ultraLabel13.TabIndex = 145;
            this.ultraLabel13.Text = "";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel12.Font = new System.Drawing.Font(fontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(18, 411);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(959, 30);
            this.ultraLabel12.TabIndex = 144;
            this.ultraLabel12.Text = "";
            // 
            // HSG_16_HSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "HSG_16_HSB";
            this.Size = new System.Drawing.Size(1002, 677);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbHovaTenNguoiChet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSo_NC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayChet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayLap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHovaTen_UQ)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCMT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHovaTen_UQ;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSo_NC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtNgayChet;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtNgayLap;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPhut;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGio;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbHovaTenNguoiChet;
    }
}
