namespace vBHXH.Frm
{
    partial class FrmExportExcel
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>The grid of the rows to export above a bar with the export and close buttons.</summary>
        private void InitializeComponent()
        {
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Name = "ugDanhSach";
            this.btnXuatExcel.Location = new System.Drawing.Point(8, 5);
            this.btnXuatExcel.Size = new System.Drawing.Size(95, 27);
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new System.EventHandler(this.btnXuatExcel_Click);
            this.btnDong.Location = new System.Drawing.Point(108, 5);
            this.btnDong.Size = new System.Drawing.Size(95, 27);
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnXuatExcel, this.btnDong });
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Size = new System.Drawing.Size(900, 37);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.ugDanhSach);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panelButtons);
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.ResumeLayout(false);
        }

        protected Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panelButtons;
        private Infragistics.Win.Misc.UltraButton btnXuatExcel;
        private Infragistics.Win.Misc.UltraButton btnDong;
    }
}
