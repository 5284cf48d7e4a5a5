namespace vBHXH.FrmUserControl
{
    partial class CloudStatus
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.txtStatus = new Infragistics.Win.Misc.UltraLabel();
            this.panelLogin = new Infragistics.Win.Misc.UltraPanel();
            this.panelOption = new Infragistics.Win.Misc.UltraPanel();
            this.linkLogin = new System.Windows.Forms.LinkLabel();
            this.linkOption = new System.Windows.Forms.LinkLabel();
            this.linkLogout = new System.Windows.Forms.LinkLabel();
            this.panelLogin.ClientArea.SuspendLayout();
            this.panelLogin.SuspendLayout();
            this.panelOption.ClientArea.SuspendLayout();
            this.panelOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtStatus
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.txtStatus.Appearance = appearance1;
            this.txtStatus.Location = new System.Drawing.Point(3, 3);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(229, 25);
            this.txtStatus.TabIndex = 1;
            this.txtStatus.Text = "Dịch vụ đám mây";
            // 
            // panelLogin
            // 
            // 
            // panelLogin.ClientArea
            // 
            this.panelLogin.ClientArea.Controls.Add(this.linkLogin);
            this.panelLogin.Location = new System.Drawing.Point(3, 21);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(143, 32);
            this.panelLogin.TabIndex = 3;
            // 
            // panelOption
            // 
            // 
            // panelOption.ClientArea
            // 
            this.panelOption.ClientArea.Controls.Add(this.linkLogout);
            this.panelOption.ClientArea.Controls.Add(this.linkOption);
            this.panelOption.Location = new System.Drawing.Point(3, 21);
            this.panelOption.Name = "panelOption";
            this.panelOption.Size = new System.Drawing.Size(143, 32);
            this.panelOption.TabIndex = 4;
            // 
            // linkLogin
            // 
            this.linkLogin.AutoSize = true;
            this.linkLogin.Location = new System.Drawing.Point(5, 9);
            this.linkLogin.Name = "linkLogin";
            this.linkLogin.Size = new System.Drawing.Size(66, 15);
            this.linkLogin.TabIndex = 5;
            this.linkLogin.TabStop = true;
            this.linkLogin.Text = "Đăng nhập";
            this.linkLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLogin_LinkClicked);
            // 
            // linkOption
            // 
            this.linkOption.AutoSize = true;
            this.linkOption.Location = new System.Drawing.Point(3, 9);
            this.linkOption.Name = "linkOption";
            this.linkOption.Size = new System.Drawing.Size(62, 15);
            this.linkOption.TabIndex = 5;
            this.linkOption.TabStop = true;
            this.linkOption.Text = "Tùy chọn";
            this.linkOption.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOption_LinkClicked);
            // 
            // linkLogout
            // 
            this.linkLogout.AutoSize = true;
            this.linkLogout.Location = new System.Drawing.Point(71, 9);
            this.linkLogout.Name = "linkLogout";
            this.linkLogout.Size = new System.Drawing.Size(61, 15);
            this.linkLogout.TabIndex = 5;
            this.linkLogout.TabStop = true;
            this.linkLogout.Text = "Thoát ra";
            this.linkLogout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLogout_LinkClicked);
            // 
            // CloudStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.panelOption);
            this.Controls.Add(this.panelLogin);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CloudStatus";
            this.Size = new System.Drawing.Size(235, 59);
            this.Load += new System.EventHandler(this.CloudStatus_Load);
            this.panelLogin.ClientArea.ResumeLayout(false);
            this.panelLogin.ClientArea.PerformLayout();
            this.panelLogin.ResumeLayout(false);
            this.panelOption.ClientArea.ResumeLayout(false);
            this.panelOption.ClientArea.PerformLayout();
            this.panelOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel txtStatus;
        private Infragistics.Win.Misc.UltraPanel panelLogin;
        private Infragistics.Win.Misc.UltraPanel panelOption;
        private System.Windows.Forms.LinkLabel linkLogin;
        private System.Windows.Forms.LinkLabel linkLogout;
        private System.Windows.Forms.LinkLabel linkOption;
    }
}
