using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_NSHSNV_V2
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // The staff import screen: Save and Choose-file buttons with a note above the grid of imported rows.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new Panel { Dock = DockStyle.Fill };
            panel4 = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            ultraPanel2 = new UltraPanel { Dock = DockStyle.Top, Height = 96 };
            btSave = new UltraButton { Text = "Lưu", Left = 5, Top = 6, Width = 100, Height = 29 };
            btSelectFile = new UltraButton { Text = "Chọn file", Left = 111, Top = 6, Width = 100, Height = 29 };
            ultraLabel1 = new UltraLabel { Left = 292, Top = 11, Width = 465, Height = 73 };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            btSave.Click += btnLuu_Click;
            btSelectFile.Click += btnChoosen_Click;
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ultraPanel2.ClientArea.Controls.AddRange(new Control[] { btSave, btSelectFile, ultraLabel1 });
            panel4.Controls.Add(ugDanhSach);
            panel4.Controls.Add(ultraPanel2);
            panel2.Controls.Add(panel4);
            FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(panel2);
            ClientSize = new System.Drawing.Size(974, 564);
            Name = "FrmImportSMS_NSHSNV_V2";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Nhập dữ liệu từ Excel";
        }
    }
}
