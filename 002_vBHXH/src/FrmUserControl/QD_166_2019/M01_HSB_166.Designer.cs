namespace vBHXH.FrmUserControl.QD_166_2019
{
    partial class M01_HSB_166
    {
        /// <summary>
        /// Lays out the M01 claim list: title, period and unit fields with the row buttons above, and below them
        /// one tab per list (sickness, maternity, recovery), each tab keyed by the kind its GetTable builds.
        /// </summary>
        private void InitializeComponent()
        {
            var tabOmDau = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var tabThaiSan = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var tabDuongSuc = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDotKeKhai = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtThuTruongDV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMoTai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtChiNhanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLyDoNopCham = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulcbKemHSGiay = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraCBThuTuc = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTab1 = new vBHXH.Base.ultraTab();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tab_DauOm = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tab_ThaiSan = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tab_DuongSuc = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugDanhSachOmDau = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugDanhSachThaiSan = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugDanhSachDuongSuc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2: title, period, unit fields and row buttons
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Size = new System.Drawing.Size(1294, 40);
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Text = "DANH SÁCH ĐỀ NGHỊ GIẢI QUYẾT HƯỞNG CHẾ ĐỘ ỐM ĐAU, THAI SẢN, DƯỠNG SỨC PHỤC HỒI SỨC KHỎE (M01)";
            this.txtDotKeKhai.Location = new System.Drawing.Point(8, 44);
            this.txtDotKeKhai.Size = new System.Drawing.Size(400, 20);
            this.ultraLabel10.Location = new System.Drawing.Point(1000, 44);
            this.ultraLabel10.Size = new System.Drawing.Size(280, 20);
            this.ultraLabel10.Text = "Mẫu 01B-HSB";
            this.ultraLabel1.Location = new System.Drawing.Point(8, 72);
            this.ultraLabel1.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel1.Text = "Mã đơn vị:";
            this.txtMaDonVi.Location = new System.Drawing.Point(100, 70);
            this.txtMaDonVi.Size = new System.Drawing.Size(110, 21);
            this.txtMaDonVi.ReadOnly = true;
            this.ultraLabel2.Location = new System.Drawing.Point(220, 72);
            this.ultraLabel2.Size = new System.Drawing.Size(110, 20);
            this.ultraLabel2.Text = "Thủ trưởng ĐV:";
            this.txtThuTruongDV.Location = new System.Drawing.Point(332, 70);
            this.txtThuTruongDV.Size = new System.Drawing.Size(200, 21);
            this.ultraLabel3.Location = new System.Drawing.Point(542, 72);
            this.ultraLabel3.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel3.Text = "Điện thoại:";
            this.txtSoDienThoai.Location = new System.Drawing.Point(624, 70);
            this.txtSoDienThoai.Size = new System.Drawing.Size(130, 21);
            this.ultraLabel6.Location = new System.Drawing.Point(764, 72);
            this.ultraLabel6.Size = new System.Drawing.Size(110, 20);
            this.ultraLabel6.Text = "Kèm hồ sơ giấy:";
            this.ulcbKemHSGiay.Location = new System.Drawing.Point(876, 70);
            this.ulcbKemHSGiay.Size = new System.Drawing.Size(140, 21);
            this.ultraLabel4.Location = new System.Drawing.Point(8, 100);
            this.ultraLabel4.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel4.Text = "Tài khoản:";
            this.txtSoTaiKhoan.Location = new System.Drawing.Point(100, 98);
            this.txtSoTaiKhoan.Size = new System.Drawing.Size(150, 21);
            this.ultraLabel5.Location = new System.Drawing.Point(260, 100);
            this.ultraLabel5.Size = new System.Drawing.Size(70, 20);
            this.ultraLabel5.Text = "Mở tại:";
            this.txtMoTai.Location = new System.Drawing.Point(332, 98);
            this.txtMoTai.Size = new System.Drawing.Size(200, 21);
            this.txtMoTai.ValueChanged += new System.EventHandler(this.TxtMoTai_ValueChanged);
            this.ultraLabel7.Location = new System.Drawing.Point(542, 100);
            this.ultraLabel7.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel7.Text = "Chi nhánh:";
            this.txtChiNhanh.Location = new System.Drawing.Point(624, 98);
            this.txtChiNhanh.Size = new System.Drawing.Size(200, 21);
            this.txtChiNhanh.ValueChanged += new System.EventHandler(this.TxtChiNhanh_ValueChanged);
            this.ultraLabel8.Location = new System.Drawing.Point(834, 100);
            this.ultraLabel8.Size = new System.Drawing.Size(70, 20);
            this.ultraLabel8.Text = "Thủ tục:";
            this.ultraCBThuTuc.Location = new System.Drawing.Point(906, 98);
            this.ultraCBThuTuc.Size = new System.Drawing.Size(200, 21);
            this.ultraCBThuTuc.ValueChanged += new System.EventHandler(this.UltraCBThuTuc_ValueChanged);
            this.ultraCBThuTuc.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UltraCBThuTuc_InitializeLayout);
            this.ultraLabel9.Location = new System.Drawing.Point(8, 128);
            this.ultraLabel9.Size = new System.Drawing.Size(120, 20);
            this.ultraLabel9.Text = "Lý do nộp chậm:";
            this.txtLyDoNopCham.Location = new System.Drawing.Point(130, 126);
            this.txtLyDoNopCham.Size = new System.Drawing.Size(600, 21);
            this.txtLyDoNopCham.ValueChanged += new System.EventHandler(this.TxtLyDoNopCham_ValueChanged);
            this.btnSaoChep.Location = new System.Drawing.Point(750, 124);
            this.btnSaoChep.Size = new System.Drawing.Size(110, 25);
            this.btnSaoChep.Text = "Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            this.btnNapDuLieu.Location = new System.Drawing.Point(866, 124);
            this.btnNapDuLieu.Size = new System.Drawing.Size(110, 25);
            this.btnNapDuLieu.Text = "Nạp dữ liệu";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            this.btnXoa.Location = new System.Drawing.Point(982, 124);
            this.btnXoa.Size = new System.Drawing.Size(110, 25);
            this.btnXoa.Text = "Xóa dòng";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.txtDotKeKhai, this.ultraLabel10, this.ultraLabel1, this.txtMaDonVi, this.ultraLabel2, this.txtThuTruongDV,
                this.ultraLabel3, this.txtSoDienThoai, this.ultraLabel6, this.ulcbKemHSGiay, this.ultraLabel4, this.txtSoTaiKhoan,
                this.ultraLabel5, this.txtMoTai, this.ultraLabel7, this.txtChiNhanh, this.ultraLabel8, this.ultraCBThuTuc,
                this.ultraLabel9, this.txtLyDoNopCham, this.btnSaoChep, this.btnNapDuLieu, this.btnXoa, this.label1 });
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(1294, 156);
            // 
            // the three lists, one tab each
            // 
            this.ugDanhSachOmDau.Name = "ugDanhSachOmDau";
            this.ugDanhSachOmDau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachOmDau.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSachOmDau_KeyDown);
            this.ugDanhSachOmDau.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UgDanhSachOmDau_InitializeLayout);
            this.ugDanhSachThaiSan.Name = "ugDanhSachThaiSan";
            this.ugDanhSachThaiSan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSachDuongSuc.Name = "ugDanhSachDuongSuc";
            this.ugDanhSachDuongSuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_DauOm.Controls.Add(this.ugDanhSachOmDau);
            this.tab_ThaiSan.Controls.Add(this.ugDanhSachThaiSan);
            this.tab_DuongSuc.Controls.Add(this.ugDanhSachDuongSuc);
            tabOmDau.Key = tabName.hs_hsdata_166_omdau_dt;
            tabOmDau.Text = "Ốm đau";
            tabOmDau.TabPage = this.tab_DauOm;
            tabThaiSan.Key = tabName.hs_hsdata_166_thaisan_dt;
            tabThaiSan.Text = "Thai sản";
            tabThaiSan.TabPage = this.tab_ThaiSan;
            tabDuongSuc.Key = tabName.hs_hsdata_166_duongsuc_dt;
            tabDuongSuc.Text = "Dưỡng sức";
            tabDuongSuc.TabPage = this.tab_DuongSuc;
            this.ultraTab1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTab1.Controls.Add(this.tab_DauOm);
            this.ultraTab1.Controls.Add(this.tab_ThaiSan);
            this.ultraTab1.Controls.Add(this.tab_DuongSuc);
            this.ultraTab1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTab1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { tabOmDau, tabThaiSan, tabDuongSuc });
            this.ultraTab1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTab1_SelectedTabChanged);
            this.panel1.Controls.Add(this.ultraTab1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // M01_HSB_166
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "M01_HSB_166";
            this.Size = new System.Drawing.Size(1294, 636);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
