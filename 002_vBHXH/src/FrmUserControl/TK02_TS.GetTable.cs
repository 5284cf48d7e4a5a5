/*
 * Builds the column layout of the DataTable behind this control's grid, with Vietnamese captions
 * for display. Most column names come from mapName.NameProperty on a property expression, so they
 * follow those property names; MA, THONGTIN, HoTen and TK02_NHAP are literal strings. Many columns
 * are then linked through DataTableProcess.Map_Property and the Map_Column callback to a property
 * picked by a second expression, which can be named differently from the column. HoTen and Email
 * also register input validation through Add_Validate. The table is returned with columns only and
 * no rows.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXHSig;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Builds a new table on every call. Column ordinals follow the order of the Add calls, so
        /// inserting a column shifts the index of every column after it.
        /// </summary>
        public override DataTable GetTable()
        {
            var dt = new DataTable();
            DataColumn dc;
            // The default of 0 means a new row holds 0 here rather than DBNull unless a value is
            // set.
            dc = dt.Columns.Add("MA", typeof (Int32));
            dc.DefaultValue = 0;

            // DefaultValue stores IdRef as it is when GetTable runs. If IdRef changes later, new
            // rows in this table still get the old value until the table is rebuilt.
            dc = dt.Columns.Add(mapName.NameProperty(x => x.IdRef), typeof (int));
            dc.DefaultValue = IdRef;

            // Has no DefaultValue, so new rows hold DBNull here.
            dc = dt.Columns.Add("THONGTIN", typeof (int));
            dc.Caption = "THONGTIN";
            dc = dt.Columns.Add(mapName.NameProperty(x => x.QuyetDinhSo), typeof (string));
            dc.Caption = "Quyết định số";
            dc = dt.Columns.Add(mapName.NameProperty(x => x.QuyetDinhNgay), typeof (DateTime));
            dc.Caption = "Quyết định ngày";
            dc = dt.Columns.Add("HoTen", typeof (string));
            // Validation is attached to the column that dc points to at this moment, which is
            // HoTen, with text input rules.
            DataTableProcess.AddValidate(dc, Add_Validate, InputType.Text);
            dc.Caption = "Họ và tên";
            dc = dt.Columns.Add(mapName.NameProperty(x => x.SoDinhDanh), typeof (string));
            dc.Caption = "Mã định danh";

            // dc now refers to the SoDinhDanh column, so that column is linked to SoSoBHXH. The
            // link comes from the second expression, not from the column name.
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.SoSoBHXH);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.HoTenTD), typeof (string));
            dc.Caption = "Họ tên chú cháu";
            // The HoTenTD column is linked to TenKhac; the two names differ.
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.TenKhac);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.NgaySinh), typeof (DateTime));
            dc.Caption = "Ngày sinh";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.NgaySinh);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.GioiTinh), typeof (String));
            dc.Caption = "Giới tính";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.GioiTinh);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DanToc), typeof (string));
            dc.Caption = "Dân tộc";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.DanToc);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.QuocTich), typeof (string));
            dc.Caption = "Quốc tịch";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.QuocTich);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.TenCha), typeof (string));
            dc.Caption = "Tên cha";
            // Uses the Map_Property_GiaDinh variant rather than Map_Property, selecting HoTen for
            // the TenCha column.
            DataTableProcess.Map_Property_GiaDinh
                (dc,
                    Map_Column,
                    x => x.HoTen);

            // ThanNhanKhac gets no mapping call. The Map_Property below runs after dc is
            // reassigned, so it applies to CMND.
            dc = dt.Columns.Add(mapName.NameProperty(x => x.ThanNhanKhac), typeof (string));
            dc.Caption = "Thân nhân khác";
            dc = dt.Columns.Add(mapName.NameProperty(x => x.CMND), typeof (string));
            dc.Caption = "Số CMTND";

            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.CMT);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.NgayCap), typeof (DateTime));
            dc.Caption = "Ngày cấp";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.NgayCap);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.NoiCap), typeof (string));
            dc.Caption = "Nơi cấp";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.NoiCap);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.HoKhauTinhThanh), typeof (string));
            dc.Caption = "Hộ khẩu tỉnh thành";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.HoKhauTinhThanh);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.HoKhauQuanHuyen), typeof (string));
            dc.Caption = "Hộ khẩu quận huyện";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.HoKhauQuanHuyen);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.HoKhauThonXom), typeof (string));
            dc.Caption = "Hộ khẩu thôn xóm";
            // The thôn xóm column is linked to the PhuongXa property, not to a ThonXom one. The
            // address block below does the same.
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.HoKhauPhuongXa);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.HoKhau), typeof (string));
            dc.Caption = "Hộ khẩu";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.HoKhau);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DiaChiTinhThanh), typeof (string));
            dc.Caption = "Đ/C tỉnh thành";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.DiaChiTinhThanh);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DiaChiQuanHuyen), typeof (string));
            dc.Caption = "Đ/C quận huyện";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.DiaChiQuanHuyen);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DiaChiThonXom), typeof (string));
            dc.Caption = "Đ/C thôn xóm";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.DiaChiPhuongXa);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DiaChi), typeof (string));
            dc.Caption = "Địa chỉ";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.DiaChi);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DienThoai), typeof (string));
            dc.Caption = "Điện thoại";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.DienThoai);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.Email), typeof (string));
            // The caption is the property name itself, with no Vietnamese label.
            dc.Caption = mapName.NameProperty(x => x.Email);
            // Email gets validation with the email input type and is then mapped like the other
            // columns.
            DataTableProcess.AddValidate(dc, Add_Validate, InputType.Email);

            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.Email);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DangKyKCBTinhThanh), typeof (string));
            dc.Caption = "Nơi KCB T.Thành";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.TinhThanhNoiKCB);

            dc = dt.Columns.Add(mapName.NameProperty(x => x.DangKyKCB), typeof (string));
            dc.Caption = "Đăng ký KCB";
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.NoiKhamChuaBenh);

            // This Double column and the next three string columns are added with captions only;
            // none of them gets a mapping or validation call.
            dc = dt.Columns.Add(mapName.NameProperty(x => x.MucDongBHXHTN), typeof (Double));
            dc.Caption = "Mức đóng BHTNLĐ";

            dc = dt.Columns.Add(mapName.NameProperty(x => x.PTDBHXHTN), typeof (string));
            dc.Caption = "PTĐ BHTNLĐ";

            dc = dt.Columns.Add(mapName.NameProperty(x => x.NoiDungKhac), typeof (string));
            dc.Caption = "Nội dung khác";

            dc = dt.Columns.Add(mapName.NameProperty(x => x.GuiKem), typeof (string));
            dc.Caption = "Gửi kèm";

            // No caption is set, so DataColumn.Caption falls back to the column name.
            dc = dt.Columns.Add(mapName.NameProperty(x => x.MaNhanVien), typeof (string));

            // The MaNhanVien column is linked to the Ma property.
            DataTableProcess.Map_Property
                (dc,
                    Map_Column,
                    x => x.Ma);

            // Defaults to false, so a new row starts unflagged and never holds DBNull here.
            var importCol = dt.Columns.Add("TK02_NHAP", typeof (bool));
            importCol.DefaultValue = false;
            return dt;
        }
    }
}
