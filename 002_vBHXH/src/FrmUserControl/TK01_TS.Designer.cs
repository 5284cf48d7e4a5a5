namespace vBHXH.FrmUserControl
{
    partial class TK01_TS
    {
        /// <summary>
        /// Lays out the TK1-TS declaration: the title and the export link above, and the declaration grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.lblinkxuatdulieu = new System.Windows.Forms.LinkLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label10.Location = new System.Drawing.Point(8, 6);
            this.label10.Size = new System.Drawing.Size(400, 20);
            this.label10.Text = "Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (TK1-TS)";
            this.label11.Location = new System.Drawing.Point(8, 30);
            this.label11.Size = new System.Drawing.Size(400, 20);
            this.lblinkxuatdulieu.Location = new System.Drawing.Point(420, 30);
            this.lblinkxuatdulieu.Size = new System.Drawing.Size(120, 20);
            this.lblinkxuatdulieu.Text = "Xuất dữ liệu";
            this.lblinkxuatdulieu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblinkxuatdulieu_LinkClicked);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label10, this.label11, this.lblinkxuatdulieu });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 56);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_ClickCellButton);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.ugDanhSach_AfterExitEditMode);
            this.ugDanhSach.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDanhSach_AfterRowInsert);
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // TK01_TS
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "TK01_TS";
            this.Size = new System.Drawing.Size(800, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
