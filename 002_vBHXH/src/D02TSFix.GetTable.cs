/*
 * Builds the empty column schema for the insurance-record grid of this form and returns it with no
 * rows. Most columns are named by passing a property selector to _mapName.NameProperty, get a
 * header through Caption, and are linked to a mapping field through Map_Property or
 * Map_Property_Luong with Map_Column. A few columns use literal names instead. The order of the
 * Add calls fixes each column's Ordinal, so inserting or moving a column shifts the position of
 * every column after it.
 */
using System;
using System.Data;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH
{
    public partial class D02TSFix : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Cột của bảng
        /// </summary>
        public override DataTable GetTable()
        {
            // Each call creates a new table, so a caller never shares columns or rows with an
            // earlier result.
            DataTable dt = new DataTable();

            // This column is named by a literal string, not through _mapName. DefaultValue 0 means
            // a row added without this field holds 0 rather than DBNull.
            DataColumn dtc = dt.Columns.Add("hs_numDong_ID",typeof(int));
            dtc.DefaultValue = 0;

            // The column name is whatever NameProperty returns for the STT_CT01 selector, not a
            // literal. Renaming the property therefore changes the column name. This column is not
            // linked through Map_Column here.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.STT_CT01),typeof(string));
            dtc.Caption = "CT01";
            // SoSoBHXH is a literal name and has no Map_Property call. Its type is string, yet
            // AddValidate registers Add_Validate with the Integer input type.
            dtc = dt.Columns.Add("SoSoBHXH",typeof(string));
            dtc.Caption = "Số sổ BHXH";
            dtc.AddValidate(Add_Validate, qualaza.InputType.Integer);
            // The SoDinhDanh column is the one linked to the map's SoSoBHXH field, not the literal
            // SoSoBHXH column above it.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.SoDinhDanh),typeof(string));
            dtc.Caption = "Số sổ định danh";
            dtc.Map_Property<string>(Map_Column, map=>map.SoSoBHXH);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.NGAYSINH),typeof(string));
            dtc.Caption = "Ngày sinh";
            dtc.Map_Property<string>(Map_Column, map=>map.NgaySinh);

            // The column type (int) is the same as the generic argument of Map_Property here. In
            // several later columns, such as the CMND date and the ethnicity column, the two
            // differ.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.GIOITINH),typeof(int));
            dtc.Caption = "Giới tính";
            dtc.Map_Property<int>(Map_Column, map=>map.GioiTinh);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.SOCMND),typeof(string));
            dtc.Caption = "Số CMND";
            dtc.Map_Property<string>(Map_Column, map=>map.CMT);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.NGAYCMND), typeof(DateTime));
            dtc.Caption = "Ngày cấp (CMND)";
            dtc.Map_Property<string>(Map_Column, map=>map.NgayCap);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.NOICAP),typeof(string));
            dtc.Caption = "Nơi cấp (CMND)";
            dtc.Map_Property<string>(Map_Column, map=>map.NoiCap);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.NOIKHAITINH), typeof(string));
            dtc.Caption = "Nơi khai sinh: Tỉnh/TP";
            dtc.Map_Property<string>(Map_Column, map=>map.KhaiSinhTinhThanh);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.NOIKHAIQUANHUYEN), typeof(string));
            dtc.Caption = "Nơi khai sinh: Quận/Huyện";
            dtc.Map_Property<string>(Map_Column, map=>map.KhaiSinhQuanHuyen);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.NOIKHAIPHUONGXA), typeof(string));
            dtc.Caption = "Nơi khai sinh: Phường/Xã";
            dtc.Map_Property<string>(Map_Column, map=>map.KhaiSinhPhuongXa);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.DANTOC), typeof(string));
            dtc.Caption = "Dân tộc";
            dtc.Map_Property<int?>(Map_Column, map=>map.DanToc);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.DIACHITINH),typeof(string));
            dtc.Caption = "Nơi ở: Tỉnh/TP";
            dtc.Map_Property<string>(Map_Column, map=>map.DiaChiTinhThanh);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.DIACHIQUANHUYEN), typeof(string));
            dtc.Caption = "Nơi ở: Quận/Huyện";
            dtc.Map_Property<string>(Map_Column, map=>map.DiaChiQuanHuyen);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.DIACHIPHUONGXA), typeof(string));
            dtc.Caption = "Nơi ở: Phường/Xã";
            dtc.Map_Property<string>(Map_Column, map=>map.DiaChiPhuongXa);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.DIACHI), typeof(string));
            dtc.Caption = "Số nhà/đường phố/thôn/xóm";
            dtc.Map_Property<string>(Map_Column, map=>map.DiaChi);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.HOKHAUTINH), typeof(string));
            dtc.Caption = "Hộ khẩu: Tỉnh/TP";
            dtc.Map_Property<string>(Map_Column, map => map.HoKhau);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.HOKHAUQUANHUYEN), typeof(string));
            dtc.Caption = "Hộ khẩu: Quận/Huyện";
            dtc.Map_Property<string>(Map_Column, map => map.HoKhauQuanHuyen);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.HOKHAUPHUONGXA), typeof(string));
            dtc.Caption = "Hộ khẩu: Phường/Xã";
            dtc.Map_Property<string>(Map_Column, map => map.HoKhauPhuongXa);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.HOKHAU), typeof(string));
            dtc.Caption = "Hộ khẩu";
            dtc.Map_Property<string>(Map_Column, map => map.HoKhau);

            // The province code column gets a caption but no Map_Column link, so it takes no value
            // from that mapping.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MA_TINH), typeof(string));
            dtc.Caption = "Mã tỉnh";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MA_BV), typeof(string));
            dtc.Caption = "Mã bệnh viện";
            dtc.Map_Property<string>(Map_Column, map => map.NoiKhamChuaBenh);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.ChucVu), typeof(string));
            dtc.Caption = "Chức vụ";
            dtc.Map_Property<int>(Map_Column, map => map.ChucVu);

            // ML_DK and the five columns after it are doubles with captions only. The single-step
            // chained form is used because nothing but Caption is set on them.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro=>pro.ML_DK), typeof(double));
            dtc.Caption = "Mức lương đóng";

            dt.Columns.Add(_mapName.NameProperty(pro=>pro.HSL_DK), typeof(double)).Caption = "Hệ số lương đóng";
            dt.Columns.Add(_mapName.NameProperty(pro=>pro.PC1_DK), typeof(double)).Caption = "Phụ cấp 1";
            dt.Columns.Add(_mapName.NameProperty(pro=>pro.PC2_DK), typeof(double)).Caption = "Phụ cấp 2";
            dt.Columns.Add(_mapName.NameProperty(pro=>pro.PC3_DK), typeof(double)).Caption = "Phụ cấp 3";
            dt.Columns.Add(_mapName.NameProperty(pro=>pro.PC4_DK), typeof(double)).Caption = "Phụ cấp 4";

            // Map_Property_Luong is used instead of Map_Property for the total and the salary and
            // allowance parts. The mapped fields are requested as string, while the columns store
            // double.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MucDong), typeof(double));
            dtc.Caption = "Tổng mức lương, phụ cấp đóng BHXH";
            dtc.Map_Property_Luong<string>(Map_Column, map=>map.MucLuong);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.HeSoLuong), typeof(double));
            dtc.Caption = "Hệ số lương";
            dtc.Map_Property_Luong<string>(Map_Column, map=>map.HSL_CB);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.PhuCapCV), typeof(double));
            dtc.Caption = "Phụ cấp chức vụ";
            dtc.Map_Property_Luong<string>(Map_Column, map=>map.PC_CV);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.PhuCapTNVK), typeof(double));
            dtc.Caption = "Phụ cấp thâm niên vượt khung";
            dtc.Map_Property_Luong<string>(Map_Column, map=>map.PC_TNVK);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.PhuCapTNN), typeof(double));
            dtc.Caption = "Phụ cấp thâm niên nghề";
            dtc.Map_Property_Luong<string>(Map_Column, map=>map.PC_TNN);

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.PhuCapKhac), typeof(double));
            dtc.Caption = "Phụ cấp khác";
            dtc.Map_Property_Luong<string>(Map_Column, map=>map.PC_Khac);

            // The month-year columns are DateTime and have no mapping link here.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.TuThangNam), typeof(DateTime));
            dtc.Caption = "Từ tháng năm";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.TYLE), typeof(string));
            dtc.Caption = "Tỷ lệ";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.GhiChu), typeof(string));
            dtc.Caption = "Ghi chú";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.PA), typeof(string));
            dtc.Caption = "Phương án";

            // AllowDBNull true lets a row hold DBNull in this bool column, so it can be left unset
            // rather than forced to true or false.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.DACOSOBool), typeof(bool));
            dtc.Caption = "Đã cấp sổ";
            dtc.AllowDBNull = true;

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.TraTheBool), typeof(bool));
            dtc.Caption = "Trả thẻ";
            dtc.AllowDBNull = true;

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.TINHLAIBool), typeof(bool));
            dtc.Caption = "Tính lại";
            dtc.AllowDBNull = true;

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.DenThangNam), typeof(DateTime));
            dtc.Caption = "Đến tháng năm";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.CT51), typeof(string));
            dtc.Caption = "Lý do";

            // The ChiCoNamSinh flag is nullable like the other bool columns, so a row may carry
            // neither true nor false.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.ChiCoNamSinh), typeof(bool));
            dtc.Caption = "Chỉ có năm sinh";
            dtc.AllowDBNull = true;

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.CT53), typeof(string));
            dtc.Caption = "Ghi chú tính lại";

            // The three Coeff_ columns mix types: two are strings and TyleDong is a double. None
            // of them is linked to a mapping field.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MVSinhSong), typeof(string));
            dtc.Caption = "Coeff_MVSinhSong";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.TyleDong), typeof(double));
            dtc.Caption = "Coeff_TyleDong";

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MVLuongToiThieu), typeof(string));
            dtc.Caption = "Coeff_MVLuongToiThieu";

            // MANN has no Caption, so DataColumn reports its ColumnName as the caption.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MANN), typeof(string));
            dtc.Map_Property<string>(Map_Column, map=> map.Ma);

            // CT50 stores a Guid and, like MANN, has no caption or mapping link.
            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.CT50), typeof(System.Guid));

            dtc = dt.Columns.Add(_mapName.NameProperty(pro => pro.MaNhanVien), typeof(string));
            dtc.Caption = "Mã nhân viên";

            // IN01 has no default, so new rows hold DBNull there.
            dt.Columns.Add("IN01", typeof(int));
            // DefaultValue false gives new rows false instead of DBNull in IN02. This differs from
            // the nullable bool columns above.
            dtc = dt.Columns.Add("IN02", typeof(bool));
            dtc.DefaultValue = false;
            // The table is returned with columns only. Callers add the rows.
            return dt;
        }
    }
}
