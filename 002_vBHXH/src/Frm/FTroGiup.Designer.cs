namespace vBHXH.Frm
{
    partial class FTroGiup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picLogo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel lbVersion;
        private System.Windows.Forms.LinkLabel lblWebsite;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel lblAbout;
        private Infragistics.Win.Misc.UltraLabel lblLichsuphienban;
        private System.Windows.Forms.ComboBox cboUpdate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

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

        #region Windows Form Designer generated code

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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTroGiup));
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.cboUpdate = new System.Windows.Forms.ComboBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLichsuphienban = new Infragistics.Win.Misc.UltraLabel();
            this.lblWebsite = new System.Windows.Forms.LinkLabel();
            this.lbVersion = new Infragistics.Win.Misc.UltraLabel();
            this.lblAbout = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel3
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(30, 189, 183);
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(19, 147, 142);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel3.Appearance = appearance1;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.cboUpdate);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel3.ClientArea.Controls.Add(this.lblLichsuphienban);
            this.ultraPanel3.ClientArea.Controls.Add(this.lblWebsite);
            this.ultraPanel3.ClientArea.Controls.Add(this.lbVersion);
            this.ultraPanel3.ClientArea.Controls.Add(this.lblAbout);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel3.ClientArea.Controls.Add(this.picLogo);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(1, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(544, 635);
            this.ultraPanel3.TabIndex = 16;
            this.ultraPanel3.UseAppStyling = false;
            // 
            // cboUpdate
            // 
            this.cboUpdate.FormattingEnabled = true;
            this.cboUpdate.Items.AddRange(new object[] {
            "1.0.0"});
            this.cboUpdate.Location = new System.Drawing.Point(254, 173);
            this.cboUpdate.Name = "cboUpdate";
            this.cboUpdate.Size = new System.Drawing.Size(137, 21);
            this.cboUpdate.TabIndex = 19;
            this.cboUpdate.Text = "Lịch sử cập nhật";
            this.cboUpdate.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // ultraLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Bottom";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel2.Location = new System.Drawing.Point(26, 168);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(220, 26);
            this.ultraLabel2.TabIndex = 18;
            this.ultraLabel2.Text = "Một số điểm cải tiến và sửa đổi:";
            // 
            // lblLichsuphienban
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Bottom";
            this.lblLichsuphienban.Appearance = appearance3;
            this.lblLichsuphienban.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLichsuphienban.Location = new System.Drawing.Point(26, 200);
            this.lblLichsuphienban.Name = "lblLichsuphienban";
            this.lblLichsuphienban.Size = new System.Drawing.Size(494, 334);
            this.lblLichsuphienban.TabIndex = 17;
            this.lblLichsuphienban.Text = "Phần mềm được viết để tính toán cho chuyển TC dựa vào Accesss cũ. Cho nên mã của" +
    " phần mềm khá nhiều lỗi và có phần cũng khó hiểu .";
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lblWebsite.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebsite.LinkColor = System.Drawing.Color.AliceBlue;
            this.lblWebsite.Location = new System.Drawing.Point(134, 216);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(0, 17);
            this.lblWebsite.TabIndex = 15;
            this.lblWebsite.Visible = false;
            this.lblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // lbVersion
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.lbVersion.Appearance = appearance4;
            this.lbVersion.AutoSize = true;
            this.lbVersion.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.Location = new System.Drawing.Point(199, 126);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(0, 0);
            this.lbVersion.TabIndex = 14;
            // 
            // lblAbout
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Bottom";
            this.lblAbout.Appearance = appearance5;
            this.lblAbout.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.Location = new System.Drawing.Point(86, 540);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(391, 51);
            this.lblAbout.TabIndex = 10;
            // 
            // ultraLabel9
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColor2 = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.ultraLabel9.Appearance = appearance6;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(242, 600);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(56, 19);
            this.ultraLabel9.TabIndex = 10;
            this.ultraLabel9.Text = "HOTLINE:  ";
            this.ultraLabel9.Visible = false;
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(46, 126);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(114, 19);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "Version hiện hành:";
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Location = new System.Drawing.Point(26, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(494, 91);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 9;
            this.picLogo.TabStop = false;
            // 
            // FTroGiup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 640);
            this.Controls.Add(this.ultraPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FTroGiup";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trợ giúp";
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
