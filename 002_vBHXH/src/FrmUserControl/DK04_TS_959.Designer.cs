namespace vBHXH.FrmUserControl
{
    partial class DK04_TS_959
    {
        /// <summary>
        /// Lays out the DK04 student declaration: the period, support rate, participant group, student counts and base-salary
        /// fields with the personnel-data button above, and the student grid below.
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
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTyLeNSHoTro = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtDoiTuongThamGia = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMucLuongCB = new System.Windows.Forms.TextBox();
            this.btnlinkdata = new System.Windows.Forms.Button();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTongHSSV = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtHSSVDaCoThe = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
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
            this.label4.Location = new System.Drawing.Point(304, 34);
            this.label4.Size = new System.Drawing.Size(140, 20);
            this.label4.Text = "Tỷ lệ NSNN hỗ trợ (%)";
            this.txtTyLeNSHoTro.Location = new System.Drawing.Point(446, 32);
            this.txtTyLeNSHoTro.Size = new System.Drawing.Size(50, 21);
            this.txtTyLeNSHoTro.TextChanged += new System.EventHandler(this.txtTyLeNSHoTro_TextChanged);
            this.ultraLabel4.Location = new System.Drawing.Point(506, 34);
            this.ultraLabel4.Size = new System.Drawing.Size(110, 20);
            this.ultraLabel4.Text = "Mức lương cơ sở";
            this.txtMucLuongCB.Location = new System.Drawing.Point(618, 32);
            this.txtMucLuongCB.Size = new System.Drawing.Size(90, 21);
            this.label6.Location = new System.Drawing.Point(8, 62);
            this.label6.Size = new System.Drawing.Size(130, 20);
            this.label6.Text = "Đối tượng tham gia";
            this.txtDoiTuongThamGia.Location = new System.Drawing.Point(140, 60);
            this.txtDoiTuongThamGia.Size = new System.Drawing.Size(356, 21);
            this.txtDoiTuongThamGia.TextChanged += new System.EventHandler(this.txtDoiTuongThamGia_TextChanged);
            this.btnlinkdata.Location = new System.Drawing.Point(506, 58);
            this.btnlinkdata.Size = new System.Drawing.Size(150, 25);
            this.btnlinkdata.Text = "Lấy dữ liệu hồ sơ nhân sự";
            this.btnlinkdata.Click += new System.EventHandler(this.btnlinkdata_Click);
            this.ultraLabel2.Location = new System.Drawing.Point(8, 90);
            this.ultraLabel2.Size = new System.Drawing.Size(130, 20);
            this.ultraLabel2.Text = "Tổng số HSSV";
            this.txtTongHSSV.Location = new System.Drawing.Point(140, 88);
            this.txtTongHSSV.Size = new System.Drawing.Size(80, 21);
            this.ultraLabel3.Location = new System.Drawing.Point(230, 90);
            this.ultraLabel3.Size = new System.Drawing.Size(130, 20);
            this.ultraLabel3.Text = "Số HSSV đã có thẻ";
            this.txtHSSVDaCoThe.Location = new System.Drawing.Point(362, 88);
            this.txtHSSVDaCoThe.Size = new System.Drawing.Size(80, 21);
            this.label2.Location = new System.Drawing.Point(420, 6);
            this.label2.Size = new System.Drawing.Size(350, 20);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.label9, this.txtDot, this.label3, this.txtThang, this.ultraLabel1, this.txtNam, this.label4, this.txtTyLeNSHoTro, this.ultraLabel4, this.txtMucLuongCB, this.label6, this.txtDoiTuongThamGia, this.btnlinkdata, this.ultraLabel2, this.txtTongHSSV, this.ultraLabel3, this.txtHSSVDaCoThe });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 118);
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
            // DK04_959
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DK04_TS_959";
            this.Size = new System.Drawing.Size(800, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
