using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace vBHXH
{
    public partial class FrmDangKyLanDau
    {
        // First-time service registration: unit information, the signing certificate, and the registration history;
        // Đăng ký / Đóng below the tabs.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ultraLabel1 = new UltraLabel { Text = "Tên đơn vị:", Left = 10, Top = 18, Width = 170 };
            txtTenDonVi = new UltraTextEditor { Name = "txtTenDonVi", Left = 185, Top = 15, Width = 230 };
            ultraLabel2 = new UltraLabel { Text = "Mã số thuế:", Left = 10, Top = 48, Width = 170 };
            txtMaSoThue = new UltraTextEditor { Name = "txtMaSoThue", Left = 185, Top = 45, Width = 230 };
            ultraLabel3 = new UltraLabel { Text = "Địa chỉ:", Left = 10, Top = 78, Width = 170 };
            txtDiaChiDoanhNghiep = new UltraTextEditor { Name = "txtDiaChiDoanhNghiep", Left = 185, Top = 75, Width = 230 };
            ultraLabel5 = new UltraLabel { Text = "Điện thoại:", Left = 10, Top = 108, Width = 170 };
            txtDienThoai = new UltraTextEditor { Name = "txtDienThoai", Left = 185, Top = 105, Width = 230 };
            ultraLabel6 = new UltraLabel { Text = "Email:", Left = 10, Top = 138, Width = 170 };
            txtEmailDonVi = new UltraTextEditor { Name = "txtEmailDonVi", Left = 185, Top = 135, Width = 230 };
            ultraLabel7 = new UltraLabel { Text = "Loại đối tượng:", Left = 10, Top = 168, Width = 170 };
            ucLoaiDoiTuong = new UltraCombo { Name = "ucLoaiDoiTuong", Left = 185, Top = 165, Width = 230 };
            ultraLabel29 = new UltraLabel { Text = "Cơ quan BHXH quản lý:", Left = 10, Top = 198, Width = 170 };
            ucMaCQQL = new UltraCombo { Name = "ucMaCQQL", Left = 185, Top = 195, Width = 230 };
            ultraLabel9 = new UltraLabel { Text = "Nơi đăng ký kinh doanh:", Left = 10, Top = 228, Width = 170 };
            txtNoiDangKyKD = new UltraTextEditor { Name = "txtNoiDangKyKD", Left = 185, Top = 225, Width = 230 };
            ultraLabel10 = new UltraLabel { Text = "Số quyết định:", Left = 10, Top = 258, Width = 170 };
            txtSoQuyetDinh = new UltraTextEditor { Name = "txtSoQuyetDinh", Left = 185, Top = 255, Width = 230 };
            ultraLabel11 = new UltraLabel { Text = "Người giao dịch:", Left = 10, Top = 288, Width = 170 };
            txtNguoiGiaoDich = new UltraTextEditor { Name = "txtNguoiGiaoDich", Left = 185, Top = 285, Width = 230 };
            ultraLabel4 = new UltraLabel { Text = "Điện thoại người giao dịch:", Left = 10, Top = 318, Width = 170 };
            txtDienThoaiDaiDien = new UltraTextEditor { Name = "txtDienThoaiDaiDien", Left = 185, Top = 315, Width = 230 };
            ultraLabel31 = new UltraLabel { Text = "Nơi cấp:", Left = 440, Top = 18, Width = 160 };
            txtNoiCap = new UltraTextEditor { Name = "txtNoiCap", Left = 605, Top = 15, Width = 230 };
            ultraLabel32 = new UltraLabel { Text = "Loại hình:", Left = 440, Top = 48, Width = 160 };
            txtLoaiHinh = new UltraTextEditor { Name = "txtLoaiHinh", Left = 605, Top = 45, Width = 230 };
            ultraLabel34 = new UltraLabel { Text = "Phương thức nhận kết quả:", Left = 440, Top = 78, Width = 160 };
            ucPTNhanKQ = new UltraCombo { Name = "ucPTNhanKQ", Left = 605, Top = 75, Width = 230 };
            ultraLabel35 = new UltraLabel { Text = "Phương thức đóng:", Left = 440, Top = 108, Width = 160 };
            ucPhuongThuc = new UltraCombo { Name = "ucPhuongThuc", Left = 605, Top = 105, Width = 230 };
            ultraLabel12 = new UltraLabel { Text = "Ngày đăng ký:", Left = 440, Top = 138, Width = 160 };
            dtNgayDK = new UltraDateTimeEditor { Name = "dtNgayDK", Left = 605, Top = 135, Width = 230 };
            ultraLabel13 = new UltraLabel { Text = "Ngày lập:", Left = 440, Top = 168, Width = 160 };
            dtNgayLap = new UltraDateTimeEditor { Name = "dtNgayLap", Left = 605, Top = 165, Width = 230 };
            ultraLabel23 = new UltraLabel { Text = "Nội dung:", Left = 440, Top = 198, Width = 160 };
            txtNoiDung = new UltraTextEditor { Name = "txtNoiDung", Left = 605, Top = 195, Width = 230 };
            ultraLabel16 = new UltraLabel { Text = "Ngành nghề sản xuất:", Left = 440, Top = 228, Width = 160 };
            txtNganhNgheSX = new UltraTextEditor { Name = "txtNganhNgheSX", Left = 605, Top = 225, Width = 230 };
            ultraLabel17 = new UltraLabel { Text = "Hồ sơ kèm theo:", Left = 440, Top = 258, Width = 160 };
            txtHSKemTheo = new UltraTextEditor { Name = "txtHSKemTheo", Left = 605, Top = 255, Width = 230 };
            ultraLabel14 = new UltraLabel { Text = "File đính kèm:", Left = 440, Top = 288, Width = 160 };
            txtFileDinhKem = new UltraTextEditor { Name = "txtFileDinhKem", Left = 605, Top = 285, Width = 200 };
            btnChonFile = new UltraButton { Text = "...", Left = 835, Top = 285, Width = 30 };
            ultraLabel22 = new UltraLabel { Text = "Tên chủ thể:", Left = 10, Top = 18, Width = 130 };
            txtTenChuTheCTSLoad = new UltraTextEditor { Name = "txtTenChuTheCTSLoad", Left = 145, Top = 15, Width = 300, ReadOnly = true };
            ultraLabel24 = new UltraLabel { Text = "Tổ chức cấp:", Left = 10, Top = 48, Width = 130 };
            txtTenToChucCKSLoad = new UltraTextEditor { Name = "txtTenToChucCKSLoad", Left = 145, Top = 45, Width = 300, ReadOnly = true };
            ultraLabel26 = new UltraLabel { Text = "Số serial:", Left = 10, Top = 78, Width = 130 };
            txtSoSerialCTSLoad = new UltraTextEditor { Name = "txtSoSerialCTSLoad", Left = 145, Top = 75, Width = 300, ReadOnly = true };
            ultraLabel27 = new UltraLabel { Text = "Hiệu lực từ ngày:", Left = 10, Top = 108, Width = 130 };
            dtTuNgayLoad = new UltraDateTimeEditor { Name = "dtTuNgayLoad", Left = 145, Top = 105, Width = 300 };
            ultraLabel28 = new UltraLabel { Text = "Đến ngày:", Left = 10, Top = 138, Width = 130 };
            dtDenNgayLoad = new UltraDateTimeEditor { Name = "dtDenNgayLoad", Left = 145, Top = 135, Width = 300 };
            btChonLaiChungThu = new UltraButton { Text = "Chọn chứng thư số", Left = 10, Top = 165, Width = 160 };
            gbxTTC = new UltraGroupBox { Text = "Thông tin đơn vị", Dock = DockStyle.Fill };
            gbxTTC.Controls.AddRange(new Control[] { ultraLabel1, txtTenDonVi, ultraLabel2, txtMaSoThue, ultraLabel3, txtDiaChiDoanhNghiep, ultraLabel5, txtDienThoai, ultraLabel6, txtEmailDonVi, ultraLabel7, ucLoaiDoiTuong, ultraLabel29, ucMaCQQL, ultraLabel9, txtNoiDangKyKD, ultraLabel10, txtSoQuyetDinh, ultraLabel11, txtNguoiGiaoDich, ultraLabel4, txtDienThoaiDaiDien, ultraLabel31, txtNoiCap, ultraLabel32, txtLoaiHinh, ultraLabel34, ucPTNhanKQ, ultraLabel35, ucPhuongThuc, ultraLabel12, dtNgayDK, ultraLabel13, dtNgayLap, ultraLabel23, txtNoiDung, ultraLabel16, txtNganhNgheSX, ultraLabel17, txtHSKemTheo, ultraLabel14, txtFileDinhKem, btnChonFile });
            ultraGroupBox3 = new UltraGroupBox { Text = "Chứng thư số", Dock = DockStyle.Fill };
            ultraGroupBox3.Controls.AddRange(new Control[] { ultraLabel22, txtTenChuTheCTSLoad, ultraLabel24, txtTenToChucCKSLoad, ultraLabel26, txtSoSerialCTSLoad, ultraLabel27, dtTuNgayLoad, ultraLabel28, dtDenNgayLoad, btChonLaiChungThu });
            ultraLabel15 = new UltraLabel { Text = "Lịch sử đăng ký dịch vụ", Left = 10, Top = 22, Width = 200 };
            btnGetDaTa = new UltraButton { Text = "Lấy kết quả", Left = 220, Top = 18, Width = 100 };
            btnLamMoi = new UltraButton { Text = "Làm mới", Left = 330, Top = 18, Width = 100 };
            groupBox3 = new GroupBox { Dock = DockStyle.Top, Height = 50 };
            groupBox3.Controls.AddRange(new Control[] { ultraLabel15, btnGetDaTa, btnLamMoi });
            ugLSGD = new UltraGrid { Name = "ugLSGD", Dock = DockStyle.Fill };
            groupBox5 = new GroupBox { Dock = DockStyle.Fill };
            groupBox5.Controls.Add(ugLSGD);
            ultraTabPageControl1 = new UltraTabPageControl();
            ultraTabPageControl1.Controls.Add(gbxTTC);
            ultraTabPageControl2 = new UltraTabPageControl();
            ultraTabPageControl2.Controls.Add(ultraGroupBox3);
            ultraTabPageControl3 = new UltraTabPageControl();
            ultraTabPageControl3.Controls.Add(groupBox5);
            ultraTabPageControl3.Controls.Add(groupBox3);
            ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            ultraTabControl1 = new UltraTabControl { Dock = DockStyle.Fill, SharedControlsPage = ultraTabSharedControlsPage1 };
            ultraTabControl1.Controls.AddRange(new Control[] { ultraTabSharedControlsPage1, ultraTabPageControl1, ultraTabPageControl2, ultraTabPageControl3 });
            ultraTabControl1.Tabs.AddRange(new UltraTab[]
            {
                new UltraTab { Key = "ThongTinDonVi", Text = "Thông tin đăng ký", TabPage = ultraTabPageControl1 },
                new UltraTab { Key = "ChungThuSo", Text = "Chứng thư số", TabPage = ultraTabPageControl2 },
                new UltraTab { Key = "LichSu", Text = "Lịch sử giao dịch", TabPage = ultraTabPageControl3 }
            });
            ultraLabel19 = new UltraLabel { Text = "Kiểm tra kỹ thông tin đơn vị và chứng thư số trước khi đăng ký.", Left = 10, Top = 15, Width = 560 };
            bttDangKy = new UltraButton { Text = "Đăng ký", Left = 680, Top = 10, Width = 90 };
            btDong = new UltraButton { Text = "Đóng", Left = 780, Top = 10, Width = 90 };
            ultraGroupBox2 = new UltraGroupBox { Dock = DockStyle.Bottom, Height = 45 };
            ultraGroupBox2.Controls.AddRange(new Control[] { ultraLabel19, bttDangKy, btDong });

            bttDangKy.Click += bttDangKy_Click;
            btDong.Click += btDong_Click;
            btChonLaiChungThu.Click += btChonLaiChungThu_Click;
            btnChonFile.Click += btnChonFile_Click;
            btnGetDaTa.Click += btnGetDaTa_Click;
            btnLamMoi.Click += btnLamMoi_Click;
            ugLSGD.InitializeLayout += ugLSGD_InitializeLayout;
            ugLSGD.ClickCell += ugLSGD_ClickCell;
            txtDienThoai.KeyPress += txtDienThoai_KeyPress;
            txtDienThoai.ValueChanged += txtDienThoai_ValueChanged;
            txtDienThoaiDaiDien.ValueChanged += txtDienThoaiDaiDien_ValueChanged;
            txtMaSoThue.Leave += txtMaSoThue_Leave;
            txtMaSoThue.ValueChanged += txtMaSoThue_ValueChanged;

            Controls.Add(ultraTabControl1);
            Controls.Add(ultraGroupBox2);
            ClientSize = new System.Drawing.Size(900, 430);
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmDangKyLanDau";
            Text = "Đăng ký lần đầu";
        }
    }
}
