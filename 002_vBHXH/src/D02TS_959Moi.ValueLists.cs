/*
 * Loads the company's personnel records and attaches them to the grid's Ma_Nhansu column as an
 * auto-suggest dropdown. LocDuLieu fills the shared _lstNhanSus field from the personnel service,
 * and AddValueListNhanSu reads that field to build the combo. It also reads _lstNhanSuBenTang and
 * _lstNhanSuBenGiams, which decide which of its two branches runs. CreateValueList turns a
 * personnel list into a simple code-to-name value list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateDa;
using static vBHXH.Frm.DangNhap;
using Infragistics.Win;
using vBHXHSig;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Frm;
using System.ServiceModel;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        private void AddValueListNhanSu()
        {
            // Only the first band is configured, so the dropdown applies to the top-level rows.
            var band = ugDanhSach.DisplayLayout.Bands[0];
            // This branch needs a non-empty _lstNhanSus and both the increase and decrease lists
            // to be null. Any other case goes to the else branch, which still builds from
            // _lstNhanSus even if it is null or empty.
            if (_lstNhanSus != null && _lstNhanSuBenGiams == null && _lstNhanSuBenTang == null && _lstNhanSus.Count > 0)
            {
                var dictionary = new Dictionary<string, ItemCombo>
                {
                    { "Ma", new ItemCombo() { Hidden = false, Caption = "Mã nhân sự" } },
                    { "Ten", new ItemCombo() { Hidden = false, Caption = "Tên nhân sự" } },
                    { "Sohieuthe", new ItemCombo() { Hidden = false, Caption = "Số hiệu bảo hiểm" } }
                };
                // The dictionary sets the visible dropdown columns (code, name, insurance number)
                // and their captions.
                var customCombo = CaseClass.CreateComboValueList(this, _lstNhanSus, "Ten",
                    "Ma", dictionary);
                band.Columns["Ma_Nhansu"].ValueList = customCombo;
                // With SuggestAppend and Contains, typing part of an entry anywhere in the text
                // narrows the list and completes the match in the cell.
                band.Columns["Ma_Nhansu"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns["Ma_Nhansu"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                var dictionaryHoSoNhanSu = new Dictionary<string, ItemCombo>
                {
                    { "Ma", new ItemCombo() { Hidden = false, Caption = "Mã nhân sự" } },
                    { "Ten", new ItemCombo() { Hidden = false, Caption = "Tên nhân sự" } },
                    { "Sohieuthe", new ItemCombo() { Hidden = false, Caption = "Số hiệu bảo hiểm" } }
                };
                var customComboHoSoNhanSu = CaseClass.CreateComboValueList(this, _lstNhanSus, "Ten",
                    "Ma", dictionaryHoSoNhanSu);
                band.Columns["Ma_Nhansu"].ValueList = customComboHoSoNhanSu;
                band.Columns["Ma_Nhansu"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns["Ma_Nhansu"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                var customCombo = customComboHoSoNhanSu;
                var customComboBenDenTangs = CreateValueList(_lstNhanSuBenTang);
                var customComboBenDenGiams = CreateValueList(_lstNhanSuBenGiams);
                // Cell-level value lists override the column-level one for that cell, so each
                // qualifying row gets its own assignment.
                foreach (var row in ugDanhSach.Rows)
                {

                    // Only rows that IsColumnEdit accepts and that have a non-empty ClassType are
                    // touched. The cast on the next line needs ClassType to hold a D02TS959Enum
                    // value.
                    if (CheckEnumD02TS959.IsColumnEdit(row) && !string.IsNullOrEmpty(row.Cells["ClassType"].Value.ToString()))
                    {
                        switch ((D02TS959Enum)row.Cells["ClassType"].Value)
                        {
                            // Increase and decrease row types both receive the same combo. Any
                            // other ClassType keeps the column-level list.
                            case D02TS959Enum.TangLaoDong:
                            case D02TS959Enum.TangLaoDongMucDong:
                            case D02TS959Enum.TangLaoDongBHTN:
                            case D02TS959Enum.TangLaoDongBHYT:
                                row.Cells["Ma_Nhansu"].ValueList = customCombo;
                                break;
                            case D02TS959Enum.GiamLaoDong:
                            case D02TS959Enum.GiamLaoDongBHTN:
                            case D02TS959Enum.GiamLaoDongBHYT:
                            case D02TS959Enum.GiamLaoDongMucDong:
                                row.Cells["Ma_Nhansu"].ValueList = customCombo;
                                break;
                        }

                    }
                }
                band.Columns["Ma_Nhansu"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns["Ma_Nhansu"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        private void LocDuLieu()
        {

            try
            {
                // int.Parse throws on a non-numeric IdRef. The catch then shows the error, and
                // _lstNhanSus keeps its previous value because the personnel fetch never runs.
                var icKeKhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var hoSoNhanSu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                // A null result leaves _lstNhanSus unchanged rather than clearing it.
                if (hoSoNhanSu != null)
                {
                    _lstNhanSus = hoSoNhanSu.ToList();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false, "");
            }
        }
        /// <summary>
        /// Each record adds its Ma as the stored value and its Ten as the displayed text. A null
        /// list gives an empty ValueList, not null.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            var valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (var item in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(item.Ma, item.Ten);
                }
            }
            return valueList;
        }
    }
}
