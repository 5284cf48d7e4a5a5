/*
 * Sets up the grid ugDanhSach when its layout is first built, working only on the first band. It
 * hides many columns, sets width limits and pinned headers, and attaches dropdown value lists to
 * several columns. It applies number and date formats through FormatProcess and locks the sequence
 * column from editing. Most column keys come from _mapName.NameProperty with a property
 * expression; a few are taken as they stand from tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9.
 * The steps run in order inside one try block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateDa;

using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor;

using System.Runtime.CompilerServices;
using log4net;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using nhibernateHlp;
using System.Linq.Expressions;
using Infragistics.Win;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        #region Custom Event
        /// <summary>
        /// Keeps the JIT from inlining this handler, so it stays as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Any column lookup or helper call that throws skips every step after it. The
            // exception goes to FormatProcess.ShowException and is not rethrown, so a
            // half-configured grid can be left on screen.
            try
            {
                // Only the root band is changed; child bands keep their defaults.
                var Bands = e.Layout.Bands[0];

                // This key comes from RKjsGMCY9 with a number rather than from a property
                // expression. It is used as returned.
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Hidden = true;
                //An cot
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].Hidden = true;
                // Hidden columns stay in the data source, so code can still read their values.
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954260)].Hidden = true;

                // STT_CT01 starts at 65 pixels. The user can widen it up to 100 but cannot make it
                // narrower than 65.
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].MinWidth = 65;
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].Width = 65;
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].MaxWidth = 100;

                // This column starts at 200 pixels and can be resized between 150 and 400. Its key
                // is looked up again further down to pin its header.
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].MinWidth = 150;
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].Width = 200;
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].MaxWidth = 400;

                // The columns hidden from here on are still formatted or given value lists further
                // down. Those settings take effect if the columns are shown again.
                Bands.Columns[_mapName.NameProperty(x => x.CT50)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.TinhLai)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.MANN)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.NGAYSINH)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.GIOITINH)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.SOCMND)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.NGAYCMND)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.NOICAP)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.DANTOC)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.DIACHITINH)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.DIACHIQUANHUYEN)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.DIACHIPHUONGXA)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.DIACHI)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HOKHAUTINH)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HOKHAUQUANHUYEN)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HOKHAUPHUONGXA)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HOKHAU)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.MA_TINH)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HSL_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.ML_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.PC1_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.PC2_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.PC3_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.PC4_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HeSoLuong)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.PC1_DK)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.TYLE)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.MA_BV)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.MucTienDong)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.MaNhanVien)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.QuocTich)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.TinhKS)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.HuyenKS)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.XaKS)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.PhuongThuc)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.NoiDung)].Hidden = true;
                Bands.Columns[_mapName.NameProperty(x => x.TaiLieuKemTheo)].Hidden = true;

                //Add style, indicator for column
                Bands.Columns[_mapName.NameProperty(x => x.NOICAP)].ValueList = _vlst_dmTinhAll;
                // With DropDownValidate, a cell accepts only entries from the attached value list.
                // Here that list is the form field _vlst_dmTinhAll rather than a list built for
                // this call.
                Bands.Columns[_mapName.NameProperty(x => x.NOICAP)].Style = ColumnStyle.DropDownValidate;
                // Suggest shows a filtered dropdown while the user types. It does not fill in the
                // rest of the text inline, unlike the SuggestAppend columns below.
                Bands.Columns[_mapName.NameProperty(x => x.NOICAP)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                // Contains matches list items that include the typed text anywhere, not just at
                // the start.
                Bands.Columns[_mapName.NameProperty(x => x.NOICAP)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                // NoEdit still lets the cell be activated and selected, but its value cannot be
                // changed.
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].CellActivation = Activation.NoEdit;
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].CellAppearance.BackColor = Color.LightCyan;

                // Set on the band override, so it affects every column header in the band.
                Bands.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                Bands.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                // Typed input in SoDinhDanh is cut off at 10 characters. FormatSoDinhDanh is
                // applied to the same column later.
                Bands.Columns[_mapName.NameProperty(x => x.SoDinhDanh)].MaxLength = 10;

                // The same decimal format is applied to each of these columns. Columns given
                // FormatTienHeSo instead get the arguments 2 and 4.
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.MucDong)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.PhuCapCV)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.PhuCapKhac)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty( x => x.CT40)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.PhuCapTNVK)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.PhuCapTNN)]);
                // HeSoLuong was hidden above; this format takes effect only if the column is
                // shown.
                FormatProcess.FormatTienHeSo(Bands.Columns[_mapName.NameProperty(x => x.HeSoLuong)], 2, 4);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.ML_DK)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.PC1_DK)]);
                FormatProcess.FormatTienThapPhan(Bands.Columns[_mapName.NameProperty(x => x.PC4_DK)]);
                FormatProcess.FormatTienHeSo(Bands.Columns[_mapName.NameProperty(x => x.PC2_DK)], 2, 4);
                FormatProcess.FormatTienHeSo(Bands.Columns[_mapName.NameProperty(x => x.PC3_DK)], 2, 4);
                FormatProcess.FormatTienHeSo(Bands.Columns[_mapName.NameProperty(x => x.HSL_DK)], 2, 4);
                FormatProcess.FormatTienHeSo(Bands.Columns[_mapName.NameProperty(x => x.TyleDong)], 2, 4);

                //Add format for column
                FormatProcess.FormatNgayThangNam(Bands.Columns[_mapName.NameProperty(x => x.NGAYSINH)]);

                //Size column by data
                Bands.Columns[_mapName.NameProperty(x => x.ChucVu)].MinWidth = 200;
                // MinWidth and MaxWidth are equal, so ChucVu is held at 200 pixels and cannot be
                // resized.
                Bands.Columns[_mapName.NameProperty(x => x.ChucVu)].MaxWidth = 200;

                // PhuCapCV is held at 150 pixels and PhuCapTNVK at 100 pixels the same way.
                Bands.Columns[_mapName.NameProperty(x => x.PhuCapCV)].MinWidth = 150;
                Bands.Columns[_mapName.NameProperty(x => x.PhuCapCV)].MaxWidth = 150;

                Bands.Columns[_mapName.NameProperty(x => x.PhuCapTNVK)].MinWidth = 100;
                Bands.Columns[_mapName.NameProperty(x => x.PhuCapTNVK)].MaxWidth = 100;

                //Add item for column
                Bands.Columns[_mapName.NameProperty(x => x.PA)].ValueList = CaseClass.Vlstdm_phuonganAlls();
                // Every dropdown column below uses SuggestAppend. The typed text is completed
                // inline from the best match and the filtered list is shown too.
                Bands.Columns[_mapName.NameProperty(x => x.PA)].Style = ColumnStyle.DropDownValidate;
                Bands.Columns[_mapName.NameProperty(x => x.PA)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                Bands.Columns[_mapName.NameProperty(x => x.PA)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                // CT51 gets a value list from CaseClass, built anew on each call.
                Bands.Columns[_mapName.NameProperty(x => x.CT51)].ValueList = CaseClass.Vlstdm_muchuongBHYTAlls();
                Bands.Columns[_mapName.NameProperty(x => x.CT51)].Style = ColumnStyle.DropDownValidate;
                Bands.Columns[_mapName.NameProperty(x => x.CT51)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                Bands.Columns[_mapName.NameProperty(x => x.CT51)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                // Calls _iNsChucvuService.GetAll() each time the layout is initialized. The ChucVu
                // choices therefore reflect the service's data at that moment.
                var lstChucvu = _iNsChucvuService.GetAll();
                var _vlst_chucvuAlls = CaseClass.CreateValueList(lstChucvu);

                // Because of DropDownValidate, a ChucVu entry must match an item from the list
                // built just above.
                Bands.Columns[_mapName.NameProperty(x => x.ChucVu)].ValueList = _vlst_chucvuAlls;
                Bands.Columns[_mapName.NameProperty(x => x.ChucVu)].Style = ColumnStyle.DropDownValidate;
                Bands.Columns[_mapName.NameProperty(x => x.ChucVu)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                Bands.Columns[_mapName.NameProperty(x => x.ChucVu)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                //Add combo for column
                FormatProcess.CreateComboGioiTinh(Bands.Columns[_mapName.NameProperty(x => x.GIOITINH)], 1);
                // MVSinhSong gets its value list from FormatProcess, called with true. The next
                // column is wired by hand in the same way as PA and CT51.
                FormatProcess.GetValueListKVSinhSong(Bands.Columns[_mapName.NameProperty(x => x.MVSinhSong)], true);
                Bands.Columns[_mapName.NameProperty(x => x.MVLuongToiThieu)].ValueList = CaseClass.Vlstdm_vungLTTAlls();
                Bands.Columns[_mapName.NameProperty(x => x.MVLuongToiThieu)].Style = ColumnStyle.DropDownValidate;
                Bands.Columns[_mapName.NameProperty(x => x.MVLuongToiThieu)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                Bands.Columns[_mapName.NameProperty(x => x.MVLuongToiThieu)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                //Special
                
                e.Layout.UseFixedHeaders = true;
                // Header.Fixed on the columns below only takes effect because UseFixedHeaders was
                // turned on first. The Button indicator lets the user pin or unpin other column
                // headers too.
                Bands.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Pinned columns stay at the left edge while the grid scrolls sideways. Here these
                // are STT_CT01, the column looked up through RKjsGMCY9, and SoDinhDanh.
                Bands.Columns[_mapName.NameProperty(x => x.STT_CT01)].Header.Fixed = true;
                Bands.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164)].Header.Fixed = true;
                Bands.Columns[_mapName.NameProperty(x => x.SoDinhDanh)].Header.Fixed = true;
                FormatProcess.FormatSoDinhDanh(Bands.Columns[_mapName.NameProperty(x => x.SoDinhDanh)]);

                // Runs after all the column setup above, so any setting it makes on the same
                // columns replaces the ones made here.
                AddValueListNhanSu();

                // Called on the grid control itself rather than on the band from the event
                // arguments, with false as its second argument.
                BaseClass.FixGrid(ugDanhSach, false);
                // Assigned last, so the row selector numbering holds whatever FixGrid set before
                // it. Each row selector then shows the row's position.
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            }
            catch (Exception ex)
            {
                // Reports the exception to the user and returns. Any layout steps before the
                // failure remain applied.
                FormatProcess.ShowException(ex);
            }
        }

        #endregion
    }
}
