using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TS_959Moi
    {
        // The D02-TS (959) screen: the title and period (month, year, batch), health-card number, links and
        // staff-record buttons in the upper split panel (HideTitle collapses it), the grid in the lower one.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            splitContainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 60, FixedPanel = FixedPanel.Panel1 };
            panel1 = new Panel { Dock = DockStyle.Fill };
            panel2 = new Panel { Dock = DockStyle.Top, Height = 32 };
            panel3 = new Panel { Dock = DockStyle.Fill };
            panel4 = new Panel { Dock = DockStyle.Fill };
            label14 = new UltraLabel { Text = "DANH SÁCH LAO ĐỘNG THAM GIA BHXH, BHYT (D02-TS)", Dock = DockStyle.Top, Height = 20 };
            label1 = new UltraLabel { Text = "Kỳ kê khai:", Left = 3, Top = 6, Width = 70 };
            label2 = new UltraLabel { Text = "Tháng", Left = 75, Top = 6, Width = 40 };
            txtThang = new UltraTextEditor { Left = 115, Top = 3, Width = 40, ReadOnly = true };
            label3 = new UltraLabel { Text = "Năm", Left = 165, Top = 6, Width = 35 };
            txtNam = new UltraTextEditor { Left = 200, Top = 3, Width = 55, ReadOnly = true };
            label4 = new UltraLabel { Text = "Đợt", Left = 265, Top = 6, Width = 30 };
            txtDot = new UltraTextEditor { Left = 295, Top = 3, Width = 40, ReadOnly = true };
            ultraLabel1 = new UltraLabel { Text = "Số thẻ BHYT:", Left = 345, Top = 6, Width = 80 };
            txtsotheBHYT = new UltraTextEditor { Left = 425, Top = 3, Width = 120 };
            linkLabel1 = new LinkLabel { Text = "Xuất dữ liệu", Left = 555, Top = 6, Width = 90 };
            llbHuongDan = new LinkLabel { Text = "Hướng dẫn", Left = 650, Top = 6, Width = 80 };
            btnLinkdata = new Button { Text = "Lấy dữ liệu HSNS", Left = 735, Top = 2, Width = 120 };
            btnluuHSNS = new Button { Text = "Lưu vào HSNS", Left = 860, Top = 2, Width = 110 };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            btnLinkdata.Click += btnLinkdata_Click;
            btnluuHSNS.Click += btnluuHSNS_Click;
            llbHuongDan.LinkClicked += linkLabel2_LinkClicked_1;
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.CellListSelect += ugDanhSach_CellListSelect;
            panel2.Controls.AddRange(new Control[] { label1, label2, txtThang, label3, txtNam, label4, txtDot, ultraLabel1, txtsotheBHYT, linkLabel1, llbHuongDan, btnLinkdata, btnluuHSNS });
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(label14);
            splitContainer.Panel1.Controls.Add(panel1);
            panel3.Controls.Add(ugDanhSach);
            panel4.Controls.Add(panel3);
            splitContainer.Panel2.Controls.Add(panel4);
            Controls.Add(splitContainer);
            Name = "D02TS_959Moi";
        }
    }
}
