/*
 * Handles the staff-entry rows of the form 959 grid: it inserts a blank row below the current
 * editable row and attaches staff-code dropdowns to the MaSoBHXH column. GetDataNhanSu fills
 * _lstNhanSus from the staff service for the logged-in company. AddValueListNhanSu reads that list
 * along with _lstNhanSuBenTang and _lstNhanSuBenGiams. InsertUltraGridRow changes the DataTable
 * behind ugDanhSach and then calls AddValueListNhanSu, so the new row gets the list that matches
 * its LoaiThamGia.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Data;
using Infragistics.Win;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        #region Phần bảy (7) - Phụ lục I
        /// <summary>
        /// form 959: thêm vào dòng
        /// </summary>
        private void InsertUltraGridRow()
        {
            // Insertion only happens when the active row, or the row of the active cell, passes
            // CheckEnumD02TS959.IsColumnEdit. Otherwise the method does nothing.
            if ((ugDanhSach.ActiveRow != null && CheckEnumD02TS959.IsColumnEdit(ugDanhSach.ActiveRow)) || (ugDanhSach.ActiveCell != null && CheckEnumD02TS959.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                // The active row is preferred over the active cell's row. The -1 fallback is only
                // reached when neither exists.
                var rowIndex = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index 
                                        : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index  : -1;

                if (rowIndex == -1)
                    return;
                var row = ugDanhSach.Rows[rowIndex];

                // The grid is bound to a DataTable, so the new row is added to the table rather
                // than to the grid rows. The grid's row index is used as the table position.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var dr = _tableNhanSu.NewRow();
                // Each inserted row gets a fresh Guid in the column mapped from CT50, so no two
                // inserted rows share that key.
                dr[_mapName.NameProperty(x => x.CT50)] = Guid.NewGuid();
                // The new row inherits the participation type of the row it follows.
                // AddValueListNhanSu uses this type to pick the new row's staff list.
                dr["LoaiThamGia"] = row.Cells["LoaiThamGia"].Value;
                _tableNhanSu.Rows.InsertAt(dr, rowIndex + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                Stt();
                // The dropdowns are reapplied after rebinding so the new row's MaSoBHXH cell also
                // gets a per-row list.
                AddValueListNhanSu();
                // Focus moves to the new row's MaSoBHXH cell and opens it for editing, so the user
                // can type a staff code straight away.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[rowIndex + 1].Cells["MaSoBHXH"];
                ugDanhSach.Rows[rowIndex + 1].Cells["MaSoBHXH"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void AddValueListNhanSu()
        {
            var bands = ugDanhSach.DisplayLayout.Bands[0];
            // A single column-wide combo is enough only when the full staff list has items and
            // neither the increase nor the decrease list exists.
            if (_lstNhanSus != null && _lstNhanSuBenGiams == null && _lstNhanSuBenTang == null && _lstNhanSus.Count > 0)
            {
                var dic = new Dictionary<string, ItemCombo>();
                dic.Add("Ma", new ItemCombo() { Hidden = false, Caption = "Mã nhân viên" });
                dic.Add("Ten", new ItemCombo()
                {
                    Hidden = false,
                    Caption =
                        "Tên nhân viên"
                });
                dic.Add("SS", new ItemCombo() { Hidden = false, Caption = "Số sổ BHXH" });
                // The combo's values come from Ma. Its visible columns are Ma, Ten and SS,
                // captioned in Vietnamese.
                var cboListNs = CaseClass.CreateComboValueList(this, _lstNhanSus, "Họ tên", "Ma", dic);
                bands.Columns["MaSoBHXH"].ValueList = cboListNs;
                bands.Columns["MaSoBHXH"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                bands.Columns["MaSoBHXH"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                var dic = new Dictionary<string, ItemCombo>();
                dic.Add("Ma", new ItemCombo() { Hidden = false, Caption = "Mã nhân viên" });
                dic.Add("Ten", new ItemCombo()
                {
                    Hidden = false,
                    Caption =
                        "Tên nhân viên"
                });
                dic.Add("SS", new ItemCombo() { Hidden = false, Caption = "Số sổ BHXH" });
                var cboListNs = CaseClass.CreateComboValueList(this, _lstNhanSus, "Họ tên", "Ma", dic);
                bands.Columns["MaSoBHXH"].ValueList = cboListNs;
                bands.Columns["MaSoBHXH"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                bands.Columns["MaSoBHXH"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                UltraCombo obj = cboListNs;

                var lstBenTang = CreateValueList(_lstNhanSuBenTang);
                var lstBenGiam = CreateValueList(_lstNhanSuBenGiams);

                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Rows that are not editable are skipped, as are rows whose LoaiThamGia prints
                    // as empty, such as DBNull.
                    if (!CheckEnumD02TS959.IsColumnEdit(row) || string.IsNullOrEmpty(row.Cells["LoaiThamGia"].Value.ToString())) continue;
                    var loaiTangGiam = (D02TS959Enum)row.Cells["LoaiThamGia"].Value;
                    // A value list set on a cell overrides the column-wide combo for that cell
                    // only. Types not listed here keep the column combo.
                    switch (loaiTangGiam)
                    {
                        case D02TS959Enum.TangLaoDong:
                        case D02TS959Enum.TangLaoDongMucDong:
                        case D02TS959Enum.TangLaoDongBHTN:
                        case D02TS959Enum.TangLaoDongBHYT:
                            row.Cells["MaSoBHXH"].ValueList = lstBenTang;
                            break;
                        case D02TS959Enum.GiamLaoDong:
                        case D02TS959Enum.GiamLaoDongBHTN:
                        case D02TS959Enum.GiamLaoDongBHYT:
                        case D02TS959Enum.GiamLaoDongMucDong:
                            row.Cells["MaSoBHXH"].ValueList = lstBenGiam;
                            break;
                    }
                }
                bands.Columns["MaSoBHXH"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                bands.Columns["MaSoBHXH"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }

        /// <summary>
        /// form 959: lấy dữ liệu nhân sự
        /// </summary>
        private void GetDataNhanSu()
        {
            try
            {
                // Loads every staff record for the company identified by ThongTinCongTy.ID.
                var lstNhanSus = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                // A null result leaves the previous _lstNhanSus untouched.
                if (lstNhanSus != null)
                {
                    _lstNhanSus = lstNhanSus.ToList();
                }
            }
            catch (Exception ex)
            {
                // A failure is shown to the user and not rethrown, and _lstNhanSus keeps its
                // earlier value.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// tạo value combo value của nhân viên
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            // A null input list yields an empty ValueList rather than null.
            var obj = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (var ob in lstHosonhansus)
                {
                    // Each item stores Ma as its data value and shows Ten as its text, so a cell
                    // holds the staff code while displaying the name.
                    obj.ValueListItems.Add(ob.Ma, ob.Ten);
                }
            }

            return obj;
        }
        #endregion
    }
}
