namespace vBHXH.FrmUserControl
{
    partial class _104_DanhSachHoSo
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lbl_ID_Phieugiaonhan = new Infragistics.Win.Misc.UltraLabel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiNop = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbbSoHoSoBoSung = new System.Windows.Forms.ComboBox();
            this.lbchonhoso = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckBoSung = new System.Windows.Forms.RadioButton();
            this.ckChinhThuc = new System.Windows.Forms.RadioButton();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.ckKetXuatBC = new System.Windows.Forms.CheckBox();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.txtSoHoSo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtpNgayKy = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiNop)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHoSo)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayKy)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_ID_Phieugiaonhan
            // 
            this.lbl_ID_Phieugiaonhan.AutoSize = true;
            this.lbl_ID_Phieugiaonhan.Location = new System.Drawing.Point(555, 38);
            this.lbl_ID_Phieugiaonhan.Name = "lbl_ID_Phieugiaonhan";
            this.lbl_ID_Phieugiaonhan.Size = new System.Drawing.Size(0, 0);
            this.lbl_ID_Phieugiaonhan.TabIndex = 70;
            this.lbl_ID_Phieugiaonhan.Visible = false;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance1.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance1;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(808, 277);
            this.uG_DanhMucHS.TabIndex = 8;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhSachHS_104_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_104_CellChange);
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhSachHS_104_KeyDown);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhSachHS_104_KeyPress);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(600, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 19);
            this.label9.TabIndex = 72;
            this.label9.Text = "";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(584, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 19);
            this.label10.TabIndex = 73;
            this.label10.Text = "";
            // 
            // txtNguoiNop
            // 
            this.txtNguoiNop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNguoiNop.Location = new System.Drawing.Point(662, 6);
            this.txtNguoiNop.Name = "txtNguoiNop";
            this.txtNguoiNop.Size = new System.Drawing.Size(133, 26);
            this.txtNguoiNop.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(808, 145);
            this.panel1.Controls.Add(this.cbbSoHoSoBoSung);
            this.panel1.Controls.Add(this.lbchonhoso);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ckKetXuatBC);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.txtSoHoSo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(808, 145);
            this.panel1.TabIndex = 80;
            // 
            // cbbSoHoSoBoSung
            // 
            this.cbbSoHoSoBoSung.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbbSoHoSoBoSung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSoHoSoBoSung.FormattingEnabled = true;
            this.cbbSoHoSoBoSung.Location = new System.Drawing.Point(595, 105);
            this.cbbSoHoSoBoSung.Name = "cbbSoHoSoBoSung";
            this.cbbSoHoSoBoSung.Size = new System.Drawing.Size(149, 25);
            this.cbbSoHoSoBoSung.TabIndex = 5;
            this.cbbSoHoSoBoSung.Visible = false;
            // 
            // lbchonhoso
            // 
            this.lbchonhoso.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbchonhoso.AutoSize = true;
            this.lbchonhoso.Location = new System.Drawing.Point(447, 108);
            this.lbchonhoso.Name = "lbchonhoso";
            this.lbchonhoso.Size = new System.Drawing.Size(148, 19);
            this.lbchonhoso.TabIndex = 87;
            this.lbchonhoso.Text = "";
            this.lbchonhoso.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.ckBoSung);
            this.groupBox1.Controls.Add(this.ckChinhThuc);
            this.groupBox1.Location = new System.Drawing.Point(252, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 40);
            this.groupBox1.TabIndex = 86;
            this.groupBox1.TabStop = false;
            // 
            // ckBoSung
            // 
            this.ckBoSung.AutoSize = true;
            this.ckBoSung.Location = new System.Drawing.Point(109, 11);
            this.ckBoSung.Name = "ckBoSung";
            this.ckBoSung.Size = new System.Drawing.Size(74, 21);
            this.ckBoSung.TabIndex = 4;
            this.ckBoSung.Text = "";
            this.ckBoSung.UseVisualStyleBackColor = true;
            this.ckBoSung.CheckedChanged += new System.EventHandler(this.ckBoSung_CheckedChanged);
            this.ckBoSung.Click += new System.EventHandler(this.ckBoSung_Click);
            // 
            // ckChinhThuc
            // 
            this.ckChinhThuc.AutoSize = true;
            this.ckChinhThuc.Checked = true;
            this.ckChinhThuc.Location = new System.Drawing.Point(6, 11);
            this.ckChinhThuc.Name = "ckChinhThuc";
            this.ckChinhThuc.Size = new System.Drawing.Size(90, 21);
            this.ckChinhThuc.TabIndex = 3;
            this.ckChinhThuc.TabStop = true;
            this.ckChinhThuc.Text = "";
            this.ckChinhThuc.UseVisualStyleBackColor = true;
            this.ckChinhThuc.Click += new System.EventHandler(this.ckChinhThuc_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(714, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 19);
            this.label8.TabIndex = 85;
            this.label8.Text = "";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(252, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(307, 36);
            this.label4.TabIndex = 84;
            this.label4.Text = "";
            // 
            // ckKetXuatBC
            // 
            this.ckKetXuatBC.AutoSize = true;
            this.ckKetXuatBC.BackColor = System.Drawing.SystemColors.Control;
            this.ckKetXuatBC.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckKetXuatBC.ForeColor = System.Drawing.Color.Red;
            this.ckKetXuatBC.Location = new System.Drawing.Point(7, 94);
            this.ckKetXuatBC.Name = "ckKetXuatBC";
            this.ckKetXuatBC.Size = new System.Drawing.Size(187, 23);
            this.ckKetXuatBC.TabIndex = 2;
            this.ckKetXuatBC.Text = "";
            this.ckKetXuatBC.UseVisualStyleBackColor = false;
            this.ckKetXuatBC.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(252, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(281, 32);
            this.label3.TabIndex = 82;
            this.label3.Text = "";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.linkLabel2.Location = new System.Drawing.Point(63, 43);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(82, 17);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // txtSoHoSo
            // 
            this.txtSoHoSo.Enabled = false;
            this.txtSoHoSo.Location = new System.Drawing.Point(66, 15);
            this.txtSoHoSo.Name = "txtSoHoSo";
            this.txtSoHoSo.ReadOnly = true;
            this.txtSoHoSo.Size = new System.Drawing.Size(169, 26);
            this.txtSoHoSo.TabIndex = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColorInternal = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(5, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 19);
            this.label1.TabIndex = 79;
            this.label1.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dtpNgayKy);
            this.panel2.Controls.Add(this.txtNguoiNop);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 422);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(808, 67);
            this.panel2.TabIndex = 81;
            // 
            // dtpNgayKy
            // 
            this.dtpNgayKy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNgayKy.FormatProvider = System.Globalization.CultureInfo.CurrentCulture;
            this.dtpNgayKy.Location = new System.Drawing.Point(662, 35);
            this.dtpNgayKy.Name = "dtpNgayKy";
            this.dtpNgayKy.Size = new System.Drawing.Size(133, 26);
            this.dtpNgayKy.TabIndex = 74;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 145);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(808, 277);
            this.panel3.TabIndex = 82;
            // 
            // _104_DanhSachHoSo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_ID_Phieugiaonhan);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_104_DanhSachHoSo";
            this.Size = new System.Drawing.Size(808, 489);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiNop)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHoSo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayKy)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraLabel lbl_ID_Phieugiaonhan;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNguoiNop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbbSoHoSoBoSung;
        private Infragistics.Win.Misc.UltraLabel lbchonhoso;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton ckBoSung;
        private System.Windows.Forms.RadioButton ckChinhThuc;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.Misc.UltraLabel label4;
        private System.Windows.Forms.CheckBox ckKetXuatBC;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoHoSo;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayKy;
    }
}
