/*
 * Sets up the first band of the ugDanhSach grid so that its cells are edited through formatting
 * helpers and picker lists instead of free text. Each column is looked up by the name that
 * _mapName.NameProperty returns for a property selector, so the grid's column keys must match
 * those property names. Columns holding codes get a value list plus the same three settings:
 * validated drop-down style, auto-suggest, and matching on any substring. The three province
 * columns all share the field _vlst_dmTinhAll, so that list has to be filled before InitCombobox
 * runs; the other lists come from CaseClass calls made here.
 */
using System.Windows.Forms; 
using System.Xml.Serialization; 
using vBHXH.Base; 
using vBHXH.Utils; 
using nhibernateCor.Domain; 
using nhibernateHlp; 

namespace vBHXH.FrmUserControl 
{ 
	public partial class TK01_TS_595 : FunctionControlHasGrid 
	{

        #region -------------------------------KHỞI TẠO FORM------------------------

        /// <summary>
        /// Khởi tạo grid detail
        /// </summary>
        private void InitCombobox()
        {
            // Band 0 is the top-level band, so the grid's layout must already hold its columns
            // when this runs; every later step goes through this reference.
            var bands = ugDanhSach.DisplayLayout.Bands[0];

            // The formatting helpers are passed the column itself plus an argument, and their
            // effect on the column is left to FormatProcess.
            FormatProcess.GetValueListCCNS(bands.Columns[_mapName.NameProperty(o => o.CCNS)], true);
            FormatProcess.FormatChiNhapSo(bands.Columns[_mapName.NameProperty(o => o.MaSoBHXH)], 10);
            FormatProcess.FormatChiNhapSo(bands.Columns[_mapName.NameProperty(o => o.DienThoaiLH)], 20);
            FormatProcess.FormatTienSoNguyen(bands.Columns[_mapName.NameProperty(o => o.MucDong)], 18);

            // The width is set directly on the column after the CCNS helper has been applied to
            // it.
            bands.Columns[_mapName.NameProperty(o => o.CCNS)].Width = 100;
            // Gender gets its combo from a shared helper rather than from a CaseClass value list
            // like the columns below.
            FormatProcess.CreateComboGioiTinh(bands.Columns[_mapName.NameProperty(o => o.GioiTinh)], 1);


            // The ethnicity list is attached before Style is set, so the validating drop-down
            // below has entries to check against.
            bands.Columns[_mapName.NameProperty(o => o.DanToc)].ValueList = CaseClass.VlstDantocAlls();

            // DropDownValidate is the Infragistics style that checks typed text against the
            // column's value list rather than storing any free text.
            bands.Columns[_mapName.NameProperty(o => o.DanToc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            // Ethnicity is the only column here set to SuggestAppend, which also fills in the rest
            // of the matching entry; the other code columns use Suggest, which only shows the
            // list.
            bands.Columns[_mapName.NameProperty(o => o.DanToc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            // Contains filtering offers entries that match the typed text anywhere, not only at
            // the start.
            bands.Columns[_mapName.NameProperty(o => o.DanToc)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

            bands.Columns[_mapName.NameProperty(o => o.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();

            bands.Columns[_mapName.NameProperty(o => o.QuocTich)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.QuocTich)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.QuocTich)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;


            // The _KS province, district and commune columns repeat the same four settings;
            // province reuses the shared field, while district and commune each call CaseClass.
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_KS)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            // Vlstdm_huyenAlls is called again for the _NN district column, once for each column
            // that needs it.
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].ValueList = CaseClass.Vlstdm_huyenAlls();
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_KS)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            bands.Columns[_mapName.NameProperty(o => o.MaXa_KS)].ValueList = CaseClass.Vlstdm_xaAlls();
            bands.Columns[_mapName.NameProperty(o => o.MaXa_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaXa_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaXa_KS)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

            //Tỉnh nơi ĐKHKTT
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_NN)].ValueList = _vlst_dmTinhAll;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_NN)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

            // District and commune for this address group are set up the same way as the _KS group
            // above.
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_NN)].ValueList = CaseClass.Vlstdm_huyenAlls();
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaHuyen_NN)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

            bands.Columns[_mapName.NameProperty(o => o.MaXa_NN)].ValueList = CaseClass.Vlstdm_xaAlls();
            bands.Columns[_mapName.NameProperty(o => o.MaXa_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaXa_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaXa_NN)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;


            // The _BV province column also gets _vlst_dmTinhAll, making three columns that hold
            // that same list.
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_BV)].ValueList = _vlst_dmTinhAll;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.MaTinh_BV)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            // The hospital list is requested with a null argument.
            bands.Columns[_mapName.NameProperty(o => o.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(null);
            bands.Columns[_mapName.NameProperty(o => o.Ma_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.Ma_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.Ma_BV)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            
            // The list for PhuongThuc comes from Vlstdm_PhuongThucD05_595 called with the argument
            // 2; the other three settings match the code columns above.
            bands.Columns[_mapName.NameProperty(o => o.PhuongThuc)].ValueList = CaseClass.Vlstdm_PhuongThucD05_595(2);
            bands.Columns[_mapName.NameProperty(o => o.PhuongThuc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            bands.Columns[_mapName.NameProperty(o => o.PhuongThuc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            bands.Columns[_mapName.NameProperty(o => o.PhuongThuc)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
        }

        #endregion
    }
}
