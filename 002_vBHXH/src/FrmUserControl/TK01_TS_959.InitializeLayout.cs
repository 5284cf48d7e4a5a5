/*
 * Sets up the grid's first band when the grid raises InitializeLayout: lookup columns become
 * validated drop-downs with contains-style suggestions, number columns get formats, internal
 * columns are hidden and headers are styled. Province columns share one value list field, while
 * the gender, nationality, method and staff columns get their lists from helpers. Most column keys
 * come from mapName.NameProperty lambdas, so renaming a property changes the key looked up. The
 * FixGrid call runs after every column setting, and any exception stops the remaining steps and is
 * shown through FormatProcess.ShowException.
 */
#region

using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Criterion;
using vBHXH.Base;
using vBHXH.Utils;
using tk1_959GhiChu = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

#endregion

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        #region Event

        /// <summary>
        /// Handler for the grid's InitializeLayout event; only band 0 is configured, so child bands
        /// are not touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK01_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Index 0 is the root band of the layout, the one bound directly to the grid's
                // rows.
                const int band0 = 0; // khoi tao cho cho tham bien theo band
                UltraGridBand band = e.Layout.Bands[band0];

                // Only this column is checked with Exists before use; every other lookup below
                // indexes the column directly, so the bound data must supply those columns.
                if (band.Columns.Exists(MapDK06)) band.Columns[MapDK06].Hidden = true;
                // Giới tính
                band.Columns[mapName.NameProperty(a => a.GioiTinh)].CreateComboGioiTinh(1);
                // Quốc tịch
                band.Columns[mapName.NameProperty(a => a.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(a => a.QuocTich)].Style = ColumnStyle.DropDownValidate;
                // With Suggest and the Contains filter, an item is offered if its text contains
                // the typed characters anywhere, not only at the start; typing "an" also offers
                // items with "an" in the middle. DropDownValidate, set just above, makes the cell
                // check its value against the column's value list.
                band.Columns[mapName.NameProperty(a => a.QuocTich)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(a => a.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // The same _vlst_dmTinhAll object is assigned to four province columns (MaTinh_KS,
                // MaTinh_HK, MaTinh_LH and MaTinhBenhVien), so all of them show the same items.
                band.Columns[mapName.NameProperty(t => t.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaTinh_KS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[mapName.NameProperty(t => t.MaTinh_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // Quận huyện master chi tiết
                band.Columns[mapName.NameProperty(t => t.MaHuyen_KS)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaHuyen_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                // The district and ward columns get only the style and autocomplete settings; this
                // handler assigns them no value list.
                band.Columns[mapName.NameProperty(t => t.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // phường xa
                band.Columns[mapName.NameProperty(t => t.MaXa_KS)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaXa_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // tỉnh
                band.Columns[mapName.NameProperty(t => t.MaTinh_HK)].ValueList = _vlst_dmTinhAll;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaTinh_HK)].Style = ColumnStyle.DropDownValidate;
                band.Columns[mapName.NameProperty(t => t.MaTinh_HK)].AutoCompleteMode = AutoCompleteMode.Suggest;
                // The HK group repeats the KS setup: a shared province list, then validated
                // suggestions for the province, district and ward columns.
                band.Columns[mapName.NameProperty(t => t.MaTinh_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // Quận huyện
                band.Columns[mapName.NameProperty(t => t.MaHuyen_HK)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaHuyen_HK)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaHuyen_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // phường xa
                band.Columns[mapName.NameProperty(t => t.MaXa_HK)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaXa_HK)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaXa_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // tỉnh lien he
                band.Columns[mapName.NameProperty(t => t.MaTinh_LH)].ValueList = _vlst_dmTinhAll;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaTinh_LH)].Style = ColumnStyle.DropDownValidate;
                band.Columns[mapName.NameProperty(t => t.MaTinh_LH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                // The LH group follows the same pattern as the KS and HK groups above.
                band.Columns[mapName.NameProperty(t => t.MaTinh_LH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // Quận huyện
                band.Columns[mapName.NameProperty(t => t.MaHuyen_LH)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaHuyen_LH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaHuyen_LH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // phường xa
                band.Columns[mapName.NameProperty(t => t.MaXa_LH)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaXa_LH)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaXa_LH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // tỉnh khám chữa bệnh
                band.Columns[mapName.NameProperty(t => t.MaTinhBenhVien)].ValueList = _vlst_dmTinhAll;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.MaTinhBenhVien)].Style = ColumnStyle.DropDownValidate;
                band.Columns[mapName.NameProperty(t => t.MaTinhBenhVien)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.MaTinhBenhVien)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // Nơi đăng ký KCB ban đầu
                band.Columns[mapName.NameProperty(t => t.NoiDangKCBBanDau)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.NoiDangKCBBanDau)].AutoCompleteMode = AutoCompleteMode.Suggest;
                // The initial registration column gets the same drop-down style and suggestions,
                // but no value list is assigned to it here.
                band.Columns[mapName.NameProperty(t => t.NoiDangKCBBanDau)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                #region Number

                // MucDong and SoDinhDanh get their display formats from FormatProcess helpers
                // rather than from settings made in this method.
                FormatProcess.FormatTienThapPhan(band.Columns[mapName.NameProperty(t => t.MucDong)]);
                FormatProcess.FormatSoDinhDanh(band.Columns[mapName.NameProperty(t => t.SoDinhDanh)]);
                // The PhuongThuc value list is attached by this extension before the style is set
                // on the next line, so DropDownValidate has items to validate against.
                band.Columns[mapName.NameProperty(t => t.PhuongThuc)].GetValueListPhuongthucTK1_959(true);
                band.Columns[mapName.NameProperty(t => t.PhuongThuc)].Style = ColumnStyle.DropDownValidate;
                // chuc nang autoCompelte
                band.Columns[mapName.NameProperty(t => t.PhuongThuc)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(t => t.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                #endregion

                // Header settings go on band.Override, so they apply to every header in this band
                // rather than to single columns.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                // This column's key comes from tk1_959GhiChu.RKjsGMCY9, not from a NameProperty
                // lambda, so it is not tied to a property name at compile time; its list is built
                // from _nhansu.
                Utils.FormatProcess.GetValueListNhanSu(band.Columns[tk1_959GhiChu.RKjsGMCY9(956722)], _nhansu);
                ///Canh giua cho tieu de
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // An cac cot khong hien thi
                band.Columns[mapName.NameProperty(a => a.IDD02)].Hidden = true;
                // Hidden columns stay in the bound rows and keep their values; only their display
                // is suppressed.
                band.Columns[mapName.NameProperty(m => m.MapDK05)].Hidden = true;
                band.Columns[mapName.NameProperty(m => m.MapDK04)].Hidden = true;
                band.Columns[mapName.NameProperty(t => t.MaNhanVien)].Hidden = true;
                // This key also comes from RKjsGMCY9, like the staff list column above.
                band.Columns[tk1_959GhiChu.RKjsGMCY9(956670)].Hidden = true;

                // UseFixedHeaders turns header fixing on for the layout, and the Button indicator
                // on the next line lets the user pin columns from their headers.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Fixed Grid
                BaseClass.FixGrid((UltraGrid) sender);
            }
            catch (Exception ex)
            {
                // Errors are shown rather than rethrown, so a failing step leaves the grid with
                // whatever settings were applied before it; for example, a failed cast of sender
                // to UltraGrid skips FixGrid.
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

    }
}
