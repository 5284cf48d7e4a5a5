/*
 * Sets up the staff list grid ugDanhSach when Infragistics raises its InitializeLayout event. The
 * handler looks up band 0's columns by key, gives them Vietnamese header captions, hides id and
 * flag columns, sets some widths and attaches value lists, so stored values show as text. Whether
 * the residence, registration and hospital columns become validated dropdowns or are hidden
 * depends on the signed-in company's ThanhPhoId, read from DangNhap.ThongTinCongTy. Every column
 * is then made non-editable, and five of the form's buttons are enabled only when the grid has
 * rows. The handler reads value lists held in form fields and reloads _lstNsChucvu from
 * _ns_chucvuService.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using vBHXH.Base;
using nhibernateCor.Domain;
using nhibernateDa;
using vBHXH.Properties;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH.Frm
{
    public partial class QLNS_HoSoNV : FrmControl
    {
        // Keys of the staff grid's columns that the layout reads by name, and the captions it gives them.
        private const string colMa = "Ma";
        private const string colHoTen = "Hovaten";
        private const string colNhomBHYTId = "NhomBHYTId";
        private const string colGioiTinh = "Gioitinh";
        /// <summary>
        /// From here on the constants are only header captions; the three above are column keys,
        /// and colMa serves as both key and caption.
        /// </summary>
        private const string colHoTenNS = "Họ và tên";
        private const string colNhomBHYT = "Nhóm BHYT";
        private const string colHinhAnh = "Hình ảnh";
        private const string colGioiTinhNS = "Giới tính";
        private const string colCachTinhNS = "Cách tính";
        private const string colNgayVaoLamNS = "Ngày vào làm";
        private const string colTenChucVuNS = "Chức vụ";
        private const string colPhongQuanLyNS = "Mã phòng quản lý";
        private const string colPhongQuanLy = "Phòng quản lý";
        private const string colPhongDangLamViecNS = "Mã phòng đang làm việc";
        private const string colPhongDangLamViec = "Phòng đang làm việc";
        private const string colDiaChiBaoChiNS = "Địa chỉ báo chí";
        private const string colDienThoaiBaoChiNS = "Điện thoại báo chí";
        private const string colSoCMTNS = "Số CMND";
        private const string colNgayCapCMTNS = "Ngày cấp CMND";
        private const string colNoiCapCMTNS = "Nơi cấp CMND";
        private const string colTinhElbevoXuatTruNS = "Tỉnh xuất trú";
        private const string colHuyenElbevoXuatTruNS = "Huyện xuất trú";
        private const string colXaElbevoXuatTruNS = "Xã xuất trú";
        private const string colTinhNoiONS = "Tỉnh nơi ở";
        private const string colHuyenNoiONS = "Huyện nơi ở";
        private const string colTinhDangO = "Tỉnh đang ở";
        private const string colHuyenDangONS = "Huyện đang ở";
        private const string colTinhNoiDangKyNS = "Tỉnh nơi đăng ký KCB";
        private const string colBenhVienBanDau = "Bệnh viện ban đầu";
        private const string colTenDoiTuongNS = "Đối tượng";
        private const string colSo_TT = "Số thứ tự";
        private const string colSoTheNS = "Số thẻ BHYT";
        private const string colBenhVienNoiDangKy = "Nơi đăng ký KCB";
        private const string colTenBenhVienNoiDangKyNS = "Tên nơi đăng ký KCB";
        private const string colNgaySinhNS = "Ngày sinh";
        private const string colNoiSinhNS = "Nơi sinh";
        private const string colGhiChuNS = "Ghi chú";
        private const string colTenDanTocNS = "Dân tộc";
        private const string colTenTonGiaoNS = "Tôn giáo";
        private const string colTenTinhNS = "Tỉnh";
        private const string colEmailNS = "Email";
        private const string colSoDienThoaiNS = "Số điện thoại";
        private const string colSoDienThoaiCDNS = "Số điện thoại cố định";
        private const string colNgayCapTheNS = "Ngày cấp thẻ";
        private const string colNgayDuNgheThuViecNS = "Ngày đủ nghề thử việc";
        private const string colNgayChinhThucNS = "Ngày chính thức";
        private const string colNgayTuyenDungNS = "Ngày tuyển dụng";

        /// <summary>
        /// NoInlining stops the JIT from inlining this handler into its caller, so it stays a
        /// separate frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the root band is configured, and every key looked up below must exist among its
            // columns, so renaming a property of the bound rows breaks this handler.
            UltraGridBand band = e.Layout.Bands[0];
            // Hidden only affects display: HasPhoto and HasFile stay in the band, and their values
            // can still be read from each row.
            band.Columns["HasPhoto"].Hidden = true;
            band.Columns["HasFile"].Hidden = true;
            // colMa is passed as both the key and the caption, so the code column is headed with
            // its own key text.
            band.Columns[colMa].Header.Caption = colMa;
            band.Columns[colHoTen].Header.Caption = colHoTenNS;
            band.Columns[colNhomBHYTId].Header.Caption = colNhomBHYT;
            band.Columns["HinhAnh"].Header.Caption = colHinhAnh;
            band.Columns[colGioiTinh].Header.Caption = colGioiTinhNS;
            band.Columns["NoiOTinhId"].Hidden = true;
            band.Columns["IDChucVu"].Hidden = true;
            band.Columns["CachTinhId"].Hidden = true;
            band.Columns["TenCachTinh"].Header.Caption = colCachTinhNS;
            band.Columns["NgayVaoLam"].Header.Caption = colNgayVaoLamNS;
            band.Columns["TenChucVu"].Header.Caption = colTenChucVuNS;
            band.Columns["PhongQuanLyId"].Header.Caption = colPhongQuanLyNS;
            band.Columns["TenPhongQuanLy"].Header.Caption = colPhongQuanLy;
            band.Columns["PhongLamViecId"].Header.Caption = colPhongDangLamViecNS;
            band.Columns["TenPhongDangLamViec"].Header.Caption = colPhongDangLamViec;
            band.Columns["DiaChiBaoChi"].Header.Caption = colDiaChiBaoChiNS;
            band.Columns["DienThoaiBaoChi"].Header.Caption = colDienThoaiBaoChiNS;
            band.Columns["DienThoaiBaoChi"].Header.Caption = colDienThoaiBaoChiNS;
            band.Columns["SoSoBaoChi"].Header.Caption = "SoSoBaoChi";
            band.Columns["CMND"].Header.Caption = colSoCMTNS;
            band.Columns["NgayCapCMND"].Header.Caption = colNgayCapCMTNS;
            band.Columns["NoiCapCMND"].Header.Caption = colNoiCapCMTNS;
            FormatProcess.GetValueListCCNS(band.Columns["TenChucVu"], true);
            // ThanhPhoId is compared as a string, so any value other than exactly "0", for example
            // "01", takes this branch, and the matching test further down hides the same columns
            // when it is "0". Equals is called on ThanhPhoId itself, so it must not be null here.
            if (!DangNhap.ThongTinCongTy.ThanhPhoId.Equals("0"))
            {
                // Each location column gets the same four settings: a caption, a shared value
                // list, DropDownValidate so only entries from the list are accepted, and Suggest
                // auto-complete with Contains filtering, so typed text matches anywhere inside an
                // item's text, not just at its start.
                band.Columns["TinhElbevoXuatTruId"].Header.Caption = colTinhElbevoXuatTruNS;
                // The province, district and commune lists are form fields shared by several
                // columns, so a change to one list's items shows in every column that points at
                // it.
                band.Columns["TinhElbevoXuatTruId"].ValueList = _vlst_dmTinhAll;
                band.Columns["TinhElbevoXuatTruId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["TinhElbevoXuatTruId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["TinhElbevoXuatTruId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["HuyenElbevoXuatTruId"].Header.Caption = colHuyenElbevoXuatTruNS;
                band.Columns["HuyenElbevoXuatTruId"].ValueList = _vlst_dmHuyenAll;
                band.Columns["HuyenElbevoXuatTruId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["HuyenElbevoXuatTruId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["HuyenElbevoXuatTruId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["XaElbevoXuatTruId"].Header.Caption = colXaElbevoXuatTruNS;
                band.Columns["XaElbevoXuatTruId"].ValueList = _vlst_dmXaAll;
                band.Columns["XaElbevoXuatTruId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["XaElbevoXuatTruId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["XaElbevoXuatTruId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["TinhNoiOId"].Header.Caption = colTinhNoiONS;
                band.Columns["TinhNoiOId"].ValueList = _vlst_dmTinhAll;
                band.Columns["TinhNoiOId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["TinhNoiOId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["TinhNoiOId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["HuyenNoiOId"].Header.Caption = colHuyenNoiONS;
                band.Columns["HuyenNoiOId"].ValueList = _vlst_dmHuyenAll;
                band.Columns["HuyenNoiOId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["HuyenNoiOId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["HuyenNoiOId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["XaNoiOId"].Header.Caption = colHuyenElbevoXuatTruNS;
                band.Columns["XaNoiOId"].ValueList = _vlst_dmXaAll;
                band.Columns["XaNoiOId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["XaNoiOId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["XaNoiOId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["TinhDangOId"].Header.Caption = colTinhDangO;
                band.Columns["TinhDangOId"].ValueList = _vlst_dmTinhAll;
                band.Columns["TinhDangOId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["TinhDangOId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["TinhDangOId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["HuyenDangOId"].Header.Caption = colHuyenDangONS;
                band.Columns["HuyenDangOId"].ValueList = _vlst_dmHuyenAll;
                band.Columns["HuyenDangOId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["HuyenDangOId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["HuyenDangOId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["XaDangOId"].Header.Caption = colHuyenDangONS;
                band.Columns["XaDangOId"].ValueList = _vlst_dmXaAll;
                band.Columns["XaDangOId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["XaDangOId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["XaDangOId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns["TinhNoiDangKyId"].Header.Caption = colTinhNoiDangKyNS;
                band.Columns["TinhNoiDangKyId"].ValueList = _vlst_dmTinhAll;
                band.Columns["TinhNoiDangKyId"].Style = ColumnStyle.DropDownValidate;
                band.Columns["TinhNoiDangKyId"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["TinhNoiDangKyId"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // BenhVienBanDau follows the same pattern but uses the hospital list instead of an
                // area list.
                band.Columns["BenhVienBanDau"].Header.Caption = colBenhVienBanDau;
                band.Columns["BenhVienBanDau"].ValueList = _vlst_dmBenhVienAll;
                band.Columns["BenhVienBanDau"].Style = ColumnStyle.DropDownValidate;
                band.Columns["BenhVienBanDau"].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns["BenhVienBanDau"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            // The captions from here on are set whatever ThanhPhoId holds.
            band.Columns["TenDoiTuong"].Header.Caption = colTenDoiTuongNS;
            band.Columns["So_TT"].Header.Caption = colSo_TT;
            band.Columns["SoTheBHYT"].Header.Caption = colSoTheNS;
            // When a caption is set twice, the later assignment is the one shown, so
            // TenBenhVienNoiDangKy ends with colTenBenhVienNoiDangKyNS.
            band.Columns["TenBenhVienNoiDangKy"].Header.Caption = colBenhVienNoiDangKy;
            band.Columns["MaBenhVienNoiDangKy"].Header.Caption = colBenhVienNoiDangKy;
            band.Columns["TenBenhVienNoiDangKy"].Header.Caption = colTenBenhVienNoiDangKyNS;
            band.Columns["NgaySinh"].Header.Caption = colNgaySinhNS;
            band.Columns["NoiSinh"].Header.Caption = colNoiSinhNS;
            band.Columns["GhiChu"].Header.Caption = colGhiChuNS;
            band.Columns["TenDanToc"].Header.Caption = colTenDanTocNS;
            band.Columns["TenTonGiao"].Header.Caption = colTenTonGiaoNS;
            band.Columns["TenTinh"].Header.Caption = colTenTinhNS;
            band.Columns["Email"].Header.Caption = colEmailNS;
            band.Columns["SoDienThoai"].Header.Caption = colSoDienThoaiNS;
            band.Columns["SoDienThoaiCD"].Header.Caption = colSoDienThoaiCDNS;
            band.Columns["NgayCapThe"].Header.Caption = colNgayCapTheNS;
            band.Columns["NgayDuNgheThuViec"].Header.Caption = colNgayDuNgheThuViecNS;
            band.Columns["NgayChinhThuc"].Header.Caption = colNgayChinhThucNS;
            // CachTinhId was hidden earlier; giving it a caption does not show it again.
            band.Columns["CachTinhId"].Header.Caption = colCachTinhNS;

            // Hovaten and NhomBHYTId were captioned above but are hidden here; the captions matter
            // only if the columns are shown again.
            band.Columns[colHoTen].Hidden = true;
            band.Columns[colNhomBHYTId].Hidden = true;
            band.Columns["GioiTinh"].Hidden = true;
            band.Columns["IDOutCodeRate"].Hidden = true;
            band.Columns["DoiTuongId"].Hidden = true;
            band.Columns["SoDienThoai"].Hidden = true;
            band.Columns["NgayCapThe"].Hidden = true;
            band.Columns["TenBenhVienNoiDangKy"].Hidden = true;
            band.Columns["TenBenhVienNoiDangKy"].Hidden = true;
            // Header style is set on the band override, so it applies to every column header in
            // band 0 at once rather than to one column.
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            // Widths are in pixels; IDChucVu and GioiTinh are hidden at this point, so their
            // widths matter only if those columns are shown again.
            band.Columns["IDChucVu"].Width = 150;
            band.Columns["DiaChiBaoChi"].Width = 250;
            band.Columns["GioiTinh"].Width = 250;
            band.Columns["DienThoaiBaoChi"].Width = 300;
            // Mirror of the earlier test: with ThanhPhoId "0" the location and hospital columns
            // get no dropdown setup and are hidden instead.
            if (DangNhap.ThongTinCongTy.ThanhPhoId.Equals("0"))
            {
                band.Columns["TinhElbevoXuatTruId"].Hidden = true;
                band.Columns["HuyenElbevoXuatTruId"].Hidden = true;
                band.Columns["XaElbevoXuatTruId"].Hidden = true;
                band.Columns["TinhNoiOId"].Hidden = true;
                band.Columns["HuyenNoiOId"].Hidden = true;
                band.Columns["XaNoiOId"].Hidden = true;
                band.Columns["TinhDangOId"].Hidden = true;
                band.Columns["HuyenDangOId"].Hidden = true;
                band.Columns["XaDangOId"].Hidden = true;
                band.Columns["TinhNoiDangKyId"].Hidden = true;
                band.Columns["BenhVienBanDau"].Hidden = true;
            }
            // Disabled stops every cell in band 0 from being activated or edited, so the grid can
            // only be viewed and filtered.
            foreach (var col in band.Columns)
            {
                col.CellActivation = Activation.Disabled;
            }
            // The row count is read when the layout is initialized, and the cast assumes this
            // handler is attached only to an UltraGrid; with zero rows the five buttons below are
            // disabled.
            var hasRows = ((UltraGrid)sender).Rows.Count > 0;
            btnXuatLuong.Enabled = hasRows;
            btnNhapLuong.Enabled = hasRows;
            btnXuatExcel.Enabled = hasRows;
            btnXoa.Enabled = hasRows;
            btnSua.Enabled = hasRows;
            // FixGrid runs after the captions, visibility and widths above and before the value
            // lists below are attached.
            BaseClass.FixGrid((UltraGrid)sender, false, false);

            // Combo makes the filter row offer PhongQuanLyId values in a dropdown instead of a
            // free-text box; e.Layout.Bands[0] is the same band as the band variable.
            e.Layout.Bands[0].Columns["PhongQuanLyId"].FilterOperandStyle = FilterOperandStyle.Combo;

            // SoTheBHYT was captioned earlier and is hidden only here, after FixGrid has run.
            band.Columns["SoTheBHYT"].Hidden = true;
            // A value list maps each stored cell value to a display text; these lists come from
            // CaseClass helpers and replace none of the column keys.
            band.Columns["NoiCapCMND"].ValueList = CaseClass.VlstDantocAlls();
            band.Columns["CMND"].ValueList = CaseClass.VlstTongiaoAlls();
            band.Columns["DiaChiBaoChi"].ValueList = CaseClass.VlstTinhsAll();
            // The gender column is located by colGioiTinh and handed to
            // FormatProcess.CreateComboGioiTinh together with the value 1.
            FormatProcess.CreateComboGioiTinh(band.Columns[colGioiTinh], 1);
            band.Columns["NgayCapCMND"].ValueList = CaseClass.VlstDanhmucTinhtrangHnAlls();
            // _lstNsChucvu is reloaded from the service each time the layout is initialized and
            // kept in the field; the same list then builds the IDOutCodeRate column's value list
            // through CaseClass.CreateValueIList.
            _lstNsChucvu = _ns_chucvuService.GetAll();
            band.Columns["IDOutCodeRate"].ValueList = CaseClass.CreateValueIList<ns_chucvu>(_lstNsChucvu);
            // This is the last column setting; the filter setting below covers the whole layout,
            // not just this column.
            band.Columns["NgayChinhThuc"].ValueList = CaseClass.VlstDoiTuongAlls();
            // This applies to the entire layout override, so every column's filter operator
            // dropdown offers all choices.
            e.Layout.Override.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All;
        }
    }
}
