/*
 * Looks up one staff record of the logged-in company by the citizen ID typed in, and shows that
 * person's name and BHXH number, or a not-found message, in a label beside the button.
 */
namespace vBHXH.Frm {
    using System.Windows.Forms;
    using nhibernateCor.IService;

    /// <summary>
    /// Finds an employee's BHXH number from a citizen ID (CCCD/CMND) among the company's staff records.
    /// </summary>
    public class TraCuuThongTinMaSoBHXH : UserControl {
        private readonly TextBox txtSoCCCD = new TextBox { Width = 200 };
        private readonly Label lblKetQua = new Label { AutoSize = true, Margin = new Padding(3, 9, 3, 3) };

        public TraCuuThongTinMaSoBHXH() {
            Name = GetType().Name;
            Dock = DockStyle.Fill;
            var btnTraCuu = new Button { Text = "Tra cứu", Width = 100 };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Số CCCD/CMND", AutoSize = true, Margin = new Padding(3, 9, 3, 3) }, txtSoCCCD, btnTraCuu, lblKetQua });
            Controls.Add(panel);
            btnTraCuu.Click += (s, e) => {
                // The search is limited to the company currently logged in
                // (DangNhap.ThongTinCongTy.ID) and uses the trimmed ID text.
                var nhanSu = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>().GetNSByCMT(DangNhap.ThongTinCongTy.ID, txtSoCCCD.Text.Trim());
                // A found person with a null or empty BHXH number shows "(chưa có)" instead of an
                // empty value.
                lblKetQua.Text = nhanSu == null ? "Không tìm thấy nhân sự có số CCCD/CMND này."
                    : string.Format("{0} - Mã số BHXH: {1}", nhanSu.HovaTen, string.IsNullOrEmpty(nhanSu.MaSoBHXH) ? "(chưa có)" : nhanSu.MaSoBHXH);
            };
        }
    }
}
