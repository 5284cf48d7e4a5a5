namespace vBHXH.FrmUserControl
{
    partial class DK05_TS_959
    {
        /// <summary>
        /// Lays out the DK05 declaration: the period and participant-group fields with the two data buttons above,
        /// and the participant grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDoiTuongThamGia = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnLayDuLieu_HSNS = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.uG_DK05TS_959 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Size = new System.Drawing.Size(400, 20);
            this.label1.Text = "Danh sách người tham gia (DK05)";
            this.label2.Location = new System.Drawing.Point(420, 6);
            this.label2.Size = new System.Drawing.Size(350, 20);
            this.label9.Location = new System.Drawing.Point(8, 34);
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.Text = "Đợt";
            this.txtDot.Location = new System.Drawing.Point(50, 32);
            this.txtDot.Size = new System.Drawing.Size(40, 21);
            this.txtDot.ReadOnly = true;
            this.label3.Location = new System.Drawing.Point(100, 34);
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.Text = "Tháng";
            this.txtThang.Location = new System.Drawing.Point(147, 32);
            this.txtThang.Size = new System.Drawing.Size(40, 21);
            this.txtThang.ReadOnly = true;
            this.ultraLabel1.Location = new System.Drawing.Point(197, 34);
            this.ultraLabel1.Size = new System.Drawing.Size(35, 20);
            this.ultraLabel1.Text = "Năm";
            this.txtNam.Location = new System.Drawing.Point(234, 32);
            this.txtNam.Size = new System.Drawing.Size(60, 21);
            this.txtNam.ReadOnly = true;
            this.label4.Location = new System.Drawing.Point(8, 62);
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.Text = "Đối tượng tham gia";
            this.txtDoiTuongThamGia.Location = new System.Drawing.Point(140, 60);
            this.txtDoiTuongThamGia.Size = new System.Drawing.Size(356, 21);
            this.txtDoiTuongThamGia.ValueChanged += new System.EventHandler(this.txtDoiTuongThamGia_ValueChanged);
            this.btnLayDuLieu_HSNS.Location = new System.Drawing.Point(506, 58);
            this.btnLayDuLieu_HSNS.Size = new System.Drawing.Size(150, 25);
            this.btnLayDuLieu_HSNS.Text = "Chuyển sang TK01";
            this.btnLayDuLieu_HSNS.Click += new System.EventHandler(this.btnLayDuLieu_HSNS_Click);
            this.button1.Location = new System.Drawing.Point(662, 58);
            this.button1.Size = new System.Drawing.Size(150, 25);
            this.button1.Text = "Lấy dữ liệu hồ sơ nhân sự";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.label9, this.txtDot, this.label3, this.txtThang, this.ultraLabel1, this.txtNam, this.label4, this.txtDoiTuongThamGia, this.btnLayDuLieu_HSNS, this.button1 });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(820, 90);
            // 
            // uG_DK05TS_959
            // 
            this.uG_DK05TS_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.Add(this.uG_DK05TS_959);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // DK05_TS_959
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DK05_TS_959";
            this.Size = new System.Drawing.Size(820, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
