namespace vBHXH.Frm
{
    partial class QLDM_NgoaiNgu
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblF11 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.panel_NN = new System.Windows.Forms.Panel();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblF11
            // 
            this.lblF11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new System.Drawing.Font("UiFontName", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF11.Location = new System.Drawing.Point(4, 32);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new System.Drawing.Size(122, 19);
            this.lblF11.TabIndex = 17;
            this.lblF11.Text = "F5: Ghi và sửa";
            // 
            // lblInsert
            // 
            this.lblInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInsert.AutoSize = true;
            this.lblInsert.Font = new System.Drawing.Font("UiFontName", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsert.Location = new System.Drawing.Point(4, 8);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new System.Drawing.Size(144, 19);
            this.lblInsert.TabIndex = 16;
            this.lblInsert.Text = "Insert: Thêm mới";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 339);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(431, 64);
            this.panel1.TabIndex = 61;
            // 
            // panel_NN
            // 
            this.panel_NN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_NN.Location = new System.Drawing.Point(0, 0);
            this.panel_NN.Name = "panel_NN";
            this.panel_NN.Size = new System.Drawing.Size(431, 339);
            this.panel_NN.TabIndex = 62;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance1;
            this.btnGhi.Font = new System.Drawing.Font("UiFontName", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new System.Drawing.Point(200, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(106, 28);
            this.btnGhi.TabIndex = 27;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance2;
            this.btnDong.Font = new System.Drawing.Font("UiFontName", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(314, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(112, 28);
            this.btnDong.TabIndex = 26;
            this.btnDong.Text = "Thoát (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // QLDM_NgoaiNgu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_NN);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_NgoaiNgu";
            this.Size = new System.Drawing.Size(431, 403);
            this.Load += new System.EventHandler(this.QLDM_NgoaiNgu_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblF11;
        private Infragistics.Win.Misc.UltraLabel lblInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private System.Windows.Forms.Panel panel_NN;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
    }
}
