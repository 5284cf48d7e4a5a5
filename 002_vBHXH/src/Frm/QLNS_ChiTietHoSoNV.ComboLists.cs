/*
 * Validates the address and lookup combos on the employee-detail form and cascades each parent
 * choice into its child lists. loadlistbyNameCbb picks a branch by comparing the combo's Name with
 * AppResource names. Province combos are checked against dmtinh and rebind their district combo
 * from dmhuyen. District combos are checked against dmhuyen and rebind wards from dmxa, and the
 * head-of-household ward loads villages from dm_thonService. Leaf combos only check that the value
 * exists and set or clear a highlight through _validateHigh. The whole method runs only while
 * StatusValueChanged is true and most branches reset it, so callers must set the flag before each
 * change they want handled.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using NPOI.HSSF.UserModel;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_ChiTietHoSoNV : FrmControl
    {
        /// <summary>
        /// Handles a changed value for one combo, where Value is the entered key as a string. A
        /// combo whose Name matches no branch is ignored, and StatusValueChanged then stays true
        /// for the next call.
        /// </summary>
        private void loadlistbyNameCbb(UltraCombo combo, string Value)
        {
            // This flag is the only guard. Because each branch sets it back to false, it stops the
            // same change from being handled again until a caller sets it once more.
            if (StatusValueChanged)
            {
                // Matching is by the control's Name string, so renaming a control or changing the
                // matching resource string makes its branch unreachable without any error.
                string name = combo.Name;
                if (name == AppResource.SearchCbbTinhKhaiSinh)
                {
                    // An empty value counts as a cleared selection: no error is shown and the
                    // dependent list is emptied, so the user cannot pick a district without a
                    // province.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        // The old highlight is removed before the new check, so an error from an
                        // earlier invalid value does not stay once a valid value is entered.
                        _validateHigh.HighlightDelete(combo);
                        // The value must equal a province's donvi_id exactly. Free text that is
                        // not a known id takes the error path.
                        if (dmtinh.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            // A fresh list of only the districts whose tinh_id equals Value is
                            // bound. For example, choosing province "01" leaves only districts
                            // with tinh_id "01".
                            CreateUltraCombo(
                                ucHuyenKS,
                                dmhuyen.Where(x => x.tinh_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            // An unknown province leaves the district combo with no rows, so
                            // districts from the previously chosen province cannot still be
                            // picked.
                            ucHuyenKS.DataSource = null;
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistCity);
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucHuyenKS.DataSource = null;
                    }
                    // Every province change resets both lower levels. The district keeps its newly
                    // bound list but loses its value, and the ward list is emptied because it
                    // depends on a district that is now unset.
                    _validateHigh.HighlightDelete(ucHuyenKS);
                    _validateHigh.HighlightDelete(ucXaKS);
                    ucHuyenKS.Value = null;
                    ucXaKS.Value = null;
                    ucXaKS.DataSource = null;
                    // The flag is reset on every path of this branch, valid, unknown or empty.
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbHuyenKhaiSinh)
                {
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        // A district is checked against all of dmhuyen, not only the districts of
                        // the selected province.
                        if (dmhuyen.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            // Wards are filtered on huyen_id, in the same way districts are
                            // filtered on tinh_id one level up.
                            CreateUltraCombo(
                                ucXaKS,
                                dmxa.Where(k => k.huyen_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistDistrict);
                            ucXaKS.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucXaKS.DataSource = null;
                    }
                    // Any district change clears the ward value and its highlight, even when the
                    // district is unchanged or invalid.
                    _validateHigh.HighlightDelete(ucXaKS);
                    ucXaKS.Value = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbPhuongXaKhaiSinh)
                {
                    // Birth ward is a leaf: it is only validated and loads no child list.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmxa.FirstOrDefault(z => z.donvi_id == Value) == null)
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistWard);
                        }
                        // Here the flag is reset only when Value is non-empty. An empty birth ward
                        // leaves StatusValueChanged true.
                        StatusValueChanged = false;
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                    }
                }
                else if (name == AppResource.CbbtinhHKQuan)
                {
                    // Household-registration province. It follows the birth-province pattern with
                    // the district combo ucHoKhauQuanHuyen and the ward combo ucHoKhauPhuongXa.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmtinh.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                ucHoKhauQuanHuyen,
                                dmhuyen.Where(x => x.tinh_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistCity);
                            ucHoKhauQuanHuyen.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucHoKhauQuanHuyen.DataSource = null;
                    }
                    // Lower household levels are reset on every path, so a ward from an earlier
                    // province cannot stay selected under a new one.
                    _validateHigh.HighlightDelete(ucHoKhauQuanHuyen);
                    _validateHigh.HighlightDelete(ucHoKhauPhuongXa);
                    ucHoKhauQuanHuyen.Value = null;
                    ucHoKhauPhuongXa.Value = null;
                    ucHoKhauPhuongXa.DataSource = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbQuanTinh)
                {
                    // Household-registration district. Its valid values bind wards from dmxa and
                    // unknown ids empty the ward list.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmhuyen.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                ucHoKhauPhuongXa,
                                dmxa.Where(k => k.huyen_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistDistrict);
                            ucHoKhauPhuongXa.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucHoKhauPhuongXa.DataSource = null;
                    }
                    _validateHigh.HighlightDelete(ucHoKhauPhuongXa);
                    ucHoKhauPhuongXa.Value = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbPhuongXaHK)
                {
                    // Household ward only gets an existence check against dmxa. The flag is reset
                    // whether or not Value is empty.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmxa.FirstOrDefault(z => z.donvi_id == Value) == null)
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistWard);
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                    }
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbTinhDiaChiHT)
                {
                    // Current-address province. It repeats the cascade for ucDiaChiQuanHuyen and
                    // ucDiaChiPhuongXa.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmtinh.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                ucDiaChiQuanHuyen,
                                dmhuyen.Where(x => x.tinh_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistCity);
                            ucDiaChiQuanHuyen.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucDiaChiQuanHuyen.DataSource = null;
                    }
                    // Both lower current-address levels lose value and highlight, and the ward
                    // list is emptied until a district is chosen again.
                    _validateHigh.HighlightDelete(ucDiaChiQuanHuyen);
                    _validateHigh.HighlightDelete(ucDiaChiPhuongXa);
                    ucDiaChiQuanHuyen.Value = null;
                    ucDiaChiPhuongXa.Value = null;
                    ucDiaChiPhuongXa.DataSource = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbQuanDiaChiHT)
                {
                    // Current-address district. It binds wards for a known district and empties
                    // them otherwise.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmhuyen.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                ucDiaChiPhuongXa,
                                dmxa.Where(k => k.huyen_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistDistrict);
                            ucDiaChiPhuongXa.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucDiaChiPhuongXa.DataSource = null;
                    }
                    _validateHigh.HighlightDelete(ucDiaChiPhuongXa);
                    ucDiaChiPhuongXa.Value = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbPhuognDiaChiHT)
                {
                    // Current-address ward is a leaf, validated against dmxa only.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmxa.FirstOrDefault(z => z.donvi_id == Value) == null)
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistWard);
                        }
                    }
                    else _validateHigh.HighlightDelete(combo);
                    StatusValueChanged = false;
                }
                else if (name == AppResource.SearchCbbbenhvien)
                {
                    // This province combo drives the hospital list instead of districts. Hospitals
                    // are keyed by COL_XML_ID and shown by name (CreateUltraCombo takes the shown
                    // member first), and are filtered on tinh_id like districts.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmtinh.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                ucNoiKhamChuaBenh,
                                dmbv.Where(c => c.tinh_id == Value).ToList(),
                                Constants.COL_DB_TEN_BENH_VIEN,
                                Constants.COL_XML_ID);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistCity);
                            ucNoiKhamChuaBenh.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        ucNoiKhamChuaBenh.DataSource = null;
                    }
                    // The hospital selection is cleared after any province change, so a hospital
                    // from another province cannot stay selected.
                    _validateHigh.HighlightDelete(ucNoiKhamChuaBenh);
                    ucNoiKhamChuaBenh.Value = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbMaBenhVien)
                {
                    // The hospital code is matched on maBV, not on donvi_id, and against every
                    // hospital in dmbv whatever province is selected.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmbv.FirstOrDefault((dm_benhvien z) => z.maBV == Value) == null)
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistedHospitalCode);
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                    }
                    StatusValueChanged = false;
                }
                else if (name == AppResource.cbbTinh_PhuongXa_ChuHo)
                {
                    // Head-of-household address has four levels, so a province change resets
                    // district, ward and village.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmtinh.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                cbbDiaChiHuyen_ChuHo,
                                dmhuyen.Where(x => x.tinh_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistCity);
                            cbbDiaChiHuyen_ChuHo.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        cbbDiaChiHuyen_ChuHo.DataSource = null;
                    }
                    _validateHigh.HighlightDelete(cbbDiaChiHuyen_ChuHo);
                    _validateHigh.HighlightDelete(cbbDiaChiXa_ChuHo);
                    cbbDiaChiHuyen_ChuHo.Value = null;
                    cbbDiaChiXa_ChuHo.Value = null;
                    cbbDiaChiXa_ChuHo.DataSource = null;
                    // The village is cleared too because its list is loaded per ward, and the ward
                    // was just reset.
                    cbbDiaChiThon_ChuHo.Value = null;
                    cbbDiaChiThon_ChuHo.DataSource = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.cbbPhuong_PhuongXa_ChuHo)
                {
                    // Head-of-household district. Besides the ward, it resets the village value
                    // and list, which belong to the old ward.
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (dmhuyen.FirstOrDefault(z => z.donvi_id == Value) != null)
                        {
                            CreateUltraCombo(
                                cbbDiaChiXa_ChuHo,
                                dmxa.Where(k => k.huyen_id == Value).ToList(),
                                Constants.COL_XML_DONVI_ID,
                                Constants.COL_XML_TEN);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistDistrict);
                            cbbDiaChiXa_ChuHo.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        cbbDiaChiXa_ChuHo.DataSource = null;
                    }
                    _validateHigh.HighlightDelete(cbbDiaChiXa_ChuHo);
                    cbbDiaChiXa_ChuHo.Value = null;
                    cbbDiaChiThon_ChuHo.Value = null;
                    cbbDiaChiThon_ChuHo.DataSource = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.cbbXa_PhuongXa_ChuHo)
                {
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        // A known ward triggers a service lookup of villages by the ward id,
                        // rather than filtering a preloaded list as the other levels do.
                        if (dmxa.FirstOrDefault((dm_xa z) => z.donvi_id == Value) != null)
                        {
                            dmthon = new List<dm_thon>();
                            // dmthon is replaced by the result of each lookup, so it always holds
                            // the villages of the last ward handled here.
                            dmthon = dm_thonService.SearchThon(Value);
                            // The old binding is removed before rebinding, so villages of a
                            // previous ward are not shown while the new list is built.
                            cbbDiaChiThon_ChuHo.DataSource = null;
                            // Villages flagged as deleted (Isdelete true) are left out. The rest
                            // are bound using the column names SearchCbbTenLable and
                            // SearchCbbCode.
                            CreateUltraCombo(cbbDiaChiThon_ChuHo, (from n in dmthon
                                                                   where n.Isdelete == false
                                                                   select n).ToList(), AppResource.SearchCbbTenLable, AppResource.SearchCbbCode);
                        }
                        else
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistWard);
                            cbbDiaChiThon_ChuHo.DataSource = null;
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                        cbbDiaChiThon_ChuHo.DataSource = null;
                    }
                    // The village value is cleared on every path, including a valid ward, so the
                    // user must choose a village again.
                    cbbDiaChiThon_ChuHo.Value = null;
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbChucVu)
                {
                    // The position id is numeric. TryParse leaves 0 for non-numeric text such as
                    // "abc", and the lookup then seeks ID 0 and flags the text unless such a
                    // position exists.
                    int.TryParse(Value, out int result4);
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        // Existence is checked in listchucvu by integer ID, so "007" parses to 7
                        // and matches ID 7.
                        if (listchucvu.FirstOrDefault(z => z.ID == result4) == null)
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistedChucVu);
                        }
                    }
                    else _validateHigh.HighlightDelete(combo);
                    StatusValueChanged = false;
                }
                else if (name == AppResource.CbbMaCongViec)
                {
                    // The job title is parsed the same way: non-numeric text becomes 0 before the
                    // chucdanh lookup.
                    int.TryParse(Value, out int result3);
                    if (!ConvertProcess.StrIsNullOrEmpty(Value))
                    {
                        _validateHigh.HighlightDelete(combo);
                        if (chucdanh.FirstOrDefault((ns_chucdanh z) => z.ID == result3) == null)
                        {
                            _validateHigh.HighlightSet(combo, AppResource.MsgErrorNotExistedNCongViec);
                        }
                    }
                    else
                    {
                        _validateHigh.HighlightDelete(combo);
                    }
                    StatusValueChanged = false;
                }
            }
        }
        /// <summary>
        /// Key filter for the phone text box.
        /// </summary>
        private void txtDienThoai_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace ('\b') get through, because setting Handled to true drops
            // the character. char.IsDigit also accepts Unicode decimal digits outside 0-9.
            e.Handled = !char.IsDigit(e.KeyChar) && !(e.KeyChar == '\b');
        }
    }
}
