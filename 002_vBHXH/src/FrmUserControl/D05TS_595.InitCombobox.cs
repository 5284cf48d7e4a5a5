/*
 * Sets up the editors of the first grid band's columns as validated drop-down pickers, each bound
 * to a value list of allowed codes. It runs only on the first call: the FirstLoad flag shared with
 * the rest of the control ends later calls at once. Each column key comes from
 * _mapName.NameProperty over a lambda on a hs_D05TS_595_dt property, so the key follows that
 * mapping and is not a hard-coded string. The columns get a value list, the DropDownValidate
 * style, an auto-complete mode and a Contains filter, except the GioiTinh and CCNS columns, which
 * are handed to FormatProcess helpers.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own frame and shows by name in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitCombobox()
        {
            // The guard makes the method idempotent: a second call, for example on a reload,
            // returns without attaching value lists again.
            if (!FirstLoad)
                return;
            // The flag is cleared before any column is touched. If a lookup below throws partway
            // through, later calls still return early, and the remaining columns stay unconfigured
            // until the flag is set true again elsewhere.
            FirstLoad = false;
            // Only band 0 is configured, so the columns named below must exist in that top-level
            // band.
            var band = ugDanhSach.DisplayLayout.Bands[0];
            // Every statement evaluates NameProperty again, so each column key is resolved four
            // times. Each is an independent lookup, so changing one property's mapping changes all
            // four statements for that column together.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_KS)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_KS)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // District columns share the one complete _vlst_dmHuyenAll list. Nothing here narrows
            // a district or commune list by the province picked in the same row.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_KS)].ValueList = _vlst_dmHuyenAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_KS)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_KS)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_KS)].ValueList = _vlst_dmXaAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_KS)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_KS)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // The _DangSS group repeats the province, district and commune setup of the _KS group
            // and reuses the same three shared list instances, so a change to one of those lists
            // shows in both groups.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_DangSS)].ValueList = _vlst_dmTinhAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_DangSS)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_DangSS)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_DangSS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_DangSS)].ValueList = _vlst_dmHuyenAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_DangSS)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_DangSS)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_DangSS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_DangSS)].ValueList = _vlst_dmXaAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_DangSS)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_DangSS)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_DangSS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // MaTinh_BV also draws on the province list, and Ma_BV below gets its own list.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_BV)].ValueList = _vlst_dmTinhAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_BV)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_BV)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // This hospital list is built by a call each time the method runs with FirstLoad set,
            // unlike the address columns, which reuse fields already built on the control. The
            // null argument is passed through as is.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(null);
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Ma_BV)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Ma_BV)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Ma_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // With AutoSuggestFilterMode.Contains, typing "12" suggests any entry whose text
            // contains "12" anywhere, not only entries that start with it.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PA)].ValueList = CaseClass.Vlstdm_phuongan_bhxhtnAlls();
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PA)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PA)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // Phuongthuc and PhuongThucTK1 draw on the same CaseClass method with arguments 1 and
            // 2, so the two columns can hold different entry sets.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Phuongthuc)].ValueList = CaseClass.Vlstdm_PhuongThucD05_595(1);
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Phuongthuc)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Phuongthuc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.Phuongthuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PhuongThucTK1)].ValueList = CaseClass.Vlstdm_PhuongThucD05_595(2);
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PhuongThucTK1)].Style = ColumnStyle.DropDownValidate;
            // PhuongThucTK1 alone uses Suggest instead of SuggestAppend. It shows the matching
            // list but does not fill the rest of the first match into the cell as the user types.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PhuongThucTK1)].AutoCompleteMode = AutoCompleteMode.Suggest;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.PhuongThucTK1)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // Gender and the CCNS column are set up by shared FormatProcess helpers, so their
            // style and auto-complete settings come from those helpers and not from this method.
            FormatProcess.CreateComboGioiTinh(band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.GioiTinh)], 1);
            FormatProcess.GetValueListCCNS(band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.CCNS)], true);
            // The explicit casts to IValueList on QuocTich and DanToc mean that if the returned
            // object does not implement that interface, the cast throws InvalidCastException at
            // runtime, after FirstLoad is already false.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.QuocTich)].ValueList = (IValueList)CaseClass.DmQuocgiaAlls();
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.QuocTich)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.QuocTich)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.DanToc)].ValueList = (IValueList)CaseClass.VlstDantocAlls();
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.DanToc)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.DanToc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // The _NN address group is the third reuse of the shared province, district and
            // commune lists, wired the same way as the _KS and _DangSS groups.
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_NN)].ValueList = _vlst_dmTinhAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_NN)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_NN)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaTinh_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_NN)].ValueList = _vlst_dmHuyenAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_NN)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_NN)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaHuyen_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_NN)].ValueList = _vlst_dmXaAll;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_NN)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_NN)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty((hs_D05TS_595_dt a) => a.MaXa_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }
    }
}
