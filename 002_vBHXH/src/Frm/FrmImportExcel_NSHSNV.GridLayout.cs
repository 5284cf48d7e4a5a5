/*
 * Sets up the ugDanhSach grid for the employee records being imported, each time its layout is
 * initialized. It hides internal columns, caps text lengths, attaches lookup lists to coded
 * columns and pins key columns. It also marks cells and rows that carry data errors, and opens
 * every cell for editing. Most column keys come from map.NameProperty over ns_hosonhansu
 * properties, so they follow the property names rather than literal strings.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using vBHXH.Base;
using nhibernateCor;
using nhibernateCor.Domain;
using System.Linq;
using nhibernateCor.IService;
using Formatting = Newtonsoft.Json.Formatting;
using System.Dynamic;
using System.Xml;
using System.Data.SQLite;
using vBHXH.Utils;
using System.Runtime.CompilerServices;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Runs when the grid binds its data source, so every setting here is applied again
        /// whenever the layout is rebuilt; only band 0, the employee rows, is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            // These columns stay in the bound data for lookups and validation but are not meant to
            // be edited by the user.
            band.Columns["ID"].Hidden = true;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.BoSung1)].Hidden = true;
            band.Columns["Error_TruongThongTin"].Hidden = true;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaPhongBan)].Hidden = true;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.Ma)].Hidden = true;

            // MaxLength stops typing beyond the given number of characters in the cell editor.
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HovaTen)].MaxLength = 150;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaSoBHXH)].MaxLength = 50;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaSoBHXH)].FormatChiNhapSo(10);
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.CMT)].MaxLength = 50;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.ChucVuNew)].MaxLength = 100;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.SoTheBHYT)].MaxLength = 50;

            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HovaTen)].MaxLength = 150;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HoKhau)].MaxLength = 250;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.DiaChi)].MaxLength = 150;

            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // A later step in this method sets this style to Position, and that later value is the
            // one left in effect.
            this.ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

            // STT is drawn as a check box, centred both ways, so the user can tick rows instead of
            // seeing a serial number.
            this.ugDanhSach.DisplayLayout.Bands[0].Columns["STT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            this.ugDanhSach.DisplayLayout.Bands[0].Columns["STT"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ugDanhSach.DisplayLayout.Bands[0].Columns["STT"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

            //Điều khiển hiển thị
            e.Layout.UseFixedHeaders = true;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HovaTen)].Header.Fixed = true;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.PhongBanId)].Header.Fixed = true;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.GioiTinh)].CreateComboGioiTinh(1);
            // The department list is loaded for the logged-in company only, showing Ten and
            // storing ID, so a cell keeps the department ID while displaying its name.
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.PhongBanId)].GetValueList(_Ins_phongbanService.Get_All(DangNhap.ThongTinCongTy.ID), map.NameProperty((ns_hosonhansu x) => x.Ten), "ID");
            // With the as cast, a list object that does not implement IValueList leaves the column
            // with no list, and so do the shared _vlst_ fields if they are still null when this
            // runs.
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.TonGiao)].ValueList = CaseClass.VlstTongiaoAlls() as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HonNhan)].ValueList = CaseClass.VlstDanhmucTinhtrangHnAlls() as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.DanToc)].ValueList = CaseClass.VlstDantocAlls() as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.LoaiGiayTo)].ValueList = CaseClass.VlstLoaiGiayToAlls() as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls() as IValueList;
            // The same province, district and ward lists are shared by the birth, household,
            // address, issuing place, household head and clinic columns, so these columns all
            // offer the same entries.
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.KhaiSinhTinhThanh)].ValueList = _vlst_dmTinhAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.KhaiSinhQuanHuyen)].ValueList = _vlst_dmHuyenAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.KhaiSinhPhuongXa)].ValueList = _vlst_dmXaAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HoKhauTinhThanh)].ValueList = _vlst_dmTinhAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HoKhauQuanHuyen)].ValueList = _vlst_dmHuyenAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.HoKhauPhuongXa)].ValueList = _vlst_dmXaAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.DiaChiTinhThanh)].ValueList = _vlst_dmTinhAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.DiaChiQuanHuyen)].ValueList = _vlst_dmHuyenAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.DiaChiPhuongXa)].ValueList = _vlst_dmXaAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.NoiCap)].ValueList = _vlst_dmTinhAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaTinh_ChuHo)].ValueList = _vlst_dmTinhAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaHuyen_ChuHo)].ValueList = _vlst_dmHuyenAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaXa_ChuHo)].ValueList = _vlst_dmXaAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.MaThon_ChuHo)].ValueList = CaseClass.Vlstdm_ThonAll() as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.TinhThanhNoiKCB)].ValueList = _vlst_dmTinhAll as IValueList;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.NoiKhamChuaBenh)].ValueList = _vlst_dmBenhVienAll as IValueList;

            band.Columns[map.NameProperty((ns_hosonhansu x) => x.CCNS)].GetValueListCCNS(true);
            // The clinic column gets a button style plus suggest-as-you-type matching anywhere in
            // the text, which helps with a long hospital list.
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.NoiKhamChuaBenh)].Style = ColumnStyle.Button;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.NoiKhamChuaBenh)].AutoCompleteMode = AutoCompleteMode.Suggest;
            band.Columns[map.NameProperty((ns_hosonhansu x) => x.NoiKhamChuaBenh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // Allowing only one column and one row scroll region keeps the user from splitting the
            // grid into panes.
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // Multi-cell operations let users copy, paste and clear blocks of cells, as when
            // filling many rows at once.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            this.ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.Position;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // Rows and cells that report errors through IDataErrorInfo get red text, and their row
            // selector turns red, while the row background stays unchanged.
            this.ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            this.ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            this.ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            this.ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;

            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            //Loại bỏ PageUpPageDown của lưới
            var removeKeyMapping = ugDanhSach.KeyActionMappings.Cast<GridKeyActionMapping>().Where(x => x.ActionMapping.Equals(GridKeyAction.PageDownCell) || x.ActionMapping.Equals(GridKeyAction.PageUpCell)).ToList();
            foreach (var ite in removeKeyMapping)
            {
                ugDanhSach.KeyActionMappings.Remove(ite);
            }
            // Every column, hidden ones included, is set to AllowEdit, so no column stays
            // read-only.
            foreach (UltraGridColumn col in band.Columns)
            {
                col.CellActivation = Activation.AllowEdit;
            }
            // This band-level setting applies to band 0 and overrides the layout-wide
            // EditAndSelectText chosen earlier, so a click enters edit mode without selecting the
            // text.
            band.Override.CellClickAction = CellClickAction.Edit;
        }

    }
}
