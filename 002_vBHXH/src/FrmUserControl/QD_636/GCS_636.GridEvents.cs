using System;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl.QD_636
{
    /// <summary>
    /// <para> Chức năng: Giấy chứng sinh </para>
    /// </summary>
    public partial class GCS_636 : FunctionControlHasGrid
    {
        // <summary>
        /// Khởi tạo dữ liệu cho grid
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // All settings apply to the top band only.
            var bBand = e.Layout.Bands[0];

            #region Tao cot hien thi

            // Khởi tạo hiển thị cột
            bBand.Columns[_mapName.NameProperty(x => x.HoTenMe)].Width = 200;
            bBand.Columns[_mapName.NameProperty(x => x.TenConDuKien)].Width = 200;
            bBand.Columns[_mapName.NameProperty(x => x.DiaChi)].Width = 300;
            bBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].Width = 200;
            bBand.Columns[_mapName.NameProperty(x => x.GhiChu)].Width = 300;
            #endregion

            #region Tinh chat cot

            // Tinh chất cột
            // Số ký tự cho phép nhập

            bBand.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxLength = PropertyMaxLength.Length1000;
            // MaxLength caps how many characters can be typed into each text cell.
            bBand.Columns[_mapName.NameProperty(x => x.HoTenMe)].MaxLength = PropertyMaxLength.Length100;
            bBand.Columns[_mapName.NameProperty(x => x.TenConDuKien)].MaxLength = PropertyMaxLength.Length100;
            bBand.Columns[_mapName.NameProperty(x => x.SoCMND)].MaxLength = PropertyMaxLength.Length50;
            bBand.Columns[_mapName.NameProperty(x => x.So)].MaxLength = PropertyMaxLength.Length50;
            bBand.Columns[_mapName.NameProperty(x => x.DiaChi)].MaxLength = PropertyMaxLength.Length1000;
            // Định dạng hiển thị số nguyên
            bBand.Columns[_mapName.NameProperty(x => x.SoConSinh)].FormatInt(TypeExtension.MaxLength2);
            bBand.Columns[_mapName.NameProperty(x => x.QuyenStr)].MaxLength = PropertyMaxLength.Length10;
            // Định dạng hiển thị số nguyên
            bBand.Columns[_mapName.NameProperty(x => x.CanNangCon)].FormatInt(TypeExtension.MaxLength4);
            // Định dạng hiển thị số nguyên
            bBand.Columns[_mapName.NameProperty(x => x.NamSinh)].FormatInt(TypeExtension.MaxLength4);
            //Hinh thuc
            bBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            // The mask and the display format use the same short-date pattern, so typed and shown
            // dates match.
            bBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].MaskInput = ConstFormat.FORMAT_SHORT_DATE;
            bBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].Format = ConstFormat.FORMAT_SHORT_DATE;
            // ẩn các trường không hiển thị
            bBand.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            bBand.Columns[_mapName.NameProperty(x => x.IdC70A)].Hidden = true;
            // These key columns stay hidden, but IdSort is still added as the default sort key
            // further down, so rows follow IdSort order without it being shown.
            bBand.Columns[_mapName.NameProperty(x => x.IdSort)].Hidden = true;
            // Đặt điều kiện cột không cho phép sửa
            e.Layout.Bands[0].Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.Layout.Bands[0].Override.HeaderAppearance.TextHAlign = HAlign.Center;
            // Fixed headers must be enabled on the layout, or the Header.Fixed settings below have
            // no effect.
            e.Layout.UseFixedHeaders = true;
            // Clicking a header sorts by that one column alone, which replaces the default IdSort
            // ordering.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            // The code column is shown but cannot be edited or focused.
            bBand.Columns[_mapName.NameProperty(x => x.Ma)].CellActivation = Activation.Disabled;
            // Khởi tạo trạng thái hiển thị trên grid
            BaseClass.FixGrid((UltraGrid)sender, false, false);

            // Fixed cột
            bBand.Columns[_mapName.NameProperty(x => x.Ma)].Header.Fixed = true;
            // The code and mother's name columns stay pinned on the left while the other columns
            // scroll.
            bBand.Columns[_mapName.NameProperty(x => x.HoTenMe)].Header.Fixed = true;
            e.Layout.Bands[0].Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

            #endregion

            #region Sap xep mac dinh

            // Sap xep mac dinh
            // Thêm cột vào nhóm sắp xếp --> Sau khi thêm phải ẩn cột này đi
            e.Layout.Bands[0].SortedColumns.Add(_mapName.NameProperty(x => x.IdSort), false);

            #endregion

            #region Grid tư dong rut gon

            // Nếu chỉ có một dòng duy nhất thì hiển thị trải dài trên grid
            if (IsWrapRowInGrid && ugDanhSach.Rows.Count == ConstValue.NUMBER_ONE)
            {
                // In the compact single-record view the row number and code columns are hidden to
                // save width.
                e.Layout.Bands[0].Columns[ConstKey.NAME_COLUMN_STT].Hidden = true;
                e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.Ma)].Hidden = true;
                // Tự động rút gọn grid
                AutoWrapRow(ugDanhSach, ConstValue.NUMBER_TWO, ConstValue.NUMBER_ZERO, ConstValue.NUMBER_TWO_HUNDRED_EIGHTY);
                // Only reached when exactly one row exists, so index zero is always valid; this
                // keeps that single record expanded after AutoWrapRow lays it out as a card.
                ugDanhSach.Rows[ConstValue.NUMBER_ZERO].IsCardCompressed = false;
            }

            #endregion
        }

        // An edited cell marks the sheet unsaved and is checked at once; the tab shows whether the row has errors.
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            issaved = false;
            var dataRow = ((System.Data.DataRowView)e.Cell.Row.ListObject).Row;
            if (!ValidateCell(dataRow, e.Cell.Column.Key))
            {
                ValidateRow(dataRow, InputValidate, AlertResource.Waring_RowHasError);
            }
            OnTabError("GCS", dataRow.HasErrors);
        }

        // Leaving a cell commits its value to the bound table.
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            ugDanhSach.UpdateData();
        }

        // The hospital list of the birth place holds only the hospitals of the chosen province.
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            if (ugDanhSach.ActiveCell.Column.Key != _mapName.NameProperty(t => t.Ma_BV)) return;
            var row = ugDanhSach.ActiveCell.Row;
            dmBenhVien = CaseClass.Lstdm_benhviens.Where(o => o.ma_tinh == row.Cells[_mapName.NameProperty(t => t.MaTinh_BV)].Text).ToList();
            row.Cells[_mapName.NameProperty(t => t.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
        }

        // Changing the province clears the hospital, whose code belongs to the old province's list.
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == _mapName.NameProperty(t => t.MaTinh_BV))
                e.Cell.Row.Cells[_mapName.NameProperty(t => t.Ma_BV)].Value = "";
        }
    }
}
