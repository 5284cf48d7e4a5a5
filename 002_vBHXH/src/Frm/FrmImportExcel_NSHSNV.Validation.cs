/*
 * Checks the rows of an imported spreadsheet held in the ugDanhSach grid's DataTable, and handles
 * the grid events for the import form. ValidateData compares each row with the records in lstHSNS
 * through CheckExitsDataInDB, while KiemTraTrungLapDuLieu looks for repeated MaSoBHXH or CMT
 * values among the rows themselves. Both mark problem rows in the grid, and the duplicate check
 * also sets DataRow errors. Both find a grid row by its DataTable row index, so they depend on the
 * grid listing rows in table order. CheckExitsDataInDB clears each row's errors, so running
 * ValidateData after the duplicate check removes the duplicate marks.
 */
#region using directives
using System;
using System.ServiceModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.Properties;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinCalcManager.Utility;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Printing;
using Infragistics.Documents.Excel;

using System.Data.Linq;
using nhibernateDa;
using System.ComponentModel.DataAnnotations;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#endregion using directives

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Returns true when at least one row matches a record already in lstHSNS, painting each
        /// such row YellowGreen with a tooltip. Returns false when no row matches or when lstHSNS
        /// is null or empty.
        /// </summary>
        private bool ValidateData()
        {

            // The loading form opened inside the try is closed in finally on every exit path,
            // including the early return and any exception, which is rethrown unchanged.
            try
            {
                ZThreadLoadingFrm.ShowForm("Đang kiểm tra dữ liệu, vui lòng đợi...", 0);
                bool isValid = false;
                DataTable dt = (DataTable)ugDanhSach.DataSource;
                // This early return happens after the loading form is shown, so it still passes
                // through finally and closes it.
                if (lstHSNS == null || lstHSNS.Count == 0) return isValid;
                
                foreach (DataRow row in dt.Rows)
                {
                    // Clearing the tooltip first means a row that no longer matches loses a
                    // message left by an earlier run; its back colour is not reset here.
                    ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).ToolTipText = "";

                    // A false result means the row's Ma, MaSoBHXH or CMT was found in lstHSNS; the
                    // call also clears the row's existing errors.
                    if (!this.CheckExitsDataInDB(row))
                    {
                        ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).CellAppearance.BackColor = Color.YellowGreen;
                        ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).ToolTipText = Resources.TN_DA_TON_TAI_TRONG_DB;
                        // isValid latches true once any row matches, but later rows are still
                        // checked so every match gets marked.
                        isValid = true;
                    }
                }

                return isValid;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        ///  Kiểm tra dữ liệu trùng lặp trong file excel/memory
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool KiemTraTrungLapDuLieu(DataTable dt)
        {
            // result records whether the current pair matched and is reset to true for each inner
            // row; isLoi is the returned flag, true once any duplicate is found.
            bool result = true;
            bool isLoi = false;
            // The outer loop stops one short of the last row because each row is only compared
            // with the rows after it.
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                // Rows that already carry a RowError are skipped, both as the reference row and as
                // candidates. The error may come from earlier validation or from being marked a
                // duplicate earlier in this pass.
                if (dt.Rows[i].RowError.Length != 0) continue;
                {
                    object _masoBXXH = null;
                    object _cmt = null;
                    object _masoBHXH1 = null;


                    _masoBXXH = dt.Rows[i][map.NameProperty(x => x.MaSoBHXH)];
                    _cmt = dt.Rows[i][map.NameProperty(x => x.CMT)];

                    // Rows with a MaSoBHXH are matched on that value; rows without one fall back
                    // to matching on CMT.
                    if (_masoBXXH != null && _masoBXXH.ToString().Length > 0)
                    {
                        for (int j = i + 1; j < dt.Rows.Count; j++)
                        {
                            if (dt.Rows[j].RowError.Length != 0) continue;
                            {
                                result = true;
                                _masoBHXH1 = dt.Rows[j][map.NameProperty(x => x.MaSoBHXH)].ToString();

                                if (_masoBHXH1 != null && !string.IsNullOrEmpty(_masoBHXH1.ToString()) && _masoBXXH.ToString().Equals(_masoBHXH1.ToString()))
                                {
                                    // The message gets i + 1, the 1-based position of the first
                                    // occurrence. Example: rows at indexes 0 and 3 share a
                                    // MaSoBHXH, so row 3 gets a column error ending in 1, turns
                                    // gray and gets a RowError. When the outer loop reaches index
                                    // 3 it skips that row, so only the later copies are ever
                                    // flagged.
                                    dt.Rows[j].SetColumnError(map.NameProperty(x => x.MaSoBHXH), Resources.NS_TRUNG_MANS_MSBHXH + (i + 1).ToString());
                                    ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                                    result = false;
                                }
                                if (!result)
                                {
                                    dt.Rows[j].RowError = Resources.TRANG_THAI_LOI_IMPORT;
                                    isLoi = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = i + 1; j < dt.Rows.Count; j++)
                        {
                            if (dt.Rows[j].RowError.Length != 0) continue;
                            {
                                object _maso = dt.Rows[j][map.NameProperty(x => x.MaSoBHXH)];
                                // Only rows that also lack a MaSoBHXH are compared by CMT, so a
                                // row with a MaSoBHXH is never flagged for sharing a CMT with a
                                // row that has none.
                                if (_maso != null && !string.IsNullOrEmpty(_maso.ToString())) continue;
                                result = true;

                                _masoBHXH1 = dt.Rows[j][map.NameProperty(x => x.CMT)].ToString();
                                // An empty CMT on row j never matches, so two rows with both codes
                                // empty are not counted as duplicates.
                                if (_masoBHXH1 != null && !string.IsNullOrEmpty(_masoBHXH1.ToString()) && _cmt.ToString().Equals(_masoBHXH1.ToString()))
                                {
                                    dt.Rows[j].SetColumnError(map.NameProperty(x => x.CMT), Resources.NS_TRUNG_MANS_CMTND + (i + 1).ToString());
                                    ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                                    result = false;
                                }
                                if (!result)
                                {
                                    dt.Rows[j].RowError = Resources.TRANG_THAI_LOI_IMPORT;
                                    isLoi = true;
                                }
                            }

                        }
                    }
                }
            }



            return isLoi;
        }

        /// <summary>
        /// Kiểm tra dữ liệu có tồn tại trong db chưa
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool CheckExitsDataInDB(DataRow row)
        {
            // ClearErrors removes the RowError and all column errors on the row, so errors set
            // earlier, including those from the duplicate check, are lost when this runs.
            row.ClearErrors();

            // Returns false on the first match, checking Ma first, then MaSoBHXH, then CMT; true
            // means none of the three matched. Unlike the other two, Ma is compared even when its
            // text is empty.
            if (row[map.NameProperty(x => x.Ma)] != null && this.lstHSNS.Exists(x => x.Ma == row[map.NameProperty(x => x.Ma)].ToString()))
            {
                return false;
            }
            if (row[map.NameProperty(x => x.MaSoBHXH)] != null && row[map.NameProperty(x => x.MaSoBHXH)].ToString().Length > 0 && this.lstHSNS.Exists(x => x.MaSoBHXH == row[map.NameProperty(x => x.MaSoBHXH)].ToString()))
            {
                return false;
            }
            if (row[map.NameProperty(x => x.CMT)] != null && row[map.NameProperty(x => x.CMT)].ToString().Length > 0 && this.lstHSNS.Exists(x => x.CMT == row[map.NameProperty(x => x.CMT)].ToString()))
            {
                return false;
            }
            return true;
        }
        #region SỰ KIỆN DATAGRIDVIEW

        /// <summary>
        /// Editing a code cell blanks the cells after it in the same group: a Matinh column clears
        /// its Mahuyen and Maxa columns, and a Mahuyen column clears its Maxa column. The Tamtru
        /// group also clears MathonTamtru, and MatinhKCB clears MabenhvienKCB; other columns are
        /// left alone.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "MatinhKhaisinh":
                    e.Cell.Row.Cells["MahuyenKhaisinh"].Value = "";
                    e.Cell.Row.Cells["MaxaKhaisinh"].Value = "";
                    break;
                case "MahuyenKhaisinh":
                    e.Cell.Row.Cells["MaxaKhaisinh"].Value = "";
                    break;
                case "MatinhQuequan":
                    e.Cell.Row.Cells["MahuyenQuequan"].Value = "";
                    e.Cell.Row.Cells["MaxaQuequan"].Value = "";
                    break;
                case "MahuyenQuequan":
                    e.Cell.Row.Cells["MaxaQuequan"].Value = "";
                    break;
                case "MatinhThuongtru":
                    e.Cell.Row.Cells["MahuyenThuongtru"].Value = "";
                    e.Cell.Row.Cells["MaxaThuongtru"].Value = "";
                    break;
                case "MahuyenThuongtru":
                    e.Cell.Row.Cells["MaxaThuongtru"].Value = "";
                    break;
                case "MatinhTamtru":
                    e.Cell.Row.Cells["MahuyenTamtru"].Value = "";
                    e.Cell.Row.Cells["MaxaTamtru"].Value = "";
                    e.Cell.Row.Cells["MathonTamtru"].Value = "";
                    break;
                case "MahuyenTamtru":
                    e.Cell.Row.Cells["MaxaTamtru"].Value = "";
                    e.Cell.Row.Cells["MathonTamtru"].Value = "";
                    break;
                case "MaxaTamtru":
                    e.Cell.Row.Cells["MathonTamtru"].Value = "";
                    break;
                case "MatinhKCB":
                    e.Cell.Row.Cells["MabenhvienKCB"].Value = "";
                    break;
            }
        }
        /// <summary>
        /// Only clicks in the HSNS column do anything.
        /// </summary>
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            var cell = e.Cell;

            switch (e.Cell.Column.Key)
            {
                case "HSNS":
                    ugThanhVien.Visible = true;
                    lbltv.Visible = true;
                    // The label text is built from the clicked row's Ma value.
                    lbltv.Text = String.Format(Resources.GiaoDienMau_GiaoDienMau_LayDaTuHoSoNguoiDong__0___, (e.Cell.Row.Cells["Ma"].Value).ToString());

                    // With Dock set to None, the list grid no longer fills its container while the
                    // member grid and label are visible.
                    this.ugDanhSach.Dock = DockStyle.None;
                    this.btncancel.Visible = true;

                    String pid = (e.Cell.Row.Cells["MadonviTHDungLaNS"].Value).ToString();
                    // When MadonviTHDungLaNS is empty, or ugThanhVien has no rows, any filter left
                    // from a previous click stays in place.
                    if (pid.IsNotNullOrEmpty())
                    {
                        if (this.ugThanhVien.Rows.Count > 0)
                        {
                            UltraGridBand band = ugThanhVien.DisplayLayout.Bands[0];
                            // Clearing first leaves exactly one condition, the trimmed unit code
                            // of the clicked row, so ugThanhVien shows only rows whose
                            // MadonviTHDungLaNS equals it.
                            band.ColumnFilters.ClearAllFilters();
                            band.ColumnFilters["MadonviTHDungLaNS"].FilterConditions.Add(FilterComparisionOperator.Equals, pid.Trim());
                        }
                    }
                    break;
            }
        }
        #endregion SỰ KIỆN DATAGRIDVIEW

        /// <summary>
        /// Runs when ugThanhVien's layout is built and turns its code columns into drop-down lists.
        /// Their suggest-append auto-complete matches typed text anywhere in an item.
        /// </summary>
        private void ugThanhVien_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];

            // The member's stt (the key joining it to its employee) is hidden but kept in the band.
            band.Columns["stt"].Hidden = true;
            band.Columns["MaTinh_KS"].ValueList = CaseClass.VlstTinhsAll();
            band.Columns["MaTinh_KS"].Style = ColumnStyle.DropDownList;
            band.Columns["MaTinh_KS"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns["MaTinh_KS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // The MaHuyen_KS and MaXa_KS lists are taken whole from CaseClass; nothing here
            // narrows them by the MaTinh_KS value.
            band.Columns["MaHuyen_KS"].ValueList = CaseClass.Vlstdm_huyenAlls();
            band.Columns["MaHuyen_KS"].Style = ColumnStyle.DropDownList;
            band.Columns["MaHuyen_KS"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns["MaHuyen_KS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns["MaXa_KS"].ValueList = CaseClass.Vlstdm_xaAlls();
            band.Columns["MaXa_KS"].Style = ColumnStyle.DropDownList;
            band.Columns["MaXa_KS"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns["MaXa_KS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // GioiTinh and CCNS get their value lists from FormatProcess helpers rather than from
            // CaseClass.
            FormatProcess.CreateComboGioiTinh(band.Columns["GioiTinh"], 1);
            FormatProcess.GetValueListCCNS(band.Columns["CCNS"], true);

            band.Columns["QuanHe"].ValueList = CaseClass.VlstMoiQuanHe();
            band.Columns["QuanHe"].Style = ColumnStyle.DropDownList;
            band.Columns["QuanHe"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns["QuanHe"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

    }
}
