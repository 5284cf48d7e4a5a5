using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.Frm
{
    public partial class frmSaoChepDuLieu
    {
        // Copy data from an earlier filing: year, month and filing pickers, add or replace option, Chấp nhận / Đóng.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new UltraLabel { Text = "Năm:", Left = 10, Top = 23, Width = 90 };
            cbbNam = new UltraComboEditor { Name = "cbbNam", Left = 105, Top = 20, Width = 120 };
            label2 = new UltraLabel { Text = "Tháng:", Left = 240, Top = 23, Width = 50 };
            cbbThang = new UltraComboEditor { Name = "cbbThang", Left = 295, Top = 20, Width = 120 };
            label3 = new UltraLabel { Text = "Lần phát sinh:", Left = 10, Top = 53, Width = 90 };
            ucbLanPhatSinh = new UltraCombo { Name = "ucbLanPhatSinh", Left = 105, Top = 50, Width = 310 };
            ultraOptionSet1 = new UltraOptionSet { Name = "ultraOptionSet1", Left = 105, Top = 80, Width = 310, Height = 40 };
            ultraOptionSet1.Items.AddRange(new[] { new ValueListItem(0, "Thêm vào dữ liệu đang có"), new ValueListItem(1, "Xóa dữ liệu cũ và thêm mới") });
            ultraOptionSet1.CheckedIndex = 0;
            ultraGroupBox1 = new UltraGroupBox { Text = "Chọn kỳ kê khai cần sao chép", Dock = DockStyle.Top, Height = 130 };
            ultraGroupBox1.Controls.AddRange(new Control[] { label1, cbbNam, label2, cbbThang, label3, ucbLanPhatSinh, ultraOptionSet1 });
            btnChapNhan = new UltraButton { Text = "Chấp nhận", Left = 235, Top = 140, Width = 90 };
            btnDong = new UltraButton { Text = "Đóng", Left = 335, Top = 140, Width = 90 };
            cbbNam.SelectionChanged += cbbNam_SelectionChanged;
            cbbThang.SelectionChanged += cbbThang_SelectionChanged;
            btnChapNhan.Click += btnChapNhan_Click;
            btnDong.Click += btnDong_Click;
            Controls.AddRange(new Control[] { btnChapNhan, btnDong, ultraGroupBox1 });
            ClientSize = new System.Drawing.Size(440, 175);
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmSaoChepDuLieu";
            Text = "Sao chép dữ liệu";
        }
    }
}
