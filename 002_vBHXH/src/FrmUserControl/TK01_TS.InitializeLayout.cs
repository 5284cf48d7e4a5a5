/*
 * Configures the first band of the ugDanhSach grid when the grid raises InitializeLayout. It hides
 * some columns, attaches lookup lists to province, nationality, ethnicity, position,
 * contract-type, department and name columns, applies money, phone, ID and month-year formats,
 * sets column widths, and styles the headers. Column keys come from _mapName.NameProperty, which
 * turns a property lambda into a key; three keys are written as literal strings instead. Lookup
 * lists come from CaseClass, FormatProcess and the control's own _ucChucVu, _ucHopDong and _nhansu
 * fields, which are read when the event fires, so the columns get whatever those fields hold at
 * that moment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NHibernate.Linq;
using nhibernateCor.Domain;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using vBHXH.Frm;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export.PdfExport;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        #region ReSharper - Initialization
        /// <summary>
        /// NoInlining stops the JIT from inlining this handler, so it keeps its own frame in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only band 0 is configured, so a child band, if the data source has one, keeps
            // default column settings.
            var ultraGridBand = e.Layout.Bands[0];
            // These two keys are literal strings, not produced by NameProperty, so renaming the
            // underlying properties will not update them and the lookup would no longer match.
            ultraGridBand.Columns["danghiphep"].Hidden = true;
            ultraGridBand.Columns["thaisan"].Hidden = true;
            // The remaining hidden columns are resolved through NameProperty, so they follow the
            // mapped property names; their data stays in the rows even though it is not shown.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.MaNhanVien)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuyetDinhSo)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuyetDinhNgay)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.TuThangNam)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DenThangNam)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.Diengiai)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.CanCuDong)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.BHXH)].Hidden = true;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.BHTN)].Hidden = true;

            #region Nơi khai tính thành
            // Each province column gets its own list from VlstTinhsAll. DropDownValidate means the
            // cell only accepts a value that is in the list, and Suggest with Contains filters the
            // drop-down to entries containing the typed text anywhere, not only at the start.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCBTinhThanh)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCBTinhThanh)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCBTinhThanh)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCBTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            #endregion
            #region Quốc tịch
            // Nationality uses the country list from DmQuocgiaAlls with the same validated,
            // contains-filtered suggest behaviour as the province columns.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // Ethnicity follows the same pattern with the list from VlstDantocAlls.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            #endregion
            #region Nơi làm việc
            // The workplace column uses the same province list as the address columns, so a
            // workplace is picked at province level.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiLamViec)].ValueList = CaseClass.VlstTinhsAll();
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiLamViec)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiLamViec)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiLamViec)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            #endregion
            #region ChucVu
            // Position and contract type use the control's own lists _ucChucVu and _ucHopDong.
            // Their style is DropDown, not DropDownValidate, so the user can also type a value
            // that is not in the list.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].ValueList = _ucChucVu;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].Style = ColumnStyle.DropDown;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].ValueList = _ucHopDong;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].Style = ColumnStyle.DropDown;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            #endregion
            #region Phong ban
            // The department column gets a value list but no style or autocomplete setting, so its
            // style stays whatever the grid default is.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.TenDonVi)].ValueList = CaseClass.VlstPhongBanAlls();
            #endregion

            #region NHAN SU
            // HoTen is another literal key; FormatProcess.GetValueListNhanSu sets up this column
            // from the _nhansu data, with false passed as its third argument.
            FormatProcess.GetValueListNhanSu(ultraGridBand.Columns["HoTen"], _nhansu, false);
            #endregion

            #region REALS
            // Sex is shown as a combo built by FormatProcess.CreateComboGioiTinh; the phone,
            // ID-number and main-salary columns get their display and input formats from the
            // matching FormatProcess helpers.
            FormatProcess.CreateComboGioiTinh(ultraGridBand.Columns[_mapName.NameProperty(o => o.GioiTinh)], 1);
            FormatProcess.FormatMobile(ultraGridBand.Columns[_mapName.NameProperty(o => o.DienThoai)]);
            FormatProcess.FormatSoDinhDanh(ultraGridBand.Columns[_mapName.NameProperty(o => o.SoDinhDanh)]);
            FormatProcess.FormatTienThapPhan(ultraGridBand.Columns[_mapName.NameProperty(o => o.LuongChinh)]);

            // The four allowance columns share one format call, with the same two numeric
            // arguments for each, so they display alike.
            FormatProcess.FormatNew(ultraGridBand.Columns[_mapName.NameProperty(o => o.PCChucVu)], 2, 3);
            FormatProcess.FormatNew(ultraGridBand.Columns[_mapName.NameProperty(o => o.PCTNVK)], 2, 3);
            FormatProcess.FormatNew(ultraGridBand.Columns[_mapName.NameProperty(o => o.PCTNN)], 2, 3);
            FormatProcess.FormatNew(ultraGridBand.Columns[_mapName.NameProperty(o => o.PCKhac)], 2, 3);

            // The two contribution-base columns use the plain money format rather than the decimal
            // one used for the main salary.
            FormatProcess.FormatTien(ultraGridBand.Columns[_mapName.NameProperty(o => o.MucDongBHXHTN)]);
            FormatProcess.FormatTien(ultraGridBand.Columns[_mapName.NameProperty(o => o.MucDongBHYT)]);

            // The health-care registration column gets a validated, suggest-filtered style here,
            // but this method assigns it no value list.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCB)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCB)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // These three province columns already received the same style and autocomplete
            // settings above; setting them again gives the same result, and only the last
            // assignment of each property counts.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // The district columns get the validated suggest style, but this method gives them no
            // value list of their own.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIQUANHUYEN)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIQUANHUYEN)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIQUANHUYEN)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauQuanHuyen)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauQuanHuyen)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauQuanHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiQuanHuyen)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiQuanHuyen)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiQuanHuyen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // The ward and commune columns follow the same pattern as the district columns: a
            // style is set here, but no list.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIPHUONGXA)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIPHUONGXA)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIPHUONGXA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauPhuongXa)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauPhuongXa)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauPhuongXa)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiXaPhuong)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiXaPhuong)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiXaPhuong)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // Branches on the company's city code, read from the logged-in session. ThanhPhoId
            // must not be null or this call throws. StartsWith with one argument compares by the
            // current culture, so a code such as "BAGxx" takes the first branch.
            if (DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("BAG"))
            {
                // For those companies, NoiCap gets the province list and suggestions but no style
                // is set, so the column keeps its current style and a value outside the list is
                // not rejected by a validating drop-down.
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].ValueList = CaseClass.VlstTinhsAll();
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].AutoCompleteMode = AutoCompleteMode.Suggest;
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                // For every other company, NoiCap uses DropDownValidate, so only a province from
                // the list can be entered.
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].ValueList = CaseClass.VlstTinhsAll();
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].Style = ColumnStyle.DropDownValidate;
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].AutoCompleteMode = AutoCompleteMode.Suggest;
                ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }

            // Nationality and ethnicity get the same settings again, identical to the ones in the
            // region above.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].Style = ColumnStyle.DropDownValidate;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DanToc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // Position and contract type are set again to plain DropDown, which matches the
            // earlier settings and keeps free text allowed.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].Style = ColumnStyle.DropDown;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ChucVu)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].Style = ColumnStyle.DropDown;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].AutoCompleteMode = AutoCompleteMode.Suggest;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            // Both month-year columns get the month-year format even though they are hidden above;
            // hiding does not affect formatting, so the format still applies if they are made
            // visible.
            FormatProcess.FormatThangNam(ultraGridBand.Columns[_mapName.NameProperty(o => o.TuThangNam)]);
            FormatProcess.FormatThangNam(ultraGridBand.Columns[_mapName.NameProperty(o => o.DenThangNam)]);

            // The father's-name column and the health-care registration column are given 250,
            // wider than the 150 used for the other address-type columns.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.TenCha)].Width = 250;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.ThanNhanKhac)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAITINHTHANH)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauTinhThanh)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiTinhThanh)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NOIKHAIQUANHUYEN)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhauQuanHuyen)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChiQuanHuyen)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiCap)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HoKhau)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DiaChi)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.NoiLamViec)].Width = 150;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.DangKyKCB)].Width = 250;
            ultraGridBand.Columns[_mapName.NameProperty(o => o.HLDLLoai)].Width = 150;
            // IDD02 is hidden with the same approach as the other internal columns at the top of
            // this method.
            ultraGridBand.Columns[_mapName.NameProperty(o => o.IDD02)].Hidden = true;
            // dateColumn is reassigned four times in a row and is not read afterwards, so these
            // lines change no column settings.
            UltraGridColumn dateColumn = ultraGridBand.Columns[_mapName.NameProperty(o => o.NgaySinh)];
            dateColumn = ultraGridBand.Columns[_mapName.NameProperty(o => o.QuyetDinhNgay)];
            dateColumn = ultraGridBand.Columns[_mapName.NameProperty(o => o.HDLDNgay)];
            dateColumn = ultraGridBand.Columns[_mapName.NameProperty(o => o.NgayCap)];
            #endregion

            // Header settings are made on the band's Override, so they apply to every column in
            // band 0 that does not override them itself.
            ultraGridBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            ultraGridBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            // UseFixedHeaders with the Button indicator shows a pin button on each header, so the
            // user can fix a column in place while scrolling horizontally.
            e.Layout.UseFixedHeaders = true;
            ultraGridBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // BaseClass.FixGrid runs last, after all columns are configured. The sender is cast
            // with as, so if the event ever came from something other than an UltraGrid, FixGrid
            // would receive null.
            BaseClass.FixGrid(sender as UltraGrid, true, false);
        }
        #endregion
    }
}
