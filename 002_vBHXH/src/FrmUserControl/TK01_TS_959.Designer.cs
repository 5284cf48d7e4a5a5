namespace vBHXH.FrmUserControl
{
    partial class TK01_TS_959
    {
        private System.Windows.Forms.LinkLabel lblinkxuatdulieu;

        /// <summary>
        /// Lays out the TK1-TS declaration (form 959): the title, the staff-records button and the export link above,
        /// and the declaration grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.btnLayDuLieu_HSNS = new System.Windows.Forms.Button();
            this.lblinkxuatdulieu = new System.Windows.Forms.LinkLabel();
            this.uG_TK01_959 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Size = new System.Drawing.Size(400, 20);
            this.label1.Text = "Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (TK1-TS)";
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Size = new System.Drawing.Size(400, 20);
            this.btnLayDuLieu_HSNS.Location = new System.Drawing.Point(420, 28);
            this.btnLayDuLieu_HSNS.Size = new System.Drawing.Size(150, 25);
            this.btnLayDuLieu_HSNS.Text = "Lấy dữ liệu hồ sơ nhân sự";
            this.btnLayDuLieu_HSNS.Click += new System.EventHandler(this.btnLayDuLieu_HSNS_Click);
            this.lblinkxuatdulieu.Location = new System.Drawing.Point(580, 32);
            this.lblinkxuatdulieu.Size = new System.Drawing.Size(120, 20);
            this.lblinkxuatdulieu.Text = "Xuất dữ liệu";
            this.lblinkxuatdulieu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblinkxuatdulieu_LinkClicked);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.btnLayDuLieu_HSNS, this.lblinkxuatdulieu });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 60);
            // 
            // uG_TK01_959
            // 
            this.uG_TK01_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_TK01_959.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_TK01_959_InitializeLayout);
            this.uG_TK01_959.AfterCellActivate += new System.EventHandler(this.uG_TK01_959_AfterCellActivate);
            this.uG_TK01_959.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_TK01_959_CellListSelect);
            this.uG_TK01_959.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_TK01_959_CellDataError);
            this.uG_TK01_959.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_ClickCellButton);
            this.panel2.Controls.Add(this.uG_TK01_959);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // TK01_TS_959
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "TK01_TS_959";
            this.Size = new System.Drawing.Size(800, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
