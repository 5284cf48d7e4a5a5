/*
 * Loads and saves the header of a C70A_636 declaration and fills its three detail grids.
 * LoadMaster first picks which of the three tabs are visible from _kykekhai.Loai. It then fills
 * the header fields either from the logged-in company info, when no record is stored for IdRef, or
 * from the stored C70A_636_ms record, and caches the service's maximum C70a id. LoadDetail
 * rebuilds the three DataTables from the detail records for IdRef, routing each record by its Loai
 * value, and binds them to the grids. SaveMaster writes the header back through the service and
 * then calls LoadMaster again.
 */
using nhibernateCor;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using vBHXH.Base;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using vBHXH.Utils;
using Infragistics.Win;
using nhibernateCor.IService;
using vBHXH.Frm;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]//indicate the method must not be inlined, always required in method that going to check for stackframe
        protected override void LoadMaster()
        {
            // Runs on every LoadMaster call, including the one SaveMaster makes, so the attachment
            // combo is rebound each time.
            LoadComboBox();
            // _validatehl may be null; when present, highlights from an earlier validation are
            // cleared before new values are shown.
            if (_validatehl != null)
            {
                _validatehl.ClearHighlightLstControl();
                _validatehl.ClearHighlightErorr();
            }
            // 6301 shows all three tabs, 6302 only Dau Om, 6303 only Thai San, and any other value
            // only Duong Suc.
            if (_kykekhai.Loai == 6301)
            {
                tab_DauOm.Tab.Visible = true;
                tab_ThaiSan.Tab.Visible = true;
                tab_DuongSuc.Tab.Visible = true;
            }
            else if (_kykekhai.Loai == 6302)
            {
                tab_DauOm.Tab.Visible = true;
                tab_ThaiSan.Tab.Visible = false;
                tab_DuongSuc.Tab.Visible = false;
            }
            else if (_kykekhai.Loai == 6303)
            {
                tab_DauOm.Tab.Visible = false;
                tab_ThaiSan.Tab.Visible = true;
                tab_DuongSuc.Tab.Visible = false;
            }
            else
            {
                tab_DauOm.Tab.Visible = false;
                tab_ThaiSan.Tab.Visible = false;
                tab_DuongSuc.Tab.Visible = true;
            }
            // int.Parse throws if IdRef is null or not numeric, and LoadMaster has no try/catch,
            // so that exception reaches the caller.
            C70A_636_ms c70amss = _c70amsservice.GetByIDRef(int.Parse(base.IdRef));
            // When no header is stored yet, defaults come from the logged-in company info and the
            // three counters start at 1.
            if (ConvertProcess.IsNullOrEmpty(c70amss))
            {
                this.txtMaDonVi.Text = Frm.DangNhap.ThongTinCongTy.MaDonVi;
                this.txtSoDienThoai.Text = Frm.DangNhap.ThongTinCongTy.DienThoai;
                this.txtChiNhanh.Text = Frm.DangNhap.ThongTinCongTy.ChiNhanhNganHang;
                this.txtSoTaiKhoan.Text = Frm.DangNhap.ThongTinCongTy.SoTaiKhoan;
                this.txtMoTai.Text = Frm.DangNhap.ThongTinCongTy.NoiMoTaiKhoan;
                // The label joins resource texts with Nam, Thang and Dot in that order; both
                // branches build it the same way from the control's own values, not from the
                // stored record.
                txtDotKeKhai.Text = ResxEn_Vn.Label_Dot + Nam + ResxEn_Vn.Label_Quy + Thang + ResxEn_Vn.Label_Lan + Dot;
                this.ultraComboDinhKem.Value = "";
                // Chained assignment sets OD, TS and DS to 1.
                this.OD = this.TS = this.DS = 1;
            }
            else
            {
                this.txtChiNhanh.Text = c70amss.ChiNhanh;
                this.txtMaDonVi.Text = c70amss.MaDonVi;
                this.txtSoDienThoai.Text = c70amss.SoDienThoai;
                this.txtSoTaiKhoan.Text = c70amss.SoTaiKhoan;
                this.txtMoTai.Text = c70amss.MoTai;
                txtDotKeKhai.Text = ResxEn_Vn.Label_Dot + Nam + ResxEn_Vn.Label_Quy + Thang + ResxEn_Vn.Label_Lan + Dot;
                // Restoring the counters lets SaveMaster write the same values back unless they
                // change in between.
                OD = c70amss.OD;
                TS = c70amss.TS;
                DS = c70amss.DS;
                // An empty CoDinhKem sets the combo to an empty string, so no earlier selection is
                // left showing.
                if (ConvertProcess.IsNotNullOrEmpty(c70amss.CoDinhKem))
                    ultraComboDinhKem.Value = c70amss.CoDinhKem;
                else
                    ultraComboDinhKem.Value = "";
            }

            // SaveMaster stores this value on the record, so it is whatever the service returned
            // at the last load.
            _IdC70A = _c70amsservice.GetMaxIdC70a();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]//indicate the method must not be inlined, always required in method that going to check for stackframe
        private void LoadComboBox()
        {
            // The combo lists CaseClass.lstDinhKem, showing Ten and holding Ma as its value.
            CaseClass.CreateUltraComboEditer(ultraComboDinhKem, CaseClass.lstDinhKem, "Ten", "Ma");
            ultraComboDinhKem.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            // With Contains, typed text matches anywhere in an item, not just at its start.
            ultraComboDinhKem.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]//indicate the method must not be inlined, always required in method that going to check for stackframe
        protected override void LoadDetail()
        {
            // Both lists start empty on each detail load.
            IdDelete = new List<int>();
            listkey = new List<string>();
            // Reusing the DataTable already bound to the grid keeps the existing binding; GetTable
            // builds a table from the tab key only when the grid has no source yet.
            _tableOmDau = ugDanhSachOmDau.DataSource != null ? (DataTable)ugDanhSachOmDau.DataSource : GetTable(tab_DauOm.Tab.Key);
            _tableThaiSan = ugDanhSachThaiSan.DataSource != null ? (DataTable)ugDanhSachThaiSan.DataSource : GetTable(tab_ThaiSan.Tab.Key);
            _tableDuongSuc = ugDanhSachDuongSuc.DataSource != null ? (DataTable)ugDanhSachDuongSuc.DataSource : GetTable(tab_DuongSuc.Tab.Key);

            // Clearing happens before the IdRef check, so with a null IdRef the method returns
            // with empty tables, before binding and before issaved is set.
            _tableOmDau.Clear();
            _tableThaiSan.Clear();
            _tableDuongSuc.Clear();
            try
            {
                if (IdRef == null)
                    return;
                // Loai 1 goes to Dau Om, 2 to Thai San and 3 to Duong Suc; records with any other
                // Loai are skipped.
                IList<C70A_636_dt> data = _c70adtservice.GetAll_ByIDRef(int.Parse(IdRef));

                if (data.Count > 0)
                {
                    foreach (C70A_636_dt ccdt in data)
                    {
                        if (ccdt.Loai == 1)
                        {
                            DataRow drOmDau = _tableOmDau.CreateRow(ccdt);
                            // The temporary key column is set to false for every loaded row.
                            drOmDau[DomainConstant.TEXTBOX_KEY_COLUMN + DomainConstant.TEMP] = false;
                            // For every period type except 6304, the TruyThu column is forced to
                            // Key_3.
                            if (!_kykekhai.Loai.Equals(6304))
                            {
                                drOmDau[ConstDatabase.BHXHDieuChinh_TruyThu_column] = LocalDataResxEnVn.Key_3;
                            }
                            _tableOmDau.Rows.Add(drOmDau);
                        }
                        else if (ccdt.Loai == 2)
                        {
                            DataRow drThaiSan = _tableThaiSan.CreateRow(ccdt);
                            if (!_kykekhai.Loai.Equals(6304))
                            {
                                drThaiSan[ConstDatabase.BHXHDieuChinh_TruyThu_column] = LocalDataResxEnVn.Key_3;
                            }
                            drThaiSan[DomainConstant.TEXTBOX_KEY_COLUMN + DomainConstant.TEMP] = false;
                            _tableThaiSan.Rows.Add(drThaiSan);
                        }
                        else if (ccdt.Loai == 3)
                        {
                            DataRow drDuongSuc = _tableDuongSuc.CreateRow(ccdt);
                            if (!_kykekhai.Loai.Equals(6304))
                            {
                                drDuongSuc[ConstDatabase.BHXHDieuChinh_TruyThu_column] = LocalDataResxEnVn.Key_3;
                            }
                            drDuongSuc[DomainConstant.TEXTBOX_KEY_COLUMN + DomainConstant.TEMP] = false;
                            _tableDuongSuc.Rows.Add(drDuongSuc);
                        }
                    }
                }
                // Rebinding after the rows are filled makes the grids show the new rows.
                ugDanhSachOmDau.DataSource = _tableOmDau;
                ugDanhSachThaiSan.DataSource = _tableThaiSan;
                ugDanhSachDuongSuc.DataSource = _tableDuongSuc;

                // FirstLoad limits CreateCombo to the first successful detail load.
                if (FirstLoad)
                {
                    CreateCombo(ugDanhSachOmDau);
                    CreateCombo(ugDanhSachThaiSan);
                    CreateCombo(ugDanhSachDuongSuc);
                    FirstLoad = false;
                }

                // LocDuLieu runs after binding, so it works on the freshly loaded rows.
                LocDuLieu();

                // The staff combo is rebuilt on band 0 of each grid on every load, unlike
                // CreateCombo.
                CreateComboNhanSu(ugDanhSachOmDau.DisplayLayout.Bands[0]);
                CreateComboNhanSu(ugDanhSachThaiSan.DisplayLayout.Bands[0]);
                CreateComboNhanSu(ugDanhSachDuongSuc.DisplayLayout.Bands[0]);

                // Data just read from the service counts as saved.
                issaved = true;
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, and issaved keeps its previous value.
                ex.ShowException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]//indicate the method must not be inlined, always required in method that going to check for stackframe
        protected override bool SaveMaster()
        {
            try
            {
                // An existing header for IdRef is updated; otherwise a new one is created with the
                // same IdRef.
                C70A_636_ms c70amss = _c70amsservice.GetByIDRef(int.Parse(IdRef));
                if (c70amss == null)
                    c70amss = new C70A_636_ms();
                c70amss.IdRef = int.Parse(IdRef);
                // Each text field is stored trimmed, or as an empty string when blank.
                c70amss.MaDonVi = this.txtMaDonVi.Text.IsNotNullOrEmpty() ? this.txtMaDonVi.Text.Trim() : string.Empty;
                c70amss.MoTai = this.txtMoTai.Text.IsNotNullOrEmpty() ? this.txtMoTai.Text.Trim() : string.Empty;
                c70amss.SoDienThoai = this.txtSoDienThoai.Text.IsNotNullOrEmpty() ? this.txtSoDienThoai.Text.Trim() : string.Empty;
                c70amss.SoTaiKhoan = this.txtSoTaiKhoan.Text.IsNotNullOrEmpty() ? this.txtSoTaiKhoan.Text.Trim() : string.Empty;
                c70amss.ChiNhanh = this.txtChiNhanh.Text.IsNotNullOrEmpty() ? this.txtChiNhanh.Text.Trim() : string.Empty;
                // Dot, Thang and Nam are stored as strings.
                c70amss.Dot = Dot.ToString();
                c70amss.Thang = Thang.ToString();
                c70amss.Nam = Nam.ToString();
                // Stores the combo's value, the Ma code of the chosen attachment or an empty
                // string.
                c70amss.CoDinhKem = ultraComboDinhKem.Value.ToString();
                c70amss.OD = OD;
                c70amss.TS = TS;
                c70amss.DS = DS;
                c70amss.IdC70A = _IdC70A;
                // One service call persists the header, whether it is new or existing.
                _c70amsservice.AddUpdateDelete(c70amss);
                // Reloading refreshes the form from the stored record and updates _IdC70A.
                LoadMaster();
                return true;
            }
            catch (Exception ex)
            {
                // The error is shown, and false tells the caller that the save did not complete.
                ex.ShowException();
                return false;
            }

        }
    }
}
