namespace vBHXH.FrmUserControl.QD_166_2019
{
    partial class M01HSB166_Detail
    {
        /// <summary>
        /// Lays out the detail of one M01 row: a title above, and the three list grids filling the rest, named as
        /// the list grids of M01_HSB_166 so that the one matching the parent grid is the one shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSachOmDau = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugDanhSachThaiSan = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugDanhSachDuongSuc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Text = "Chi tiết hồ sơ";
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(900, 32);
            this.ugDanhSachOmDau.Name = "ugDanhSachOmDau";
            this.ugDanhSachOmDau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachThaiSan.Name = "ugDanhSachThaiSan";
            this.ugDanhSachThaiSan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachDuongSuc.Name = "ugDanhSachDuongSuc";
            this.ugDanhSachDuongSuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.Add(this.ugDanhSachOmDau);
            this.panel2.Controls.Add(this.ugDanhSachThaiSan);
            this.panel2.Controls.Add(this.ugDanhSachDuongSuc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "M01HSB166_Detail";
            this.Size = new System.Drawing.Size(900, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
