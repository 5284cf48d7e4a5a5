namespace vBHXH.Frm
{
    partial class QLNS_HoSoNV
    {
        /// <summary>
        /// Lays out the staff list: the department tree on the left (with the administrative-list link below it), and on the
        /// right the action buttons, the search box, the staff grid and the paging bar. The constructor wires the add, edit,
        /// delete, grid and tree handlers; the others are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraGroupBox_PhongBan = new Infragistics.Win.Misc.UltraGroupBox();
            this.ut_DMPB = new Infragistics.Win.UltraWinTree.UltraTree();
            this.lbdmhc = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.up_paging = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblPaging = new Infragistics.Win.Misc.UltraLabel();
            this.cbo_selectPage = new System.Windows.Forms.ComboBox();
            this.btnThem = new Infragistics.Win.Misc.UltraButton();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnXoaAll = new Infragistics.Win.Misc.UltraButton();
            this.btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            this.btnImport = new Infragistics.Win.Misc.UltraButton();
            this.btnImportFromBHXHHN = new Infragistics.Win.Misc.UltraButton();
            this.btnNhapLuong = new Infragistics.Win.Misc.UltraButton();
            this.btnXuatLuong = new Infragistics.Win.Misc.UltraButton();
            this.btnChuyenPhongBan = new Infragistics.Win.Misc.UltraButton();
            this.btnKiemTra = new Infragistics.Win.Misc.UltraButton();
            this.btnSMSTemplateNew = new Infragistics.Win.Misc.UltraButton();
            this.btnImportSMSNew = new Infragistics.Win.Misc.UltraButton();
            this.btnGetDataFromWeb = new Infragistics.Win.Misc.UltraButton();
            this.btnUploadDataToWeb = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.btnTimKiem = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingFirst = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingPre = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingNext = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingLast = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // ultraGroupBox_PhongBan: department tree
            // 
            this.ut_DMPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ut_DMPB.Name = "ut_DMPB";
            this.ut_DMPB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ut_DMPB_MouseClick);
            this.lbdmhc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbdmhc.Name = "lbdmhc";
            this.lbdmhc.Size = new System.Drawing.Size(240, 20);
            this.lbdmhc.Text = "Hướng dẫn đăng ký mã hộ chiếu";
            this.lbdmhc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbdmhc_LinkClicked);
            this.ultraGroupBox_PhongBan.Controls.Add(this.ut_DMPB);
            this.ultraGroupBox_PhongBan.Controls.Add(this.lbdmhc);
            this.ultraGroupBox_PhongBan.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox_PhongBan.Name = "ultraGroupBox_PhongBan";
            this.ultraGroupBox_PhongBan.Size = new System.Drawing.Size(250, 600);
            this.ultraGroupBox_PhongBan.Text = "Phòng ban";
            // 
            // ultraPanel1: action buttons
            // 
            this.btnThem.Location = new System.Drawing.Point(4, 4);
            this.btnThem.Name = "btnThem";
            this.btnThem.Size = new System.Drawing.Size(70, 27);
            this.btnThem.Text = "Thêm";
            this.btnSua.Location = new System.Drawing.Point(78, 4);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(70, 27);
            this.btnSua.Text = "Sửa";
            this.btnXoa.Location = new System.Drawing.Point(152, 4);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(70, 27);
            this.btnXoa.Text = "Xóa";
            this.btnXoaAll.Location = new System.Drawing.Point(226, 4);
            this.btnXoaAll.Name = "btnXoaAll";
            this.btnXoaAll.Size = new System.Drawing.Size(86, 27);
            this.btnXoaAll.Text = "Xóa tất cả";
            this.btnXoaAll.Click += new System.EventHandler(this.btnXoaAll_Click);
            this.btnXuatExcel.Location = new System.Drawing.Point(316, 4);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new System.Drawing.Size(86, 27);
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new System.EventHandler(this.btnXuatExcel_Click);
            this.btnImport.Location = new System.Drawing.Point(406, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(86, 27);
            this.btnImport.Text = "Nhập Excel";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImportFromBHXHHN.Location = new System.Drawing.Point(496, 4);
            this.btnImportFromBHXHHN.Name = "btnImportFromBHXHHN";
            this.btnImportFromBHXHHN.Size = new System.Drawing.Size(100, 27);
            this.btnImportFromBHXHHN.Text = "Nhập từ BHXH";
            this.btnImportFromBHXHHN.Click += new System.EventHandler(this.btnImportFromBHXHHN_Click);
            this.btnNhapLuong.Location = new System.Drawing.Point(600, 4);
            this.btnNhapLuong.Name = "btnNhapLuong";
            this.btnNhapLuong.Size = new System.Drawing.Size(86, 27);
            this.btnNhapLuong.Text = "Nhập lương";
            this.btnNhapLuong.Click += new System.EventHandler(this.btnNhapLuong_Click);
            this.btnXuatLuong.Location = new System.Drawing.Point(690, 4);
            this.btnXuatLuong.Name = "btnXuatLuong";
            this.btnXuatLuong.Size = new System.Drawing.Size(86, 27);
            this.btnXuatLuong.Text = "Xuất lương";
            this.btnXuatLuong.Click += new System.EventHandler(this.btnXuatLuong_Click);
            this.btnChuyenPhongBan.Location = new System.Drawing.Point(780, 4);
            this.btnChuyenPhongBan.Name = "btnChuyenPhongBan";
            this.btnChuyenPhongBan.Size = new System.Drawing.Size(128, 27);
            this.btnChuyenPhongBan.Text = "Chuyển phòng ban";
            this.btnChuyenPhongBan.Click += new System.EventHandler(this.btnChuyenPhongBan_Click);
            this.btnKiemTra.Location = new System.Drawing.Point(912, 4);
            this.btnKiemTra.Name = "btnKiemTra";
            this.btnKiemTra.Size = new System.Drawing.Size(72, 27);
            this.btnKiemTra.Text = "Kiểm tra";
            this.btnKiemTra.Click += new System.EventHandler(this.btnKiemTra_Click);
            this.btnSMSTemplateNew.Location = new System.Drawing.Point(988, 4);
            this.btnSMSTemplateNew.Name = "btnSMSTemplateNew";
            this.btnSMSTemplateNew.Size = new System.Drawing.Size(70, 27);
            this.btnSMSTemplateNew.Text = "Mẫu SMS";
            this.btnSMSTemplateNew.Click += new System.EventHandler(this.btnSMSTemplateNew_Click);
            this.btnImportSMSNew.Location = new System.Drawing.Point(1062, 4);
            this.btnImportSMSNew.Name = "btnImportSMSNew";
            this.btnImportSMSNew.Size = new System.Drawing.Size(72, 27);
            this.btnImportSMSNew.Text = "Nhập SMS";
            this.btnImportSMSNew.Click += new System.EventHandler(this.btnImportSMSNew_Click);
            this.btnGetDataFromWeb.Location = new System.Drawing.Point(1138, 4);
            this.btnGetDataFromWeb.Name = "btnGetDataFromWeb";
            this.btnGetDataFromWeb.Size = new System.Drawing.Size(86, 27);
            this.btnGetDataFromWeb.Text = "Lấy từ web";
            this.btnGetDataFromWeb.Click += new System.EventHandler(this.btnGetDataFromWeb_Click);
            this.btnUploadDataToWeb.Location = new System.Drawing.Point(1228, 4);
            this.btnUploadDataToWeb.Name = "btnUploadDataToWeb";
            this.btnUploadDataToWeb.Size = new System.Drawing.Size(93, 27);
            this.btnUploadDataToWeb.Text = "Đưa lên web";
            this.btnUploadDataToWeb.Click += new System.EventHandler(this.btnUploadDataToWeb_Click);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Visible = false;
            this.ultraPanel1.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnThem, this.btnSua, this.btnXoa, this.btnXoaAll, this.btnXuatExcel, this.btnImport, this.btnImportFromBHXHHN, this.btnNhapLuong, this.btnXuatLuong, this.btnChuyenPhongBan, this.btnKiemTra, this.btnSMSTemplateNew, this.btnImportSMSNew, this.btnGetDataFromWeb, this.btnUploadDataToWeb, this.ultraButton3 });
            this.ultraPanel1.AutoScroll = true;
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Size = new System.Drawing.Size(900, 36);
            // 
            // ultraPanel2: search
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(4, 7);
            this.ultraLabel2.Size = new System.Drawing.Size(70, 20);
            this.ultraLabel2.Text = "Tìm kiếm";
            this.txtTimKiem.Location = new System.Drawing.Point(78, 4);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.Size = new System.Drawing.Size(300, 21);
            this.btnTimKiem.Location = new System.Drawing.Point(384, 2);
            this.btnTimKiem.Name = "btnTimKiem";
            this.btnTimKiem.Size = new System.Drawing.Size(80, 25);
            this.btnTimKiem.Text = "Tìm";
            this.btnTimKiem.Click += new System.EventHandler(this.btnTimKiem_Click);
            this.ultraPanel2.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.ultraLabel2, this.txtTimKiem, this.btnTimKiem });
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Size = new System.Drawing.Size(900, 30);
            // 
            // ultraPanel3: staff grid
            // 
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Name = "ugDanhSach";
            this.ultraPanel3.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // up_paging
            // 
            this.btnPagingFirst.Location = new System.Drawing.Point(4, 3);
            this.btnPagingFirst.Name = "btnPagingFirst";
            this.btnPagingFirst.Size = new System.Drawing.Size(36, 25);
            this.btnPagingFirst.Text = "<<";
            this.btnPagingFirst.Click += new System.EventHandler(this.btnPagingFirst_Click);
            this.btnPagingPre.Location = new System.Drawing.Point(44, 3);
            this.btnPagingPre.Name = "btnPagingPre";
            this.btnPagingPre.Size = new System.Drawing.Size(36, 25);
            this.btnPagingPre.Text = "<";
            this.btnPagingPre.Click += new System.EventHandler(this.btnPagingPre_Click);
            this.btnPagingNext.Location = new System.Drawing.Point(84, 3);
            this.btnPagingNext.Name = "btnPagingNext";
            this.btnPagingNext.Size = new System.Drawing.Size(36, 25);
            this.btnPagingNext.Text = ">";
            this.btnPagingNext.Click += new System.EventHandler(this.btnPagingNext_Click);
            this.btnPagingLast.Location = new System.Drawing.Point(124, 3);
            this.btnPagingLast.Name = "btnPagingLast";
            this.btnPagingLast.Size = new System.Drawing.Size(36, 25);
            this.btnPagingLast.Text = ">>";
            this.btnPagingLast.Click += new System.EventHandler(this.btnPagingLast_Click);
            this.lblPaging.Location = new System.Drawing.Point(168, 7);
            this.lblPaging.Size = new System.Drawing.Size(160, 20);
            this.cbo_selectPage.Location = new System.Drawing.Point(334, 4);
            this.cbo_selectPage.Name = "cbo_selectPage";
            this.cbo_selectPage.Size = new System.Drawing.Size(80, 21);
            this.cbo_selectPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_selectPage.SelectedIndexChanged += new System.EventHandler(this.cbo_selectPage_SelectedIndexChanged);
            this.up_paging.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnPagingFirst, this.btnPagingPre, this.btnPagingNext, this.btnPagingLast, this.lblPaging, this.cbo_selectPage });
            this.up_paging.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.up_paging.Size = new System.Drawing.Size(900, 31);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraPanel3);
            this.panel1.Controls.Add(this.up_paging);
            this.panel1.Controls.Add(this.ultraPanel2);
            this.panel1.Controls.Add(this.ultraPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // QLNS_HoSoNV
            // 
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox_PhongBan);
            this.ClientSize = new System.Drawing.Size(1150, 600);
            this.Name = "QLNS_HoSoNV";
            this.Text = "Hồ sơ nhân viên";
            this.ResumeLayout(false);
        }
    }
}
