namespace vBHXH.Frm
{
    partial class FrmImportExcel_LuongNV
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcel_LuongNV));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.btSelectFile = new Infragistics.Win.Misc.UltraButton();
            this.btSave = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(972, 559);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(972, 559);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font(this.Font.FontFamily, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(972, 509);
            this.ugDanhSach.TabIndex = 37;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btSelectFile);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 509);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(972, 50);
            this.ultraPanel2.TabIndex = 36;
            // 
            // btSelectFile
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btSelectFile.Appearance = appearance1;
            this.btSelectFile.Location = new System.Drawing.Point(743, 9);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(104, 29);
            this.btSelectFile.TabIndex = 0;
            this.btSelectFile.Text = "Chọn file";
            this.btSelectFile.Click += new System.EventHandler(this.btSelectFile_Click);
            // 
            // btSave
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btSave.Appearance = appearance2;
            this.btSave.Location = new System.Drawing.Point(853, 9);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Lưu";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 559);
            this.panel2.TabIndex = 41;
            // 
            // FrmImportExcel_LuongNV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 564);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportExcel_LuongNV";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập lương nhân viên từ Excel";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btSelectFile;
        private Infragistics.Win.Misc.UltraButton btSave;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
    }
}
