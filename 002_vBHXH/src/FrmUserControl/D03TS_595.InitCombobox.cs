/*
 * Binds lookup lists to the columns of the first band of ugDanhSach so that code columns become
 * validated dropdowns, and does this once per control instance. InitCombobox finds each column by
 * a key that _mapName.NameProperty produces from a property lambda. It then either assigns a value
 * list plus the same three editing settings, or passes the column to a helper call. The province,
 * district and commune lists come from the shared fields _vlst_dmTinhAll, _vlst_dmHuyenAll and
 * _vlst_dmXaAll, which several columns reuse. The other lists are built by CaseClass calls at that
 * moment. Those fields must be filled before the first call, because later calls return at once.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        #region khởi tạo value list
        /// <summary>
        /// Can be called many times, but only the call made while FirstLoad is true configures the
        /// columns; every later call does nothing.
        /// </summary>
        private void InitCombobox()
        {
            // Once FirstLoad is false, every call ends here, so lists assigned to the shared
            // fields afterwards never reach the columns.
            if (FirstLoad == false) return;
            // The flag is cleared before any column is touched, so if a step below throws, the
            // columns after it stay unconfigured and no later call retries them.
            FirstLoad = false;
            #region init column

            // Only band 0 is configured; any child band shown in the MultiBand view keeps its
            // columns as they are.
            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            // Columns are looked up by key, so every property named in the lambdas below must
            // match a column key in band 0.
            ColumnsCollection colsInBand = band.Columns;

            // Whatever _vlst_dmTinhAll holds at this first call is the list the column keeps; the
            // assignment is never repeated.
            colsInBand[_mapName.NameProperty(p => p.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
            // DropDownValidate checks typed text against the list, and Suggest with the Contains
            // filter offers every entry that contains the typed text anywhere, so letters from the
            // middle of a name still find it.
            colsInBand[_mapName.NameProperty(p => p.MaTinh_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MucHuongBHYT)].ValueList = _vlst_MucHuongBHYTAll;
            colsInBand[_mapName.NameProperty(p => p.MucHuongBHYT)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MucHuongBHYT)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MucHuongBHYT)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // The district and commune columns of the KS, NN and DangSS groups share the same list
            // objects, so a change to one of these lists affects all of those columns together.
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_KS)].ValueList = _vlst_dmHuyenAll;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MaXa_KS)].ValueList = _vlst_dmXaAll;
            colsInBand[_mapName.NameProperty(p => p.MaXa_KS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaXa_KS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // The BV province column reuses the province list that the KS, NN and DangSS province
            // columns also use.
            colsInBand[_mapName.NameProperty(p => p.MaTinh_BV)].ValueList = _vlst_dmTinhAll;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // Unlike the shared address lists, the hospital list is built by a fresh CaseClass
            // call here, and this happens on the first run only.
            colsInBand[_mapName.NameProperty(p => p.Ma_BV)].ValueList = vBHXH.Base.CaseClass.GetVlstdm_benhvienAlls2(null);
            colsInBand[_mapName.NameProperty(p => p.Ma_BV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.Ma_BV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.Ma_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // MaVungSS, GioiTinh and CCNS are handed to helper calls instead of getting the four
            // settings, so their style and autocomplete behaviour is whatever those helpers apply.
            colsInBand[_mapName.NameProperty(p => p.MaVungSS)].GetValueListKVSinhSong(true);
            colsInBand[_mapName.NameProperty(p => p.PA)].ValueList = vBHXH.Base.CaseClass.Vlstdm_phuonganBHYT();
            colsInBand[_mapName.NameProperty(p => p.PA)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.PA)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.PA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.PhuongThuc)].ValueList = vBHXH.Base.CaseClass.Vlstdm_PhuongThucD05_595(2);
            colsInBand[_mapName.NameProperty(p => p.PhuongThuc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.PhuongThuc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.GioiTinh)].CreateComboGioiTinh(1);
            colsInBand[_mapName.NameProperty(p => p.CCNS)].GetValueListCCNS(true);
            // QuocTich and DanToc follow the four-setting pattern, with lists built by CaseClass
            // at this point rather than taken from fields.
            colsInBand[_mapName.NameProperty(p => p.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();
            colsInBand[_mapName.NameProperty(p => p.QuocTich)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.QuocTich)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            colsInBand[_mapName.NameProperty(p => p.DanToc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.DanToc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // The NN group repeats the KS group's pairing of province, district and commune
            // columns with the shared lists; the DangSS group below does the same.
            colsInBand[_mapName.NameProperty(p => p.MaTinh_NN)].ValueList = _vlst_dmTinhAll;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_NN)].ValueList = _vlst_dmHuyenAll;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MaXa_NN)].ValueList = _vlst_dmXaAll;
            colsInBand[_mapName.NameProperty(p => p.MaXa_NN)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaXa_NN)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaXa_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_DangSS)].ValueList = _vlst_dmTinhAll;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_DangSS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_DangSS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaTinh_DangSS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_DangSS)].ValueList = _vlst_dmHuyenAll;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_DangSS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_DangSS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaHuyen_DangSS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            colsInBand[_mapName.NameProperty(p => p.MaXa_DangSS)].ValueList = _vlst_dmXaAll;
            colsInBand[_mapName.NameProperty(p => p.MaXa_DangSS)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            colsInBand[_mapName.NameProperty(p => p.MaXa_DangSS)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            colsInBand[_mapName.NameProperty(p => p.MaXa_DangSS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // CoGiamChet gets only a value list; its Style, AutoCompleteMode and
            // AutoSuggestFilterMode keep whatever the grid already has, unlike the columns above.
            colsInBand[_mapName.NameProperty(p => p.CoGiamChet)].ValueList = vBHXH.Base.CaseClass.VlstCoGiamChet();
            #endregion
        }
        #endregion
    }

}
