using System.Drawing;
using System.Windows.Forms;
using vBHXH.FrmNhanSu.NhanSu;

namespace vBHXH.FrmNhanSu
{
    /// <summary>
    /// Dialog around the FilterHSNS grid, opened when the staff count is over the licensed package
    /// (callers: "lọc bớt danh sách nhân sự"). Callers create it, call LoadForm() and then ShowDialog();
    /// the grid's Thoát button (CloseEvent) closes the dialog.
    /// </summary>
    public class FrmFilterHSNS : Form
    {
        private readonly FilterHSNS _filter;

        public FrmFilterHSNS()
        {
            Text = "Lọc danh sách nhân sự";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 600);
            ShowInTaskbar = false;
            _filter = new FilterHSNS { Dock = DockStyle.Fill };
            // FilterHSNS raises CloseEvent without a null check, so the handler is attached here once.
            _filter.CloseEvent += Close;
            Controls.Add(_filter);
        }

        /// <summary>Resolves the staff services (first time only) and reloads the staff list.</summary>
        public void LoadForm()
        {
            if (!_filter.isActiveService) _filter.InitService();
            _filter.LoadForm();
        }
    }
}
