/*
 * Handles the input events of a form that has address combos, a staff-name combo, three data grids
 * and menu buttons. When a combo loses focus while StatusValueChanged is set, loadlistbyNameCbb
 * checks its value against the loaded province, district and commune lists, marks unknown values,
 * and rebuilds the next combo down. The change and leave flags make Controll_Leave fill the
 * employee's fields from _lstNhanSu once per edit. KiemTraRong marks missing required cells row by
 * row. Every value-change handler clears issaved, so later code can tell the form has unsaved
 * edits.
 */
using System;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Utils;
using System.Data;
using System.ServiceModel;
using System.Linq;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using qualaza;
using Infragistics.Win.UltraWinTabControl;
using sdenum;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json;
using nhibernateCor.IService;
using vBHXH.Base;

namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public partial class M05A_HSB : FunctionControlHasGrid
    {
        /// <summary>
        /// Runs only while StatusValueChanged is set and, in most branches, clears it, so one edit
        /// is checked once. An unknown code gets a warning highlight. The child combo loses its
        /// data source and its value, so a district from an old province can't survive a province
        /// change.
        /// </summary>
        private void loadlistbyNameCbb(UltraCombo combo, string Value)
        {

            Control control = combo;
            if (StatusValueChanged)
            {
                switch (combo.Name)
                {
                    case "cbbTinh":
                        if (!Value.StrIsNullOrEmpty())
                        {
                            _validateHighlight.HighlightDelete(control);
                            // A province code found in dmtinh binds cbbHuyen to just that
                            // province's districts, for example only rows whose ma_tinh equals the
                            // typed code.
                            if (dmtinh.FirstOrDefault(p => p.ma_tinh == Value) != null)
                            {
                                CreateUltraCombo(cbbHuyen, dmhuyen.Where(p => p.ma_tinh == Value).ToList(), "ten_huyen", "ma_huyen");
                            }
                            else
                            {
                                cbbHuyen.DataSource = null;
                                this._validateHighlight.HighlightSet(control, AlertResource.Waring_CbbItemDoNotExist);
                            }
                        }
                        else
                        {
                            _validateHighlight.HighlightDelete(control);
                            cbbHuyen.DataSource = null;
                        }
                        // Child highlights and values are cleared in every outcome, empty, valid
                        // or unknown, because they no longer match the new parent.
                        this._validateHighlight.HighlightDelete(this.cbbHuyen);
                        this._validateHighlight.HighlightDelete(this.cbbXa);
                        cbbHuyen.Value = null;
                        cbbXa.Value = null;
                        StatusValueChanged = false;
                        break;
                    case "cbbNganHang":
                        if (!Value.StrIsNullOrEmpty())
                        {
                            _validateHighlight.HighlightDelete(control);
                            // The value is looked up among province codes, and the bank list is
                            // filtered by that same code.
                            if (dmtinh.FirstOrDefault(p => p.ma_tinh == Value) != null)
                            {
                                CreateUltraCombo(cbbNganHang, dmnh.Where(p => p.Ma_Tinh == Value).ToList(), "ten_nganhang", "ma_nganhang");
                            }
                            else
                            {
                                cbbNganHang.DataSource = null;
                                this._validateHighlight.HighlightSet(control, AlertResource.Waring_CbbItemDoNotExist);
                            }
                        }
                        else
                        {
                            _validateHighlight.HighlightDelete(control);
                            cbbNganHang.DataSource = null;
                        }
                        this._validateHighlight.HighlightDelete(this.cbbNganHang);
                        cbbNganHang.Value = null;
                        StatusValueChanged = false;
                        break;
                    case "cbbHuyen":
                        if (!Value.StrIsNullOrEmpty())
                        {
                            _validateHighlight.HighlightDelete(control);
                            // Same pattern one level down: a known district code limits cbbXa to
                            // that district's communes.
                            if (dmhuyen.FirstOrDefault(p => p.ma_huyen == Value) != null)
                            {
                                CreateUltraCombo(cbbXa, dmxa.Where(p => p.ma_huyen == Value).ToList(), "ten_xa", "ma_xa");
                            }
                            else
                            {
                                this._validateHighlight.HighlightSet(control, AlertResource.Waring_CbbItemDoNotExist);
                                cbbXa.DataSource = null;
                            }
                        }
                        else
                        {
                            _validateHighlight.HighlightDelete(control);
                            cbbXa.DataSource = null;
                        }
                        this._validateHighlight.HighlightDelete(this.cbbXa);
                        cbbXa.Value = null;
                        StatusValueChanged = false;
                        break;
                    // The commune is the last level, so it has no child to rebuild and only its
                    // own value is checked.
                    case "cbbXa":
                        if (!Value.StrIsNullOrEmpty())
                        {
                            this._validateHighlight.HighlightDelete(control);
                            if (dmxa.FirstOrDefault(p => p.ma_xa == Value) == null)
                            {
                                this._validateHighlight.HighlightSet(control, AlertResource.Waring_CbbItemDoNotExist);
                            }
                            // The flag is reset only for a non-empty value. An emptied commune
                            // leaves StatusValueChanged set, so the next combo leave still goes
                            // through validation.
                            StatusValueChanged = false;
                        }
                        else
                        {
                            this._validateHighlight.HighlightDelete(control);
                        }
                        break;

                }
            }
        }

        private void cbb_Leave(object sender, EventArgs e)
        {
            // Any combo wired to this handler comes through here; the name is only a local cast of
            // the sender. A null Value is passed on as a null string.
            var cbbHuyen = (UltraCombo)sender;
            this.loadlistbyNameCbb(cbbHuyen, cbbHuyen.Value?.ToString());
        }

        /// <summary>
        /// The leave flag blocks re-entry while the fill assigns combo values. The fill only starts
        /// if a value changed since the last leave.
        /// </summary>
        private void Controll_Leave(object sender, EventArgs e)
        {
            if (!this.leave && this.change)
            {
                this.leave = true;

                if (change)
                {
                    var cbbValue = (UltraCombo)sender;
                    if (cbbValue.Value.IsNotNullOrEmpty())
                    {
                        // The fill runs only when the chosen value matches an employee of the
                        // staff records (the combo's value is the name, as LoadMaster binds it);
                        // any other value leaves the fields as they are.
                        if (_lstNhanSu != null && _lstNhanSu.Count > 0
                        && _lstNhanSu.Any(s => s.HovaTen == cbbValue.Value.ToString()))
                        {
                            var obj = _lstNhanSu.First(s => s.HovaTen == cbbValue.Value.ToString());
                            if (cbbValue.Name.Equals("cbbHoTen"))
                            {
                                // Each field falls back to an empty string when the staff record
                                // has no value, so fields from a previous employee are overwritten
                                // rather than kept.
                                this.txtMaSoBHXH.Text = obj.MaSoBHXH ?? "";
                                this.txtDienThoai.Text = obj.DienThoai ?? "";
                                this.txtCMND.Text = obj.CMT ?? "";
                                // NoiCap holds a province code. It is turned into the province
                                // name through the service, and the result is empty when no
                                // province matches.
                                this.txtNoiCap.Text = idm_TinhService.layTinh_TheoMa(obj.NoiCap)?.FirstOrDefault()?.ten_tinh ?? "";
                                this.dtNgayCap.Value = obj.NgayCap ?? "";
                                this.txtDiaChi.Text = obj.DiaChi ?? "";
                                // The address codes are assigned first. The dependent lists are
                                // then rebuilt from the values just set, so the district and
                                // commune combos show the lists that belong to the employee's
                                // province and district.
                                this.cbbTinh.Value = obj.DiaChiTinhThanh ?? "";
                                this.cbbHuyen.Value = obj.DiaChiQuanHuyen ?? "";
                                this.cbbXa.Value = obj.DiaChiPhuongXa ?? "";
                                if (cbbTinh.Value.IsNotNullOrEmpty())
                                {
                                    this.CreateUltraCombo(cbbHuyen, dmhuyen.Where(p => p.ma_tinh == (string)this.cbbTinh.Value).ToList(), "ten_huyen", "ma_huyen");
                                }
                                // The commune list needs both a province and a district. An
                                // employee with a province but no district gets a district list
                                // and no commune list.
                                if (cbbTinh.Value.IsNotNullOrEmpty() && cbbHuyen.Value.IsNotNullOrEmpty())
                                {
                                    this.CreateUltraCombo(cbbXa, dmxa.Where(p => p.ma_huyen == (string)this.cbbHuyen.Value).ToList(), "ten_xa", "ma_xa");
                                }
                            }
                        }
                    }
                }
                // Both flags are reset after the fill. Values assigned above therefore don't count
                // as a pending change, and they won't start another fill on the next leave.
                this.leave = false;
                change = false;
            }
        }

        /// <summary>
        /// Records a pending change for Controll_Leave and marks the form as unsaved.
        /// </summary>
        private void Controll_ValueChanged(object sender, EventArgs e)
        {
            if (!change)
                this.change = true;
            this.issaved = false;
        }

        /// <summary>
        /// The grid's DataSource must be a DataTable. Each row's old errors are cleared first, so
        /// fixed cells lose their marks when the check runs again. Returns true if any row fails. A
        /// gridNumber other than 1–3 only clears errors and returns false.
        /// </summary>
        public bool KiemTraRong(UltraGrid dt, int gridNumber)
        {
            bool hasError = false;
            bool raiseError = false;
            foreach (DataRow dr in ((DataTable)dt.DataSource).Rows)
            {
                // hasError is reset for each row, while raiseError gathers the result across all
                // rows.
                hasError = false;
                dr.ClearErrors();
                if (gridNumber == 1)
                {
                    // Column names come from the mapping objects, so the checks follow the
                    // property names instead of fixed strings.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName1.NameProperty(p => p.Ten)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName1.NameProperty(p => p.Ten)], AlertResource.Warning_RequiredField);
                        hasError = true;
                    }
                }
                else if (gridNumber == 2)
                {
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName2.NameProperty(p => p.Ngay)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName2.NameProperty(p => p.Ngay)], AlertResource.Warning_RequiredField);
                        hasError = true;
                    }
                    // The two report fields are required only when TruongHop5 is the text "1". For
                    // example, a row with TruongHop5 = 1 and an empty BienBanTngtSo gets a column
                    // error, a row error, and the method returns true.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName2.NameProperty(p => p.TruongHop5)])
                        && dr[_mapName2.NameProperty(p => p.TruongHop5)].ToString() == "1")
                    {
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName2.NameProperty(p => p.BienBanTngtSo)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName2.NameProperty(p => p.BienBanTngtSo)], AlertResource.Warning_RequiredField);
                            hasError = true;
                        }
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName2.NameProperty(p => p.BienBanTngtNgay)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName2.NameProperty(p => p.BienBanTngtNgay)], AlertResource.Warning_RequiredField);
                            hasError = true;
                        }
                    }
                }
                else if (gridNumber == 3)
                {
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName3.NameProperty(p => p.Ngay)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName3.NameProperty(p => p.Ngay)], AlertResource.Warning_RequiredField);
                        hasError = true;
                    }
                }
                if (hasError)
                {
                    raiseError = true;
                    // The row-level message sits next to the column errors, so the grid can flag
                    // the whole row as well as the cell.
                    dr.RowError = AlertResource.Waring_RowHasError;
                }
            }
            return raiseError;
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            // Forwards the command name through _event, so the toolbar and these buttons share one
            // delete path.
            _event.Invoke("MenuXoa");
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            // Copy uses the same forwarding as delete, with its own command name.
            _event.Invoke("MenuSaoChep");
        }

        private void txt_ValueChanged(object sender, EventArgs e)
        {
            issaved = false;
            // Any text edit removes every current highlight, not only the one on this control, and
            // marks the form unsaved.
            this._validateHighlight.ClearHighlightErorr();
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer's component container before the base class releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
