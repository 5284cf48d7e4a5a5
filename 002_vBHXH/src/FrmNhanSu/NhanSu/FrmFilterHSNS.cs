using System.Drawing;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.FrmNhanSu.NhanSu;

namespace vBHXH.FrmNhanSu
{
    /// <summary>
    /// The dialog of the staff-record filter: hosts the FilterHSNS panel (duplicates by name,
    /// ID card or BHXH number, delete) and closes when the panel's Exit asks it to.
    /// </summary>
    public class FrmFilterHSNS : FGiaoDienMau
    {
        private readonly FilterHSNS _filterHSNS;

        public FrmFilterHSNS()
        {
            _filterHSNS = new FilterHSNS { Dock = DockStyle.Fill };
            _filterHSNS.CloseEvent += Close;
            FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(_filterHSNS);
            Text = "Lọc hồ sơ nhân sự";
            Size = new Size(1100, 650);
        }

        public void LoadForm()
        {
            _filterHSNS.InitService();
            _filterHSNS.LoadForm();
        }
    }
}
