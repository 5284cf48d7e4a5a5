namespace vBHXH.FrmHeThong {
    using System.Windows.Forms;
    using vBHXH.Frm;

    /// <summary>
    /// The notices of the logged-in account: the company's product package (the licensed number of staff) and its
    /// expiry, as the login handed them over.
    /// </summary>
    public class ThongBao : Form {
        public ThongBao() {
            Text = "Thông báo";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(460, 220);
            var txt = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            txt.Text = string.Format("Tài khoản: {0}\r\nĐơn vị: {1}\r\nGói sản phẩm: {2} nhân sự\r\nThời hạn sử dụng: {3}",
                DangNhap.TenTaiKhoan, DangNhap.ThongTinCongTy?.TenCongTy, DangNhap.GoiSanPham, DangNhap.ThoiHan);
            Controls.Add(txt);
        }
    }
}
