namespace vBHXH.FrmUserControl
{
    partial class D02TS_BSTT_595
    {
        /// <summary>
        /// Lays out the supplementary-information list: the period fields and the personnel-data button above,
        /// and the employee grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.button1 = new System.Windows.Forms.Button();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Size = new System.Drawing.Size(500, 20);
            this.label1.Text = "Danh sách bổ sung thông tin người lao động";
            this.label14.Location = new System.Drawing.Point(8, 34);
            this.label14.Size = new System.Drawing.Size(40, 20);
            this.label14.Text = "Đợt";
            this.txtDot.Location = new System.Drawing.Point(50, 32);
            this.txtDot.Size = new System.Drawing.Size(40, 21);
            this.txtDot.ReadOnly = true;
            this.label3.Location = new System.Drawing.Point(100, 34);
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.Text = "Tháng";
            this.txtThang.Location = new System.Drawing.Point(147, 32);
            this.txtThang.Size = new System.Drawing.Size(40, 21);
            this.txtThang.ReadOnly = true;
            this.label4.Location = new System.Drawing.Point(197, 34);
            this.label4.Size = new System.Drawing.Size(35, 20);
            this.label4.Text = "Năm";
            this.txtNam.Location = new System.Drawing.Point(234, 32);
            this.txtNam.Size = new System.Drawing.Size(60, 21);
            this.txtNam.ReadOnly = true;
            this.ultraLabel1.Location = new System.Drawing.Point(304, 34);
            this.ultraLabel1.Size = new System.Drawing.Size(200, 20);
            this.button1.Location = new System.Drawing.Point(506, 30);
            this.button1.Size = new System.Drawing.Size(150, 25);
            this.button1.Text = "Lấy dữ liệu hồ sơ nhân sự";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label14, this.txtDot, this.label3, this.txtThang, this.label4, this.txtNam, this.ultraLabel1, this.button1 });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 62);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // D02TS_BSTT_595
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "D02TS_BSTT_595";
            this.Size = new System.Drawing.Size(800, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
