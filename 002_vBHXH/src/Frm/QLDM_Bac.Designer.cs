namespace vBHXH.Frm
{
    partial class QLDM_Bac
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
            Infragistics.Win.Appearance appearanceGhi = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCancel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDong = new Infragistics.Win.Appearance();
            this.lblF11 = new Infragistics.Win.Misc.UltraLabel();
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.lblInsert = new Infragistics.Win.Misc.UltraLabel();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.panel_Bac = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblF11
            // 
            this.lblF11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new System.Drawing.Font(this.Font.FontFamily, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF11.Location = new System.Drawing.Point(4, 32);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new System.Drawing.Size(122, 19);
            this.lblF11.TabIndex = 17;
            this.lblF11.Text = "F11";
            // 
            // lblInsert
            // 
            this.lblInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInsert.AutoSize = true;
            this.lblInsert.Font = new System.Drawing.Font(this.Font.FontFamily, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsert.Location = new System.Drawing.Point(4, 8);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new System.Drawing.Size(144, 19);
            this.lblInsert.TabIndex = 16;
            this.lblInsert.Text = "Insert";
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearanceGhi.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearanceGhi;
            this.btnGhi.Font = new System.Drawing.Font(this.Font.FontFamily, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new System.Drawing.Point(154, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(106, 28);
            this.btnGhi.TabIndex = 11;
            this.btnGhi.Text = "Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 385);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(506, 64);
            this.panel1.TabIndex = 58;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearanceCancel.Image = global::vBHXH.Properties.Resources.Home1;
            this.cancelButton.Appearance = appearanceCancel;
            this.cancelButton.Font = new System.Drawing.Font(this.Font.FontFamily, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(266, 17);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(106, 28);
            this.cancelButton.TabIndex = 18;
            this.cancelButton.Text = "Nhập lại";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearanceDong.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearanceDong;
            this.btnDong.Font = new System.Drawing.Font(this.Font.FontFamily, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(383, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(112, 28);
            this.btnDong.TabIndex = 10;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // panel_Bac
            // 
            this.panel_Bac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Bac.Location = new System.Drawing.Point(0, 0);
            this.panel_Bac.Name = "panel_Bac";
            this.panel_Bac.Size = new System.Drawing.Size(506, 385);
            this.panel_Bac.TabIndex = 59;
            // 
            // QLDM_Bac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Bac);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_Bac";
            this.Size = new System.Drawing.Size(506, 449);
            this.Load += new System.EventHandler(this.QLDM_Bac_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel lblF11;
        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private Infragistics.Win.Misc.UltraLabel lblInsert;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private System.Windows.Forms.Panel panel_Bac;
        private Infragistics.Win.Misc.UltraButton cancelButton;
    }
}
