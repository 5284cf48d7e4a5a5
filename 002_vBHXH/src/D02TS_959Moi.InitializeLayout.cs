/*
 * Sets up how the D02TS_959Moi list grid looks and behaves when its layout is initialized. Working
 * only on the first band, it hides columns, sets widths and text limits, and gives numeric and
 * date columns their display formats. It also turns code columns into searchable drop-downs, pins
 * the identifying columns on the left, and gives checkbox columns a default of false. Columns are
 * found either by literal key strings or by keys from `_mapName.NameProperty`. All of this runs in
 * one try block, so the first failing step stops the rest and the error is only reported.
 */
using System;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using nhibernateDa;
using System.Linq.Expressions;
using System.Drawing;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Documents.Excel;
using System.Runtime.CompilerServices;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// InitializeLayout handler for `ugDanhSach`. NoInlining keeps it out of callers at JIT
        /// time, so it stays a separate frame in stack traces. Data-dependent lookups such as the
        /// position list run again each time the grid raises this event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // A single try covers every step. If one column key is missing or one helper throws,
            // every later step is skipped: formats, drop-downs, fixed headers and the final
            // FixGrid call. The grid is then left partly configured.
            try
            {
                // Only band 0 is configured, so any child bands keep their default layout.
                UltraGridBand band = e.Layout.Bands[0];

                // These keys are literal strings rather than `NameProperty` results, so they must
                // match the bound column keys exactly, including case.
                band.Columns["hK_G_thuChi"].Hidden = true;
                band.Columns["mALOAI"].Hidden = true;
                band.Columns["mACV"].Hidden = true;

                // The sequence number column starts at 65 pixels, which is also its minimum. The
                // user can widen it up to 100.
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].MaxWidth = 100;

                // The full-name column starts at 200 pixels and can be resized between 150 and
                // 400.
                band.Columns["hOTEN"].MinWidth = 150;
                band.Columns["hOTEN"].Width = 200;
                band.Columns["hOTEN"].MaxWidth = 400;

                // MaxLength limits how many characters can be typed into each cell. Free-text
                // fields allow 250, identifier and card numbers 50, and the change-content and
                // attachment fields 500.
                band.Columns["hOTEN"].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.CT53)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.SoTheBHYT)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.SOCMND)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.HOKHAU)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.DIACHI)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.NoiDungThayDoi)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.TaiLieuKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.NoiCapSoBHXH)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAI)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MaxLength = 250;

                // Several of these columns are hidden here but still get formats or value lists
                // further down. Hiding does not stop those settings from applying.
                band.Columns[_mapName.NameProperty(p => p.HSL_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.CT50)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MANN)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.PC4_DK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.TYLE)].Hidden = true;

                // The sequence number is read-only, bold and light cyan, so it stands out from
                // editable cells.
                band.Columns[_mapName.NameProperty(p => p.MaNhanVien)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellActivation = Activation.NoEdit;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].CellAppearance.BackColor = Color.LightCyan;
                // Applies to every header in the band: bold, centred text.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // Money and rate columns get their number display from two extension helpers on
                // the column. `FormatTienHeSo` is always called with the arguments 2 and 4, and
                // `FormatTienThapPhan` takes none.
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PhuCapKhac)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.CT20)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNN)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.PCBS_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PCLuong_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.MucDong)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.MucTienDong)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.ML_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PC1_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PC4_DK)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.PC2_DK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.PC3_DK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.HSL_DK)].FormatTienHeSo(2, 4);
                band.Columns[_mapName.NameProperty(p => p.TyleDong)].FormatTienThapPhan();
                // The birth date column uses the shared date display helper.
                band.Columns[_mapName.NameProperty(p => p.NGAYSINH)].FormatNgayThangNam();

                // With equal MinWidth and MaxWidth these three columns cannot be resized: ChucVu
                // stays at 200, PhuCapCV at 150 and PhuCapTNVK at 100.
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MinWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MaxWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].MaxWidth = 150;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MaxWidth = 100;
                // Each code column below gets a list from `Base.CaseClass`, the DropDownValidate
                // style, and substring matching (Contains) for suggestions. DropDownValidate
                // checks typed text against the list. SuggestAppend also fills in the rest of the
                // first match as the user types.
                band.Columns[_mapName.NameProperty(p => p.PA)].ValueList = Base.CaseClass.Vlstdm_phuonganAlls();
                band.Columns[_mapName.NameProperty(p => p.PA)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.PA)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.PA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.CT51)].ValueList = Base.CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty(p => p.CT51)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.CT51)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.CT51)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].ValueList = Base.CaseClass.VlstDantocAlls();
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.DANTOC)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].ValueList = Base.CaseClass.DmQuocgiaAlls();
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // The position list is loaded from the service on every layout initialization and
                // turned into a new value list. The drop-down therefore reflects the data as it is
                // at bind time.
                var listchucvu = _iNsChucvuService.GetAll();
                var valueListChucvu = Base.CaseClass.CreateValueList(listchucvu);
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].ValueList = valueListChucvu;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // Gender and living-area lists come from extension methods on the column. No style
                // or auto-complete settings are set here, unlike the other drop-downs.
                band.Columns[_mapName.NameProperty(p => p.GIOITINH)].GetValueListGioiTinh(true);
                band.Columns[_mapName.NameProperty(p => p.MVSinhSong)].GetValueListKVSinhSong(true);
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].ValueList = Base.CaseClass.Vlstdm_vungLTTAlls();
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.MVLuongToiThieu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // This column uses plain Suggest rather than SuggestAppend, so matches are only
                // listed and the typed text is not completed.
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].GetValueListPhuongthucTK1_959(true);
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // NOICAP shares the province list but uses the DropDown style. Unlike the province
                // columns below, it accepts text that is not in the list.
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].Style = ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.NOICAP)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // All five province columns point at the same `_vlst_dmTinhAll` instance, so a
                // change to that list shows up in each of them.
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.NOIKHAITINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.HOKHAUTINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.DIACHITINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MA_TINH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;



                // UseFixedHeaders must be on for the Header.Fixed settings below to take effect.
                // The Button indicator gives each header a pin button, so users can fix or unfix
                // columns themselves.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns[_mapName.NameProperty(p => p.STT_CT01)].Header.Fixed = true;
                // These checkbox columns start new rows at false instead of an empty value.
                band.Columns[_mapName.NameProperty(p => p.ChuaTraTheBool)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty(p => p.TinhlaiBool)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty(p => p.TraTheBool)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty(p => p.ChiCoNamSinh)].DefaultCellValue = false;
                // Sequence number, full name and identifier number are pinned, so they stay
                // visible while the user scrolls sideways through the many other columns.
                band.Columns["hOTEN"].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].Header.Fixed = true;

                // Runs after all per-column settings, inside the same try block, so it is skipped
                // whenever an earlier step has thrown.
                AddValueListNhanSu();
                // Called on the grid control itself, after the band-level setup is done.
                BaseClass.FixGrid(ugDanhSach, false, false);
                // Set after FixGrid, so row selectors end up showing no row numbers even if that
                // call changed the same property.
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;
            }
            catch (Exception ex)
            {
                // The exception is shown rather than rethrown, so grid binding goes on with
                // whatever layout was applied before the failure.
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
