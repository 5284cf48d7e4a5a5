namespace vBHXH.Frm
{
    partial class FrmLinkDataHSNS_D02595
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinkDataHSNS_D02595));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbltongso = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraCbvungdl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cbbphuongthuc = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblPhuongThuc = new Infragistics.Win.Misc.UltraLabel();
            this.chbxuattk1 = new System.Windows.Forms.CheckBox();
            this.txtDenThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTuThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.chbcv_pb = new System.Windows.Forms.CheckBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboPA = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtphongban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chbdacoso = new System.Windows.Forms.CheckBox();
            this.chball = new System.Windows.Forms.CheckBox();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongthuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDenThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel.ClientArea
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(4);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(1135, 645);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1135, 645);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 96);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1135, 495);
            this.ugDanhSach.TabIndex = 1;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbltongso);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraCbvungdl);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 591);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1135, 54);
            this.ultraPanel1.TabIndex = 2;
            // 
            // lbltongso
            // 
            this.lbltongso.AutoSize = true;
            this.lbltongso.Location = new System.Drawing.Point(104, 23);
            this.lbltongso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltongso.Name = "lbltongso";
            this.lbltongso.Size = new System.Drawing.Size(0, 15);
            this.lbltongso.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tổng số:";
            // 
            // ultraCbvungdl
            // 
            this.ultraCbvungdl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraCbvungdl.AutoSize = false;
            this.ultraCbvungdl.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            this.ultraCbvungdl.ButtonAppearance = appearance1;
            this.ultraCbvungdl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraCbvungdl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "111";
            valueListItem1.DisplayText = "Khối khám chữa bệnh BHYT";
            valueListItem2.DataValue = "121";
            valueListItem2.DisplayText = "Khối thu BHXH, BHYT, BHTN, TNLĐ-BNN và hoạt động đầu tư quỹ BHXH, BHTN";
            valueListItem3.DataValue = "211";
            valueListItem3.DisplayText = "Dữ liệu Lao động + Lương + Đóng (MB01)";
            valueListItem4.DataValue = "221";
            valueListItem4.DisplayText = "Dữ liệu Lao động + Lương + Đóng (MB02)";
            valueListItem5.DataValue = "231";
            valueListItem5.DisplayText = "Dữ liệu đóng + lao động + lương (MB03)";
            this.ultraCbvungdl.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.ultraCbvungdl.Location = new System.Drawing.Point(648, 18);
            this.ultraCbvungdl.Margin = new System.Windows.Forms.Padding(4);
            this.ultraCbvungdl.Name = "ultraCbvungdl";
            this.ultraCbvungdl.NullText = "Chọn vùng dữ liệu";
            this.ultraCbvungdl.Size = new System.Drawing.Size(288, 25);
            this.ultraCbvungdl.TabIndex = 0;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton3.Appearance = appearance2;
            this.ultraButton3.Location = new System.Drawing.Point(949, 13);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(144, 34);
            this.ultraButton3.TabIndex = 1;
            this.ultraButton3.Text = "Cập nhật";
            this.ultraButton3.Click += new System.EventHandler(this.btnLinkData_Click);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbphuongthuc);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblPhuongThuc);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbxuattk1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtDenThang);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTuThang);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbcv_pb);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraComboPA);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbdacoso);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1135, 96);
            this.ultraPanel2.TabIndex = 0;
            // 
            // cbbphuongthuc
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbbphuongthuc.DisplayLayout.Appearance = appearance3;
            this.cbbphuongthuc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbbphuongthuc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.cbbphuongthuc.DisplayLayout.MaxColScrollRegions = 1;
            this.cbbphuongthuc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbbphuongthuc.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbbphuongthuc.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.cbbphuongthuc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbbphuongthuc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.cbbphuongthuc.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbbphuongthuc.DisplayLayout.Override.CellAppearance = appearance10;
            this.cbbphuongthuc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbbphuongthuc.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongthuc.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.cbbphuongthuc.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.cbbphuongthuc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbbphuongthuc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.cbbphuongthuc.DisplayLayout.Override.RowAppearance = appearance13;
            this.cbbphuongthuc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbbphuongthuc.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.cbbphuongthuc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbbphuongthuc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbbphuongthuc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbbphuongthuc.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbbphuongthuc.Location = new System.Drawing.Point(735, 36);
            this.cbbphuongthuc.Name = "cbbphuongthuc";
            this.cbbphuongthuc.Size = new System.Drawing.Size(119, 24);
            this.cbbphuongthuc.TabIndex = 7;
            this.cbbphuongthuc.Visible = false;
            // 
            // lblPhuongThuc
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.lblPhuongThuc.Appearance = appearance15;
            this.lblPhuongThuc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblPhuongThuc.Location = new System.Drawing.Point(636, 37);
            this.lblPhuongThuc.Margin = new System.Windows.Forms.Padding(4);
            this.lblPhuongThuc.Name = "lblPhuongThuc";
            this.lblPhuongThuc.Size = new System.Drawing.Size(92, 23);
            this.lblPhuongThuc.TabIndex = 6;
            this.lblPhuongThuc.Text = "Phương thức";
            this.lblPhuongThuc.Visible = false;
            // 
            // chbxuattk1
            // 
            this.chbxuattk1.AutoSize = true;
            this.chbxuattk1.BackColor = System.Drawing.Color.Transparent;
            this.chbxuattk1.Checked = true;
            this.chbxuattk1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxuattk1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxuattk1.Location = new System.Drawing.Point(340, 36);
            this.chbxuattk1.Margin = new System.Windows.Forms.Padding(4);
            this.chbxuattk1.Name = "chbxuattk1";
            this.chbxuattk1.Size = new System.Drawing.Size(80, 20);
            this.chbxuattk1.TabIndex = 11;
            this.chbxuattk1.Text = "Xuất TK1";
            this.chbxuattk1.UseVisualStyleBackColor = false;
            // 
            // txtDenThang
            // 
            this.txtDenThang.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDenThang.Location = new System.Drawing.Point(801, 4);
            this.txtDenThang.Name = "txtDenThang";
            this.txtDenThang.Size = new System.Drawing.Size(119, 23);
            this.txtDenThang.TabIndex = 5;
            this.txtDenThang.Leave += new System.EventHandler(this.txtDenThang_Leave);
            // 
            // txtTuThang
            // 
            this.txtTuThang.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTuThang.Location = new System.Drawing.Point(526, 4);
            this.txtTuThang.Name = "txtTuThang";
            this.txtTuThang.Size = new System.Drawing.Size(119, 23);
            this.txtTuThang.TabIndex = 3;
            this.txtTuThang.Leave += new System.EventHandler(this.txtTuThang_Leave);
            // 
            // ultraLabel1
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance16;
            this.ultraLabel1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ultraLabel1.Location = new System.Drawing.Point(654, 5);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(140, 23);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Đến tháng";
            // 
            // ultraLabel3
            // 
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance17;
            this.ultraLabel3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ultraLabel3.Location = new System.Drawing.Point(381, 5);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(138, 23);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Từ tháng";
            // 
            // chbcv_pb
            // 
            this.chbcv_pb.AutoSize = true;
            this.chbcv_pb.BackColor = System.Drawing.Color.Transparent;
            this.chbcv_pb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbcv_pb.Location = new System.Drawing.Point(78, 36);
            this.chbcv_pb.Margin = new System.Windows.Forms.Padding(4);
            this.chbcv_pb.Name = "chbcv_pb";
            this.chbcv_pb.Size = new System.Drawing.Size(159, 20);
            this.chbcv_pb.TabIndex = 8;
            this.chbcv_pb.Text = "Chức vụ - Phòng ban";
            this.chbcv_pb.UseVisualStyleBackColor = false;
            // 
            // ultraLabel5
            // 
            appearance18.TextHAlignAsString = "Right";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance18;
            this.ultraLabel5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ultraLabel5.Location = new System.Drawing.Point(65, 5);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(81, 23);
            this.ultraLabel5.TabIndex = 0;
            this.ultraLabel5.Text = "Phương án";
            // 
            // ultraComboPA
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboPA.DisplayLayout.Appearance = appearance19;
            this.ultraComboPA.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboPA.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboPA.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboPA.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.ultraComboPA.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboPA.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.ultraComboPA.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboPA.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboPA.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboPA.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.ultraComboPA.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboPA.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboPA.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboPA.DisplayLayout.Override.CellAppearance = appearance26;
            this.ultraComboPA.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboPA.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboPA.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.ultraComboPA.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.ultraComboPA.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboPA.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboPA.DisplayLayout.Override.RowAppearance = appearance29;
            this.ultraComboPA.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboPA.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.ultraComboPA.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboPA.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboPA.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboPA.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboPA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraComboPA.Location = new System.Drawing.Point(153, 4);
            this.ultraComboPA.Name = "ultraComboPA";
            this.ultraComboPA.NullText = "Chọn phương án";
            this.ultraComboPA.Size = new System.Drawing.Size(205, 24);
            this.ultraComboPA.TabIndex = 1;
            // 
            // txtphongban
            // 
            this.txtphongban.Location = new System.Drawing.Point(889, 68);
            this.txtphongban.Margin = new System.Windows.Forms.Padding(4);
            this.txtphongban.Name = "txtphongban";
            this.txtphongban.NullText = "Tìm theo phòng ban";
            appearance31.ForeColor = System.Drawing.Color.Silver;
            this.txtphongban.NullTextAppearance = appearance31;
            this.txtphongban.Size = new System.Drawing.Size(242, 23);
            this.txtphongban.TabIndex = 15;
            this.txtphongban.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // chbdacoso
            // 
            this.chbdacoso.AutoSize = true;
            this.chbdacoso.BackColor = System.Drawing.Color.Transparent;
            this.chbdacoso.Checked = true;
            this.chbdacoso.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbdacoso.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbdacoso.Location = new System.Drawing.Point(252, 36);
            this.chbdacoso.Margin = new System.Windows.Forms.Padding(4);
            this.chbdacoso.Name = "chbdacoso";
            this.chbdacoso.Size = new System.Drawing.Size(80, 20);
            this.chbdacoso.TabIndex = 9;
            this.chbdacoso.Text = "Đã có sổ";
            this.chbdacoso.UseVisualStyleBackColor = false;
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.BackColor = System.Drawing.Color.Transparent;
            this.chball.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new System.Drawing.Point(78, 71);
            this.chball.Margin = new System.Windows.Forms.Padding(4);
            this.chball.Name = "chball";
            this.chball.Size = new System.Drawing.Size(106, 20);
            this.chball.TabIndex = 12;
            this.chball.Text = "Chọn tất cả";
            this.chball.UseVisualStyleBackColor = false;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            this.chball.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chball_MouseDown);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Location = new System.Drawing.Point(696, 68);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "Tìm theo tên";
            appearance32.ForeColor = System.Drawing.Color.Silver;
            this.txtTimKiem.NullTextAppearance = appearance32;
            this.txtTimKiem.Size = new System.Drawing.Size(190, 23);
            this.txtTimKiem.TabIndex = 14;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance33.TextHAlignAsString = "Right";
            appearance33.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance33;
            this.ultraLabel2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ultraLabel2.Location = new System.Drawing.Point(569, 69);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(123, 20);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "Tìm kiếm";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1135, 645);
            this.panel2.TabIndex = 41;
            // 
            // FrmLinkDataHSNS_D02595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 651);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmLinkDataHSNS_D02595";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Liên kết dữ liệu hồ sơ nhân sự";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongthuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDenThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCbvungdl;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private System.Windows.Forms.Label lbltongso;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chball;
        private System.Windows.Forms.CheckBox chbdacoso;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtphongban;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraComboPA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.CheckBox chbcv_pb;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDenThang;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTuThang;
        private System.Windows.Forms.CheckBox chbxuattk1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbphuongthuc;
        private Infragistics.Win.Misc.UltraLabel lblPhuongThuc;
    }
}
