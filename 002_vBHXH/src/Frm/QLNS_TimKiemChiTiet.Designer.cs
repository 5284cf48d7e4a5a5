namespace vBHXH.Frm
{
    partial class QLNS_TimKiemChiTiet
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
        /// QLNS_TimKiemChiTiet
        /// </summary>
        private void InitializeComponent()
        {
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.panel_TK = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_TK
            // 
            this.panel_TK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK.Location = new System.Drawing.Point(0, 0);
            this.panel_TK.Name = "panel_TK";
            this.panel_TK.Size = new System.Drawing.Size(426, 319);
            this.panel_TK.TabIndex = 1;
            // 
            // NS_TimKiemChiTiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_TK);
            this.Name = "NS_TimKiemChiTiet";
            this.Size = new System.Drawing.Size(426, 319);
            this.Load += new System.EventHandler(this.QLNS_TimKiemChiTiet_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private System.Windows.Forms.Panel panel_TK;
    }
}
