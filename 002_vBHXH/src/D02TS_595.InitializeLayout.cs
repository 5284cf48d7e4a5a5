/*
 * Configures the ugDanhSach grid when it raises InitializeLayout. It hides bookkeeping columns,
 * sizes and limits the visible ones, and applies the shared numeric formats. It attaches dropdown
 * value lists built from service data and CaseClass lists. PA and HoTen only get combo dropdowns
 * when _lstPhuongAn or _lstNhanSus already hold items at the moment the event fires, so those
 * lists must be filled before the grid lays out. Any exception is shown through
 * FormatProcess.ShowException instead of propagating out of the event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using nhibernateCor.Domain;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // An exception thrown part way ends the remaining steps, so settings after the failing
            // line are not applied to the grid.
            try
            {
                // Only the root band is configured; any child bands keep their default layout.
                UltraGridBand band = e.Layout.Bands[0];
                // ID, URI and ID_Import are looked up by literal key, while the other columns use
                // the key that _mapName.NameProperty returns for the selected property, so these
                // literals must match the bound column keys exactly.
                band.Columns["ID"].Hidden = true;
                band.Columns["URI"].Hidden = true;
                band.Columns["ID_Import"].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.ID_D02)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.Loai)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaNV)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.HeSoLuong)].Hidden = true;
                // CT01 starts at 65 pixels and can be resized only between 65 and 100.
                band.Columns[_mapName.NameProperty(x => x.CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(x => x.CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(x => x.CT01)].MaxWidth = 100;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxWidth = 400;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].Width = 200;
                // CT01 cells are disabled so they cannot be edited, and the bold font and light
                // cyan background set them apart from editable cells.
                band.Columns[_mapName.NameProperty(x => x.CT01)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty(x => x.CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(x => x.CT01)].CellAppearance.BackColor = Color.LightCyan;

                // Header settings on the band Override apply to every column header in the band.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // MaSoBHXH also gets MaxLength 10 further down, matching the 10 passed here.
                FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], 10);

                band.Columns[_mapName.NameProperty(x => x.TienLuong)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(x => x.PhuCapCV)].FormatThapPhanKhongPhanTram();
                band.Columns[_mapName.NameProperty(x => x.PhuCapBoSung)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(x => x.PhuCapLuong)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(x => x.PhuCapTNVK)].FormatTienSoNguyen(3);
                band.Columns[_mapName.NameProperty(x => x.PhuCapTNNghe)].FormatTienSoNguyen(3);
                // These limits are set after the format calls, so they are the values left on the
                // two columns.
                band.Columns[_mapName.NameProperty(x => x.PhuCapTNVK)].MaxValue = 100;
                band.Columns[_mapName.NameProperty(x => x.PhuCapTNNghe)].MaxValue = 100;
                band.Columns[_mapName.NameProperty(x => x.TyleDong)].FormatTyLeDong();
                // Widths are set after formatting, so these are the widths left on the columns.
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.MaPhongBan)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.TienLuong)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.PhuCapCV)].Width = 100;
                band.Columns[_mapName.NameProperty(x => x.PhuCapLuong)].Width = 180;
                band.Columns[_mapName.NameProperty(x => x.PhuCapTNNghe)].Width = 100;
                band.Columns[_mapName.NameProperty(x => x.PhuCapTNVK)].Width = 100;
                band.Columns[_mapName.NameProperty(x => x.PhuCapBoSung)].Width = 180;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.MaSoBHXH)].MaxLength = 10;

                // All rows are fetched from _chucvuSrv on each layout initialization. DistinctBy
                // on ten_chucvu keeps the first row per name, so two rows named the same give one
                // dropdown entry.
                var lst_chucvu = _chucvuSrv.GetAll();
                var vlst_chucvu = CaseClass.CreateValueList(lst_chucvu.DistinctBy(x => x.ten_chucvu).ToList());
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].ValueList = vlst_chucvu;
                // DropDownValidate validates typed entries against the value list. SuggestAppend
                // with the Contains filter suggests every item whose text contains the typed
                // characters anywhere, not only as a prefix.
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                FormatProcess.GetValueListKVSinhSong(band.Columns[_mapName.NameProperty(x => x.MaVungSS)], true);
                band.Columns[_mapName.NameProperty(x => x.MaVungLTT)].ValueList = CaseClass.Vlstdm_vungLTTAlls();
                band.Columns[_mapName.NameProperty(x => x.MaVungLTT)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaVungLTT)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(x => x.MaVungLTT)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MucHuong)].ValueList = CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty(x => x.MucHuong)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MucHuong)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(x => x.MucHuong)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // When _lstPhuongAn is null or empty, PA keeps its default editor and no dropdown
                // is attached.
                if (_lstPhuongAn != null && _lstPhuongAn.Count > 0)
                {
                    Dictionary<string, ItemCombo> lstColumns = new Dictionary<string, ItemCombo>();
                    // Both combo columns are shown with their captions. ColumnValue and ColumnText
                    // are passed to CreateComboValueList1 as the two column keys that the combo
                    // binds on.
                    lstColumns.Add("ColumnValue", new ItemCombo { Hidden = false, Caption = "ColumnValueCaption" });
                    lstColumns.Add("ColumnText", new ItemCombo { Hidden = false, Caption = "ColumnTextCaption" });
                    UltraCombo cb_dropdown_phanhe = this.CreateComboValueList1<dm_phuongan>(_lstPhuongAn, "ColumnValue", "ColumnText", lstColumns);
                    band.Columns[_mapName.NameProperty(x => x.PA)].ValueList = cb_dropdown_phanhe;
                    band.Columns[_mapName.NameProperty(x => x.PA)].Style = ColumnStyle.DropDownValidate;
                    band.Columns[_mapName.NameProperty(x => x.PA)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    band.Columns[_mapName.NameProperty(x => x.PA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                }
                // HoTen gets autocomplete from the _lstNhanSus combo but, unlike PA, no
                // DropDownValidate style is set here.
                if (_lstNhanSus != null && _lstNhanSus.Count > 0)
                {
                    Dictionary<string, ItemCombo> lstColumns = new Dictionary<string, ItemCombo>();
                    lstColumns.Add("ColumnA", new ItemCombo { Hidden = false, Caption = "ColumnACaption" });
                    lstColumns.Add("ColumnB", new ItemCombo { Hidden = false, Caption = "ColumnBCaption" });
                    lstColumns.Add("ColumnC", new ItemCombo { Hidden = false, Caption = "ColumnCCaption" });
                    // This uses CreateComboValueList rather than CreateComboValueList1, keyed on
                    // ColumnKey and ColumnA. ColumnKey is not among the three listed display
                    // columns.
                    UltraCombo cb_dropdown_phanhe = this.CreateComboValueList<ns_hosonhansu>(_lstNhanSus, "ColumnKey", "ColumnA", lstColumns);
                    band.Columns[_mapName.NameProperty(x => x.HoTen)].ValueList = cb_dropdown_phanhe;
                    band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                }
                // UseFixedHeaders must be on for the Header.Fixed flags below to take effect. The
                // Button indicator lets the user pin or unpin columns from the header.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // CT01, HoTen and MaSoBHXH are pinned so they stay visible while the grid scrolls
                // horizontally.
                band.Columns[_mapName.NameProperty(x => x.CT01)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(x => x.MaSoBHXH)].Header.Fixed = true;
                // Row selector numbering is set after FixGrid, so it remains None whatever FixGrid
                // leaves there.
                BaseClass.FixGrid(ugDanhSach, false, false);
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed, so the grid stays with whatever
                // settings were applied before the failure.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
