/*
 * Sets up the ugDanhSach grid when Infragistics raises InitializeLayout for it. The handler works
 * on the first band only: it hides a large set of columns, bounds the widths of a few, applies
 * money, coefficient and date formats, attaches dropdown value lists, and pins three columns to
 * the left. It then calls AddValueListNhanSu, BaseClass.FixGrid, TinhCongTang and TinhCongGiam.
 * Most column keys come from _mapName.NameProperty with a property lambda, while STT, IDTONGHOP,
 * Ngay_Lap and HoTen are given as literal strings. All steps run inside one try block, so an
 * exception stops every step after it.
 */
#define Trace

using System;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH
{
    public partial class D02TSFix : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// NoInlining keeps this handler out of the JIT's inlining, so it always runs as its own
        /// stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            // If any step throws, the catch reports the error and the grid keeps only the settings
            // applied before that step.
            try
            {
                // Only band 0 is changed here, so any child bands keep their default layout.
                UltraGridBand band = e.Layout.Bands[0];
                // Hidden columns stay bound to the data source, so code can still read their cell
                // values. Only the grid display drops them.
                band.Columns["STT"].Hidden = true;
                band.Columns["IDTONGHOP"].Hidden = true;
                band.Columns["Ngay_Lap"].Hidden = true;
                // STT_CT01 opens at 65 pixels wide, and the user can resize it only between 65 and
                // 100.
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].MaxWidth = 100;
                // HoTen opens at 200 and can be resized between 150 and 400.
                band.Columns["HoTen"].MinWidth = 150; band.Columns["HoTen"].Width = 200; band.Columns["HoTen"].MaxWidth = 400;
                band.Columns[_mapName.NameProperty(p => p.CT50)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MANN)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.NGAYSINH)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.GIOITINH)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.SOCMND)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.NGAYCMND)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAIPHUONGXA)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DIACHI)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HOKHAU)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].Hidden = true;
                // HSL_DK, ML_DK and the PCn_DK columns are hidden here but still get number
                // formats further down. The formats take effect if these columns are shown again.
                band.Columns[_mapName.NameProperty(p => p.HSL_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.ML_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC1_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC2_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC3_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC4_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC1_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.TYLE)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MA_BV)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.TINHLAIBool)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaNhanVien)].Hidden = true;
                // Disabled cells cannot be edited or entered. The bold text and light cyan
                // background set the STT_CT01 column apart from the editable cells.
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellAppearance.BackColor = Color.LightCyan;
                // The header settings go on the band Override, so every column header in the band
                // is bold and centred.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // Users can type at most 10 characters into a SoDinhDanh cell.
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].MaxLength = 10;
                // The Format* calls are extension methods on UltraGridColumn. Each column gets the
                // display format named by its call.
                band.Columns[_mapName.NameProperty(p => p.MucDong)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PhuCapKhac)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].FormatTien();
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNN)].FormatTien();
                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].FormatTienHeSo(2,4);
                band.Columns[_mapName.NameProperty(p => p.ML_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PC1_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PC4_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PC2_DK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.PC3_DK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.HSL_DK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.TyleDong)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.NGAYSINH)].FormatNgayThangNam();
                // MinWidth and MaxWidth are equal, which locks ChucVu at 200 pixels. PhuCapCV is
                // locked at 150 and PhuCapTNVK at 100 in the same way.
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MinWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MaxWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].MaxWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MaxWidth = 100;
                // VlstThanhPhosAll is called once for each province column, so every column gets
                // the list returned by its own call.
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].ValueList = CaseClass.VlstThanhPhosAll();
                // With the DropDown style, a user can pick from the list or type a value that is
                // not in it.
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].Style = ColumnStyle.DropDown;

                // NOIKHAITINH gets the same province list and editable dropdown as NOICAP.
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].ValueList = CaseClass.VlstThanhPhosAll();
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].Style = ColumnStyle.DropDown;

                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].ValueList = CaseClass.VlstThanhPhosAll();
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].Style = ColumnStyle.DropDown;

                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].ValueList = CaseClass.VlstThanhPhosAll();
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].Style = ColumnStyle.DropDown;

                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].ValueList = CaseClass.VlstThanhPhosAll();
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].Style = ColumnStyle.DropDown;

                // DANTOC, PA, CT51 and MVLuongToiThieu follow the same pattern, each with its own
                // value list from CaseClass.
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].ValueList = CaseClass.VlstDantocAlls();
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].Style = ColumnStyle.DropDown;

                band.Columns[_mapName.NameProperty(p => p.PA)].ValueList = CaseClass.Vlstdm_phuonganAlls();
                band.Columns[_mapName.NameProperty(p => p.PA)].Style = ColumnStyle.DropDown;

                band.Columns[_mapName.NameProperty(p => p.CT51)].ValueList = CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty(p => p.CT51)].Style = ColumnStyle.DropDown;

                // The service is queried again every time the layout initializes, so the ChucVu
                // list reflects the data at that moment.
                var allChucVuList = _iNsChucvuService.GetAll();
                ValueList cboChucvu = CaseClass.CreateValueList(allChucVuList);
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].ValueList = cboChucvu;
                // DropDownList limits ChucVu to entries in cboChucvu, unlike the other dropdown
                // columns, which accept free text.
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].Style = ColumnStyle.DropDownList;

                // GIOITINH and MVSinhSong get their editors from extension methods on the column,
                // not from a value list built here.
                band.Columns[_mapName.NameProperty(p => p.GIOITINH)].CreateComboGioiTinh(1);
                band.Columns[_mapName.NameProperty(p => p.MVSinhSong)].GetValueListKVSinhSong(true);
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].ValueList = CaseClass.Vlstdm_vungLTTAlls();
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].Style = ColumnStyle.DropDown;
                // Fixed headers must be enabled at the layout level, or the Fixed flags set below
                // have no effect.
                e.Layout.UseFixedHeaders = true;
                // The Button indicator puts a pin button in each header, so users can fix or unfix
                // other columns themselves.
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                (band.Columns[_mapName.NameProperty(p => p.STT_CT01)].Header as HeaderBase).Fixed = true;
                (band.Columns["HoTen"].Header as HeaderBase).Fixed = true;
                (band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].Header as HeaderBase).Fixed = true;
                // SoDinhDanh gets its formatting here, after its header is pinned to the left with
                // STT_CT01 and HoTen.
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].FormatSoDinhDanh();
                // Runs after the column setup above, and before FixGrid and the two calculations.
                AddValueListNhanSu();
                // The shared FixGrid helper is applied to the grid after the band-specific
                // settings.
                BaseClass.FixGrid(ugDanhSach, false, false);
                band.Columns[_mapName.NameProperty(p => p.TuThangNam)].FormatThangNam();
                band.Columns[_mapName.NameProperty(p => p.DenThangNam)].FormatThangNam();
                // Row selectors stay visible but show no row numbers.
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;
                // Both calculations run on every layout initialization, after the columns they may
                // touch have been configured.
                TinhCongTang(false);
                TinhCongGiam(false);
            }

            catch (Exception ex)
            {
                // The exception is passed to FormatProcess.ShowException and not rethrown, so the
                // grid still appears with a partial layout.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
