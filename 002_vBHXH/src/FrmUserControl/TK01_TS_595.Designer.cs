using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595
    {
        /// <summary>
        /// Builds the form's controls: a heading with the period and the load, delete and copy
        /// buttons above the TK1-TS grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "TK01_TS_595";
            components = new System.ComponentModel.Container();
            panel1 = new Panel { Dock = DockStyle.Top, Height = 64 };
            panel2 = new Panel { Dock = DockStyle.Fill };
            label1 = new UltraLabel { Text = "TỜ KHAI THAM GIA, ĐIỀU CHỈNH THÔNG TIN BHXH, BHYT (TK1-TS)", Dock = DockStyle.Top, Height = 20 };
            label2 = new UltraLabel { Dock = DockStyle.Top, Height = 20 };
            txtDotKeKhai = new UltraLabel { Dock = DockStyle.Top, Height = 20 };
            btnNapDuLieu = new UltraButton { Text = "Nạp dữ liệu", Dock = DockStyle.Right, Width = 100 };
            btnXoa = new UltraButton { Text = "Xóa", Dock = DockStyle.Right, Width = 80 };
            btnSaoChep = new UltraButton { Text = "Sao chép", Dock = DockStyle.Right, Width = 90 };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            // The load, copy and delete buttons are handed to the screen that holds the form (its staff-record load, F7 and F3).
            btnNapDuLieu.Click += (s, e) => _event("ImportFromPersonnelProfile_Key");
            btnSaoChep.Click += (s, e) => _event("F7_SaoChepDuLieu_Key");
            btnXoa.Click += (s, e) => _event("btnXoa");
            ugDanhSach.ClickCell += ugDanhSach_ClickCell;
            ugDanhSach.AfterCellActivate += uG_TK01_595_AfterCellActivate;
            ugDanhSach.CellDataError += uG_TK01_595_CellDataError;
            ugDanhSach.CellListSelect += uG_TK01_595_CellListSelect;
            panel1.Controls.Add(txtDotKeKhai);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(btnSaoChep);
            panel1.Controls.Add(btnXoa);
            panel1.Controls.Add(btnNapDuLieu);
            panel2.Controls.Add(ugDanhSach);
            Controls.Add(panel2);
            Controls.Add(panel1);
        }
    }
}
