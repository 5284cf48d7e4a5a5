/*
 * Sets up the dropdown editors of the ugDanhSach grid's first band once per control, guarded by
 * FirstLoad. Each column is found by the key that _mapName.NameProperty returns for a property
 * lambda. Most columns then get a value list from CaseClass, FormatProcess or the shared
 * _vlst_dmTinhAll, an edit style and autocomplete settings. Columns set to DropDownValidate check
 * typed text against their list, while DropDown columns also accept free text.
 */
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.Base;
using Infragistics.Win;


namespace vBHXH
{
    public partial class D02TS_TK01_595 : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Does nothing after the first call, so it can be invoked from any load path without
        /// stacking up repeated setup.
        /// </summary>
        private void InitCombobox()
        {
            if (this.FirstLoad)
            {
                // The flag is cleared before any column is touched, so if a lookup below throws,
                // later calls still skip setup and the remaining columns keep their default
                // editors.
                this.FirstLoad = false;
                // All configured columns live in band 0, the root band. Each key from NameProperty
                // must match a column key in this band's layout.
                UltraGridBand band = this.ugDanhSach.DisplayLayout.Bands[0];

                //Phương án
                FormatProcess.CreateComboPhuongAn(band.Columns[_mapName.NameProperty(p => p.PA)]);

                //Phương thức nhận
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].ValueList = Base.CaseClass.Vlstdm_PhuongThucD05_595(2);
                // DropDownValidate makes the cell check entered text against the value list
                // assigned just above.
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].Style = ColumnStyle.DropDownValidate;
                // SuggestAppend both filters the dropdown and completes the typed text with the
                // first match. The address, hospital and contract columns further down use plain
                // Suggest, which only filters.
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                // Contains matches typed text anywhere in an item, not only at its start.
                band.Columns[_mapName.NameProperty(p => p.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Mức hưởng
                band.Columns[_mapName.NameProperty(p => p.MucHuong)].ValueList = Base.CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty(p => p.MucHuong)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MucHuong)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.MucHuong)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //Chức vụ
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].Style = ColumnStyle.DropDown;
                // ChucVu gets a DropDown style and autocomplete but no value list here, so its
                // dropdown shows whatever list the column already carries. DropDown also lets the
                // user keep text that is not in any list.
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Nhóm chức vụ
                band.Columns[_mapName.NameProperty(p => p.NhomChucVu)].ValueList = Base.CaseClass.Vlstdm_NhomChucVu();
                // NhomChucVu has a list but uses DropDown rather than DropDownValidate, so values
                // outside the list are accepted.
                band.Columns[_mapName.NameProperty(p => p.NhomChucVu)].Style = ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(p => p.NhomChucVu)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.NhomChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                /********nhân khẩu*********/
                //Giới tính
                FormatProcess.CreateComboGioiTinh(band.Columns[_mapName.NameProperty(p => p.GioiTinh)], 1);
                //Hiện có thân nhân chết
                band.Columns[_mapName.NameProperty(p => p.CoGiamChet)].ValueList = Base.CaseClass.VlstCoGiamChet();
                //Mã vùng sống
                FormatProcess.GetValueListKVSinhSong(band.Columns[_mapName.NameProperty(p => p.MaVungSS)], true);
                //Mã vùng CCNS
                FormatProcess.GetValueListCCNS(band.Columns[_mapName.NameProperty(p => p.CCNS)], true);
                //Dân tộc
                band.Columns[_mapName.NameProperty(p => p.DanToc)].ValueList = Base.CaseClass.VlstDantocAlls();
                // Ethnicity, nationality and LTT area follow the same pattern as PhuongThuc:
                // validated against the list, with SuggestAppend and Contains filtering.
                band.Columns[_mapName.NameProperty(p => p.DanToc)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.DanToc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //Quốc tịch
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].ValueList = Base.CaseClass.DmQuocgiaAlls();
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //mã vùng LTT
                band.Columns[_mapName.NameProperty(p => p.MaVungLTT)].ValueList = Base.CaseClass.Vlstdm_vungLTTAlls();
                band.Columns[_mapName.NameProperty(p => p.MaVungLTT)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaVungLTT)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.MaVungLTT)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //Địa chỉ khai sinh
                //Tỉnh/Thành phố
                band.Columns[_mapName.NameProperty(p => p.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
                // _vlst_dmTinhAll is one list object assigned to four columns: MaTinh_KS,
                // MaTinh_NN, NoiCap_CMND and MaTinh_BV. Any change made to it shows up in all four
                // dropdowns.
                band.Columns[_mapName.NameProperty(p => p.MaTinh_KS)].Style = ColumnStyle.DropDownValidate;
                // Suggest filters the list while typing but does not fill in the rest of the text.
                band.Columns[_mapName.NameProperty(p => p.MaTinh_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Quận/Huyện

                band.Columns[_mapName.NameProperty(p => p.MaHuyen_KS)].ValueList = Base.CaseClass.Vlstdm_huyenAlls();
                // The district column gets the full district list from Vlstdm_huyenAlls. Nothing
                // here narrows it by the chosen province.
                band.Columns[_mapName.NameProperty(p => p.MaHuyen_KS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaHuyen_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Xã/Thị trấn

                band.Columns[_mapName.NameProperty(p => p.MaXa_KS)].ValueList = Base.CaseClass.Vlstdm_xaAlls();
                // The commune column likewise gets the full Vlstdm_xaAlls list, with no filtering
                // by district.
                band.Columns[_mapName.NameProperty(p => p.MaXa_KS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaXa_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Địa chỉ nơi sống hiện tại

                //Tỉnh/Thành phố
                band.Columns[_mapName.NameProperty(p => p.MaTinh_NN)].ValueList = _vlst_dmTinhAll;
                // The current-residence address repeats the birth-address setup, each level with
                // its own call to the same list source.
                band.Columns[_mapName.NameProperty(p => p.MaTinh_NN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaTinh_NN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaTinh_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Quận/Huyện

                band.Columns[_mapName.NameProperty(p => p.MaHuyen_NN)].ValueList = Base.CaseClass.Vlstdm_huyenAlls();
                // A separate Vlstdm_huyenAlls call is made for this column rather than reusing the
                // list given to MaHuyen_KS.
                band.Columns[_mapName.NameProperty(p => p.MaHuyen_NN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaHuyen_NN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaHuyen_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                //Xã/Thị trấn
                band.Columns[_mapName.NameProperty(p => p.MaXa_NN)].ValueList = Base.CaseClass.Vlstdm_xaAlls();
                band.Columns[_mapName.NameProperty(p => p.MaXa_NN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaXa_NN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaXa_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //Thông tin liên hệ
                //Nơi cấp CMND
                band.Columns[_mapName.NameProperty(p => p.NoiCap_CMND)].ValueList = _vlst_dmTinhAll;
                // The ID-card issuing place shares the province list but uses DropDown, so text
                // outside the list is accepted, unlike the other province columns.
                band.Columns[_mapName.NameProperty(p => p.NoiCap_CMND)].Style = ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(p => p.NoiCap_CMND)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.NoiCap_CMND)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                /**********Lao động***********/
                //Tỉnh bệnh viện khám
                band.Columns[_mapName.NameProperty(p => p.MaTinh_BV)].ValueList = _vlst_dmTinhAll;
                // The hospital's province is validated against the shared province list.
                band.Columns[_mapName.NameProperty(p => p.MaTinh_BV)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.MaTinh_BV)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.MaTinh_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //Bệnh viện khám 
                band.Columns[_mapName.NameProperty(p => p.Ma_BV)].ValueList = vBHXH.Base.CaseClass.GetVlstdm_benhvienAlls2(null);
                // Ma_BV takes its list from GetVlstdm_benhvienAlls2 called with null, and is
                // validated against it.
                band.Columns[_mapName.NameProperty(p => p.Ma_BV)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.Ma_BV)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.Ma_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                //Hợp đồng lao động
                band.Columns[_mapName.NameProperty(p => p.LoaiHDLD)].ValueList = vBHXH.Base.CaseClass.Vlstdm_LoaiHDLD();
                // The labour-contract type gets the same validated, Suggest and Contains setup as
                // the other code columns.
                band.Columns[_mapName.NameProperty(p => p.LoaiHDLD)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.LoaiHDLD)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(p => p.LoaiHDLD)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;


            }
        }
    }
}
