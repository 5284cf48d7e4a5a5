namespace vBHXH.FrmNhanSu {
    using System.Windows.Forms;
    using vBHXH.FrmNhanSu.NhanSu;

    /// <summary>
    /// The dialog every over-limit prompt offers (and the TraCuuDanhSachTK menu code): it hosts FilterHSNS, where the
    /// user finds duplicate staff files and deletes them or marks them as left. The package limit itself stays with
    /// the callers; this form only lets the user lower the active headcount.
    /// </summary>
    public class FrmFilterHSNS : Form {
        private readonly FilterHSNS _filter = new FilterHSNS { Dock = DockStyle.Fill };

        public FrmFilterHSNS() {
            Text = "Lọc hồ sơ nhân sự trùng lặp";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(1000, 600);
            Controls.Add(_filter);
            _filter.CloseEvent += Close;
        }

        public void LoadForm() {
            if (!_filter.isActiveService)
                _filter.InitService();
            _filter.LoadForm();
        }
    }
}
