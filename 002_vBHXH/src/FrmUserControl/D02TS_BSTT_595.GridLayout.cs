/*
 * Sets up the first band of the grid when its layout initializes. The Id column is hidden, and
 * each code column is bound to a lookup value list with its own edit style and auto-suggest
 * settings. Headers are then bolded, centred and made fixable. Every column key is resolved
 * through _mapName.NameProperty from a property selector, so the grid keys follow the mapped
 * property names rather than hard-coded strings. The handler ends by passing the sender grid to
 * BaseClass.FixGrid, so the sender has to be an UltraGrid.
 */
#region

using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate;
using vBHXH.Base;
using vBHXH.Utils;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

#endregion

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = e.Layout.Bands[0];
            // Hiding the column leaves Id in the band, so each row still carries its identifier
            // while the user cannot see or edit it.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.Id)].Hidden = true;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.CCNS)]
                .GetValueListCCNS(true);
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaSoBHXH)]
                .FormatChiNhapSo(10);
            ultraGridBand.Columns[_mapName.NameProperty(o => o.SDT)]
                .FormatChiNhapSo(20);
            ultraGridBand.Columns[_mapName.NameProperty(o => o.GioiTinh)]
                .GetValueListGioiTinh(true);
            /////chuc vu
            var chucvus = _chucvuSrv.GetAll();
            // DistinctBy keeps the first record for each Ma, giving one list entry per code. For
            // example, two positions that both have code Ma "GD" yield a single dropdown item.
            var valueListChucvu = CaseClass.CreateValueList(chucvus.DistinctBy(o => o.Ma).ToList());
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].ValueList = valueListChucvu;
            // Plain DropDown lets the user type a position that is not in the list, whereas the
            // ethnicity, country and location columns below use DropDownValidate, which checks
            // typed text against their lists.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].Style = ColumnStyle.DropDown;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            /////DanToc
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].Style = ColumnStyle.DropDownValidate;
            // SuggestAppend completes the typed text with the first match, while the columns from
            // country onward use Suggest, which only opens the filtered list. With the Contains
            // filter, typing "an" matches any entry containing "an" anywhere in its text.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            /////QuocGia
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocGia)].ValueList = CaseClass.DmQuocgiaAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocGia)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocGia)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocGia)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            //////Ma tinh hien tai
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            //////Ma huyen hien tai
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].ValueList = CaseClass.Vlstdm_huyenAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            /////Ma Xa
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_KS)].ValueList = CaseClass.Vlstdm_xaAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_KS)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            /////QueQuan
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_HS)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_HS)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_HS)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaTinh_HS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            //////Huyen
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_HS)].ValueList = CaseClass.Vlstdm_huyenAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_HS)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_HS)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaHuyen_HS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            /////Xa
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_HS)].ValueList = CaseClass.Vlstdm_xaAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_HS)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_HS)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaXa_HS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            // The colMaDKPhi column gets its value list from FormatProcess built over _nhansu, so
            // that list reflects whatever _nhansu holds at the moment the layout initializes.
            FormatProcess.GetValueListNhanSu(ultraGridBand.Columns[colMaDKPhi], _nhansu, false);

            ultraGridBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            // Enabling fixed headers together with the Button indicator puts a pin button on each
            // header, which lets users lock columns in place while they scroll horizontally.
            e.Layout.UseFixedHeaders = true;
            ultraGridBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // The cast throws if the handler is ever attached to a control that is not an
            // UltraGrid.
            BaseClass.FixGrid((UltraGrid)sender, true, false); //cố định grid
        }
    }
}
