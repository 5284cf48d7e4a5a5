/*
 * Sets up the ugDanhSach grid once its layout is initialized. Code columns get lookup lists so
 * stored codes can show as list entries, and amount and coefficient columns get numeric formats.
 * Date columns get a day/month/year mask, and rows and cells flag data errors in red. The Enter
 * key mappings are then removed, every column is made editable, and each loaded row goes through
 * LoadValueListToRow. A band-level click action is set last and takes precedence over the
 * layout-wide one set earlier.
 */
#region using

using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Models.HoSoHN.HoSoLaoDong;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using System.ServiceModel;

#endregion using

namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH : FGiaoDienMau
    {
        #region Event
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Band 0 is the top-level band; every column setting below applies only to it.
            UltraGridBand Layout1 = e.Layout.Bands[0];
            Layout1.Columns[_map_hsld.NameProperty(x => x.Tinh_HK)].ValueList = CaseClass.VlstTinhsAll();
            Layout1.Columns[_map_hsld.NameProperty(x => x.Huyen_HK)].ValueList = CaseClass.Vlstdm_huyenAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.Xa_HK)].ValueList = CaseClass.Vlstdm_huyenAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.GioiTinh)].CreateComboGioiTinh(1);
            Layout1.Columns[_map_hsld.NameProperty(x => x.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.QuocTich)].ValueList = CaseClass.VlstQuocgiaAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.MaCV)].ValueList = CaseClass.VlstChucVuAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.Huyen_LH)].ValueList = CaseClass.Vlstdm_huyenAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.Tinh_LH)].ValueList = CaseClass.VlstTinhsAll();
            Layout1.Columns[_map_hsld.NameProperty(x => x.Xa_LH)].ValueList = CaseClass.Vlstdm_huyenAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.MaTinhKCB)].ValueList = CaseClass.VlstTinhsAll();
            Layout1.Columns[_map_hsld.NameProperty(x => x.MaBVKCB)].ValueList = CaseClass.Vlstdm_benhvienAlls();
            Layout1.Columns[_map_hsld.NameProperty(x => x.ML)].FormatTienThapPhan();
            // HSL is the one column here that uses FormatTienHeSo; the others in this group use
            // FormatTienThapPhan.
            Layout1.Columns[_map_hsld.NameProperty(x => x.HSL)].FormatTienHeSo();
            Layout1.Columns[_map_hsld.NameProperty(x => x.PC1)].FormatTienThapPhan();
            Layout1.Columns[_map_hsld.NameProperty(x => x.PC2)].FormatTienThapPhan();
            Layout1.Columns[_map_hsld.NameProperty(x => x.PC3)].FormatTienThapPhan();
            Layout1.Columns[_map_hsld.NameProperty(x => x.PC4)].FormatTienThapPhan();
            Layout1.Columns[_map_hsld.NameProperty(x => x.PC5)].FormatTienThapPhan();

            Layout1.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            Layout1.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.Layout.UseFixedHeaders = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // With All, users can copy, paste, delete and undo across a range of selected cells at
            // once.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.Edit;
            // VisibleIndex numbers row selectors by on-screen position, so the numbering follows
            // sorting and filtering.
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            // Date columns are found by their data type, not by name, so any DateTime property
            // added to the model picks up this formatting.
            foreach (UltraGridColumn column in ugDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>()
                .Where(c => c.DataType == typeof(DateTime)))
            {
                column.Format = "dd/MM/yyyy";
                // {LOC} makes the mask use the current culture's date separator. IncludeLiterals
                // on both modes keeps the separators in the displayed text and in the edited text.
                column.MaskInput = "{LOC}dd/mm/yyyy";
                column.CellAppearance.TextHAlign = HAlign.Center;
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.MaskDisplayMode = MaskMode.IncludeLiterals;
                column.MaskDataMode = MaskMode.IncludeLiterals;
            }
            // RowsAndCells makes the grid show errors reported through IDataErrorInfo on the bound
            // items, marking both the cell and its row.
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;
            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            // The matches are copied into a list first because removing items from
            // KeyActionMappings while enumerating it would invalidate the enumeration.
            var rmv = ugDanhSach.KeyActionMappings.Cast<GridKeyActionMapping>().Where(c => c.KeyCode == Keys.Enter).ToList();
            foreach (var gridKeyActionMapping in rmv)
                ugDanhSach.KeyActionMappings.Remove(gridKeyActionMapping);

            foreach (var column in Layout1.Columns)
            {
                // AllowEdit is applied to every column, including those backed by lookup lists.
                column.CellActivation = Activation.AllowEdit;
            }
            // This runs after the column value lists are assigned, so row-level work comes after
            // all band-level setup.
            foreach (var row in ugDanhSach.Rows)
            {
                LoadValueListToRow(row);
            }
            // This is set on the band's override, which outranks the layout-wide Edit set earlier,
            // so clicking a band 0 cell selects it instead of entering edit mode.
            Layout1.Override.CellClickAction = CellClickAction.CellSelect;
        }
        #endregion
    }
}
