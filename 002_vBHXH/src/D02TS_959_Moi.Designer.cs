using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Padding = System.Windows.Forms.Padding;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Control = System.Windows.Forms.Control;
using nhibernateCor.Domain;
using vBHXH.Utils;
namespace vBHXH
{
    public partial class D02TS_959_Moi
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Hidden = true;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].Hidden = true;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954260)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].MaxWidth = 100;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].MinWidth = 150;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].Width = 200;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].MaxWidth = 400;
                band.Columns[_mapName.NameProperty(p => p.PA)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PA)].Width = 200;
                band.Columns[_mapName.NameProperty(p => p.PA)].MaxWidth = 400;
                band.Columns[_mapName.NameProperty(p => p.CT50)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MANN)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaNhanVien)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HSL_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.TYLE)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC4_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.XuatTK01Bool)].DefaultCellValue = true;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellAppearance.BackColor = Color.LightCyan;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.MucDong)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.PhuCapCV)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.PhuCapKhac)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.CT40)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.PhuCapTNN)]);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.HeSoLuong)], 2, 4);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.ML_DK)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.PC1_DK)]);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(p => p.PC4_DK)]);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.PC2_DK)], 2, 4);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.PC3_DK)], 2, 4);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)], 2, 4);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.PhuCapTNN)], 2, 4);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.HSL_DK)], 2, 4);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty(p => p.TyleDong)], 2, 4);
                FormatProcess.FormatNgayThangNam(band.Columns[_mapName.NameProperty(p => p.NGAYSINH)]);
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MinWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MaxWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].MaxWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MaxWidth = 100;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].ValueList = Base.CaseClass.VlstDantocAlls();
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].ValueList = Base.CaseClass.DmQuocgiaAlls();
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.CT51)].ValueList = Base.CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty(p => p.CT51)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.CT51)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.CT51)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                FormatProcess.GetValueListPhuongthucTK1_959(band.Columns[_mapName.NameProperty(p => p.PhuongThuc)], true);
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                System.Collections.Generic.List<nhibernateCor.Domain.ns_chucvu> iNsChucvuServiceGeAllChucVu = _iNsChucvuService.GetAll();
                Infragistics.Win.ValueList vlstChucVu = Base.CaseClass.CreateValueList<nhibernateCor.Domain.ns_chucvu>(iNsChucvuServiceGeAllChucVu);
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].ValueList = vlstChucVu;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                FormatProcess.CreateComboGioiTinh(band.Columns[_mapName.NameProperty(p => p.GIOITINH)], 1);
                FormatProcess.GetValueListKVSinhSong(band.Columns[_mapName.NameProperty(p => p.MVSinhSong)], true);
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].ValueList = Base.CaseClass.Vlstdm_vungLTTAlls();
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].Style = ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns[_mapName.NameProperty(p => p.TinhKS)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.TinhKS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.TinhKS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.TinhKS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.HuyenKS)].ValueList = _vlst_dmHuyenAll;
                band.Columns[_mapName.NameProperty(p => p.HuyenKS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.HuyenKS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.HuyenKS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.XaKS)].ValueList = _vlst_dmXaAll;
                band.Columns[_mapName.NameProperty(p => p.XaKS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.XaKS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.XaKS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].ValueList = _vlst_dmHuyenAll;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].ValueList = _vlst_dmXaAll;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].ValueList = _vlst_dmHuyenAll;
                band.Columns[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].ValueList = _vlst_dmXaAll;
                band.Columns[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.MA_BV)].ValueList = _vlst_dmBenhVienAll;
                band.Columns[_mapName.NameProperty(p => p.MA_BV)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MA_BV)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MA_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].Header.Fixed = true;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].Header.Fixed = true;
                FormatProcess.FormatSoDinhDanh(band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)]);
                AddValueListNhanSu();
                AddValuePhuongAn();
                //Cố định cột
                BaseClass.FixGrid(ugDanhSach, false, false);
                //Đổi kiểu đánh số thứ tự cột
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;

                String tooltiptext_mt = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(981028);
                String tooltiptext_init = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(981214);
                band.Columns[_mapName.NameProperty(p => p.HSL_DK)].Header.ToolTipText = tooltiptext_mt;
                band.Columns[_mapName.NameProperty(p => p.ML_DK)].Header.ToolTipText = tooltiptext_mt;

                band.Columns[_mapName.NameProperty(p => p.PC1_DK)].Header.ToolTipText = tooltiptext_mt;
                band.Columns[_mapName.NameProperty(p => p.PC2_DK)].Header.ToolTipText = tooltiptext_mt;
                band.Columns[_mapName.NameProperty(p => p.PC3_DK)].Header.ToolTipText = tooltiptext_mt;
                band.Columns[_mapName.NameProperty(p => p.PC4_DK)].Header.ToolTipText = tooltiptext_mt;

                band.Columns[_mapName.NameProperty(p => p.MucDong)].Header.ToolTipText = tooltiptext_init;

                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].Header.ToolTipText = tooltiptext_init;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].Header.ToolTipText = tooltiptext_init;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].Header.ToolTipText = tooltiptext_init;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNN)].Header.ToolTipText = tooltiptext_init;
                band.Columns[_mapName.NameProperty(p => p.PhuCapKhac)].Header.ToolTipText = tooltiptext_init;

                //Đặt MaxLength
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].MaxLength = 255;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(p => p.DIACHI)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(p => p.HOKHAU)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.NoiDung)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.TaiLieuKemTheo)].MaxLength = 500;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        // The D02-TS (959) screen: period (month, year, batch), health-card number, the links and the staff-record buttons above the grid.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Top, Height = 56 };
            panel3 = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Fill };
            label14 = new UltraLabel { Text = "DANH SÁCH LAO ĐỘNG THAM GIA BHXH, BHYT (D02-TS)", Dock = System.Windows.Forms.DockStyle.Top, Height = 20 };
            label1 = new UltraLabel { Text = "Kỳ kê khai:", Left = 3, Top = 28, Width = 70 };
            label2 = new UltraLabel { Text = "Tháng", Left = 75, Top = 28, Width = 40 };
            txtThang = new UltraTextEditor { Left = 115, Top = 25, Width = 40, ReadOnly = true };
            label3 = new UltraLabel { Text = "Năm", Left = 165, Top = 28, Width = 35 };
            txtNam = new UltraTextEditor { Left = 200, Top = 25, Width = 55, ReadOnly = true };
            label4 = new UltraLabel { Text = "Đợt", Left = 265, Top = 28, Width = 30 };
            txtDot = new UltraTextEditor { Left = 295, Top = 25, Width = 40, ReadOnly = true };
            ultraLabel1 = new UltraLabel { Text = "Số thẻ BHYT:", Left = 345, Top = 28, Width = 80 };
            txtsotheBHYT = new UltraTextEditor { Left = 425, Top = 25, Width = 120 };
            linkLabel1 = new System.Windows.Forms.LinkLabel { Text = "Xuất dữ liệu", Left = 555, Top = 28, Width = 90 };
            lnkFileMauTH = new System.Windows.Forms.LinkLabel { Text = "File mẫu tổng hợp", Left = 650, Top = 28, Width = 120 };
            lnkFileMauTachRoi = new System.Windows.Forms.LinkLabel { Text = "File mẫu tách rời", Left = 775, Top = 28, Width = 120 };
            llbHuongDan = new System.Windows.Forms.LinkLabel { Text = "Hướng dẫn", Left = 900, Top = 28, Width = 80, Visible = false };
            btnLayDuLieu_HSNS = new System.Windows.Forms.Button { Text = "Lấy dữ liệu HSNS", Left = 985, Top = 24, Width = 120 };
            btnLuuDuLieuHSNS = new System.Windows.Forms.Button { Text = "Lưu vào HSNS", Left = 1110, Top = 24, Width = 110 };
            ugDanhSach = new UltraGrid { Dock = System.Windows.Forms.DockStyle.Fill };
            btnLayDuLieu_HSNS.Click += btnLayDuLieu_HSNS_Click;
            btnLuuDuLieuHSNS.Click += (sender, e) => ChuyenDuLieu();
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.CellListSelect += uG_TK01_959_CellListSelect;
            panel2.Controls.AddRange(new Control[] { label1, label2, txtThang, label3, txtNam, label4, txtDot, ultraLabel1, txtsotheBHYT, linkLabel1, lnkFileMauTH, lnkFileMauTachRoi, llbHuongDan, btnLayDuLieu_HSNS, btnLuuDuLieuHSNS, label14 });
            panel3.Controls.Add(ugDanhSach);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "D02TS_959_Moi";
        }
    }
}
