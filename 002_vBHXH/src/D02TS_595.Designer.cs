using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TS_595
    {
        private Button btnLuuDuLieuHSNS;

        // The D02-TS (595) screen: period (month, year, batch), the counts of health cards and sheets, the sample-file links
        // and the staff-record buttons above the grid.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new Panel { Dock = DockStyle.Top, Height = 84 };
            panel3 = new Panel { Dock = DockStyle.Fill };
            label14 = new UltraLabel { Text = "DANH SÁCH LAO ĐỘNG THAM GIA BHXH, BHYT (D02-TS)", Dock = DockStyle.Top, Height = 20 };
            label1 = new UltraLabel { Text = "Kỳ kê khai:", Left = 3, Top = 28, Width = 70 };
            label2 = new UltraLabel { Text = "Tháng", Left = 75, Top = 28, Width = 40 };
            txtThang = new UltraTextEditor { Left = 115, Top = 25, Width = 40, ReadOnly = true };
            label3 = new UltraLabel { Text = "Năm", Left = 165, Top = 28, Width = 35 };
            txtNam = new UltraTextEditor { Left = 200, Top = 25, Width = 55, ReadOnly = true };
            label4 = new UltraLabel { Text = "Đợt", Left = 265, Top = 28, Width = 30 };
            txtDot = new UltraTextEditor { Left = 295, Top = 25, Width = 40, ReadOnly = true };
            lnkFileMauTH = new LinkLabel { Text = "File mẫu tổng hợp", Left = 350, Top = 28, Width = 120 };
            lnkFileMauTachRoi = new LinkLabel { Text = "File mẫu tách rời", Left = 480, Top = 28, Width = 120 };
            ultraLabel1 = new UltraLabel { Text = "Số thẻ BHYT:", Left = 3, Top = 58, Width = 80 };
            txtsotheBHYT = new UltraNumericEditor { Left = 85, Top = 55, Width = 60 };
            ultraLabel3 = new UltraLabel { Text = "Số tờ bìa:", Left = 155, Top = 58, Width = 65 };
            txtToBia = new UltraNumericEditor { Left = 220, Top = 55, Width = 60 };
            ultraLabel2 = new UltraLabel { Text = "Số tờ rời:", Left = 290, Top = 58, Width = 65 };
            txtToRoi = new UltraNumericEditor { Left = 355, Top = 55, Width = 60 };
            btnLayDuLieu_HSNS = new Button { Text = "Lấy dữ liệu HSNS", Left = 430, Top = 54, Width = 120 };
            btnLuuDuLieuHSNS = new Button { Text = "Lưu vào HSNS", Left = 555, Top = 54, Width = 110 };
            btnNapDuLieu = new UltraButton { Text = "Nạp dữ liệu", Left = 670, Top = 54, Width = 90 };
            btnXoa = new UltraButton { Text = "Xóa", Left = 765, Top = 54, Width = 60 };
            btnSaoChep = new UltraButton { Text = "Sao chép", Left = 830, Top = 54, Width = 80 };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            txtsotheBHYT.ValueChanged += txtsotheBHYT_ValueChanged;
            txtToBia.ValueChanged += txtToBia_ValueChanged;
            txtToRoi.ValueChanged += txtToRoi_ValueChanged;
            btnLayDuLieu_HSNS.Click += btnLayDuLieu_HSNS_Click;
            btnLuuDuLieuHSNS.Click += btnLuuDuLieuHSNS_Click;
            btnNapDuLieu.Click += btnNapDuLieu_Click;
            btnXoa.Click += btnXoa_Click;
            btnSaoChep.Click += btnSaoChep_Click;
            panel2.Controls.AddRange(new Control[] { label1, label2, txtThang, label3, txtNam, label4, txtDot, lnkFileMauTH, lnkFileMauTachRoi, ultraLabel1, txtsotheBHYT, ultraLabel3, txtToBia, ultraLabel2, txtToRoi, btnLayDuLieu_HSNS, btnLuuDuLieuHSNS, btnNapDuLieu, btnXoa, btnSaoChep, label14 });
            panel3.Controls.Add(ugDanhSach);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "D02TS_595";
        }
    }
}
