using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;

namespace vBHXH
{
    public partial class CapTheMau01
    {
        // The card-issue list (form 01): period, the summary counts and years above the grid.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new Panel { Dock = DockStyle.Top, Height = 140 };
            panel3 = new Panel { Dock = DockStyle.Fill };
            label14 = new UltraLabel { Text = "DANH SÁCH ĐỀ NGHỊ CẤP THẺ BHYT (MẪU 01)", Dock = DockStyle.Top, Height = 20 };
            label1 = new UltraLabel { Text = "Kỳ kê khai:", Left = 3, Top = 28, Width = 70 };
            label2 = new UltraLabel { Text = "Tháng", Left = 75, Top = 28, Width = 40 };
            txtThang = new UltraTextEditor { Left = 115, Top = 25, Width = 40, ReadOnly = true };
            label3 = new UltraLabel { Text = "Năm", Left = 165, Top = 28, Width = 35 };
            txtNam = new UltraTextEditor { Left = 200, Top = 25, Width = 55, ReadOnly = true };
            label4 = new UltraLabel { Text = "Đợt", Left = 265, Top = 28, Width = 30 };
            txtDot = new UltraTextEditor { Left = 295, Top = 25, Width = 40, ReadOnly = true };
            ultraLabel1 = new UltraLabel { Text = "Quản lý đến tháng:", Left = 345, Top = 28, Width = 110 };
            txtDenThang = new UltraTextEditor { Left = 455, Top = 25, Width = 70 };
            linkLabel1 = new LinkLabel { Text = "Xuất dữ liệu", Left = 535, Top = 28, Width = 90 };
            lnkFileMauTH = new LinkLabel { Text = "File mẫu tổng hợp", Left = 630, Top = 28, Width = 120 };
            lnkFileMauTachRoi = new LinkLabel { Text = "File mẫu tách rời", Left = 755, Top = 28, Width = 120 };
            btnLinkdata = new Button { Text = "Lấy dữ liệu HSNS", Left = 880, Top = 24, Width = 120 };
            ultraLabel2 = new UltraLabel { Text = "Tổng số lao động:", Left = 3, Top = 58, Width = 110 };
            txtSoNguoi = new UltraMaskedEdit { Left = 115, Top = 55, Width = 60 };
            ultraLabel3 = new UltraLabel { Text = "Lao động nước ngoài:", Left = 185, Top = 58, Width = 120 };
            txtLDNC = new UltraMaskedEdit { Left = 305, Top = 55, Width = 60 };
            ultraLabel4 = new UltraLabel { Text = "Từ ngày:", Left = 375, Top = 58, Width = 55 };
            txtTuNgay = new UltraMaskedEdit { Left = 430, Top = 55, Width = 80 };
            ultraLabel5 = new UltraLabel { Text = "Đến ngày:", Left = 520, Top = 58, Width = 60 };
            txtDenNgay = new UltraMaskedEdit { Left = 580, Top = 55, Width = 80 };
            ultraLabel6 = new UltraLabel { Text = "Năm cấp thẻ:", Left = 3, Top = 88, Width = 110 };
            txtNamCT = new UltraMaskedEdit { Left = 115, Top = 85, Width = 60 };
            ultraLabel7 = new UltraLabel { Text = "Năm không cấp thẻ:", Left = 185, Top = 88, Width = 120 };
            txtNamKCT = new UltraMaskedEdit { Left = 305, Top = 85, Width = 60 };
            ultraLabel8 = new UltraLabel { Text = "Năm ốm dài ngày:", Left = 375, Top = 88, Width = 110 };
            txtNamOD = new UltraMaskedEdit { Left = 485, Top = 85, Width = 60 };
            ultraLabel9 = new UltraLabel { Text = "Số người không cấp thẻ:", Left = 3, Top = 118, Width = 140 };
            txtNguoiKCT = new UltraMaskedEdit { Left = 145, Top = 115, Width = 60 };
            ultraLabel10 = new UltraLabel { Text = "Số người ốm dài ngày:", Left = 215, Top = 118, Width = 130 };
            txtNguoiOD = new UltraMaskedEdit { Left = 345, Top = 115, Width = 60 };
            ultraLabel11 = new UltraLabel { Text = "người", Left = 410, Top = 118, Width = 40 };
            ultraLabel12 = new UltraLabel { Visible = false };
            ultraLabel13 = new UltraLabel { Visible = false };
            ultraLabel14 = new UltraLabel { Visible = false };
            ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            btnLinkdata.Click += btnLinkdata_Click;
            txtDenThang.AfterExitEditMode += txtDenThang_AfterExitEditMode;
            ugDanhSach.KeyDown += ugDanhSach_KeyDown;
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.CellListSelect += ugDanhSach_CellListSelect;
            panel2.Controls.AddRange(new Control[] { label1, label2, txtThang, label3, txtNam, label4, txtDot, ultraLabel1, txtDenThang, linkLabel1, lnkFileMauTH, lnkFileMauTachRoi, btnLinkdata,
                ultraLabel2, txtSoNguoi, ultraLabel3, txtLDNC, ultraLabel4, txtTuNgay, ultraLabel5, txtDenNgay, ultraLabel6, txtNamCT, ultraLabel7, txtNamKCT, ultraLabel8, txtNamOD,
                ultraLabel9, txtNguoiKCT, ultraLabel10, txtNguoiOD, ultraLabel11, ultraLabel12, ultraLabel13, ultraLabel14, label14 });
            panel3.Controls.Add(ugDanhSach);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "CapTheMau01";
        }
    }
}
