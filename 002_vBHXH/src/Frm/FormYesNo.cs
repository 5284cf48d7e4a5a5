namespace vBHXH.Frm {
    using System.Windows.Forms;

    /// <summary>
    /// Asks which kind of management report to export before frmKetXuatBaoCao lists its templates: check is 1 for
    /// the staff reports, 2 for the insurance reports (frmKetXuatBaoCao.GetAll_baocao), 0 when the user closes it.
    /// </summary>
    public class FormYesNo : Form {
        public int check;

        public FormYesNo() {
            Text = "Kết xuất báo cáo";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(380, 90);
            var btnNhanSu = new Button { Text = "Báo cáo nhân sự", Bounds = new System.Drawing.Rectangle(20, 30, 160, 30) };
            var btnBaoHiem = new Button { Text = "Báo cáo bảo hiểm", Bounds = new System.Drawing.Rectangle(200, 30, 160, 30) };
            Controls.Add(btnNhanSu);
            Controls.Add(btnBaoHiem);
            btnNhanSu.Click += (s, e) => { check = 1; Close(); };
            btnBaoHiem.Click += (s, e) => { check = 2; Close(); };
        }
    }
}
