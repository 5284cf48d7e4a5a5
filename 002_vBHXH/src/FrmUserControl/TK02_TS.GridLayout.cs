/*
 * Sets up the columns of the first band of the record grid when the grid initializes its layout.
 * Column keys come from property lambdas on hs_TK02TS_dt through mapName.NameProperty, plus two
 * keys built at run time by a string helper. Some columns are hidden. Others get formatting
 * helpers, value lists from CaseClass and dropdown-with-autocomplete editing. Header styling, a
 * fixed first column, upper-case name columns and fixed widths for the location columns follow,
 * and BaseClass.FixGrid is applied to the whole grid last.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Base;
using System.Windows.Forms;
using Infragistics.Win;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Handles the grid's InitializeLayout event and only sets column and header properties.
        /// Each Columns[...] lookup assumes band 0 has a column with that key, so removing or
        /// renaming a property on hs_TK02TS_dt also changes which column is found here.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// Only the root band is set up here; any child band keeps its default layout.
			UltraGridBand ultraGridBand = e.Layout.Bands[0];
			// The key comes from a helper call at run time rather than a property lambda, so it is
			// not checked against hs_TK02TS_dt.
			ultraGridBand.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Hidden = true;
			// The array slots only hold column references while they are set. The settings go onto
			// the grid's column objects, so several slots can point at the same column and each
			// setting still lands on that one column.
			UltraGridColumn[] expr_6F = new UltraGridColumn[18];
			// NameProperty turns the lambda's property into the key string, so the key follows the
			// property name of hs_TK02TS_dt.
			expr_6F[0] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuyetDinhSo)];
			expr_6F[0].Hidden = true;
			expr_6F[1] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuyetDinhNgay)];
			expr_6F[1].Hidden = true;
			expr_6F[2] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.MaNhanVien)];
			expr_6F[2].Hidden = true;
			expr_6F[3] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.IdRef)];
			expr_6F[3].Hidden = true;
			expr_6F[4] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCBTinhThanh)];
			// DangKyKCBTinhThanh stays visible. Later in this method it gets the province value
			// list, dropdown validation and a width of 150.
			expr_6F[4].Hidden = false;
			// The assignment inside the argument stores the column in the array and passes that
			// same column to the formatter in one step.
			FormatProcess.FormatSoDinhDanh(expr_6F[5] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.SoDinhDanh)]);
			FormatProcess.FormatMobile(expr_6F[6] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DienThoai)]);
			FormatProcess.FormatTien(expr_6F[7] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.MucDongBHXHTN)]);
			var ugCol_NgayCap = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.NgayCap)];
			expr_6F[8] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.NoiCap)];
			// NoiCap, HoKhauTinhThanh, DiaChiTinhThanh and DangKyKCBTinhThanh each get their list
			// from CaseClass.VlstTinhsAll(). Whether they share one list object depends on that
			// helper.
			expr_6F[8].ValueList = CaseClass.VlstTinhsAll();
			expr_6F[9] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DanToc)];
			expr_6F[9].ValueList = CaseClass.VlstDantocAlls();
			expr_6F[10] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuocTich)];
			expr_6F[10].ValueList = CaseClass.DmQuocgiaAlls();
			// The gender column goes straight to the combo helper with argument 1 and is not kept
			// in the array.
			FormatProcess.CreateComboGioiTinh(ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.GioiTinh)], 1);
			expr_6F[11] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauTinhThanh)];
			expr_6F[11].ValueList = CaseClass.VlstTinhsAll();
			expr_6F[12] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiTinhThanh)];
			expr_6F[12].ValueList = CaseClass.VlstTinhsAll();
			expr_6F[13] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCBTinhThanh)];
			expr_6F[13].ValueList = CaseClass.VlstTinhsAll();
			// HoKhauTinhThanh gets three settings across these slots. DropDownValidate checks what
			// is entered against the value list, SuggestAppend both suggests and completes the
			// typed text, and Contains matches the typed text anywhere in an item.
			expr_6F[14] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauTinhThanh)];
			expr_6F[14].Style = ColumnStyle.DropDownValidate;
			expr_6F[15] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauTinhThanh)];
			expr_6F[15].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_6F[16] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauTinhThanh)];
			expr_6F[16].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// DiaChiTinhThanh gets the same three-part dropdown setup, finished in the next array.
			expr_6F[17] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiTinhThanh)];
			expr_6F[17].Style = ColumnStyle.DropDownValidate;
			UltraGridColumn[] expr_FFE = new UltraGridColumn[8];
			expr_FFE[0] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiTinhThanh)];
			expr_FFE[0].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_FFE[1] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiTinhThanh)];
			expr_FFE[1].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// Both QuanHuyen columns get the same dropdown, suggest-append and contains-filter
			// setup as the province columns.
			expr_FFE[2] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			expr_FFE[2].Style = ColumnStyle.DropDownValidate;
			expr_FFE[3] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			expr_FFE[3].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_FFE[4] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			expr_FFE[4].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			expr_FFE[5] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)];
			expr_FFE[5].Style = ColumnStyle.DropDownValidate;
			expr_FFE[6] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)];
			expr_FFE[6].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_FFE[7] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)];
			expr_FFE[7].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			UltraGridColumn[] expr_12AA = new UltraGridColumn[9];
			// Both ThonXom columns get the same dropdown setup. Their item lists are attached
			// further down.
			expr_12AA[0] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauThonXom)];
			expr_12AA[0].Style = ColumnStyle.DropDownValidate;
			expr_12AA[1] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauThonXom)];
			expr_12AA[1].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_12AA[2] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauThonXom)];
			expr_12AA[2].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			expr_12AA[3] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiThonXom)];
			expr_12AA[3].Style = ColumnStyle.DropDownValidate;
			expr_12AA[4] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiThonXom)];
			expr_12AA[4].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_12AA[5] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiThonXom)];
			expr_12AA[5].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			expr_12AA[6] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			// Both QuanHuyen columns get the full list from Vlstdm_huyenAlls. Nothing in this
			// method narrows it by the province chosen in the same row.
			expr_12AA[6].ValueList = CaseClass.Vlstdm_huyenAlls();
			expr_12AA[7] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			expr_12AA[7].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_12AA[8] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			expr_12AA[8].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			UltraGridColumn[] expr_15AC = new UltraGridColumn[8];
			expr_15AC[0] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)];
			expr_15AC[0].ValueList = CaseClass.Vlstdm_huyenAlls();
			ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// Both ThonXom columns likewise get the full list from Vlstdm_xaAlls, with no
			// filtering here by the chosen district.
			ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiThonXom)].ValueList = CaseClass.Vlstdm_xaAlls();
			expr_15AC[1] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauThonXom)];
			expr_15AC[1].ValueList = CaseClass.Vlstdm_xaAlls();
			// DangKyKCBTinhThanh and DangKyKCB get dropdown validation with suggest-append and
			// contains filtering.
			expr_15AC[2] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCBTinhThanh)];
			expr_15AC[2].Style = ColumnStyle.DropDownValidate;
			expr_15AC[3] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCBTinhThanh)];
			expr_15AC[3].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_15AC[4] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCBTinhThanh)];
			expr_15AC[4].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			expr_15AC[5] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCB)];
			expr_15AC[5].Style = ColumnStyle.DropDownValidate;
			expr_15AC[6] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCB)];
			expr_15AC[6].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_15AC[7] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCB)];
			expr_15AC[7].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			UltraGridColumn[] expr_17AC = new UltraGridColumn[9];
			// NoiCap, DanToc and QuocTich already got their value lists above. Here they get the
			// same dropdown, suggest and filter behaviour.
			expr_17AC[0] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.NoiCap)];
			expr_17AC[0].Style = ColumnStyle.DropDownValidate;
			expr_17AC[1] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.NoiCap)];
			expr_17AC[1].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_17AC[2] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.NoiCap)];
			expr_17AC[2].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			expr_17AC[3] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DanToc)];
			expr_17AC[3].Style = ColumnStyle.DropDownValidate;
			expr_17AC[4] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DanToc)];
			expr_17AC[4].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_17AC[5] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DanToc)];
			expr_17AC[5].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			expr_17AC[6] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuocTich)];
			expr_17AC[6].Style = ColumnStyle.DropDownValidate;
			expr_17AC[7] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuocTich)];
			expr_17AC[7].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			expr_17AC[8] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuocTich)];
			expr_17AC[8].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// Column headers in this band are drawn bold and centred.
			ultraGridBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
			ultraGridBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;
			// Fixed headers must be turned on at the layout level for the Header.Fixed setting
			// below to take effect. The Button indicator lets users pin or unpin columns from the
			// header themselves.
			e.Layout.UseFixedHeaders = true;
			ultraGridBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
			UltraGridColumn[] expr_18F0 = new UltraGridColumn[9];
			// QuyetDinhSo and QuyetDinhNgay are hidden again, the same as earlier. Both settings
			// give the same result.
			expr_18F0[0] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuyetDinhSo)];
			expr_18F0[0].Hidden = true;
			expr_18F0[1] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.QuyetDinhNgay)];
			expr_18F0[1].Hidden = true;
			// The column whose key is built at run time is pinned, so it stays in view while the
			// other columns scroll sideways.
			ultraGridBand.Columns[(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(970492))].Header.Fixed = true;
			// The same column gets its value list from the _nhansu field through the helper, with
			// false as the last argument.
			FormatProcess.GetValueListNhanSu(ultraGridBand.Columns[(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(970492))], _nhansu, false);
			// CharacterCasing makes typed text upper case and Case shows the cell text in upper
			// case. Both are set for this column and for HoTenTD.
			ultraGridBand.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(970492)].CharacterCasing = CharacterCasing.Upper;
			ultraGridBand.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(970492)].Case = Case.Upper;
			expr_18F0[2] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoTenTD)];
			expr_18F0[2].CharacterCasing = CharacterCasing.Upper;
			expr_18F0[3] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoTenTD)];
			expr_18F0[3].Case = Case.Upper;
			var ugCol_NgaySinh = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.NgaySinh)];
			// The five location-name columns are each set to a width of 150 so the longer names in
			// their lists fit.
			expr_18F0[4] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauTinhThanh)];
			expr_18F0[4].Width = 150;
			expr_18F0[5] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiTinhThanh)];
			expr_18F0[5].Width = 150;
			expr_18F0[6] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.HoKhauQuanHuyen)];
			expr_18F0[6].Width = 150;
			expr_18F0[7] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DiaChiQuanHuyen)];
			expr_18F0[7].Width = 150;
			expr_18F0[8] = ultraGridBand.Columns[this.mapName.NameProperty((hs_TK02TS_dt p) => p.DangKyKCBTinhThanh)];
			expr_18F0[8].Width = 150;
			// Runs after all per-column settings, so any grid-wide change FixGrid makes comes
			// after them.
			BaseClass.FixGrid((UltraGrid)sender, true, false);
		}

	}
}
