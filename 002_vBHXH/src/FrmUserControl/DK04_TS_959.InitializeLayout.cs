/*
 * Sets up the uG_DK04_959 grid when its layout is first built. It hides the Id column, sets column
 * widths and text length limits, pins key columns, attaches lookup lists and editor styles, and
 * formats the money column. Most column keys come from _mapName.NameProperty lambdas, so they
 * follow the property names; "Id", "SoSo", "MaNhanSu" and "STT" are literal strings instead.
 * BaseClass.FixGridDK04 runs after these settings, and two more column changes follow it. An
 * exception anywhere is caught and shown, not passed on.
 */
using System;
using System.Windows.Forms;

using vBHXH.Base;
using vBHXH.Utils;

using SD.Ivan.Signning;
using nhibernateCor.Domain;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data.OleDb;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959 : vBHXH.Base.FunctionControlHasGrid
    {
        private void uG_DK04_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Only the root band (index 0) is configured here. Indexing a column by a key the
                // band lacks throws, and the catch below then skips every later setting.
                UltraGridBand band = e.Layout.Bands[0];

                band.Columns["Id"].Hidden = true;

                // width col
                band.Columns[_mapName.NameProperty(expr => expr.HoTen)].Width = 200;
                band.Columns[_mapName.NameProperty(expr => expr.DiaChi)].Width = 400;
                band.Columns[_mapName.NameProperty(expr => expr.GhiChu)].Width = 400;

                // MaxLength
                band.Columns[_mapName.NameProperty(expr => expr.GhiChu)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(expr => expr.HoTen)].MaxLength = 150;
                band.Columns[_mapName.NameProperty(expr => expr.SoDinhDanh)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(expr => expr.DiaChi)].MaxLength = 250;
                band.Columns["SoSo"].MaxLength = 50;
                band.Columns[_mapName.NameProperty(expr => expr.MaLop)].MaxLength = 250;
                band.Columns[_mapName.NameProperty(expr => expr.TenLop)].MaxLength = 250;

                // Pinned headers keep these three columns in view on horizontal scroll. This works
                // only because UseFixedHeaders is turned on further down.
                band.Columns[_mapName.NameProperty(expr => expr.MaLop)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(expr => expr.TenLop)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(expr => expr.HoTen)].Header.Fixed = true;
                // DropDownList

                FormatProcess.GetValueListNhanSu(band.Columns["MaNhanSu"], _nhansu, false);
                // The personnel list is built from _nhansu. The gender list gets true here while
                // the personnel list gets false.
                FormatProcess.GetValueListGioiTinh(band.Columns[_mapName.NameProperty(expr => expr.GioiTinh)], true);

                // Province, hospital and plan codes get lookup lists, so these cells choose from
                // fixed sets instead of free text.
                band.Columns[_mapName.NameProperty(expr => expr.MaTinhKCB)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(expr => expr.MaBenhVienKCB)].ValueList = CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(expr => expr.PhuongAn)].ValueList = CaseClass.Vlstdm_phuongan_bhxhtnAlls();

                // InputEditor
                band.Columns[_mapName.NameProperty(expr => expr.SoThangDong)].Style = ColumnStyle.MaskedCurrency;
                // DropDownList limits entry to list items. SuggestAppend with the Contains filter
                // suggests items whose text holds the typed characters anywhere, not just at the
                // start.
                band.Columns[_mapName.NameProperty(expr => expr.MaTinhKCB)].Style = ColumnStyle.DropDownList;
                band.Columns[_mapName.NameProperty(expr => expr.MaTinhKCB)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(expr => expr.MaTinhKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(expr => expr.MaBenhVienKCB)].Style = ColumnStyle.DropDownList;
                band.Columns[_mapName.NameProperty(expr => expr.MaBenhVienKCB)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(expr => expr.MaBenhVienKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(expr => expr.PhuongAn)].Style = ColumnStyle.DropDownList;
                band.Columns[_mapName.NameProperty(expr => expr.PhuongAn)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(expr => expr.PhuongAn)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // SoTienDong gets the shared money format, while SoThangDong above uses a masked
                // currency editor.
                vBHXH.Utils.FormatProcess.FormatTien(band.Columns[_mapName.NameProperty(expr => expr.SoTienDong)]);

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                // Turns on the Header.Fixed settings made above. The button indicator lets users
                // pin or unpin other columns themselves.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                // Passes the event's sender, while the next two lines reach the grid through the
                // uG_DK04_959 field.
                vBHXH.BaseClass.FixGridDK04((UltraGrid)sender, true, false);
                // Runs after FixGridDK04, so this is the last position set here for MaNhanSu.
                uG_DK04_959.DisplayLayout.Bands[0].Columns["MaNhanSu"].Header.VisiblePosition = 12;
                // Disabled cells in STT can be neither focused nor edited.
                uG_DK04_959.DisplayLayout.Bands[0].Columns["STT"].CellActivation = Activation.Disabled;
            }
            catch (Exception ex)
            {
                // Settings applied before the failure stay on the grid.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
