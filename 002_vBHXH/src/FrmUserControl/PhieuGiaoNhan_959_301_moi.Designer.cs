namespace vBHXH.FrmUserControl
{
    partial class PhieuGiaoNhan_959_301_moi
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblToBia = new Infragistics.Win.Misc.UltraLabel();
            this.lblCacToBiaSo = new Infragistics.Win.Misc.UltraLabel();
            this.lblMau = new Infragistics.Win.Misc.UltraLabel();
            this.lblDonDeNghi = new Infragistics.Win.Misc.UltraLabel();
            this.txtLoai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoai4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSoBHXHCu = new System.Windows.Forms.CheckBox();
            this.cbSoBHXHMoi = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(938, 60);
            this.panel1.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("FontFamily1", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(804, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("FontFamily2", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(932, 23);
            this.label1.TabIndex = 120;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblToBia
            // 
            appearance1.TextHAlignAsString = "Default";
            this.lblToBia.Appearance = appearance1;
            this.lblToBia.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblToBia.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblToBia.Font = new System.Drawing.Font("FontFamily1", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblToBia.Location = new System.Drawing.Point(18, 157);
            this.lblToBia.Name = "lblToBia";
            this.lblToBia.Size = new System.Drawing.Size(746, 33);
            this.lblToBia.TabIndex = 118;
            this.lblToBia.Text = "lblToBia";
            // 
            // lblCacToBiaSo
            // 
            appearance2.TextHAlignAsString = "Default";
            this.lblCacToBiaSo.Appearance = appearance2;
            this.lblCacToBiaSo.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblCacToBiaSo.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblCacToBiaSo.Font = new System.Drawing.Font("FontFamily1", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCacToBiaSo.Location = new System.Drawing.Point(18, 211);
            this.lblCacToBiaSo.Name = "lblCacToBiaSo";
            this.lblCacToBiaSo.Size = new System.Drawing.Size(746, 23);
            this.lblCacToBiaSo.TabIndex = 117;
            this.lblCacToBiaSo.Text = "lblCacToBiaSo";
            // 
            // lblMau
            // 
            appearance3.TextHAlignAsString = "Default";
            this.lblMau.Appearance = appearance3;
            this.lblMau.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMau.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblMau.Font = new System.Drawing.Font("FontFamily1", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMau.Location = new System.Drawing.Point(18, 244);
            this.lblMau.Name = "lblMau";
            this.lblMau.Size = new System.Drawing.Size(746, 23);
            this.lblMau.TabIndex = 116;
            this.lblMau.Text = "lblMau";
            // 
            // lblDonDeNghi
            // 
            appearance4.TextHAlignAsString = "Default";
            this.lblDonDeNghi.Appearance = appearance4;
            this.lblDonDeNghi.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblDonDeNghi.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblDonDeNghi.Font = new System.Drawing.Font("FontFamily1", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonDeNghi.Location = new System.Drawing.Point(18, 277);
            this.lblDonDeNghi.Name = "lblDonDeNghi";
            this.lblDonDeNghi.Size = new System.Drawing.Size(746, 23);
            this.lblDonDeNghi.TabIndex = 115;
            this.lblDonDeNghi.Text = "lblDonDeNghi";
            this.lblDonDeNghi.Click += new System.EventHandler(this.lblDonDeNghi_Click);
            // 
            // txtLoai1
            // 
            appearance5.TextHAlignAsString = "Default";
            this.txtLoai1.Appearance = appearance5;
            this.txtLoai1.AutoSize = false;
            this.txtLoai1.Font = new System.Drawing.Font("FontFamily1", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai1.Location = new System.Drawing.Point(779, 157);
            this.txtLoai1.MaxLength = 10;
            this.txtLoai1.Name = "txtLoai1";
            this.txtLoai1.Size = new System.Drawing.Size(96, 23);
            this.txtLoai1.TabIndex = 114;
            this.txtLoai1.TextChanged += new System.EventHandler(this.txtLoai1_TextChanged);
            this.txtLoai1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai1_KeyPress);
            // 
            // txtLoai4
            // 
            appearance6.TextHAlignAsString = "Default";
            this.txtLoai4.Appearance = appearance6;
            this.txtLoai4.AutoSize = false;
            this.txtLoai4.Font = new System.Drawing.Font("FontFamily1", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai4.Location = new System.Drawing.Point(779, 276);
            this.txtLoai4.MaxLength = 10;
            this.txtLoai4.Name = "txtLoai4";
            this.txtLoai4.Size = new System.Drawing.Size(96, 23);
            this.txtLoai4.TabIndex = 113;
            this.txtLoai4.TextChanged += new System.EventHandler(this.txtLoai1_TextChanged);
            this.txtLoai4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai4_KeyPress);
            // 
            // txtLoai2
            // 
            appearance7.TextHAlignAsString = "Default";
            this.txtLoai2.Appearance = appearance7;
            this.txtLoai2.AutoSize = false;
            this.txtLoai2.Font = new System.Drawing.Font("FontFamily1", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai2.Location = new System.Drawing.Point(779, 210);
            this.txtLoai2.MaxLength = 10;
            this.txtLoai2.Name = "txtLoai2";
            this.txtLoai2.Size = new System.Drawing.Size(96, 23);
            this.txtLoai2.TabIndex = 112;
            this.txtLoai2.TextChanged += new System.EventHandler(this.txtLoai1_TextChanged);
            this.txtLoai2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai2_KeyPress);
            // 
            // txtLoai3
            // 
            appearance8.TextHAlignAsString = "Default";
            this.txtLoai3.Appearance = appearance8;
            this.txtLoai3.AutoSize = false;
            this.txtLoai3.Font = new System.Drawing.Font("FontFamily1", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai3.Location = new System.Drawing.Point(779, 243);
            this.txtLoai3.MaxLength = 10;
            this.txtLoai3.Name = "txtLoai3";
            this.txtLoai3.Size = new System.Drawing.Size(96, 23);
            this.txtLoai3.TabIndex = 111;
            this.txtLoai3.TextChanged += new System.EventHandler(this.txtLoai1_TextChanged);
            this.txtLoai3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai3_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("FontFamily2", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(749, 23);
            this.label3.TabIndex = 119;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("FontFamily2", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(779, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 23);
            this.label4.TabIndex = 120;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSoBHXHCu
            // 
            this.cbSoBHXHCu.AutoSize = true;
            this.cbSoBHXHCu.Location = new System.Drawing.Point(739, 160);
            this.cbSoBHXHCu.Name = "cbSoBHXHCu";
            this.cbSoBHXHCu.Size = new System.Drawing.Size(15, 14);
            this.cbSoBHXHCu.TabIndex = 121;
            this.cbSoBHXHCu.UseVisualStyleBackColor = true;
            // 
            // cbSoBHXHMoi
            // 
            this.cbSoBHXHMoi.AutoSize = true;
            this.cbSoBHXHMoi.Location = new System.Drawing.Point(739, 175);
            this.cbSoBHXHMoi.Name = "cbSoBHXHMoi";
            this.cbSoBHXHMoi.Size = new System.Drawing.Size(15, 14);
            this.cbSoBHXHMoi.TabIndex = 122;
            this.cbSoBHXHMoi.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("FontFamily2", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(15, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(419, 27);
            this.label5.TabIndex = 123;
            this.label5.Text = "label5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.AutoSize = false;
            this.txtDiaChi.Location = new System.Drawing.Point(440, 80);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(435, 27);
            this.txtDiaChi.TabIndex = 124;
            this.txtDiaChi.TextChanged += new System.EventHandler(this.txtDiaChi_TextChanged);
            // 
            // PhieuGiaoNhan_959_301_moi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbSoBHXHMoi);
            this.Controls.Add(this.cbSoBHXHCu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblToBia);
            this.Controls.Add(this.lblCacToBiaSo);
            this.Controls.Add(this.lblMau);
            this.Controls.Add(this.lblDonDeNghi);
            this.Controls.Add(this.txtLoai1);
            this.Controls.Add(this.txtLoai4);
            this.Controls.Add(this.txtLoai2);
            this.Controls.Add(this.txtLoai3);
            this.Controls.Add(this.panel1);
            this.Name = "PhieuGiaoNhan_959_301_moi";
            this.Size = new System.Drawing.Size(938, 548);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel lblToBia;
        private Infragistics.Win.Misc.UltraLabel lblCacToBiaSo;
        private Infragistics.Win.Misc.UltraLabel lblMau;
        private Infragistics.Win.Misc.UltraLabel lblDonDeNghi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbSoBHXHCu;
        private System.Windows.Forms.CheckBox cbSoBHXHMoi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
    }
}
