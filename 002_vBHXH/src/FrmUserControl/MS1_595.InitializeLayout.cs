/*
 * Configures the layout of a data grid when the Infragistics grid raises InitializeLayout: it
 * hides internal columns, caps text lengths, attaches dropdown value lists to lookup columns, and
 * styles the headers and the serial-number column. Column keys come from _mapName.NameProperty
 * lambdas, so each column is addressed by a property name of the bound row type rather than by a
 * literal string. The handler reads shared form state (_vlst_dmTinhAll, _lstNhanSus, _xml,
 * ugDanhSach). The whole body sits in one try block, so a failure is reported through
 * FormatProcess.ShowException and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateDa;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// The attribute only stops the JIT from inlining this handler; none of the configuration
        /// below depends on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void uG_TK01_595_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Steps run in sequence, so an exception at any step skips every later step while
            // earlier settings stay applied.
            try
            {
                // Only the root band is configured; any child bands keep their default layout.
                UltraGridBand band = e.Layout.Bands[0];
                // Hidden columns stay bound to the data, so their values still travel with each
                // row even though the user cannot see or edit them.
                band.Columns[_xml._Thamgia].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.ID_TK01)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaNV)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)].Hidden = true;
                // SoGiayTo is hidden here but still receives a MaxLength of 50 further down, so
                // both settings apply to the same column.
                band.Columns[_mapName.NameProperty(x => x.SoGiayTo)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.LoaiGiayTo)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.DienThoai)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaTinh)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaXa)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaThon)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.DaCoPhuLuc)].Hidden = true;
                // MaxLength limits how many characters the cell editor accepts, for example at
                // most 500 for HoSoKemTheo and 10 for MaSoBHXH.
                band.Columns[_mapName.NameProperty(x => x.HoSoKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.PhongBan)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(x => x.MaHo_GiaDinh)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.DiaChi_NN)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.DiaChi_KS)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.DiaChi_HK)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.ThonXom)].MaxLength = 500;
                // ThonXom is the only text column given an explicit width here; the other text
                // columns keep the width the grid assigns.
                band.Columns[_mapName.NameProperty(x => x.ThonXom)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.MaSoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(x => x.SoSoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(x => x.SoGiayTo)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(x => x.DienThoaiLH)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(x => x.CMND)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(x => x.NoiDung_ThayDoi)].MaxLength = 500;
                // The CCNS dropdown list comes from a shared helper, and the column is widened to
                // 100 a few lines below.
                FormatProcess.GetValueListCCNS(band.Columns[_mapName.NameProperty(x => x.CCNS)], true);
                // The lengths passed here (10 and 20) match the MaxLength values set above for
                // MaSoBHXH and DienThoaiLH, so the two limits agree.
                FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], 10);
                FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(x => x.DienThoaiLH)], 20);
                FormatProcess.FormatTienThapPhan(band.Columns[_mapName.NameProperty(x => x.MucDong)]);
                band.Columns[_mapName.NameProperty(x => x.CCNS)].Width = 100;
                FormatProcess.GetValueListGioiTinh(band.Columns[_mapName.NameProperty(x => x.GioiTinh)], true);
                // CreateCombo works on ugDanhSach, not on the grid passed in as sender, and it
                // runs before the lookup value lists below are attached.
                CreateCombo(ugDanhSach);
                // DropDownValidate limits the cell to entries in the value list; SuggestAppend
                // with Contains filtering suggests any entry that contains the typed text and
                // completes it inline.
                band.Columns[_mapName.NameProperty(x => x.DanToc)].ValueList = CaseClass.VlstDantocAlls();
                band.Columns[_mapName.NameProperty(x => x.DanToc)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.DanToc)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(x => x.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // The KS, NN, HK and BV address groups all reuse the single _vlst_dmTinhAll list
                // for the province column. District and commune lists are full lists from
                // CaseClass and are not narrowed by the chosen province here. These columns use
                // Suggest, which filters suggestions without appending text.
                band.Columns[_mapName.NameProperty(x => x.MaTinh_KS)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_KS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)].ValueList = CaseClass.Vlstdm_huyenAlls();
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaXa_KS)].ValueList = CaseClass.Vlstdm_xaAlls();
                band.Columns[_mapName.NameProperty(x => x.MaXa_KS)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaXa_KS)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaXa_KS)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_NN)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_NN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_NN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)].ValueList = CaseClass.Vlstdm_huyenAlls();
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaXa_NN)].ValueList = CaseClass.Vlstdm_xaAlls();
                band.Columns[_mapName.NameProperty(x => x.MaXa_NN)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaXa_NN)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaXa_NN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_HK)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_HK)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_HK)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_HK)].ValueList = CaseClass.Vlstdm_huyenAlls();
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_HK)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_HK)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaHuyen_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaXa_HK)].ValueList = CaseClass.Vlstdm_xaAlls();
                band.Columns[_mapName.NameProperty(x => x.MaXa_HK)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaXa_HK)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaXa_HK)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_BV)].ValueList = _vlst_dmTinhAll;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_BV)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_BV)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.MaTinh_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // The Ma_BV column gets its list from its own CaseClass call and uses the same
                // validate-and-suggest settings as the address columns.
                band.Columns[_mapName.NameProperty(x => x.Ma_BV)].ValueList = CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(x => x.Ma_BV)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.Ma_BV)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.Ma_BV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // The PhuongThuc list is built by a FormatProcess helper, and the same
                // validate-and-suggest style as the lookup columns is then applied to it.
                FormatProcess.GetValueListPhuongthucTK1_959(band.Columns[_mapName.NameProperty(x => x.PhuongThuc)], true);
                band.Columns[_mapName.NameProperty(x => x.PhuongThuc)].Style = ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.PhuongThuc)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // The HoTen suggestion list is attached only when the staff list holds at least
                // one record. When it is null or empty, HoTen stays a free-text column capped at
                // 100 characters.
                if (_lstNhanSus != null && _lstNhanSus.Count > 0)
                {
                    // The dictionary maps a dropdown column key to its caption and visibility.
                    // Dictionary.Add throws if two of the three keys are equal, and the catch
                    // below would then report it.
                    var imagesIndex = new Dictionary<string, ItemCombo>();
                    imagesIndex.Add(_manv, new ItemCombo { Hidden = false, Caption = _macongdan });
                    imagesIndex.Add(_macongdan, new ItemCombo { Hidden = false, Caption = _hoten });
                    imagesIndex.Add(_madon_vi, new ItemCombo { Hidden = false, Caption = _tendonvi });
                    // The value list is built from _lstNhanSus, keyed on the Ma property of
                    // ns_hosonhansu, with the column settings above passed in.
                    var lstValue = CaseClass.CreateComboValueList<ns_hosonhansu>(this, _lstNhanSus, _mapHSNS.NameProperty(x => x.Ma), _manv, imagesIndex);
                    band.Columns[_mapName.NameProperty(x => x.HoTen)].ValueList = lstValue;
                    band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                }

                // Header settings go on the band Override, so every column header in the band is
                // bold and centered.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // UseFixedHeaders together with the Button indicator shows a pin button on each
                // header, letting the user freeze columns while scrolling horizontally.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // The cast assumes sender is an UltraGrid; any other sender throws
                // InvalidCastException, which the catch block handles.
                BaseClass.FixGrid((UltraGrid)sender, true, false);

                //Cột số thứ tự
                ugDanhSach.DisplayLayout.Bands[0].Columns[_xml._STT].Style = ColumnStyle.URL;
                // The serial-number column is reached through ugDanhSach rather than e.Layout, so
                // these settings always land on that grid, whichever grid raised the event.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_xml._STT].CellAppearance.TextHAlign = HAlign.Center;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_xml._STT].CellAppearance.TextVAlign = VAlign.Middle;

                //Cấu hình mặc định
                ugDanhSach.DisplayLayout.Bands[0].Columns[_xml._STT].DefaultCellValue = "0";
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user; the grid stays in whatever partly configured
                // state it reached before the failure.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
