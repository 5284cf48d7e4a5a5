/*
 * Event handlers for an employee detail form. One shared layout handler sets up two grids, and it
 * tells them apart by a lowercase substring of the grid's name. A matching double-click handler
 * opens the edit routine Sua for the same two grids. Both layouts make every column read-only, so
 * records change only through Sua. Two date-picker handlers warn when a position's start and end
 * dates are filled in but no position is chosen. A grid whose name matches neither substring keeps
 * its default layout, and double-clicking it does nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_ChiTietHoSoNV : FrmControl
    {
        /// <summary>
        /// The name is lowercased before the substring test, so casing in the designer name does
        /// not matter. The luongkhoancon test runs first, so it wins. An exception anywhere stops
        /// the remaining settings of that branch and is shown to the user instead of propagating.
        /// </summary>
        private void ugDanhSachLuong_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var ug = (UltraGrid)sender;
                if (ug.Name.ToLower().Contains("luongkhoancon"))
                {
                    // Only the first band is configured. Any child bands keep their default
                    // layout.
                    var band = e.Layout.Bands[0];
                    band.Columns["ID_LuongKhoanCon"].Hidden = true;
                    band.Columns["ID_LuongKhoanCha"].Hidden = true;
                    band.Columns["TenLuongKhoan"].Header.Caption = "Tên lương khoán";
                    band.Columns["TenLuongKhoan"].CellActivation = Activation.NoEdit;
                    band.Columns["TenLuongKhoan"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                    // Pinning with Header.Fixed only takes effect once UseFixedHeaders is set to
                    // true further down in this branch.
                    band.Columns["TenLuongKhoan"].Header.Fixed = true;

                    band.Columns["TenTinhTrangLaoDong"].Header.Caption = "Tình trạng lao động";
                    band.Columns["TenTinhTrangLaoDong"].Header.Fixed = true;
                    band.Columns["TenTinhTrangLaoDong"].Width = 150;
                    // This column gets a caption and width but is then hidden. Those settings
                    // apply if the column is ever shown again.
                    band.Columns["TenTinhTrangLaoDong"].Hidden = true;

                    band.Columns["TenNhom"].Header.Caption = "Nhóm";
                    band.Columns["TenNhom"].Header.Fixed = true;
                    band.Columns["TenNhom"].Width = 150;

                    band.Columns["SoNha"].Header.Caption = "Số nhà tổ phố";
                    band.Columns["Tinh"].Header.Caption = "Tỉnh";
                    band.Columns["Huyen"].Header.Caption = "Huyện";
                    band.Columns["Xa"].Header.Caption = "Xã";
                    band.Columns["KyHieuWeb"].Header.Caption = "Ký hiệu website";
                    band.Columns["KyHieuWeb"].Width = 200;
                    // MucLuongKhoan is formatted here, but its caption and right alignment are set
                    // further down, together with the other amount columns.
                    FormatProcess.FormatTienThapPhan(band.Columns["MucLuongKhoan"]);
                    band.Columns["HeSoPhuCap"].Header.Caption = "HS";
                    band.Columns["HeSoPhuCap"].CellAppearance.TextHAlign = HAlign.Right;
                    FormatProcess.FormatTienHeSo(band.Columns["HeSoPhuCap"], 2, 4);
                    band.Columns["NgayCongChuan"].Header.Caption = "Ngày CC chuẩn";
                    band.Columns["NgayCongChuan"].CellAppearance.TextHAlign = HAlign.Right;
                    band.Columns["SucDongBaoHiem"].Header.Caption = "Sức đóng BH";
                    band.Columns["SucDongBaoHiem"].CellAppearance.TextHAlign = HAlign.Right;
                    FormatProcess.FormatThapPhanKhongPhanTram(band.Columns["SucDongBaoHiem"]);
                    band.Columns["MucLuongDongBaoHiem"].Header.Caption = "Mức lương đóng BH";
                    band.Columns["MucLuongDongBaoHiem"].CellAppearance.TextHAlign = HAlign.Right;
                    FormatProcess.FormatThapPhanKhongPhanTram(band.Columns["MucLuongDongBaoHiem"]);
                    band.Columns["LuongPhuCap"].Header.Caption = "Lương phụ cấp";
                    band.Columns["LuongPhuCap"].CellAppearance.TextHAlign = HAlign.Right;
                    FormatProcess.FormatThapPhanKhongPhanTram(band.Columns["LuongPhuCap"]);
                    band.Columns["MucLuongKhoan"].Header.Caption = "Mức lương khoán";
                    band.Columns["MucLuongKhoan"].CellAppearance.TextHAlign = HAlign.Right;
                    band.Columns["GhiChu"].Header.Caption = "Ghi chú";
                    band.Columns["GhiChu"].CellAppearance.TextHAlign = HAlign.Right;
                    // This branch looks at the company's city ID prefix. Both paths make the
                    // province combo a DropDown, and only the "492" prefix adds suggest mode with
                    // contains filtering, so typed text matches anywhere in an item. A null
                    // ThanhPhoId throws here, and the exception is reported by the catch below.
                    if (DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("492"))
                    {
                        ucbbTinhThanh.DropDownStyle = UltraComboStyle.DropDown;
                        ucbbTinhThanh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                        ucbbTinhThanh.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                    }
                    else
                    {
                        ucbbTinhThanh.DropDownStyle = UltraComboStyle.DropDown;
                    }

                    // IsKhongLuong and Sort are loaded with the data but never displayed.
                    band.Columns["IsKhongLuong"].Hidden = true;

                    band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                    band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                    band.Columns["ID_LuongKhoanCha"].Hidden = true;

                    band.Columns["Sort"].Hidden = true;


                    e.Layout.UseFixedHeaders = true;
                    band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                    e.Layout.UseFixedHeaders = true;
                    band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                    // This loop also overrides any per-column activation set above. The result is
                    // that every column in this grid is read-only, and edits go through the
                    // double-click path.
                    foreach (var col in band.Columns)
                    {
                        col.CellActivation = Activation.NoEdit;
                    }
                    // FixGrid is called after all column settings, so it sees the finished layout
                    // of this band.
                    BaseClass.FixGrid((UltraGrid)sender);
                }
                else if (ug.Name.ToLower().Contains("giadinh"))
                {
                    // The counter is pre-incremented in each caption, so captions are numbered in
                    // statement order. For example, TenLuongKhoan gets "Cột 1: BHXH" and HoKhau
                    // gets "Cột 14". Moving or removing a line renumbers every caption after it.
                    int i = 0;
                    var band = e.Layout.Bands[0];
                    band.Columns["ID_GiaDinh"].Hidden = true;
                    band.Columns["TenLuongKhoan"].Header.Caption = ("Cột " + ++i + ": BHXH");
                    band.Columns["BHYT_VoanVoNhanh"].Header.Caption = ("Cột " + ++i + ": BHYT");
                    band.Columns["TNLD_BNN_VoanVoNhanh"].Header.Caption = ("Cột " + ++i + ": TNLĐ-BNN");
                    band.Columns["TT_VoanVoNhanh"].Header.Caption = ("Cột " + ++i + ": Tỏng tin");
                    band.Columns["MS_BHXH"].Header.Caption =("Cột " + ++i + ": BHXH");
                    band.Columns["MS_BHYT"].Header.Caption = ("Cột " + ++i + ": BHYT");
                    band.Columns["MS_TNLD_BNN"].Header.Caption = ("Cột " + ++i + ": TNLĐ-BNN");
                    band.Columns["TT_MaSo"].Header.Caption = ("Cột " + ++i + ": Tỏng tin");
                    band.Columns["MoiQuanHe"].Header.Caption = ("Cột " + ++i + ": Mối quan hệ");
                    band.Columns["HoTenNhanKhau"].Header.Caption = ("Cột " + ++i + ": Họ và tên");
                    band.Columns["NgaySinh"].Header.Caption = ("Cột " + ++i + ": Ngày sinh");
                    band.Columns["GioiTinh"].Header.Caption = ("Cột " + ++i + ": Giới tính");
                    band.Columns["CMT"].Header.Caption = ("Cột " + ++i + ": Số chứng minh thư");
                    band.Columns["HoKhau"].Header.Caption = ("Cột " + ++i + ": Địa chỉ hộ khẩu");
                    // The value list is attached to MS_TNLD_BNN, and the gender combo below to
                    // GioiTinh, so these cells show list text rather than raw values.
                    FormatProcess.GetValueListCCNS(band.Columns["MS_TNLD_BNN"], true);

                    // The family grid gets the same centered, bold header style as the salary
                    // grid.
                    band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                    band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                    band.Columns["TenLuongKhoan"].CellActivation = Activation.NoEdit;
                    band.Columns["TenLuongKhoan"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                    // Explicit widths are set only for the wider text columns. The others keep
                    // their default size.
                    band.Columns["BHYT_VoanVoNhanh"].Width = 150;
                    band.Columns["TT_MaSo"].Width = 250;
                    band.Columns["MoiQuanHe"].Width = 150;
                    band.Columns["HoKhau"].Width = 250;
                    band.Columns["HoTenNhanKhau"].Width = 150;
                    band.Columns["Sort"].Hidden = true;

                    // These three pinned columns stay visible while the remaining columns scroll
                    // horizontally.
                    e.Layout.UseFixedHeaders = true;
                    band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                    band.Columns["TenLuongKhoan"].Header.Fixed = true;
                    band.Columns["BHYT_VoanVoNhanh"].Header.Fixed = true;
                    band.Columns["TNLD_BNN_VoanVoNhanh"].Header.Fixed = true;
                    // MoiQuanHe gets its value list from CaseClass, so stored values show as
                    // relationship text.
                    band.Columns["MoiQuanHe"].ValueList = CaseClass.VlstMoiQuanHe();
                    FormatProcess.CreateComboGioiTinh(band.Columns["GioiTinh"], 1);
                    // As in the salary grid, every column is made read-only after its formatting.
                    // This runs after the value lists are attached, so those columns are locked
                    // too.
                    foreach (var col in band.Columns)
                    {
                        col.CellActivation = Activation.NoEdit;
                    }
                    band.Columns["Sort"].Hidden = true;
                    BaseClass.FixGrid((UltraGrid)sender);
                }
            }
            catch (Exception ex)
            {
                // Layout errors are reported through ShowException rather than thrown back to the
                // grid's event source.
                ex.ShowException();
            }
        }

        /// <summary>
        /// The same substrings as the layout handler pick which detail type Sua edits. The two
        /// tests run independently of each other.
        /// </summary>
        private void ugDanhSachLuong_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                var ug = (UltraGrid)sender;
                if (ug.Name.ToLower().Contains("luongkhoancon"))
                    Sua(EnumLoaiChiTiet.Luong);
                if (ug.Name.ToLower().Contains("giadinh"))
                    Sua(EnumLoaiChiTiet.GiaDinh);
            }
            catch (Exception ex)
            {
                // Failures inside Sua are caught here and shown to the user.
                ex.ShowException();
            }
        }
        /// <summary>
        /// The warning appears when both position dates are set but no position is chosen. The
        /// return only ends the handler, so nothing is cleared or blocked. Because it runs on every
        /// mouse leave, the warning repeats until a position is picked.
        /// </summary>
        private void dtpBatDauCV_MouseLeave(object sender, EventArgs e)
        {
            if (dtpBatDauCV.Value.IsNotNullOrEmpty() && dtpKetThucCV.Value.IsNotNullOrEmpty() && ucChucVu.Value.IsNullOrEmpty())
            {
                ZMessageNotify.OkWarning("Bạn hãy chọn chức vụ cho người ban!", "Thông báo");
                return;
            }
        }
        /// <summary>
        /// This is the same check as on the start-date picker, so leaving either picker raises the
        /// warning.
        /// </summary>
        private void dtpKetThucCV_MouseLeave(object sender, EventArgs e)
        {
            if (dtpBatDauCV.Value.IsNotNullOrEmpty() && dtpKetThucCV.Value.IsNotNullOrEmpty() && ucChucVu.Value.IsNullOrEmpty())
            {
                ZMessageNotify.OkWarning("Bạn hãy chọn chức vụ cho người ban!", "Thông báo");
                return;
            }
        }
        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, and the
        /// base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
