/*
 * Loads the company's staff list from a service and offers it as a dropdown in the grid. It also
 * narrows the district, commune and hospital pick lists on each row to the province or district
 * already chosen on that row. It reacts to the copy dialog closing and pulls in data from a
 * personnel-profile link dialog. GetDataNhanSu must fill _lstNhanSu before CreateComboNhanSu runs,
 * or no combo is attached. The cell-activate handler rebuilds the dependent list every time a
 * matching cell gains focus, so a changed parent code takes effect on the next activation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;



namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// lay danh sach nhan su cua don vi
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDataNhanSu()
        {
            try
            {
                // Filters by the logged-in company's ID. If the call throws, the error is shown
                // and _lstNhanSu keeps whatever it held before.
                _lstNhanSu = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID).ToList();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// setup combobox nhan su
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateComboNhanSu()
        {
            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            // A null or empty staff list attaches no combo, so the column keeps its existing
            // editor.
            if (_lstNhanSu != null && _lstNhanSu.Count > 0)
            {
                // Each key is a property of the staff items shown as a dropdown column, with the
                // ItemCombo giving its caption and width.
                Dictionary<string, ItemCombo> list = new Dictionary<string, ItemCombo>();
                list.Add("ID", new ItemCombo { Hidden = false, Caption = "Số TT", Width = 60 });
                list.Add("Ma", new ItemCombo { Hidden = false, Caption = "Mã nhân viên"});
                list.Add("HovaTen", new ItemCombo { Hidden = false, Caption = "Họ tên" });

                // Rows are keyed by the employee code Ma, which shows in the cell and the pick looks up.
                UltraCombo ultraCombo = CaseClass.CreateComboValueList(_lstNhanSu, "Ma", "Ma", list,150);
                band.Columns[_mapName.NameProperty(o => o.HoTen)].ValueList = ultraCombo;
                // Suggest with Contains filtering lists every staff row whose text contains the
                // typed characters anywhere, not only as a prefix.
                band.Columns[_mapName.NameProperty(o => o.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(o => o.HoTen)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // A sender of any other type throws here and is reported by the catch below.
                FrmCopyData frm = (FrmCopyData)sender;
                // Only an OK close starts the copy; any other result does nothing.
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load danh sách quận huyện, xã phường hoặc bệnh viện theo lựa chọn trên dòng 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK01_595_AfterCellActivate(object sender, EventArgs e)
        {
            // The activated column's key picks which dependent list to rebuild. Columns not named
            // in the switch are left untouched.
            string colActive = ugDanhSach.ActiveCell.Column.Key;
            // An empty list is assigned when the parent code is blank, so the cell offers no
            // choices instead of keeping a list from another province or district.
            Infragistics.Win.ValueList values = new Infragistics.Win.ValueList();
            string value;
            switch (colActive) {
                case "MaHuyen_KS":
                    // Convert.ToString gives an empty string for a null or DBNull cell, so an
                    // unset province falls into the empty branch.
                    value = Convert.ToString(ugDanhSach.ActiveCell.Row.Cells["MaTinh_KS"].Value);
                    if (value == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells["MaHuyen_KS"].ValueList = values;
                    }
                    else
                    {
                        // The filter matches on the province code of the row (the cell's text is
                        // the province's name). Calling Equals on value means a district with a
                        // null Matinh is skipped rather than throwing.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => value.Equals(o.Matinh)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaHuyen_KS"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case "MaHuyen_NN":
                    value = Convert.ToString(ugDanhSach.ActiveCell.Row.Cells["MaTinh_NN"].Value);
                    if (value == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells["MaHuyen_NN"].ValueList = values;
                    }
                    else
                    {
                        // Same rule as the _KS pair, driven by MaTinh_NN. For example, province
                        // code "01" keeps only districts whose Matinh equals "01".
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => value.Equals(o.Matinh)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaHuyen_NN"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case "MaXa_KS":
                    // Communes depend on the row's _KS district, so the district must be chosen
                    // before its commune list can fill.
                    value = Convert.ToString(ugDanhSach.ActiveCell.Row.Cells["MaHuyen_KS"].Value);
                    if (value == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells["MaXa_KS"].ValueList = values;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(o => value.Equals(o.Mahuyen)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaXa_KS"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case "MaXa_NN":
                    value = Convert.ToString(ugDanhSach.ActiveCell.Row.Cells["MaHuyen_NN"].Value);
                    if (value == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells["MaXa_NN"].ValueList = values;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(o => value.Equals(o.Mahuyen)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaXa_NN"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case "Ma_BV":                 
                    // Hospitals are filtered by the province in MaTinh_BV, not by the address
                    // provinces.
                    value = Convert.ToString(ugDanhSach.ActiveCell.Row.Cells["MaTinh_BV"].Value);

                    if (value == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells["Ma_BV"].ValueList = values;
                    }
                    else
                    {
                        // dmHuyen, dmXa and dmBenhVien are overwritten on each activation and hold
                        // only the last filtered set.
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(o => value.Equals(o.Matinh)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["Ma_BV"].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;
            }
        }

        /// <summary>
        /// lay nhan su
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetDataFromPersonnelProfile()
        {
            FrmLinkDataHSNS_TK01 frm = null;
            try
            {
                frm = new FrmLinkDataHSNS_TK01();
                // ShowDialog blocks until the dialog closes. The DialogResult is not checked here,
                // so LayDuLieu_HSNS runs after any close.
                frm.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Dữ liệu đang được nạp vào...");
                LayDuLieu_HSNS(frm);
                // Set to false only when the load returns without throwing. An exception skips
                // this line.
                issaved = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // Runs even when loading throws, so the loading form never stays open. The dialog
                // is disposed here because closing a modal form does not dispose it.
                ZThreadLoadingFrm.CloseForm();
                if (frm != null)
                    frm.Dispose();
            }

        }
    }
}
