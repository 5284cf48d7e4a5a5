/*
 * Configures the import grid's single band whenever Infragistics raises InitializeLayout. It hides
 * the internal key and row-error columns, caps text lengths and pins the name and department
 * headers. It attaches lookup lists for gender, department, religion, marital status, ethnicity,
 * nationality, address levels, issuing place and health-care registration. It also enables
 * data-error display, numbered row selectors, multi-cell operations and in-place editing, and
 * removes keyboard shortcuts that add rows. The province, district and ward lists come from the
 * form fields _vlst_dmTinhAll, _vlst_dmHuyenAll and _vlst_dmXaAll, which this handler only reads,
 * so they hold whatever was loaded before layout runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq.Expressions;
using System.Data;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Base;
using vBHXH;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_NSHSNV_V2 : FGiaoDienMau
    {
        #region CAC HAM HO TRO BINDING VAO GRID
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the root band is configured; column keys come from map.NameProperty lambdas, so
            // a renamed property changes which key is looked up here.
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[Cls_ns_hosonhansu.xml_field_Ma].Hidden = true;
            band.Columns[Cls_ns_hosonhansu.xml_field_MaRowError].Hidden = true;

            band.Columns[map.NameProperty(x=>x.MaPhongBan)].Hidden = true;
            band.Columns[map.NameProperty(x=>x.Ma)].Hidden = true;
            band.Columns[map.NameProperty(x=>x.HovaTen)].MaxLength = 150;
            band.Columns[map.NameProperty(x=>x.MaSoBHXH)].MaxLength = 50;
            band.Columns[map.NameProperty(x=>x.MaSoBHXH)].FormatChiNhapSo(10);                        
            band.Columns[map.NameProperty(x=>x.CMT)].MaxLength = 50;
            band.Columns[map.NameProperty(x=>x.ChucVuNew)].MaxLength = 100;
            band.Columns[map.NameProperty(x=>x.SoTheBHYT)].MaxLength = 50;
            band.Columns[map.NameProperty(x=>x.HovaTen)].MaxLength = 150;
            band.Columns[map.NameProperty(x=>x.HoKhau)].MaxLength = 250;
            band.Columns[map.NameProperty(x=>x.DiaChi)].MaxLength = 150;
           
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;

            e.Layout.UseFixedHeaders = true;
                           
            // Header.Fixed pins these columns only because UseFixedHeaders was switched on just
            // above.
            band.Columns[map.NameProperty(x=>x.HovaTen)].Header.Fixed = true;
            band.Columns[map.NameProperty(x=>x.PhongBanId)].Header.Fixed = true;

           

            //hiển thị combo gt
            band.Columns[map.NameProperty(x=>x.GioiTinh)].GetValueListGioiTinh(true);

            // Departments are fetched for the logged-in company's ID, with the Ten property name
            // and the Ma field key passed to GetValueList.
            band.Columns[map.NameProperty(x=>x.PhongBanId)].GetValueList(_Ins_phongbanService.Get_All(DangNhap.ThongTinCongTy.ID), map.NameProperty(x => x.Ten), Cls_ns_hosonhansu.xml_field_Ma);
            band.Columns[map.NameProperty(x=>x.TonGiao)].ValueList = CaseClass.VlstTongiaoAlls();
            band.Columns[map.NameProperty(x=>x.HonNhan)].ValueList = CaseClass.VlstDanhmucTinhtrangHnAlls();
            band.Columns[map.NameProperty(x=>x.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            //QuocTich
            band.Columns[map.NameProperty(x=>x.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();

            //Lưu ý dùng UltraCombo trước
            band.Columns[map.NameProperty(x=>x.KhaiSinhTinhThanh)].ValueList = _vlst_dmTinhAll;            
            // District and ward columns get the complete lists, not lists narrowed by the chosen
            // province, and the same three list objects are shared by the birth, household,
            // address and issuing-place columns.
            band.Columns[map.NameProperty(x=>x.KhaiSinhQuanHuyen)].ValueList = _vlst_dmHuyenAll;            
            band.Columns[map.NameProperty(x=>x.KhaiSinhPhuongXa)].ValueList = _vlst_dmXaAll;

            band.Columns[map.NameProperty(x=>x.HoKhauTinhThanh)].ValueList = _vlst_dmTinhAll;              
            band.Columns[map.NameProperty(x=>x.HoKhauQuanHuyen)].ValueList = _vlst_dmHuyenAll;
            band.Columns[map.NameProperty(x=>x.HoKhauPhuongXa)].ValueList = _vlst_dmXaAll;

            band.Columns[map.NameProperty(x=>x.DiaChiTinhThanh)].ValueList = _vlst_dmTinhAll;               
            band.Columns[map.NameProperty(x=>x.DiaChiQuanHuyen)].ValueList = _vlst_dmHuyenAll;
            band.Columns[map.NameProperty(x=>x.DiaChiPhuongXa)].ValueList = _vlst_dmXaAll;

            //Nơi cấp
            band.Columns[map.NameProperty(x=>x.NoiCap)].ValueList = _vlst_dmTinhAll;


            //Noi Kham chua benh
            band.Columns[map.NameProperty(x=>x.CCNS)].GetValueListCCNS(true);

            band.Columns[map.NameProperty(x=>x.TinhThanhNoiKCB)].ValueList = CaseClass.VlstTinhsAll();
            // DropDownValidate rejects text that matches no list item, while SuggestAppend with
            // the Contains filter lets the user type any part of a province name to find it.
            band.Columns[map.NameProperty(x=>x.TinhThanhNoiKCB)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x=>x.TinhThanhNoiKCB)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns[map.NameProperty(x=>x.TinhThanhNoiKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // Hospitals get the same validated, substring-searchable dropdown as the province
            // column above.
            band.Columns[map.NameProperty(x=>x.NoiKhamChuaBenh)].ValueList = CaseClass.Vlstdm_benhvienAlls();
            band.Columns[map.NameProperty(x=>x.NoiKhamChuaBenh)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            band.Columns[map.NameProperty(x=>x.NoiKhamChuaBenh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns[map.NameProperty(x=>x.NoiKhamChuaBenh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // One column and one row scroll region stop the user from splitting the grid; the same
            // limits are set again further down.
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            // Multi-cell operations allow copying and pasting blocks of cells; the CellSelect
            // click action set here is superseded at band level at the end of the handler.
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;

            //Hien thi so thu tu row trong grid
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            //Cho phep hien thi ket qua va sua row bi loi
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            // The matching mappings are collected with ToList first so the mapping collection is
            // not changed while it is being enumerated; afterwards no keystroke can add a new row.
            var removeKeys = ugDanhSach.KeyActionMappings.Cast<GridKeyActionMapping>().Where(x => x.ActionCode == UltraGridAction.AddNewRow).ToList();
            foreach (var keyActionMapping in removeKeys) ugDanhSach.KeyActionMappings.Remove(keyActionMapping);

            // Every column in the band, hidden ones included, is made editable.
            foreach (UltraGridColumn col in band.Columns)
            {
                col.CellActivation = Activation.AllowEdit;
            }

            // The band's own override takes precedence over the layout-level CellSelect, so a
            // click puts the cell straight into edit mode.
            band.Override.CellClickAction = CellClickAction.Edit;
        }
        #endregion
    }
}
