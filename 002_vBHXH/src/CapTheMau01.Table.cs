/*
 * Defines the data grid's column schema for this partial class by overriding GetTable. The method
 * builds a fresh DataTable with a fixed sequence of columns. Most data columns take their name
 * from _mapName.NameProperty, are linked to a property through Map_Property with Map_Column, and
 * get a numbered caption. The table is returned empty, with no rows.
 */
using System;
using System.Data;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using System.Linq.Expressions;
using qualaza;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        public override DataTable GetTable()
        {
            // A new table is built on every call, so callers get independent schemas and no rows.
            var dt = new DataTable();
            // Shared caption counter. Each captioned column uses the prefix ++count, so numbering
            // starts at 1 and follows insertion order. Adding, removing or reordering a captioned
            // column renumbers every caption after it.
            var count = 0;
            var dc = dt.Columns.Add("STT", typeof(int));
            // default(int) is 0, so new rows start with STT = 0 until something else fills it.
            dc.DefaultValue = default(int);
            // The returned column is not kept in dc, so IDLinhvuc gets no caption, mapping or
            // validation. It takes no part in the numbering either.
            dt.Columns.Add("IDLinhvuc", typeof(int));
            // The column name comes from the lambda passed to _mapName.NameProperty, not from a
            // literal. The caption counter is 1 here, giving "Số phiếu (1)". This column has no
            // Map_Property call.
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.CT01), typeof(string));//Số phiếu/
            dc.Caption = "Số phiếu (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.HoTen), typeof(string));//Họ và tên
            dc.Caption = "Họ và tên (" + ++count + ")";
            // Only the HoTen column gets a validation rule, InputType.Required, handled by
            // Add_Validate.
            dc.AddValidate(Add_Validate, InputType.Required);
            // The grid column name (HoTen) and the mapped property (HovaTen) differ. Map_Property
            // ties them together, so each side must be renamed separately.
            dc.Map_Property(Map_Column, x => x.HovaTen);
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.SoDinhDanh), typeof(string));//Mã số BHXH/Số đinh danh
            dc.Map_Property(Map_Column, x => x.MaSoBHXH);
            dc.Caption = "Mã số BHXH/Số đinh danh (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.SoKCB), typeof(string));//Số thẻ BHYT
            dc.Map_Property(Map_Column, x => x.SoTheBHYT);
            dc.Caption = "Số thẻ BHYT/KCB (" + ++count + ")";
            // This is the only data column typed DateTime; all the other mapped columns hold
            // strings.
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));//Ngày sinh
            dc.Map_Property(Map_Column, x => x.NgaySinh);
            dc.Caption = "Ngày sinh (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.CCNS), typeof(string));//Chứng minh nhân dân
            dc.Map_Property(Map_Column, x => x.CCNS);
            dc.Caption = "Chứng minh nhân dân (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.GioiTinh), typeof(string));//Giới tính
            dc.Map_Property(Map_Column, x => x.GioiTinh);
            dc.Caption = "Giới tính (" + ++count + ")";
            // The name comes from CMND but the mapping goes to CMT, and the caption text differs
            // from the trailing comment.
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.CMND), typeof(string));//CMND
            dc.Map_Property(Map_Column, x => x.CMT);
            dc.Caption = "Chứng minh thư(" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.QuocTich), typeof(string));//Quốc tịch
            dc.Map_Property(Map_Column, x => x.QuocTich);
            dc.Caption = "Quốc tịch (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Tinh_LH), typeof(string));//Tinh (Nơi liên hệ)
            dc.Map_Property(Map_Column, x => x.DiaChiTinhThanh);
            dc.Caption = "Tinh (Nơi liên hệ) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Huyen_LH), typeof(string));//Huyen (Nơi liên hệ)
            dc.Map_Property(Map_Column, x => x.DiaChiQuanHuyen);
            dc.Caption = "Huyen (Nơi liên hệ) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Xa_LH), typeof(string));//Xa (Nơi liên hệ)
            dc.Map_Property(Map_Column, x => x.DiaChiPhuongXa);
            dc.Caption = "Xa (Nơi liên hệ) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.DiaChi_LH), typeof(string));//Diachi (Noi lien he)
            dc.Map_Property(Map_Column, x => x.DiaChi);
            dc.Caption = "Diachi (Nơi liên hệ) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Tinh_HK), typeof(string));//Tinh (Nơi đăng ký hộ khẩu)
            dc.Map_Property(Map_Column, x => x.HoKhauTinhThanh);
            dc.Caption = "Tinh (Nơi đăng ký hộ khẩu) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Huyen_HK), typeof(string));//Huyen (Nơi đăng ký hộ khẩu)
            dc.Map_Property(Map_Column, x => x.HoKhauQuanHuyen);
            dc.Caption = "Huyen (Nơi đăng ký hộ khẩu) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Xa_HK), typeof(string));//Xa (Nơi đăng ký hộ khẩu)
            dc.Map_Property(Map_Column, x => x.HoKhauPhuongXa);
            dc.Caption = "Xa (Nơi đăng ký hộ khẩu) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.DiaChi_HK), typeof(string));//Diachi (Noi dang ky ho khau)
            dc.Map_Property(Map_Column, x => x.HoKhau);
            dc.Caption = "Diachi (Nơi đăng ký hộ khẩu) (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.Tinh_BenhVien), typeof(string));//Tinh (Cơ sở KCB ban đầu)
            dc.Map_Property(Map_Column, x => x.TinhThanhNoiKCB);
            dc.Caption = "Tinh (Cơ sở KCB ban đầu) (" + ++count + ")";
            // Worked count: this is the nineteenth increment, so the caption reads "Cơ sở KCB ban
            // dau(19)", with no space before the parenthesis.
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.BenhVien), typeof(string));//Co so KCB ban dau
            dc.Map_Property(Map_Column, x => x.NoiKhamChuaBenh);
            dc.Caption = "Cơ sở KCB ban dau(" + ++count + ")";
            // NoiDung and GhiChu have captions (20 and 21) but no Map_Property call.
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.NoiDung), typeof(string));//Nội dung
            dc.Caption = "Nội dung (" + ++count + ")";
            dc = dt.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));//Ghi chú
            dc.Caption = "Ghi chú (" + ++count + ")";
            // CHECK is a literal-named bool column with no caption, defaulting to false for every
            // new row.
            dt.Columns.Add("CHECK", typeof(bool)).DefaultValue = false;
            return dt;
        }
    }
}
