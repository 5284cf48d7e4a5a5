/*
 * Builds the column layout of the grid's DataTable from the properties of hs_D02TS_959_dt. Each
 * column name comes from `_mapName.NameProperty` over a property selector rather than a typed
 * string, and most columns carry a display caption. Many columns also pass `Map_Column` and a
 * selector over `ns_hosonhansu` or `ns_hosonhansu_Luong` to `Map_Property` or
 * `Map_Property_Luong`, linking them to fields on those types. The returned table holds columns
 * only and no rows.
 */
using System;
using System.Data;
using qualaza;
using nhibernateCor;
using System.Linq.Expressions;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH
{
    public partial class D02TS_959Moi : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Overrides the base grid control's `GetTable`. Every call builds and returns a brand-new
        /// table, so no column state is shared between calls. Column order in the table follows the
        /// order of the `Add` calls below. `DataColumnCollection.Add` throws
        /// `DuplicateNameException` when a name repeats. That includes a clash between a
        /// `NameProperty` result and the literal names "i", "Ma", "MaTheBHYT" or "Selected", so a
        /// new column needs a name not already used here.
        /// </summary>
        public override System.Data.DataTable GetTable()
        {
            // `col` is reused below for the two columns that get a default value.
            DataTable dt = new DataTable();
            DataColumn col;
            // The "i" column is named by a literal rather than through `NameProperty`. Its default
            // of 0 means a row added without a value here holds 0 rather than DBNull.
            col = dt.Columns.Add("i", typeof(Int32));
            col.DefaultValue = 0;

            // Passing a property selector ties the column name to the property, so renaming that
            // property on hs_D02TS_959_dt renames the column too.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.STT_CT01), typeof(String)).Caption = "STT";
            // "Ma" is a literal name and is the only column given a validator. `AddValidate`
            // receives `Add_Validate` as its callback together with `InputType.TextOnly`.
            DataColumn col1 = dt.Columns.Add("Ma", typeof(String));
            col1.Caption = "Mã";
            col1.AddValidate((x, y) => Add_Validate(x, y), InputType.TextOnly);
            col1.Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.HovaTen);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.SoDinhDanh), typeof(String)).Caption = "Số định danh";
            // `dt.Columns[dt.Columns.Count - 1]` is the column added on the line above, because
            // `Add` appends at the end. For example, after "i", STT, "Ma" and SoDinhDanh are
            // added, `Count` is 4 and index 3 is SoDinhDanh. This only holds if nothing is
            // inserted between the `Add` and this lookup.
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.SoSoBHXH);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.ChucVu), typeof(String)).Caption = "Chức vụ";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.ChucVuNew);

            // Salary-related columns use `Map_Property_Luong` with selectors over
            // `ns_hosonhansu_Luong`, instead of `Map_Property` over `ns_hosonhansu` as the
            // identity and card columns do.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MucDong), typeof(Double)).Caption = "Mức lương đề nghị";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.MucLuong);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.HeSoLuong), typeof(Double)).Caption = "Hệ số lương";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.HSL_CB);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapCV), typeof(Double)).Caption = "Phụ cấp chức vụ lãnh đạo";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.PC_CV);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapTNVK), typeof(Double)).Caption = "Phụ cấp thâm niên vượt khung";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.PC_TNVK);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapTNN), typeof(Double)).Caption = "Phụ cấp thâm niên nghề";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.PC_TNN);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapKhac), typeof(Double)).Caption = "Phụ cấp nghề";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.PC_Luong);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT20), typeof(Double)).Caption = "Các khoản bổ sung";
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.CacKhoanBoSung);

            // Apart from PCLuong_DK and PCBS_DK, the registered-value columns ending in _DK get no
            // `Map_Property_Luong` call and only a name and caption.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.HSL_DK), typeof(Double)).Caption = "Hệ số lương đăng ký";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.ML_DK), typeof(Double)).Caption = "Mức lương đăng ký";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PC1_DK), typeof(Double)).Caption = "Phụ cấp đăng ký";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PC2_DK), typeof(Double)).Caption = "Phụ cấp chức vụ lãnh đạo đăng ký";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PC3_DK), typeof(Double)).Caption = "Phụ cấp thâm niên vượt khung đăng ký";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PCLuong_DK), typeof(Double)).Caption = "Phụ cấp nghề đăng ký";
            // PCLuong_DK is given the same source property, `PC_Luong`, as the PhuCapKhac column
            // above. Two columns therefore point at one `ns_hosonhansu_Luong` field.
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.PC_Luong);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PCBS_DK), typeof(Double)).Caption = "Các khoản bổ sung đăng ký";
            // In the same way, PCBS_DK shares `CacKhoanBoSung` with the CT20 column.
            dt.Columns[dt.Columns.Count - 1].Map_Property_Luong((x, y) => Map_Column(x, y), (ns_hosonhansu_Luong p) => p.CacKhoanBoSung);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PC4_DK), typeof(Double)).Caption = "Phụ cấp thâm niên nghề đăng ký";


            // The from and to month/year values are typed as string, not DateTime, so the table
            // applies no date conversion or ordering to them.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.TuThangNam), typeof(string)).Caption = "Từ tháng/năm";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DenThangNam), typeof(string)).Caption = "Đến tháng/năm";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.GhiChu), typeof(string)).Caption = "Ghi chú";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.TYLE), typeof(string)).Caption = "Được hưởng";

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PA), typeof(string)).Caption = "Trường hợp ";
            // These bool columns explicitly allow DBNull, which is also the `DataColumn` default.
            // A cell can therefore be DBNull as well as true or false, and code reading it must
            // check for DBNull before casting.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DACOSOBool), typeof(bool)).Caption = "Giải quyết (Nhân viên thay đổi số BHXH)";
            dt.Columns[dt.Columns.Count - 1].AllowDBNull = true;
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.TraTheBool), typeof(bool)).Caption = "Trả thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].AllowDBNull = true;

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT51), typeof(string)).Caption = "Số thẻ BHYT";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.ChiCoNamSinh), typeof(bool)).Caption = "Chỉ ghi năm sinh";
            dt.Columns[dt.Columns.Count - 1].AllowDBNull = true;
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT53), typeof(string)).Caption = "Nhóm đối tượng";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MVSinhSong), typeof(string)).Caption = "Mã đối tượng";
            // TyleDong is a double, while TYLE and MVLuongToiThieu above are strings, so those two
            // hold text as entered.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.TyleDong), typeof(double)).Caption = "Tỷ lệ đóng";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MVLuongToiThieu), typeof(string)).Caption = "Lương cơ sở";
            // MANN gets no caption, so per `DataColumn` behaviour its caption falls back to the
            // column name.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MANN), typeof(string));
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.Ma);

            // CT50 is a Guid column with no caption and no mapping. An unset cell is DBNull rather
            // than `Guid.Empty`.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT50), typeof(Guid));
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MaNhanVien), typeof(String)).Caption = "Mã Nhân viên";
            // "MaTheBHYT" is a literal-named int column with no caption and no mapping, and it has
            // no default value.
            dt.Columns.Add("MaTheBHYT", typeof(int));

            // This column's caption is the same as the CT51 column's caption, so only the column
            // names tell the two apart.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.SoTheBHYT), typeof(String)).Caption = "Số thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.SoTheBHYT);

            // DateTime columns such as this one are DBNull until a value is set. They get no
            // default.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NgayCapTheBHYT), typeof(DateTime)).Caption = "Ngày cấp thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NgayCapTheBHYT);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NgayHetHanBHYT), typeof(DateTime)).Caption = "Ngày hết hạn thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NgayHetHanBHYT);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NoiCapSoBHXH), typeof(String)).Caption = "Nơi cấp thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NoiCapSoBHXH);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.ChuaTraTheBool), typeof(bool)).Caption = "Hẹn trả thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].AllowDBNull = true;
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.TinhlaiBool), typeof(bool)).Caption = "Tính lại cấp thẻ BHYT";
            dt.Columns[dt.Columns.Count - 1].AllowDBNull = true;

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NGAYSINH), typeof(DateTime)).Caption = "Ngày sinh";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NgaySinh);

            // GIOITINH is stored as int, not string or bool.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.GIOITINH), typeof(int)).Caption = "Giới tính";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.GioiTinh);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.SOCMND), typeof(String)).Caption = "Số CMT/Passport";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.CMT);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NGAYCMND), typeof(DateTime)).Caption = "Ngày cấp CMT/Passport";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NgayCap);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NOICAP), typeof(String)).Caption = "Nơi cấp CMT/Passport";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NoiCap);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NOIKHAITINH), typeof(String)).Caption = "Sinh tại Tỉnh/Thành phố";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.KhaiSinhTinhThanh);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NOIKHAIQUANHUYEN), typeof(String)).Caption = "Sinh tại Quận/Huyện";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.KhaiSinhQuanHuyen);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NOIKHAIPHUONGXA), typeof(String)).Caption = "Sinh tại Phường/Xã";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.KhaiSinhPhuongXa);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NOIKHAI), typeof(String)).Caption = "Sinh tại Thôn/ấp";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NoiSinh);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DANTOC), typeof(String)).Caption = "Dân tộc";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.DanToc);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.QuocTich), typeof(String)).Caption = "Quốc tịch";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.QuocTich);


            // The contact-address columns run from province down to village, each mapped to its
            // matching `DiaChi*` field. The household-registration block below follows the same
            // four-level pattern with `HoKhau*` fields.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHITINH), typeof(String)).Caption = "Địa chỉ liên hệ Tỉnh/Thành Phố";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.DiaChiTinhThanh);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHIQUANHUYEN), typeof(String)).Caption = "Địa chỉ liên hệ Quận/Huyện";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.DiaChiQuanHuyen);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHIPHUONGXA), typeof(String)).Caption = "Địa chỉ liên hệ Xã/Phường";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.DiaChiPhuongXa);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHI), typeof(String)).Caption = "Địa chỉ liên hệ Thôn/ấp";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.DiaChi);

            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAUTINH), typeof(String)).Caption = "Hộ khẩu thường trú Tỉnh/Thành Phố";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.HoKhauTinhThanh);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAUQUANHUYEN), typeof(String)).Caption = "Hộ khẩu thường trú Quận/Huyện";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.HoKhauQuanHuyen);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAUPHUONGXA), typeof(String)).Caption = "Hộ khẩu thường trú Xã/Phường";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.HoKhauPhuongXa);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAU), typeof(String)).Caption = "Hộ khẩu thường trú Thôn/Ấp";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.HoKhau);

            // These two columns take the province and hospital of first registration for care from
            // `TinhThanhNoiKCB` and `NoiKhamChuaBenh`.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MA_TINH), typeof(String)).Caption = "Nơi đăng ký khám chữa bệnh lần đầu Tỉnh/TP";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.TinhThanhNoiKCB);
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MA_BV), typeof(String)).Caption = "Nới đăng ký KCB ban đầu Bệnh viện";
            dt.Columns[dt.Columns.Count - 1].Map_Property((x, y) => Map_Column(x, y), (ns_hosonhansu p) => p.NoiKhamChuaBenh);

            // From here to the end, the data columns have captions but no mapping calls.
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.MucTienDong), typeof(double)).Caption = "Giá trị thẻ BHYT";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuongThuc), typeof(String)).Caption = "đề nghị";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.NoiDungThayDoi), typeof(String)).Caption = "Nội dung thay đổi";
            dt.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt p) => p.TaiLieuKemTheo), typeof(String)).Caption = "Tài liệu kèm theo";
            // "Selected" is always added last. With a default of false, every new row starts
            // unselected instead of DBNull, so a plain bool cast on it works for rows that have
            // not been touched.
            col = dt.Columns.Add("Selected", typeof(Boolean));
            col.DefaultValue = false;
            // The caller receives an empty schema. Rows are filled in elsewhere.
            return dt;
        }
    }
}
