using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TS_959
    {
        public LinkLabel llbHuongDan;

        // The D02-TS (959) screen: period (month, year, batch), health-card number and the links above the grid.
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
            ultraLabel1 = new UltraLabel { Text = "Số thẻ BHYT:", Left = 345, Top = 28, Width = 80 };
            txtsotheBHYT = new UltraTextEditor { Left = 425, Top = 25, Width = 120 };
            linkLabel1 = new LinkLabel { Text = "Xuất dữ liệu", Left = 555, Top = 28, Width = 90 };
            lnkFileMauTH = new LinkLabel { Text = "File mẫu tổng hợp", Left = 650, Top = 28, Width = 120 };
            lnkFileMauTachRoi = new LinkLabel { Text = "File mẫu tách rời", Left = 775, Top = 28, Width = 120 };
            llbHuongDan = new LinkLabel { Text = "Hướng dẫn", Left = 1025, Top = 28, Width = 80, Visible = false };
            btnLayDuLieu_HSNS = new Button { Text = "Lấy dữ liệu HSNS", Left = 900, Top = 24, Width = 120 };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            panel2.Controls.AddRange(new Control[] { label1, label2, txtThang, label3, txtNam, label4, txtDot, ultraLabel1, txtsotheBHYT, linkLabel1, lnkFileMauTH, lnkFileMauTachRoi, llbHuongDan, btnLayDuLieu_HSNS, label14 });
            panel3.Controls.Add(ugDanhSach);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "D02TS_959";
        }
    }
}
