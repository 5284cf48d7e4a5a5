using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TSFix
    {
        // The D02-TS screen: period (month, year, batch) and the export link above the grid.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new Panel { Dock = DockStyle.Top, Height = 56 };
            panel3 = new Panel { Dock = DockStyle.Fill };
            label14 = new UltraLabel { Text = "DANH SÁCH LAO ĐỘNG THAM GIA BHXH, BHYT (D02-TS)", Dock = DockStyle.Top, Height = 20 };
            label1 = new UltraLabel { Text = "Kỳ kê khai:", Left = 3, Top = 28, Width = 70 };
            label2 = new UltraLabel { Text = "Tháng", Left = 75, Top = 28, Width = 40 };
            txtThang = new UltraTextEditor { Left = 115, Top = 25, Width = 40, ReadOnly = true };
            label3 = new UltraLabel { Text = "Năm", Left = 165, Top = 28, Width = 35 };
            txtNam = new UltraTextEditor { Left = 200, Top = 25, Width = 55, ReadOnly = true };
            label4 = new UltraLabel { Text = "Đợt", Left = 265, Top = 28, Width = 30 };
            txtDot = new UltraTextEditor { Left = 295, Top = 25, Width = 40, ReadOnly = true };
            linkLabel1 = new LinkLabel { Text = "Xuất dữ liệu", Left = 350, Top = 28, Width = 90 };
            lnkFileMauTH = new LinkLabel { Text = "File mẫu tổng hợp", Left = 450, Top = 28, Width = 120 };
            lnkFileMauTachRoi = new LinkLabel { Text = "File mẫu tách rời", Left = 580, Top = 28, Width = 120 };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            panel2.Controls.AddRange(new Control[] { label1, label2, txtThang, label3, txtNam, label4, txtDot, linkLabel1, lnkFileMauTH, lnkFileMauTachRoi, label14 });
            panel3.Controls.Add(ugDanhSach);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "D02TSFix";
        }
    }
}
