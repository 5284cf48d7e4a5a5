/*
 * Sets up the data-entry grids of this control when a grid raises InitializeLayout: input limits,
 * widths, number formats, combos, hidden and pinned columns, and default values for new rows.
 * Every column key comes from _mapName.NameProperty applied to a C70A_636_dt property, so renaming
 * a property renames the key looked up here. One handler serves several grids, and the grid's Name
 * picks one of three branches of extra settings. _kykekhai.Loai then decides which checkbox
 * columns get a false default and whether C70ADetail is set up as a pinned button column.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {

        /// <summary>
        /// Runs once per layout initialization of a grid wired to it; settings placed before the
        /// Name branch apply to every grid that uses this handler.
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The cast throws InvalidCastException if the handler is ever attached to something
            // other than an UltraGrid.
            var grid = (UltraGrid)sender;
            // Only the root band is configured; any child bands keep their default layout.
            UltraGridBand band = e.Layout.Bands[0];
            // MaxLength caps how many characters a user can type into the cell editor, for example
            // at most 100 for HoTen.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)].MaxLength = 100;
            // SoBHXH gets FormatInt with 10 and a MaxLength of 10, so the format and the
            // typed-length limit use the same figure.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)].FormatInt(10);
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)].MaxLength = 10;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoCMND)].MaxLength = 20;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoTaiKhoan)].MaxLength = 50;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhanVien)].MaxLength = 100;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GhiChu)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TinhTrangTinh)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.ThoiDiemTinh)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TenChuTaiKhoan)].MaxLength = 100;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.LyDo)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DienGiaiNoiDung)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhomHuong)].Width = 250;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)].Width = 100;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)].Width = 250;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)].Width = 200;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotDaGiaiQuyet)].Width = 200;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.LyDo)].Width = 300;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GhiChu)].Width = 300;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)].Width = 200;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhanVien)].MaxLength = 100;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DienGiaiNoiDung)].Width = 300;
            // The band is passed in after the shared widths and limits are set and before the
            // grid-specific branch runs.
            CreateComboNhanSu(band);
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoNgayDonViDeNghi)].FormatInt(3);
            // DotBoSung and DotDaGiaiQuyet get the same FormatDotXetDuyet setting, matching their
            // equal widths of 200 above.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)].FormatDotXetDuyet(1);
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotDaGiaiQuyet)].FormatDotXetDuyet(1);
                
            // The checks are ordinal substring tests made in order, so a grid named "ugDanhSach12"
            // takes only this first branch; a name containing none of "1", "2" or "3" gets no
            // grid-specific settings.
            if (grid.Name.Contains("1"))
            {
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoCon)].FormatInt(1);
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayBacSy)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DieuKienLamViec)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DieuKienLamViec)].MaxLength = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DenNgayBacSy)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgaySinhCon)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.HinhThucNhan)].Width = 250;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuyenBenhVien)].Width = 250;
                // The first argument to CreateComboMucHuong matches the branch number (1, 2 or 3),
                // and each branch passes 2 as the second.
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhomHuong)].CreateComboMucHuong(1, 2);
            }
            else if (grid.Name.Contains("2"))
            {
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuoiThai)].FormatInt(4);
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoCon)].FormatInt(1);
                // Only this grid caps SoCon, at 10; the first branch formats SoCon the same way
                // but sets no MaxValue.
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoCon)].MaxValue=10;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayBacSy)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXHNND)].MaxLength = 10;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXHNND)].FormatInt(10);
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DenNgayBacSy)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgaySinhCon)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNhanNuoi)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayDiLamThucTe)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayConChet)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.ChaNghiChamCon)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.PhauThuatThai32)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NghiDuongThai)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhomHuong)].CreateComboMucHuong(2, 2);
            }
             else if (grid.Name.Contains("3"))
            {
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayGiamDinh)].FormatInt(5);
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TyLeSuyGiam)].FormatInt(3);
                // TyLeSuyGiam gets FormatInt with 3 and a MaxValue of 100, so a value such as 120
                // can fit the format but still exceeds the cap.
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TyLeSuyGiam)].MaxValue = 100;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayGiamDinh)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayDonViDeNghi)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DenNgayDonViDeNghi)].Width = 200;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhomHuong)].CreateComboMucHuong(3, 2);
                // NgaySinhCon and SoCon are hidden in this grid, while the other two branches set
                // them up.
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgaySinhCon)].Hidden=true;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoCon)].Hidden = true;
                // A disabled cell can't be entered or edited, so DenNgayDonViDeNghi is shown but
                // read-only here.
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DenNgayDonViDeNghi)].CellActivation = Activation.Disabled;
            }
            // This adds a pin button to the headers so users can fix columns themselves; it only
            // takes effect because UseFixedHeaders is set to true further down.
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // These id columns are hidden from view but stay bound, so their values remain on each
            // row.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.IdSort)].Hidden = true;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.IdNV)].Hidden = true;
            // For every Loai except 6304, C70ADetail becomes a centred button column and BV01 and
            // GCN2 start as false on new rows.
            if (!_kykekhai.Loai.Equals(6304))
            {
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.C70ADetail)].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.C70ADetail)].Style = ColumnStyle.Button;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.BV01)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GCN2)].DefaultCellValue = false;
            }
            // Only Loai 6301 and 6303 give these nine checkbox columns a false default; for any
            // other Loai they keep the grid's default.
            if (_kykekhai.Loai == 6301 || _kykekhai.Loai == 6303)
            {
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GCS)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GDYK)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.XNDT)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GKSTL)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.GKTTL)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NNC)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TTMTH)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TDGDT)].DefaultCellValue = false;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TTBA)].DefaultCellValue = false;
            }
            // MaNganhang becomes an editable dropdown: with SuggestAppend and a Contains filter,
            // typing part of a code lists every item containing that text anywhere, not just at
            // the start.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)].Style = ColumnStyle.DropDown;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // New rows start with PhatSinh_DieuChinh set to 1.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.PhatSinh_DieuChinh)].DefaultCellValue = 1;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            // Clicking a header sorts by that single column and replaces any earlier sort.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            e.Layout.UseFixedHeaders = true;
            // Ma is always read-only, whatever the grid or Loai.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.Ma)].CellActivation = Activation.Disabled;
            // Uses the same test as the earlier Loai check, so C70ADetail is set up only when Loai
            // isn't 6304.
            if (!_kykekhai.Loai.Equals(6304))
            {
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.C70ADetail)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.C70ADetail)].Header.Fixed = true;
            }
            grid.FixGrid(true);
            // With UseFixedHeaders on, Ma, HoTen and SoBHXH are pinned on the left and stay in
            // view while the rest of the grid scrolls sideways.
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.Ma)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)].Header.Fixed = true;
        }
    }
}
