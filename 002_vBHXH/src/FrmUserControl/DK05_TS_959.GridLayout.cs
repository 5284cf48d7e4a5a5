/*
 * Sets up the first band of the DK05_TS_959 grid when the grid raises InitializeLayout. It hides
 * bookkeeping columns and sizes and styles CT01 and HOVATEN. It binds value lists, with validated
 * drop-downs and contains-match autocompletion, to the location, hospital and Quyenloi columns,
 * and applies the shared column-format helpers. It then calls TinhCongTang and TinhCongGiam, loads
 * value lists into every existing row, and moves HOVATEN and SoDinhDanh to fixed display
 * positions. Any failure is passed to ShowException and is not rethrown.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        #region Grid
        #region nhanSu
        /// <summary>
        /// Grid
        /// </summary>
        private void uG_DK05_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // If any step throws, every step after it is skipped. The grid keeps whatever part of
            // the layout was already applied.
            try
            {
                // Only band 0 is configured here, so any child band keeps the default layout.
                var band = e.Layout.Bands[0];
                // Hidden columns stay in the bound data. They are only removed from view.
                band.Columns[FormatProcess.TilteGrid.NhanVien].Hidden = true;
                band.Columns["ID"].Hidden = true;
                band.Columns["Select"].Hidden = true;
                band.Columns["Xoa"].Hidden = true;
                band.Columns["TrangThaiXoa"].Hidden = true;
                band.Columns[FormatProcess.TilteGrid.QuyenLoi_QuangBinh_GBC].Hidden = true;
                band.Columns[FormatProcess.TilteGrid.QuyenLoi_QuangBinh_GBC_HDongTheo_BHXH].Hidden = true;
                // CT01 starts at 65 pixels and can be resized up to 100. MinWidth is set first so
                // that the Width of 65 falls inside the allowed range.
                band.Columns[_mapName.NameProperty(p => p.CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(p => p.CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(p => p.CT01)].MaxWidth = 100;
                // HOVATEN opens at 200 pixels, and the user can drag it anywhere between 150 and
                // 400.
                band.Columns[hostring.HOVATEN].MinWidth = 150;
                band.Columns[hostring.HOVATEN].Width = 200;
                band.Columns[hostring.HOVATEN].MaxWidth = 400;
                // Disabled cells cannot be entered or edited. The bold text and light cyan fill
                // mark CT01 as a read-only column.
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellAppearance.BackColor = Color.LightCyan;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // SoDinhDanh accepts at most 10 characters. FormatSoDinhDanh below applies further
                // formatting to the same column.
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].MaxLength = 10;
                // The three location columns each get the full list from CaseClass here.
                // LoadValueListToRow is called for each row further down.
                band.Columns[_mapName.NameProperty(p => p.TenTinh)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(p => p.TenHuyen)].ValueList = CaseClass.Vlstdm_huyenAlls();
                band.Columns[_mapName.NameProperty(p => p.TenXa)].ValueList = CaseClass.Vlstdm_xaAlls();
                // DropDownValidate accepts only text that matches a list item. SuggestAppend with
                // the Contains filter offers items that hold the typed text anywhere in them, not
                // only at the start.
                band.Columns[_mapName.NameProperty(p => p.TenTinh)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.TenTinh)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.TenTinh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.TenHuyen)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.TenHuyen)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.TenHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.TenXa)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.TenXa)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.TenXa)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.Quyenloi)].ValueList = CaseClass.Vlstdm_muchuongBHYTAlls();
                // These two columns are set up through extension helpers on the column rather than
                // through a CaseClass list. The arguments true and 1 are passed through unchanged.
                band.Columns[_mapName.NameProperty(p => p.Mavungss)].GetValueListKVSinhSong(true);
                band.Columns[_mapName.NameProperty(p => p.GioiTinh)].CreateComboGioiTinh(1);
                band.Columns[_mapName.NameProperty(p => p.Tinhbv)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(p => p.Mabv)].ValueList = CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(p => p.Tinhbv)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.Tinhbv)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.Tinhbv)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.Mabv)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.Mabv)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.Mabv)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.Quyenloi)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.Quyenloi)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.Quyenloi)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].FormatSoDinhDanh();
                // These two list set-ups run after the band's own columns have their value lists.
                AddValueListNhanSu();
                AddValuePhuongAn();
                band.Columns[_mapName.NameProperty(p => p.Sothang)].FormatSoThangDong();
                band.Columns[_mapName.NameProperty(p => p.NgaySinh)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.NgayThamGia)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.STTNguoiThamGia)].FormatChungMND();
                band.Columns[_mapName.NameProperty(p => p.MapTK01)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.CMT)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Tinh_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Huyen_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Xa_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.QuocTich)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Tinh_KS)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Huyen_KS)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Xa_KS)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_LH)].Hidden = true;
                // Row selectors show each row's index, which gives the user a running row number.
                uG_DK05TS_959.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
                // Both calls pass false and run before the per-row lists are loaded.
                TinhCongTang(false);
                TinhCongGiam(false);

                // This visits every row the grid already holds when the layout is initialised. It
                // runs after the column lists above are bound.
                foreach (var row in uG_DK05TS_959.Rows)
                {
                    LoadValueListToRow(row);
                }

                // The Button indicator adds a pin to each header so the user can fix columns in
                // place.
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // HOVATEN is given display position 9 and SoDinhDanh position 10, which places the
                // two columns side by side. Setting them last means these positions override any
                // order applied earlier.
                uG_DK05TS_959.DisplayLayout.Bands[0].Columns[hostring.HOVATEN].Header.VisiblePosition = 9;
                // The unit column accepts at most 255 characters, as the load cuts it.
                uG_DK05TS_959.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(p => p.TenTo)].MaxLength = 255;
                uG_DK05TS_959.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(p => p.SoDinhDanh)].Header.VisiblePosition = 10;
            }
            catch (Exception ex)
            {
                // The exception is shown through the helper and the handler returns normally, so
                // the grid stays usable with a partial layout.
                ex.ShowException(false, "");
            }
        }
        #endregion
        #endregion
    }
}
