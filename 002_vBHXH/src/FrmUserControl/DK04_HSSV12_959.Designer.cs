namespace vBHXH.FrmUserControl
{
    partial class DK04_HSSV12_959
    {
        /// <summary>The full name typed into the grid, matched against the staff records (AfterExitEditMode).</summary>
        private sealed class ok
        {
            public object ma;

            internal bool efl(nhibernateCor.Domain.ns_hosonhansu m) => m.HoTen.Trim() == ma.ToString().Trim();
        }

        /// <summary>
        /// Lays out the DK04 pupil/student list: the period, participant group and base-salary fields with the
        /// personnel-data button above, and the student grid below.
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
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDoiTuongThamGia = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMucLuongCB = new System.Windows.Forms.TextBox();
            this.btnlinkdata = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.uG_DK04_959 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Size = new System.Drawing.Size(400, 20);
            this.label1.Text = "Danh sách học sinh, sinh viên tham gia BHYT (DK04)";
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
            this.ultraLabel4.Location = new System.Drawing.Point(304, 34);
            this.ultraLabel4.Size = new System.Drawing.Size(110, 20);
            this.ultraLabel4.Text = "Mức lương cơ sở";
            this.txtMucLuongCB.Location = new System.Drawing.Point(416, 32);
            this.txtMucLuongCB.Size = new System.Drawing.Size(90, 21);
            this.label4.Location = new System.Drawing.Point(8, 62);
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.Text = "Đối tượng tham gia";
            this.txtDoiTuongThamGia.Location = new System.Drawing.Point(140, 60);
            this.txtDoiTuongThamGia.Size = new System.Drawing.Size(356, 21);
            this.btnlinkdata.Location = new System.Drawing.Point(506, 58);
            this.btnlinkdata.Size = new System.Drawing.Size(150, 25);
            this.btnlinkdata.Text = "Lấy dữ liệu hồ sơ nhân sự";
            this.btnlinkdata.Click += new System.EventHandler(this.btnlinkdata_Click);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.label9, this.txtDot, this.label3, this.txtThang, this.ultraLabel1, this.txtNam, this.ultraLabel4, this.txtMucLuongCB, this.label4, this.txtDoiTuongThamGia, this.btnlinkdata });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 90);
            // 
            // uG_DK04_959
            // 
            this.uG_DK04_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DK04_959.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DK04_959_InitializeLayout);
            this.uG_DK04_959.AfterExitEditMode += new System.EventHandler(this.uG_DK04_959_AfterExitEditMode);
            this.uG_DK04_959.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_DK04_959_BeforeRowsDeleted);
            this.uG_DK04_959.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_DK04_959_CellDataError);
            this.panel2.Controls.Add(this.uG_DK04_959);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // DK04_HSSV12_959
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DK04_HSSV12_959";
            this.Size = new System.Drawing.Size(800, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
