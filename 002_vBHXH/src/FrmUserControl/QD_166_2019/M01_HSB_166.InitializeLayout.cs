/*
 * Sets up the detail grid's columns for the hs_M01_HSB_166_dt rows when the grid raises
 * InitializeLayout: lengths, widths, numeric formats, combos, button styles and pinned headers.
 * Each column key comes from _mapName.NameProperty applied to a property lambda, so the keys
 * follow the entity's property names. The same handler serves several forms. The grid's Name is
 * matched against form IDs from DanhMuc.GetIDFormDanhMuc to configure the columns that only one
 * regime uses. Shared header styling and fixed-column settings follow, and HoTen and SoBHXH are
 * pinned last, after BaseClass.FixGrid.
 */
using System;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Linq;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : vBHXH.Base.FunctionControlHasGrid
    {

        /// <summary>
        /// Handles InitializeLayout for the grid. The sender is cast straight to UltraGrid, and
        /// only band 0 is configured, so any child band keeps its default layout.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The grid's Name is what selects the form-specific branches below.
            var objGrid = ((UltraGrid)sender);
            var objGridBand = e.Layout.Bands[0];
            var columns = objGridBand.Columns;

            // Each lambda builds a throwaway hs_M01_HSB_166_dt only so NameProperty can read the
            // property name. If a property is renamed, the column key changes with it.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().HoTen)].MaxLength = 100;
            // SoBHXH is limited two ways: FormatInt(10) for the numeric display and MaxLength 10
            // for the typed text.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoBHXH)].FormatInt(10);
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoBHXH)].MaxLength = 10;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCMND)].MaxLength = 20;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoTaiKhoan)].MaxLength = 50;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhanVien)].MaxLength = 100;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().GhiChu)].MaxLength = 1000;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TenChuTaiKhoan)].MaxLength = 100;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().LyDoDieuChinh)].MaxLength = 1000;

            // Widths are in pixels. Columns not listed here keep the grid's default width.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuong)].Width = 250;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoBHXH)].Width = 100;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().HoTen)].Width = 250;

            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DotBoSung)].Width = 200;//them cot DotBoSung
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DotDaGiaiQuyet)].Width = 200;//Add thêm cột Đợt đã giải quyết
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().GhiChu)].Width = 300;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNganhang)].Width = 300;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaTinh_NH)].Width = 200;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhanVien)].MaxLength = 100;
            // Caps TongSoNgay at 5000. FormatInt(4) further down gives it a four-digit integer
            // format to match.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TongSoNgay)].MaxValue = 5000;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoSeriCT)].MaxLength = 30;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().ChiTieuXacDinh)].MaxLength = 2000;
            CreateComboNhanSu(objGridBand);
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TongSoNgay)].FormatInt(4);
            // DotBoSung and DotDaGiaiQuyet share the same FormatDotXetDuyet(1) setup.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DotBoSung)].FormatDotXetDuyet(1);
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DotDaGiaiQuyet)].FormatDotXetDuyet(1);
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TuNgay)].Width = 200;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DenNgay)].Width = 200;
            // Branches match by substring of the grid name. The first matching branch wins, so a
            // name containing several form IDs gets only the earliest branch's columns.
            if (objGrid.Name.Contains(DanhMuc.GetIDFormDanhMuc(FormDanhMuc.M01_Thai_san)))
            {
                // SoCon is an integer of one digit, capped at 10 by MaxValue on the next line.
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCon)].FormatInt(1);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCon)].MaxValue = 10;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DieuKienLamViec)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().DieuKienLamViec)].MaxLength = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgaySinhCon)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().HinhThucNhan)].Width = 250;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TuyenBenhVien)].Width = 250;
                // The first argument to CreateComboMucHuong differs per branch (1, 2, 3) while the
                // second stays 2. Keep each pair with its own form branch.
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuong)].CreateComboMucHuong(1, 2);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TenBenh)].MaxLength = 1000;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NghiDuongThai)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TheBHYTCuaCon)].MaxLength = 50;
            }
            else if (objGrid.Name.Contains(DanhMuc.GetIDFormDanhMuc(FormDanhMuc.M01_Nghi_NuuDuong)))
            {
                // This branch is for the form matched by M01_Nghi_NuuDuong. It adds the child,
                // mother and surgery columns that only that form shows.
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TuoiThai)].FormatInt(2);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCon)].FormatInt(1);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCon)].MaxValue = 10;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoBHXHNND)].MaxLength = 10;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoBHXHNND)].FormatInt(10);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgaySinhCon)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgayNhanCon)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgayDiLamThucTe)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgayConChet)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().ChaNghiChamCon)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().PhauThuatThai32)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NghiDuongThai)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuong)].CreateComboMucHuong(2, 2);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCMNDCuaMe)].MaxLength = 20;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCCHoacThaiCL)].Width = 100;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoCCHoacThaiCL)].FormatInt(1);
                // MangThaiHo gets its own combo here. PhiGiamDinhYKhoa on the next line uses the
                // money format.
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MangThaiHo)].CreateComboMangThaiHo(2);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().PhiGiamDinhYKhoa)].FormatTien();
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TheBHYTCuaCon)].MaxLength = 50;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TheBHYTCuaMe)].MaxLength = 50;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MasoBHXHCuaCon)].MaxLength = 50;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MasoBHXHCuaMe)].MaxLength = 50;
            }
            else if (objGrid.Name.Contains(DanhMuc.GetIDFormDanhMuc(FormDanhMuc.M01_Nghi_Giam_dinh_suc_khoe)))
            {
                // NgayGiamDinh is formatted as an integer of up to five digits rather than as a
                // date.
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgayGiamDinh)].FormatInt(5);
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TyLeSuyGiam)].FormatInt(3);//Là gt Tỉ lệ suy giảm năng lực
                // Together with FormatInt(3), this limits the reduction rate to values up to 100.
                // No minimum is set here.
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().TyLeSuyGiam)].MaxValue = 100;//Là gt Tỉ lệ suy giảm năng lực
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().NgayGiamDinh)].Width = 200;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuong)].CreateComboMucHuong(3, 2);
            }
            // The Button indicator lets the user pin or unpin a header. It only has an effect
            // because UseFixedHeaders is turned on further down.
            objGridBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

            // ID stays in the band for the bound data but is hidden from the user.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().ID)].Hidden = true;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().M01Detail)].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;//Add thêm button Check
            // M01Detail is rendered as a centered button cell. Activation.NoEdit below keeps a
            // click from entering text edit mode on it.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().M01Detail)].Style = ColumnStyle.Button;//Add thêm button Check
            // MaNganhang is an edit-button cell with suggest-append autocomplete. The Contains
            // filter lists entries that hold the typed text anywhere, not only as a prefix.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNganhang)].Style = ColumnStyle.EditButton;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNganhang)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNganhang)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

            // This second check of the same form ID is separate from the branch above so it runs
            // after the shared MaNganhang styling. It gives MaNhomHuongC2 the same edit-button
            // autocomplete behavior.
            if (objGrid.Name.Contains(DanhMuc.GetIDFormDanhMuc(FormDanhMuc.M01_Nghi_NuuDuong)))
            {
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuongC2)].Style = ColumnStyle.EditButton;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuongC2)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().MaNhomHuongC2)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            }

            // New rows start with PhatSinh_DieuChinh set to 1 unless the user changes it.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().PhatSinh_DieuChinh)].DefaultCellValue = 1;//Gia tri mac dinh cho cot Điều chỉnh
            objGridBand.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            objGridBand.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Clicking a header sorts by that single column and replaces any previous sort.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            // Header.Fixed on individual columns only takes effect while UseFixedHeaders is true,
            // so this must stay enabled for the pinning below.
            e.Layout.UseFixedHeaders = true;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().M01Detail)].CellActivation = Activation.NoEdit;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().M01Detail)].Header.Fixed = true;
            // M01Detail is pinned before this call and HoTen and SoBHXH after it. Keep that order
            // when moving these lines.
            BaseClass.FixGrid((UltraGrid)sender, true, false);
            // Pinning the name and social insurance number keeps each row identifiable while the
            // user scrolls horizontally.
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().HoTen)].Header.Fixed = true;
            columns[_mapName.NameProperty(() => new hs_M01_HSB_166_dt().SoBHXH)].Header.Fixed = true;
        }
    }
}
