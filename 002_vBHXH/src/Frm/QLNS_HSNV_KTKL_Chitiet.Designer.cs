namespace vBHXH.Frm
{
    partial class QLNS_HSNV_KTKL_Chitiet
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceLabel11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLoai = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceThoat = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLuu = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QLNS_HSNV_KTKL_Chitiet));
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChiTiet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoQuyetDinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtHinhThuc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTien = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.ucLoai = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dtpNgayQuyetDinh = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.FrmControl_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.btnLuu = new Infragistics.Win.Misc.UltraButton();
            this.FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiTiet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoQuyetDinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHinhThuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayQuyetDinh)).BeginInit();
            this.FrmControl_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmControl_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.FrmControl_Fill_Panel);
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(397, 305);
            // 
            // label11
            // 
            appearanceLabel11.TextHAlignAsString = "";
            this.label11.Appearance = appearanceLabel11;
            this.label11.BackColorInternal = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(15, 212);
            this.label11.Name = "";
            this.label11.Size = new System.Drawing.Size(110, 22);
            this.label11.TabIndex = 228;
            this.label11.Text = "";
            // 
            // txtChiTiet
            // 
            this.txtChiTiet.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChiTiet.Location = new System.Drawing.Point(131, 118);
            this.txtChiTiet.MaxLength = 255;
            this.txtChiTiet.Multiline = true;
            this.txtChiTiet.Name = "";
            this.txtChiTiet.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChiTiet.Size = new System.Drawing.Size(233, 66);
            this.txtChiTiet.TabIndex = 6;
            // 
            // txtSoQuyetDinh
            // 
            this.txtSoQuyetDinh.AutoSize = false;
            this.txtSoQuyetDinh.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoQuyetDinh.Location = new System.Drawing.Point(131, 34);
            this.txtSoQuyetDinh.MaxLength = 255;
            this.txtSoQuyetDinh.Name = "";
            this.txtSoQuyetDinh.Size = new System.Drawing.Size(233, 22);
            this.txtSoQuyetDinh.TabIndex = 3;
            // 
            // txtHinhThuc
            // 
            this.txtHinhThuc.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHinhThuc.Location = new System.Drawing.Point(131, 190);
            this.txtHinhThuc.MaxLength = 255;
            this.txtHinhThuc.Multiline = true;
            this.txtHinhThuc.Name = "";
            this.txtHinhThuc.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHinhThuc.Size = new System.Drawing.Size(233, 66);
            this.txtHinhThuc.TabIndex = 7;
            // 
            // label6
            // 
            appearanceLabel6.TextHAlignAsString = "";
            this.label6.Appearance = appearanceLabel6;
            this.label6.BackColorInternal = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 140);
            this.label6.Name = "";
            this.label6.Size = new System.Drawing.Size(110, 22);
            this.label6.TabIndex = 222;
            this.label6.Text = "";
            // 
            // txtSoTien
            // 
            this.txtSoTien.AutoSize = false;
            this.txtSoTien.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTien.FormatProvider = new System.Globalization.CultureInfo("");
            this.txtSoTien.FormatString = "";
            this.txtSoTien.Location = new System.Drawing.Point(131, 90);
            this.txtSoTien.MinValue = 0;
            this.txtSoTien.Name = "";
            this.txtSoTien.PromptChar = ' ';
            this.txtSoTien.Size = new System.Drawing.Size(233, 22);
            this.txtSoTien.TabIndex = 5;
            // 
            // label5
            // 
            appearanceLabel5.TextHAlignAsString = "";
            this.label5.Appearance = appearanceLabel5;
            this.label5.BackColorInternal = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label5.Location = new System.Drawing.Point(15, 90);
            this.label5.Name = "";
            this.label5.Size = new System.Drawing.Size(110, 22);
            this.label5.TabIndex = 186;
            this.label5.Text = "";
            // 
            // label3
            // 
            appearanceLabel3.TextHAlignAsString = "";
            this.label3.Appearance = appearanceLabel3;
            this.label3.BackColorInternal = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 62);
            this.label3.Name = "";
            this.label3.Size = new System.Drawing.Size(110, 22);
            this.label3.TabIndex = 182;
            this.label3.Text = "";
            // 
            // label4
            // 
            appearanceLabel4.TextHAlignAsString = "";
            this.label4.Appearance = appearanceLabel4;
            this.label4.BackColorInternal = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 34);
            this.label4.Name = "";
            this.label4.Size = new System.Drawing.Size(110, 22);
            this.label4.TabIndex = 181;
            this.label4.Text = "";
            // 
            // label2
            // 
            appearanceLabel2.TextHAlignAsString = "";
            this.label2.Appearance = appearanceLabel2;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 6);
            this.label2.Name = "";
            this.label2.Size = new System.Drawing.Size(110, 22);
            this.label2.TabIndex = 176;
            this.label2.Text = "";
            // 
            // ucLoai
            // 
            appearanceLoai.BackColor = System.Drawing.Color.White;
            this.ucLoai.Appearance = appearanceLoai;
            this.ucLoai.AutoSize = false;
            this.ucLoai.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucLoai.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucLoai.Location = new System.Drawing.Point(131, 6);
            this.ucLoai.Name = "";
            this.ucLoai.Size = new System.Drawing.Size(233, 22);
            this.ucLoai.TabIndex = 2;
            // 
            // dtpNgayQuyetDinh
            // 
            this.dtpNgayQuyetDinh.AutoSize = false;
            this.dtpNgayQuyetDinh.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtpNgayQuyetDinh.Location = new System.Drawing.Point(131, 62);
            this.dtpNgayQuyetDinh.MaskInput = "";
            this.dtpNgayQuyetDinh.Name = "";
            this.dtpNgayQuyetDinh.Size = new System.Drawing.Size(233, 22);
            this.dtpNgayQuyetDinh.TabIndex = 230;
            this.dtpNgayQuyetDinh.Value = null;
            // 
            // FrmControl_Fill_Panel
            // 
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.label2);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.ucLoai);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.label4);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.txtSoQuyetDinh);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.txtHinhThuc);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.label3);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.label11);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.dtpNgayQuyetDinh);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.txtChiTiet);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.label5);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.label6);
            this.FrmControl_Fill_Panel.ClientArea.Controls.Add(this.txtSoTien);
            this.FrmControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrmControl_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FrmControl_Fill_Panel.Name = "";
            this.FrmControl_Fill_Panel.Size = new System.Drawing.Size(397, 305);
            this.FrmControl_Fill_Panel.TabIndex = 20;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnThoat);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLuu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 263);
            this.ultraPanel1.Name = "";
            this.ultraPanel1.Size = new System.Drawing.Size(397, 42);
            this.ultraPanel1.TabIndex = 16;
            // 
            // btnThoat
            // 
            appearanceThoat.Image = global::vBHXH.Properties.Resources.Error;
            this.btnThoat.Appearance = appearanceThoat;
            this.btnThoat.ImageSize = new System.Drawing.Size(20, 20);
            this.btnThoat.Location = new System.Drawing.Point(201, 6);
            this.btnThoat.Name = "";
            this.btnThoat.Size = new System.Drawing.Size(126, 30);
            this.btnThoat.TabIndex = 3;
            this.btnThoat.Text = "";
            // 
            // btnLuu
            // 
            appearanceLuu.Image = global::vBHXH.Properties.Resources.Check;
            this.btnLuu.Appearance = appearanceLuu;
            this.btnLuu.ImageSize = new System.Drawing.Size(20, 20);
            this.btnLuu.Location = new System.Drawing.Point(69, 6);
            this.btnLuu.Name = "";
            this.btnLuu.Size = new System.Drawing.Size(126, 30);
            this.btnLuu.TabIndex = 2;
            this.btnLuu.Text = "";
            // 
            // QLNS_HSNV_KTKL_Chitiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 305);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtChiTiet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoQuyetDinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHinhThuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayQuyetDinh)).EndInit();
            this.FrmControl_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmControl_Fill_Panel.ClientArea.PerformLayout();
            this.FrmControl_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHinhThuc;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoTien;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucLoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChiTiet;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoQuyetDinh;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayQuyetDinh;
        private Infragistics.Win.Misc.UltraPanel FrmControl_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnThoat;
        private Infragistics.Win.Misc.UltraButton btnLuu;
    }
}
