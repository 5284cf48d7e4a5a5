/*
 * Builds the empty column layout used when importing employee records from a spreadsheet. Each
 * column gets a name, a .NET type and usually a caption, and the required ones are registered with
 * a validation rule. Most names come from map.NameProperty over a property selector, the salary
 * block from map_luong, and two from MacroExpand.Get, while the trailing helper columns carry
 * literal names. GetTable only shapes the table and adds no rows, so filling and checking the data
 * is left to its callers.
 */
using qualaza;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using nhibernateCor.Domain;
using NHibernate.Criterion;
using System.Linq.Expressions;
using vBHXH.Utils;


namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Returns a new DataTable on every call, so callers never share rows or column objects.
        /// Columns keep the order in which they are added, so inserting one here shifts the ordinal
        /// position of every column after it.
        /// </summary>
        DataTable GetTable()
        {
            DataTable dt = new DataTable();

            // MSNV gets no caption, so DataColumn.Caption falls back to the column name.
            // MaPhongBan further down behaves the same way.
            dt.Columns.Add(MacroExpand.Get(typeof(FrmImportExcel_NSHSNV), "MSNV"), typeof(Int32));
            dt.Columns.Add(MacroExpand.Get(typeof(FrmImportExcel_NSHSNV), "MSNV_Tien_To"), typeof(String)).Caption = "Mã nhân viên có cùng tiền tố sẽ được đánh số tăng dần"; ;
            // DataTableProcess.AddValidate receives the newly added column, the form's AddValidate
            // handler and an InputType. The caption is set on its return value, so it hands the
            // column back. Required columns follow this wrapped pattern, while optional columns
            // are added directly.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.PhongBanId), typeof(Int32)), AddValidate, InputType.NotEmpty).Caption = "Không để trống, mặc định là 'Cơ quan'";
            dt.Columns.Add(map.NameProperty(f => f.Ma), typeof(String)).Caption = "Mã";
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.HovaTen), typeof(String)), AddValidate, InputType.NotEmpty).Caption = "Họ và Tên"; ;
            dt.Columns.Add(map.NameProperty(f => f.SoSoBHXH), typeof(String)).Caption = "Số sổ BHXH";
            // Unlike the other validated columns, this one gets InputType.MaSoBHXH rather than
            // InputType.NotEmpty.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.MaSoBHXH), typeof(String)), AddValidate, InputType.MaSoBHXH).Caption = "Mã số BHXH";
            // The column is typed DateTime, so assigning a row value that cannot convert to a date
            // throws instead of being stored. NgayCap below behaves the same way.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.NgaySinh), typeof(DateTime)), AddValidate, InputType.NotEmpty).Caption = "Ngày sinh"; ;
            dt.Columns.Add(map.NameProperty(f => f.CCNS), typeof(Int32)).Caption = "Căn cước nhân sĩ";
            dt.Columns.Add(map.NameProperty(f => f.NoiSinh), typeof(String)).Caption = "Nơi sinh";
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.GioiTinh), typeof(Int32)), AddValidate, InputType.NotEmpty).Caption = "Giới tính"; ;
            dt.Columns.Add(map.NameProperty(f => f.TonGiao), typeof(Int32)).Caption = "Tôn giáo";
            dt.Columns.Add(map.NameProperty(f => f.HonNhan), typeof(Int32)).Caption = "Hôn nhân";
            dt.Columns.Add(map.NameProperty(f => f.SoTheBHYT), typeof(String)).Caption = "Số thẻ BHYT";
            dt.Columns.Add(map.NameProperty(f => f.CMT), typeof(String)).Caption = "CMND";
            dt.Columns.Add(map.NameProperty(f => f.NgayCap), typeof(DateTime)).Caption = "Ngày cấp CMND";
            dt.Columns.Add(map.NameProperty(f => f.NoiCap), typeof(String)).Caption = "Nơi cấp";
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.DanToc), typeof(Int32)), AddValidate, InputType.NotEmpty).Caption = "Dân tộc"; ;
            // QuocTich is held as String, while DanToc above is Int32, so these two codes are
            // stored as different types.
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.QuocTich), typeof(String)), AddValidate, InputType.NotEmpty).Caption = "Quốc tích"; ;
            dt.Columns.Add(map.NameProperty(f => f.KhaiSinhTinhThanh), typeof(String)).Caption = "CT Khai sinh";
            dt.Columns.Add(map.NameProperty(f => f.KhaiSinhQuanHuyen), typeof(String)).Caption = "QH Khai sinh";
            dt.Columns.Add(map.NameProperty(f => f.KhaiSinhPhuongXa), typeof(String)).Caption = "PX Khai sinh";
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.HoKhauTinhThanh), typeof(String)), AddValidate, InputType.NotEmpty).Caption = "CT Hộ khẩu"; ;
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.HoKhauQuanHuyen), typeof(String)), AddValidate, InputType.NotEmpty).Caption = "QH Hộ khẩu"; ;
            dt.Columns.Add(map.NameProperty(f => f.HoKhauPhuongXa), typeof(String)).Caption = "PX Hộ khẩu";
            dt.Columns.Add(map.NameProperty(f => f.HoKhau), typeof(String)).Caption = "Hộ khẩu";
            dt.Columns.Add(map.NameProperty(f => f.BoSung1), typeof(String)).Caption = "Hộ khẩu";
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.DiaChiTinhThanh), typeof(String)), AddValidate, InputType.NotEmpty).Caption = "CT Nơi ở hiện tại"; ;
            DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(f => f.DiaChiQuanHuyen), typeof(String)), AddValidate, InputType.NotEmpty).Caption = "QH Nơi ở hiện tại"; ;
            dt.Columns.Add(map.NameProperty(f => f.DiaChiPhuongXa), typeof(String)).Caption = "PX Nơi ở hiện tại";
            dt.Columns.Add(map.NameProperty(f => f.DiaChi), typeof(String)).Caption = "Chỗ ở hiện tại";
            dt.Columns.Add(map.NameProperty(f => f.TinhThanhNoiKCB), typeof(String)).Caption = "Nơi đăng ký KCB BĐ";
            dt.Columns.Add(map.NameProperty(f => f.NoiKhamChuaBenh), typeof(String)).Caption = "Nơi đăng ký KCB";
            dt.Columns.Add(map.NameProperty(f => f.ChucVuNew), typeof(String)).Caption = "Chức vụ";
            dt.Columns.Add(map.NameProperty(f => f.NguoiGiamHo), typeof(String)).Caption = "Người giám hộ";
            dt.Columns.Add(map.NameProperty(f => f.DienThoai), typeof(String)).Caption = "Điện thoại";
            dt.Columns.Add(map.NameProperty(f => f.MaSoHoGiaDinh), typeof(String)).Caption = "Mã số hộ gia đình"; ;
            dt.Columns.Add(map.NameProperty(f => f.HoTen_ChuHo), typeof(String)).Caption = "Tên chủ hộ";
            dt.Columns.Add(map.NameProperty(f => f.SoGiayTo), typeof(String)).Caption = "Số giấy tờ"; ;
            dt.Columns.Add(map.NameProperty(f => f.LoaiGiayTo), typeof(String)).Caption = "Loại giấy tờ";
            dt.Columns.Add(map.NameProperty(f => f.MaTinh_ChuHo), typeof(String)).Caption = "Mã tỉnh chủ hộ";
            dt.Columns.Add(map.NameProperty(f => f.MaHuyen_ChuHo), typeof(String)).Caption = "Mã huyện chủ hộ";
            dt.Columns.Add(map.NameProperty(f => f.MaXa_ChuHo), typeof(String)).Caption = "Mã xã chủ hộ";
            dt.Columns.Add(map.NameProperty(f => f.MaThon_ChuHo), typeof(String)).Caption = "Mã thôn chủ hộ";
            dt.Columns.Add(map.NameProperty(f => f.SoDienThoai_ChuHo), typeof(String)).Caption = "Số điện thoại chủ hộ";

            // The salary columns take their names from map_luong instead of map. Every one is
            // typed String, so amounts and coefficients stay as text in this table.
            dt.Columns.Add(map_luong.NameProperty(f => f.MucLuong), typeof(String)).Caption = "Lương cơ bản";
            dt.Columns.Add(map_luong.NameProperty(f => f.HSL_CB), typeof(String)).Caption = "Hệ số lương";
            dt.Columns.Add(map_luong.NameProperty(f => f.PC_CV), typeof(String)).Caption = "Phụ cấp chức vụ";
            dt.Columns.Add(map_luong.NameProperty(f => f.PC_TNVK), typeof(String)).Caption = "Phụ cấp thâm niên VK";
            dt.Columns.Add(map_luong.NameProperty(f => f.PC_TNN), typeof(String)).Caption = "Phụ cấp thâm niên N";
            dt.Columns.Add(map_luong.NameProperty(f => f.PC_Luong), typeof(String)).Caption = "Phụ cấp lương";
            dt.Columns.Add(map_luong.NameProperty(f => f.PC_Khac), typeof(String)).Caption = "Phụ cấp khác";
            dt.Columns.Add(map_luong.NameProperty(f => f.CacKhoanBoSung), typeof(String)).Caption = "Các khoản bổ sung";


            // No caption and no validation rule are attached to this column.
            dt.Columns.Add(map.NameProperty(f => f.MaPhongBan), typeof(String));
            // The name is a literal string rather than a mapped property name, and the caption
            // differs from it by a leading marker.
            dt.Columns.Add("Số ký hiệu hồ sơ", typeof(String)).Caption = "[!!]Số ký hiệu hồ sơ";
            // The message type Import marks every row with (KieuThongDiep).
            dt.Columns.Add("MauThe", typeof(int));
            // The grid's layout hides ID and Error_TruongThongTin and shows STT as a check box.
            dt.Columns.Add("ID", typeof(int));
            // STT is typed bool, unlike the int and String helper columns around it.
            dt.Columns.Add("STT", typeof(bool));
            // Error_TruongThongTin is a String column with no validation rule of its own.
            dt.Columns.Add("Error_TruongThongTin", typeof(String));
            // The table is returned with its columns only and zero rows.
            return dt;
        }
    }
}
