/*
 * Sets up the ugDanhSach grid each time its layout is initialized, which happens when the grid is
 * bound to data. The handler sizes, hides and pins columns and attaches drop-down value lists to
 * the lookup columns. It applies a date format and mask to DateTime and decimal columns, turns on
 * per-row and per-cell error display, and removes the grid's Enter key actions. The value-list
 * fields are read here, so they need to be loaded before the grid gets its data source. The order
 * of steps matters: a late loop makes every column editable, so Status is locked again after it.
 */
#region << Using >>
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Data;
using log4net;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Base;
using AppLimit.CloudComputing.SharpBox;
using DateTime = System.DateTime;
using Infragistics.Win.UltraWinTree;
using Infragistics.Documents.Excel;
using RestSharp;
using System.Xml.Linq;
using Newtonsoft.Json;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#endregion
namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        #region << Init Gird >>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the root band is configured, so these settings apply to top-level rows only.
            var band = e.Layout.Bands[0];
            band.Columns["DotCapNhat"].Hidden = true;
            // DiaChi is also set to 200 further down, and that later assignment is the width the
            // column keeps.
            band.Columns[map.NameProperty(x => x.ChucVuNew)].Width = 250;
            band.Columns[map.NameProperty(x => x.DiaChi)].Width = 300;
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            // Status cannot be edited, and min, max and width are all 1, so the user cannot drag
            // it wider; it remains a thin light-cyan strip.
            band.Columns["Status"].CellActivation = Activation.NoEdit;
            band.Columns["Status"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["Status"].Width = 1;
            band.Columns["Status"].MinWidth = 1;
            band.Columns["Status"].MaxWidth = 1;
            // Header.Fixed on the columns below only pins them when UseFixedHeaders is on, so the
            // pinned columns stay in view during horizontal scrolling.
            e.Layout.UseFixedHeaders = true;
            band.Columns["Status"].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.HovaTen)].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.HovaTen)].Width = 150;
            band.Columns[map.NameProperty(x => x.NoiCapSoBHXH)].Width = 200;
            band.Columns[map.NameProperty(x => x.NoiSinh)].Width = 200;
            band.Columns[map.NameProperty(x => x.DiaChi)].Width = 200;
            band.Columns[map.NameProperty(x => x.HoKhau)].Width = 200;

            band.Columns[map.NameProperty(x => x.PhongBanId)].Header.Fixed = true;
            // The second argument to CreateComboGioiTinh is passed as 1.
            FormatProcess.CreateComboGioiTinh(band.Columns[map.NameProperty(x => x.GioiTinh)], 1);

            // The department list is loaded for the logged-in company's ID, with the display
            // member and the hidden DotCapNhat key passed as the last two arguments.
            FormatProcess.GetValueList(band.Columns[map.NameProperty(x => x.PhongBanId)],
                _Ins_phongbanService.Get_All(DangNhap.ThongTinCongTy.ID),
                map.NameProperty(x => x.Ten), "DotCapNhat");
            // The same value-list instances are shared by several columns, so an item added to one
            // list shows up in each column that uses it.
            band.Columns[map.NameProperty(x => x.NoiCap)].ValueList = _vlst_dmTinhAll;
            band.Columns[map.NameProperty(x => x.TinhThanhNoiKCB)].ValueList = _vlst_dmTinhAll;
            // DropDownValidate rejects text that matches no list item. Suggest with Contains
            // offers every item whose text contains the typed characters anywhere, not only at the
            // start.
            band.Columns[map.NameProperty(x => x.TinhThanhNoiKCB)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.TinhThanhNoiKCB)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.TinhThanhNoiKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[map.NameProperty(x => x.HoKhauTinhThanh)].ValueList = _vlst_dmTinhAll;
            band.Columns[map.NameProperty(x => x.HoKhauTinhThanh)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.HoKhauTinhThanh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.HoKhauTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[map.NameProperty(x => x.HoKhauQuanHuyen)].ValueList = _vlst_dmHuyenAll;
            band.Columns[map.NameProperty(x => x.HoKhauQuanHuyen)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.HoKhauQuanHuyen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.HoKhauQuanHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[map.NameProperty(x => x.HoKhauPhuongXa)].ValueList = _vlst_dmXaAll;
            band.Columns[map.NameProperty(x => x.HoKhauPhuongXa)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.HoKhauPhuongXa)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.HoKhauPhuongXa)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[map.NameProperty(x => x.KhaiSinhTinhThanh)].ValueList = _vlst_dmTinhAll;
            band.Columns[map.NameProperty(x => x.KhaiSinhTinhThanh)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.KhaiSinhTinhThanh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.KhaiSinhTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[map.NameProperty(x => x.KhaiSinhQuanHuyen)].ValueList = _vlst_dmHuyenAll;
            band.Columns[map.NameProperty(x => x.KhaiSinhQuanHuyen)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.KhaiSinhQuanHuyen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.KhaiSinhQuanHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[map.NameProperty(x => x.DiaChiTinhThanh)].ValueList = _vlst_dmTinhAll;
            band.Columns[map.NameProperty(x => x.DiaChiTinhThanh)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.DiaChiTinhThanh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.DiaChiTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[map.NameProperty(x => x.DiaChiQuanHuyen)].ValueList = _vlst_dmHuyenAll;
            band.Columns[map.NameProperty(x => x.DiaChiQuanHuyen)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.DiaChiQuanHuyen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.DiaChiQuanHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[map.NameProperty(x => x.DiaChiPhuongXa)].ValueList = _vlst_dmXaAll;
            band.Columns[map.NameProperty(x => x.DiaChiPhuongXa)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.DiaChiPhuongXa)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.DiaChiPhuongXa)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            band.Columns[map.NameProperty(x => x.NoiKhamChuaBenh)].ValueList = _vlst_dmBenhVienAll;
            band.Columns[map.NameProperty(x => x.NoiKhamChuaBenh)].Style = ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x => x.NoiKhamChuaBenh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty(x => x.NoiKhamChuaBenh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // These four lists come from CaseClass calls made during layout rather than from form
            // fields.
            band.Columns[map.NameProperty(x => x.PhuongAn)].ValueList = CaseClass.Vlstdm_phuonganAlls();

            band.Columns[map.NameProperty(x => x.ChucVuNew)].ValueList = CaseClass.VlstChucVuAlls();
            band.Columns[map.NameProperty(x => x.DanToc)].ValueList = CaseClass.VlstDantocAlls();

            band.Columns[map.NameProperty(x => x.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();

            // One column scroll region and one row scroll region stop the user from splitting the
            // grid into panes.
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            // Copy, paste, delete and similar actions can act on a whole range of selected cells.
            // The band-level Edit click action set at the end takes precedence over this
            // layout-level CellSelect for band 0.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
            // Row selectors show each row's visible index, so the numbers follow the current sort
            // and filter.
            this.ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;
            // Both DateTime and decimal columns are picked up, and each gets the date display
            // format and input mask.
            foreach (UltraGridColumn column in this.ugDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Where(column1 => column1.DataType == typeof(DateTime) || column1.DataType == typeof(decimal)))
            {
                // Format follows .NET date patterns, where MM is month; MaskInput uses the grid's
                // own mask tokens, where mm is the month field.
                column.Format = "dd/MM/yyyy";
                column.MaskInput = "dd/mm/yyyy";
                column.CellAppearance.TextHAlign = HAlign.Center;
                column.CellAppearance.TextVAlign = VAlign.Middle;
                // IncludeLiterals keeps the slashes both on screen and in the value taken from the
                // mask, so an entry is held as 05/03/2024 rather than 05032024.
                column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                column.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            }
            // Error text comes from the bound objects' IDataErrorInfo. Cells with errors get red
            // text and their row selector turns red, while the transparent row background keeps
            // the rest of the row unchanged.
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // The matching mappings are copied to a list first, because removing items from
            // KeyActionMappings while enumerating it would break the enumeration. With them gone,
            // Enter no longer triggers the grid's built-in navigation or edit actions.
            var listofKeysToRemove = this.ugDanhSach.KeyActionMappings.Cast<Infragistics.Win.UltraWinGrid.GridKeyActionMapping>().Where(c => c.KeyCode == Keys.Enter).ToList();
            foreach (GridKeyActionMapping k in listofKeysToRemove)
                this.ugDanhSach.KeyActionMappings.Remove(k);
            // This loop makes every column editable, including Status, so it undoes the NoEdit set
            // earlier.
            foreach (UltraGridColumn column in band.Columns)
            {
                column.CellActivation = Activation.AllowEdit;
            }
            // Status is locked again here, after the loop; moving this line above the loop would
            // leave Status editable.
            band.Columns["Status"].CellActivation = Activation.NoEdit;
            // Setting the click action on the band makes a single click start editing the cell in
            // this band.
            band.Override.CellClickAction = CellClickAction.Edit;
        }
        #endregion
    }
}
