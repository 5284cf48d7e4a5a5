/*
 * Builds the empty table that an employee import on this form fills. Each column is added in a
 * fixed order with a type and a caption. Most column names come from map.NameProperty or
 * map_Luong.NameProperty applied to a property selector, rather than from literal strings. A few
 * columns are registered through DataTableProcess.AddValidate, together with the form's
 * AddValidate method and an InputType.
 */
using System;
using System.Windows.Forms;
using vBHXH.Properties;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using vBHXH.Utils;
using System.Data;
using nhibernateCor.Domain;
using AppLimit.CloudComputing.SharpBox;

using System.Linq.Expressions;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        #region Lấy cấu trúc bảng import

        /// <summary>
        /// Returns a new table with no rows on every call, so callers get their own schema
        /// instance. Column ordinals follow the order of the Add calls below. Inserting or moving a
        /// column shifts every later ordinal, so any code that reads columns by index must change
        /// with it.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable dt = new DataTable();

            // STT and the status column use literal names, because they have no mapped property
            // behind them.
            dt.Columns.Add("STT", typeof(int));
            dt.Columns.Add("Trạng thái", typeof(string)).Caption = "Trạng thái";
            dt.Columns.Add(map.NameProperty(x => x.BoSung1), typeof(string)).Caption = "Mã hồ sơ";
            // DataTableProcess.AddValidate wraps the column that was just added and gets the
            // form's AddValidate plus an input kind. Its result still exposes Caption, so the
            // caption is set on what it returns. Required fields carry a trailing asterisk in the
            // caption.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.PhongBanId), typeof(int)),
                AddValidate, InputType.EmtyText).Caption = "Phòng ban/ Bộ phận *";
            dt.Columns.Add(map.NameProperty(x => x.SoSoBHXH), typeof(string)).Caption = "Sổ BHXH";
            dt.Columns.Add(map.NameProperty(x => x.MaSoBHXH), typeof(string)).Caption = "Mã số BHXH";
            dt.Columns.Add(map.NameProperty(x => x.NoiCapSoBHXH), typeof(string)).Caption = "CQ BHXH cấp sổ";
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.HovaTen), typeof(string)),
                AddValidate, InputType.EmtyText).Caption = "Họ và tên *";
            // Birth date is typed DateTime and checked as InputType.Date. The other date columns
            // further down are DateTime too, but they get no validation.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.NgaySinh), typeof(DateTime)),
                AddValidate, InputType.Date).Caption = "Ngày sinh *";
            // Gender is stored as an int but validated as InputType.TextList. This is the only
            // validated column whose caption has no asterisk.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.GioiTinh), typeof(int)),
                AddValidate, InputType.TextList).Caption = "Giới tính";
            dt.Columns.Add(map.NameProperty(x => x.SoTheBHYT), typeof(string)).Caption = "Số thẻ BHYT";
            // This column carries the caption "Từ tháng" and the next one "Đến tháng". Their column
            // names differ as well, so any lookup should go by name, not by caption.
            dt.Columns.Add(map.NameProperty(x => x.tuThang), typeof(string)).Caption = "Từ tháng";
            dt.Columns.Add(map.NameProperty(x => x.denThang), typeof(string)).Caption = "Đến tháng";
            dt.Columns.Add(map.NameProperty(x => x.CMT), typeof(string)).Caption = "Số CMND/CCCD";
            dt.Columns.Add(map.NameProperty(x => x.NgayCap), typeof(DateTime)).Caption = "Ngày cấp";
            dt.Columns.Add(map.NameProperty(x => x.NoiCap), typeof(string)).Caption = "Nơi cấp";

            dt.Columns.Add(map.NameProperty(x => x.NguoiGiamHo), typeof(string)).Caption = "Người giám hộ";
            // The caption is joined with a newline, so it holds two lines of text. The column name
            // is unaffected and stays single-line.
            dt.Columns.Add(map.NameProperty(x => x.KhaiSinhTinhThanh), typeof(string)).Caption = "Nơi đăng ký"
                        + "\n" + "thường trú Tỉnh/thành phố";
            dt.Columns.Add(map.NameProperty(x => x.KhaiSinhQuanHuyen), typeof(string)).Caption = "Nơi đăng ký"
                        + "\n" + "thường trú Quận/huyện";
            dt.Columns.Add(map.NameProperty(x => x.NoiSinh), typeof(string)).Caption = "Nguyên quán";
            dt.Columns.Add(map.NameProperty(x => x.HoKhauTinhThanh), typeof(string)).Caption = "Hộ khẩu Tỉnh/thành phố";
            dt.Columns.Add(map.NameProperty(x => x.HoKhauQuanHuyen), typeof(string)).Caption = "Hộ khẩu Quận/huyện";
            dt.Columns.Add(map.NameProperty(x => x.HoKhauPhuongXa), typeof(string)).Caption = "Hộ khẩu xã/phường";
            dt.Columns.Add(map.NameProperty(x => x.HoKhau), typeof(string)).Caption = "Địa chỉ nơi xuất phát cấp thẻ";
            dt.Columns.Add(map.NameProperty(x => x.DiaChiTinhThanh), typeof(string)).Caption = "Địa chỉ tạm trú Tỉnh/thành phố";
            dt.Columns.Add(map.NameProperty(x => x.DiaChiQuanHuyen), typeof(string)).Caption = "Địa chỉ tạm trú Quận/huyện";
            dt.Columns.Add(map.NameProperty(x => x.DiaChiPhuongXa), typeof(string)).Caption = "Địa chỉ tạm trú xã/phường";
            dt.Columns.Add(map.NameProperty(x => x.DiaChi), typeof(string)).Caption = "Số nhà, phố, tổ dân phố/thôn, xóm";
            dt.Columns.Add(map.NameProperty(x => x.TinhThanhNoiKCB), typeof(string)).Caption = "Tỉnh/TP đăng ký KCB";
            dt.Columns.Add(map.NameProperty(x => x.NoiKhamChuaBenh), typeof(string)).Caption = "Nơi ĐK KCB ban đầu";
            dt.Columns.Add(map.NameProperty(x => x.DanToc), typeof(string)).Caption = "Dân tộc";
            dt.Columns.Add(map.NameProperty(x => x.QuocTich), typeof(string)).Caption = "Quốc tịch";
            // BoSung2 is another spare field on map, like BoSung1 near the top. Its caption also
            // spans two lines.
            dt.Columns.Add(map.NameProperty(x => x.BoSung2), typeof(string)).Caption = "Đào tạo, CQ nhà nước, TVQD?" + "\n" + "Phuơng án khác?";
            dt.Columns.Add(map.NameProperty(x => x.ChucVuNew), typeof(string)).Caption = "Chức danh/ chức vụ";
            // The columns from here through CacKhoanBoSung take their names from map_Luong instead
            // of map. DataTable column names must be unique, so if a name from map_Luong equals
            // one already added from map, Add throws a DuplicateNameException. The salary and
            // allowance values are typed string, so the table holds them as raw text.
            dt.Columns.Add(map_Luong.NameProperty(x => x.TuyChonMucDong), typeof(string)).Caption = "Tùy chọn mức đóng";
            dt.Columns.Add(map_Luong.NameProperty(x => x.MucLuong), typeof(string)).Caption = "Một số trường thuộc thành phần Lương";
            dt.Columns.Add(map_Luong.NameProperty(x => x.HSL_CB), typeof(string)).Caption = "Hệ số lương cơ bản";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_Luong), typeof(string)).Caption = "Phụ cấp lương";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_CV), typeof(string)).Caption = "Phụ cấp chức vụ";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_TNVK), typeof(string)).Caption = "Phụ cấp thâm niên vượt khung";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_TNN), typeof(string)).Caption = "Phụ cấp thâm niên nghề";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_KV), typeof(string)).Caption = "Phụ cấp khu vực";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_Khac), typeof(string)).Caption = "Phụ cấp khác";
            dt.Columns.Add(map_Luong.NameProperty(x => x.CacKhoanBoSung), typeof(string)).Caption = "Các khoản bổ sung khác";
            dt.Columns.Add(map.NameProperty(x => x.PhuongAn), typeof(string)).Caption = "Phương Án";
            // Both BHYT card dates are typed DateTime, so a cell must hold a date or DBNull.
            dt.Columns.Add(map.NameProperty(x => x.NgayCapTheBHYT), typeof(DateTime)).Caption = "Ngày cấp thẻ BHYT";
            dt.Columns.Add(map.NameProperty(x => x.NgayHetHanBHYT), typeof(DateTime)).Caption = "Ngày hết hạn BHYT";
            // The table comes back with columns only and no constraints or primary key set here.
            return dt;
        }

        #endregion
    }
}
