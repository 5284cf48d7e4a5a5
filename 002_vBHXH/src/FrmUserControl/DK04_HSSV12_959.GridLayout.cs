/*
 * Sets up the first band of the DK04 grid when its layout is initialized. It hides one column,
 * sets widths and input caps on text columns, and pins the class and name columns. It attaches
 * lookup lists with contains-based autocomplete to the province, hospital and option columns, and
 * formats the numeric and money columns. Column keys come either from property lambdas passed to
 * _mapName.NameProperty or from keyed lookups. All work runs in one try block, so a failure at any
 * step leaves the later settings unapplied and is reported through ShowException.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_HSSV12_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handles the grid's InitializeLayout event; sender is cast to UltraGrid when passed to
        /// FixGridDK04, so it is expected to be the grid raising the event.
        /// </summary>
        private void uG_DK04_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Only band 0 is configured; any child bands keep their default layout.
                UltraGridBand band = e.Layout.Bands[0];
                // ẩn cột
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(962484)].Hidden = true;
                //Đặt chiều dộng cột
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.HoTen, false)].Width = 200;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.DiaChi, false)].Width = 400;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.GhiChu, false)].Width = 400;
                // Giới hạn ký tự nhập
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.GhiChu, false)].MaxLength = 250;
                // MaxLength caps how many characters the cell editor accepts, for example at most
                // 150 for the name column and 50 for the identifier column.
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.HoTen, false)].MaxLength = 150;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.SoDinhDanh, false)].MaxLength = 50;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.DiaChi, false)].MaxLength = 250;
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952902)].MaxLength = 50;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaLop, false)].MaxLength = 250;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.TenLop, false)].MaxLength = 250;
                // Fix cột
                ((HeaderBase)band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaLop, false)].Header).Fixed = true;
                ((HeaderBase)band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.TenLop, false)].Header).Fixed = true;
                ((HeaderBase)band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.HoTen, false)].Header).Fixed = true;
                // Tạo danh sách chọn
                FormatProcess.GetValueListNhanSu(band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952724)], _nhansu, false);
                // The true argument here differs from the false passed for the staff list just
                // above; what it changes is decided inside FormatProcess.
                FormatProcess.GetValueListGioiTinh(band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.GioiTinh, false)], true);
                // Đặt style tỉnh bệnh viện
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaTinhKCB, false)].ValueList = CaseClass.VlstTinhsAll();
                // Each lookup list is assigned before the column's style is set to DropDownList
                // below, which limits input to items of that list.
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaBenhVienKCB, false)].ValueList = CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.PhuongAn, false)].ValueList = CaseClass.Vlstdm_phuongan_bhxhtnAlls();
                // Double style makes the month-count column edit as a floating-point number rather
                // than free text.
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.SoThangDong, false)].Style = ColumnStyle.Double;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaTinhKCB, false)].Style = ColumnStyle.DropDownList;
                // SuggestAppend with Contains filtering suggests list items whose text contains
                // the typed characters anywhere, not only at the start, and fills in the chosen
                // match.
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaTinhKCB, false)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaTinhKCB, false)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaBenhVienKCB, false)].Style = ColumnStyle.DropDownList;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaBenhVienKCB, false)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.MaBenhVienKCB, false)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.PhuongAn, false)].Style = ColumnStyle.DropDownList;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.PhuongAn, false)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.PhuongAn, false)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                FormatProcess.FormatTien(band.Columns[_mapName.NameProperty<hs_DK04_HSSV12_959_dt, string>((c) => c.SoTienDong, false)]);
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // UseFixedHeaders must be on for the Fixed flags set above to pin those columns;
                // the Button indicator lets users pin or unpin other columns from their headers.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Called only after fixed headers are enabled and the columns are styled, so it
                // works on the configured band.
                BaseClass.FixGridDK04((UltraGrid)sender, true, false);
                // Runs after FixGridDK04, so this visible position is the last one applied to that
                // column, the same one that received the staff lookup list.
                uG_DK04_959.DisplayLayout.Bands[0].Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952724)].Header.VisiblePosition = 12;
                // NoEdit lets cells in this column be selected but not edited by the user.
                uG_DK04_959.DisplayLayout.Bands[0].Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1113902)].CellActivation = Activation.NoEdit;
            }
            catch (Exception ex)
            {
                // Errors are shown instead of rethrown, so the grid still opens with whatever
                // layout was applied before the failure.
                ex.ShowException();
            }
        }
    }
}
