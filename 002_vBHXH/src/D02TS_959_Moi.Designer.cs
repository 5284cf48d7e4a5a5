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
    }
}
