/*
 * Sets up band 0 of the D07TS grid when it raises InitializeLayout. It hides twelve columns, caps
 * text lengths, widens long text columns and binds lookup columns to value lists with drop-down
 * styles and contains-style auto-suggest. Lists come from the field _vlst_dmTinhAll (shared by
 * five columns), from _lstNhanSu, from CaseClass and from helpers in FormatProcess. Most column
 * keys come from _mapName.NameProperty over hs_D07TS_595 properties and a few are literals, so
 * every key used must match a column bound to band 0.
 */
using System.Runtime.CompilerServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
namespace vBHXH.FrmUserControl
{
	public partial class D07TS_595 : FunctionControlHasGrid
	{

		/// <summary>
		/// Handles InitializeLayout using e.Layout.Bands[0] only, so any child bands keep their
		/// defaults. The work runs in groups: visibility, MaxLength, Width, value lists and edit
		/// styles, band-wide header options, the FixGrid call, and last the TuThangNam mask
		/// settings. A column set twice ends with the value assigned last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void uG_D07TS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			UltraGridBand band = e.Layout.Bands[0];
			// FlagDieuChinh, and MaNV and TuThangNam further down, are looked up by literal key
			// rather than through _mapName. Renaming those properties will not update these lines.
			// Hiding only affects display: the columns stay in the bound data.
			band.Columns["FlagDieuChinh"].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.ID_TK01)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaNV)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.HoTen_ChuHo)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.SoGiayTo)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.LoaiGiayTo)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DienThoai)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaThon)].Hidden = true;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, bool?>(c => c.DaCoPhuLuc)].Hidden = true;
			// MaxLength caps how many characters the cell editor accepts. For example, HoSoKemTheo
			// stops taking input at the 500th character.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.HoSoKemTheo)].MaxLength = 500;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.GhiChu)].MaxLength = 500;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.PhongBan)].MaxLength = 255;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHo_GiaDinh)].MaxLength = 20;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.HoTen)].MaxLength = 100;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DiaChi_NN)].MaxLength = 500;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DiaChi_KS)].MaxLength = 500;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DiaChi_HK)].MaxLength = 500;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.Ten_ChaMe_GiamHo)].MaxLength = 100;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaSoBHXH)].MaxLength = 10;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.SoGiayTo)].MaxLength = 50;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DienThoaiLH)].MaxLength = 20;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.CMND)].MaxLength = 20;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.NoiDung_ThayDoi)].MaxLength = 500;
			// The six columns widened to 250 here are the ones capped at 500 characters above, so
			// long text shows without constant resizing.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.GhiChu)].Width = 250;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DiaChi_HK)].Width = 250;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DiaChi_KS)].Width = 250;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DiaChi_NN)].Width = 250;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.NoiDung_ThayDoi)].Width = 250;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.HoSoKemTheo)].Width = 250;
			FormatProcess.GetValueListCCNS(band.Columns[_mapName.NameProperty(c => c.CCNS)], true);
			// The lengths passed here, 10 for MaSoBHXH and 20 for DienThoaiLH, equal the MaxLength
			// each column got above. Change both together to keep them in step.
			FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaSoBHXH)], 10);
			FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DienThoaiLH)], 20);
			FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MucDong)]);
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.CCNS)].Width = 100;
			FormatProcess.GetValueListGioiTinh(band.Columns[_mapName.NameProperty(c => c.GioiTinh)], true);
			// DropDownValidate makes the cell accept only entries from its value list. DanToc uses
			// SuggestAppend, which fills in the rest of the first match inline. The other lookup
			// columns use Suggest, which only shows the list. Contains filtering matches typed
			// text anywhere in an entry, not just at its start.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DanToc)].ValueList = CaseClass.VlstDantocAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DanToc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DanToc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.QuocTich)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.QuocTich)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// _vlst_dmTinhAll is one instance assigned to MaTinh_KS, MaTinh_NN, NoiCap_CMND,
			// MaTinh_HK and MaTinh_BV. Any change to its items shows in all five columns.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// The _KS, _NN and _HK groups each call Vlstdm_huyenAlls and Vlstdm_xaAlls again
			// rather than reusing a stored list, unlike the shared _vlst_dmTinhAll.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_KS)].ValueList = CaseClass.Vlstdm_huyenAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_KS)].ValueList = CaseClass.Vlstdm_xaAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_NN)].ValueList = _vlst_dmTinhAll;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_NN)].ValueList = CaseClass.Vlstdm_huyenAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_NN)].ValueList = CaseClass.Vlstdm_xaAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.NoiCap_CMND)].ValueList = _vlst_dmTinhAll;
			// NoiCap_CMND uses plain DropDown, not DropDownValidate. Text that is not in
			// _vlst_dmTinhAll can be typed and kept, while the list still offers suggestions.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.NoiCap_CMND)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.NoiCap_CMND)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.NoiCap_CMND)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_HK)].ValueList = _vlst_dmTinhAll;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_HK)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_HK)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_HK)].ValueList = CaseClass.Vlstdm_huyenAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_HK)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_HK)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaHuyen_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_HK)].ValueList = CaseClass.Vlstdm_xaAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_HK)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_HK)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaXa_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_BV)].ValueList = _vlst_dmTinhAll;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.MaTinh_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// Ma_BV takes its list from Vlstdm_benhvienAlls and has the same validate-and-suggest
			// settings as the other lookup columns.
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.Ma_BV)].ValueList = CaseClass.Vlstdm_benhvienAlls();
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.Ma_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.Ma_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.Ma_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// The style, auto-complete and filter settings below come after this helper call. If
			// the helper sets any of them on PhuongThuc, these lines override it.
			FormatProcess.GetValueListPhuongthucTK1_959(band.Columns[_mapName.NameProperty(c => c.PhuongThuc)], true);
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.PhuongThuc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.PhuongThuc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			band.Columns[_mapName.NameProperty<hs_D07TS_595, string>(c => c.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			// Header settings go on band.Override, so they apply to every column header in band 0
			// rather than to single columns.
			band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
			FormatProcess.GetValueListNhanSu(band.Columns["MaNV"], _lstNhanSu, false);
			band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
			// UseFixedHeaders with the Button indicator puts a pin button on each header, so the
			// user can fix columns in place while scrolling sideways.
			e.Layout.UseFixedHeaders = true;
			band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
			// The cast throws InvalidCastException if the sender is not an UltraGrid. FixGrid runs
			// after all column settings above.
			BaseClass.FixGrid((UltraGrid)sender, true, false);
			// These lines go through the uG_D07TS field instead of the event's band. They
			// configure that grid's band 0 whichever grid raised the event.
			uG_D07TS.DisplayLayout.Bands[0].Columns["TuThangNam"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.MaskedInput;
			uG_D07TS.DisplayLayout.Bands[0].Columns["TuThangNam"].CellAppearance.TextHAlign = HAlign.Center;
			uG_D07TS.DisplayLayout.Bands[0].Columns["TuThangNam"].CellAppearance.TextVAlign = VAlign.Middle;
			// New rows start with the literal text "__/____" in TuThangNam: two underscores, a
			// slash, then four underscores.
			uG_D07TS.DisplayLayout.Bands[0].Columns["TuThangNam"].DefaultCellValue = "__/____";
		}
	}
}
