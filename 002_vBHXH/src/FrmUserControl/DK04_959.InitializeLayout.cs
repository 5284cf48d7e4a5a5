/*
 * Sets up the grid's first band when its layout is initialized. It hides a fixed set of columns
 * and attaches value lists to several others. Those columns get validated drop-down editing with
 * contains-style suggest-append completion, and money, count and month columns are formatted
 * through FormatProcess helpers. Column keys come from _mapName.NameProperty on a property
 * selector, except IDMANV, HoTen and SoCMT, which are literal strings. All setup runs in one try
 * block, so the first failing step skips every later step.
 */
using System;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using qualaza;
using HtmlAgilityPack;
using sdenum;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handles the grid's InitializeLayout event. The sender is cast to UltraGrid further down,
        /// so a sender of another type raises an exception that the catch block reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uG_DK04_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Only band 0 is configured here; any child bands keep their default layout.
                UltraGridBand band = e.Layout.Bands[0];
                // IDMANV may be absent, so each use of it is guarded by Exists. Every other key is
                // indexed directly, and a missing one throws and ends the setup at that point.
                if (band.Columns.Exists("IDMANV")) band.Columns["IDMANV"].Hidden = true;
                // Hidden columns stay in the band with their values; only their display is
                // suppressed.
                band.Columns[_mapName.NameProperty(a => a.MapTK01)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.CMT)].Hidden = true;

                band.Columns[_mapName.NameProperty(a => a.Tinh_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.Huyen_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.Xa_HK)].Hidden = true;

                band.Columns[_mapName.NameProperty(a => a.Tinh_KS)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.Huyen_KS)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.Xa_KS)].Hidden = true;

                band.Columns[_mapName.NameProperty(a => a.Tinh_LH)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.Huyen_LH)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.Xa_LH)].Hidden = true;

                band.Columns[_mapName.NameProperty(a => a.DanToc)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.MaNV)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.SoKCB)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.MaPB)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.QuocTich)].Hidden = true;

                band.Columns[_mapName.NameProperty(a => a.DiaChi_HK)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.DiaChi_LH)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.MaXa)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.SothutuNguoiThamGia)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.TuThang)].Hidden = true;
                band.Columns[_mapName.NameProperty(a => a.DenThang)].Hidden = true;

                // The width starts at 200, and the user can resize it only within the 150 to 400
                // range.
                band.Columns[_mapName.NameProperty(a => a.PhuongAn)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(a => a.PhuongAn)].Width = 200;
                band.Columns[_mapName.NameProperty(a => a.PhuongAn)].MaxWidth = 400;
                FormatProcess.CreateComboGioiTinh(band.Columns[_mapName.NameProperty(m => m.GioiTinh)],1);
                // The value list makes the cell show the list item that matches its stored value.
                // Its editing style is set further down with the other drop-down columns.
                band.Columns[_mapName.NameProperty(m => m.MucHuongBHYT)].ValueList = CaseClass.Vlstdm_muchuongBHYTAlls();
                
                band.Columns[_mapName.NameProperty(a => a.MaTinhKCB)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(a => a.MaBenhVienKCB)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(null);

                FormatProcess.GetValueListKVSinhSong(band.Columns[_mapName.NameProperty(a => a.MaVung)],true);

                this.AddValuePhuongAn();
                band.Columns[_mapName.NameProperty(a => a.TenTinh)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(a => a.TenHuyen)].ValueList = CaseClass.Vlstdm_huyenAlls2();
                band.Columns[_mapName.NameProperty(a => a.TenXa)].ValueList = CaseClass.Vlstdm_xaAlls2();
                // DropDownValidate keeps entries to items in the column's value list.
                // SuggestAppend with the Contains filter suggests items that contain the typed
                // text anywhere, not only at the start.
                band.Columns[_mapName.NameProperty(a => a.TenTinh)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(a => a.TenTinh)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(a => a.TenTinh)].AutoSuggestFilterMode= Infragistics.Win.AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(a => a.TenHuyen)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(a => a.TenHuyen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(a => a.TenHuyen)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(a => a.TenXa)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(a => a.TenXa)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(a => a.TenXa)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                // The rest of the drop-down columns get the same three settings as the address
                // columns above.
                band.Columns[_mapName.NameProperty(a => a.MucHuongBHYT)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(a => a.MucHuongBHYT)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(a => a.MucHuongBHYT)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
               
                band.Columns[_mapName.NameProperty(a => a.MaTinhKCB)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(a => a.MaTinhKCB)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(a => a.MaTinhKCB)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                band.Columns[_mapName.NameProperty(a => a.MaBenhVienKCB)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(a => a.MaBenhVienKCB)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(a => a.MaBenhVienKCB)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

                band.Columns[_mapName.NameProperty(a => a.HoTen)].Width = 200;
                // The employee value list is built from _nhansu and applied only when IDMANV is
                // present.
                if (band.Columns.Exists("IDMANV")) FormatProcess.GetValueListNhanSu(band.Columns["IDMANV"], _nhansu, false);
                FormatProcess.FormatTien(band.Columns[_mapName.NameProperty(a => a.SoTienDong)]);
                FormatProcess.FormatChungMND(band.Columns[_mapName.NameProperty(a => a.SothutuHGD)]);
                // These Override settings apply to every header in the band: bold text, centered.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                FormatProcess.FormatSoThangDong(band.Columns[_mapName.NameProperty(a => a.SoThangDong)]);
                // Fixed headers, together with the Button indicator, give each header a button the
                // user can press to pin that column in place while scrolling sideways.
                e.Layout.UseFixedHeaders = true; 

                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // This grid-wide step runs after all column settings above. It is skipped if any
                // earlier step threw.
                BaseClass.FixGridDK04((UltraGrid)sender, true,false);

                // Typed text in the name and ID-number columns is capped at 255 characters.
                uG_DK04_959.DisplayLayout.Bands[0].Columns["HoTen"].MaxLength = 255;
                uG_DK04_959.DisplayLayout.Bands[0].Columns["SoCMT"].MaxLength = 255;
                if (band.Columns.Exists("IDMANV")) uG_DK04_959.DisplayLayout.Bands[0].Columns["IDMANV"].Header.VisiblePosition = 12;
            }
            catch (Exception ex)
            {
                // The exception is reported, not rethrown, so the grid still shows with whatever
                // settings were applied before the failure.
                FormatProcess.ShowException(ex, false, "");
            }
        }    
    }
}
