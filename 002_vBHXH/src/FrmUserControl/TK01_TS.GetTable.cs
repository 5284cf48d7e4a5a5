/*
 * Builds the empty DataTable whose columns make up this form's grid schema. Most columns take
 * their name from a property of hs_TK01TS_dt through _mapName.NameProperty and get a Vietnamese
 * caption. Many are also passed to a DataTableProcess helper along with Map_Column and a property
 * selector on ns_hosonhansu, ns_hosonhansu_HDLD or ns_hosonhansu_Luong, which links each grid
 * column to a field of the personnel record. Two columns also register a validator through
 * Add_Validate. The method creates no rows, so the caller fills the table after getting its shape
 * here.
 */
using System;
using System.Data;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Overrides the FunctionControlHasGrid hook. Each call builds and returns a new table, so
        /// changes a caller makes to one result do not carry over to the next call.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable result = new DataTable();
            // One variable is reused for every column. Each Add returns the new column, and the
            // Caption, Map_Property and AddValidate lines that follow apply to it. Those lines
            // must stay directly after their own Add, or they will configure the wrong column.
            DataColumn c;
            // The names "AVO" and "HoVaTen" are literals rather than NameProperty results. AVO
            // gets no caption, so DataColumn.Caption falls back to the column name "AVO".
            c = result.Columns.Add("AVO", typeof(int));
            c = result.Columns.Add("HoVaTen", typeof(string));
            c.Caption = "HoVaTen";
            // NameProperty turns the lambda's member into the column name. Renaming a property on
            // hs_TK01TS_dt therefore renames the column, and anything that looks the column up by
            // name must follow.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.QuyetDinhSo), typeof(string));
            c.Caption = "Số QĐ cán bộ";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.QuyetDinhNgay), typeof(DateTime));
            c.Caption = "Ngày QĐ cán bộ";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.SoDinhDanh), typeof(string));
            c.Caption = "Số định danh";
            // The SoDinhDanh column is linked to the SoSoBHXH property of ns_hosonhansu, not to a
            // property of the same name.
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.SoSoBHXH);
            // The date of birth appears twice. This string column is registered with
            // InputType.Date validation, and the DateTime NgaySinh column below is mapped to
            // ns_hosonhansu.NgaySinh. Both carry the same caption, so the captions alone do not
            // tell the two apart.
            c = result.Columns.Add("NgayThangNamSinh", typeof(string));
            DataTableProcess.AddValidate(c, Add_Validate, InputType.Date);
            c.Caption = "Ngày tháng năm sinh";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NgaySinh), typeof(DateTime));
            c.Caption = "Ngày tháng năm sinh";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.NgaySinh);
            // CCNSBool is a bool column with no source mapping. Its value is not filled from the
            // personnel record by this method.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.CCNSBool), typeof(bool));
            c.Caption = "CCNS";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.GioiTinh), typeof(int));
            c.Caption = "Nam/Nữ";
            // Gender is stored as an int, and the mapping call uses the int type argument to
            // match.
            DataTableProcess.Map_Property<int>(c, Map_Column, (ns_hosonhansu m) => m.GioiTinh);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DanToc), typeof(string));
            c.Caption = "Dân tộc";
            // The column type is string, but the type argument passed for the DanToc source
            // property is int?.
            DataTableProcess.Map_Property<int?>(c, Map_Column, (ns_hosonhansu m) => m.DanToc);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.QuocTich), typeof(string));
            c.Caption = "Quốc tịch";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.QuocTich);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NOIKHAITINHTHANH), typeof(string));
            c.Caption = "Nơi khai sinh - Tỉnh, thành phố";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.KhaiSinhTinhThanh);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NOIKHAIQUANHUYEN), typeof(string));
            c.Caption = "Quận/huyện";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.KhaiSinhQuanHuyen);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NOIKHAIPHUONGXA), typeof(string));
            c.Caption = "Phường/xã";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.KhaiSinhPhuongXa);
            // TenCha and ThanNhanKhac get captions only. No source property is linked here.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.TenCha), typeof(string));
            c.Caption = "Tên cha";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.ThanNhanKhac), typeof(string));
            c.Caption = "Mẹ/Vợ hoặc chồng/Con";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.CMND), typeof(string));
            c.Caption = "Số CMT";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.CMT);
            // The column is a DateTime, while Map_Property receives string as its type argument
            // for ns_hosonhansu.NgayCap. The same pairing appears for the contract dates further
            // down.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NgayCap), typeof(DateTime));
            c.Caption = "Ngày cấp";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.NgayCap);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NoiCap), typeof(string));
            c.Caption = "Nơi cấp GKS";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.NoiCap);
            // The household-registration address is split into four columns: province, district,
            // ward and house number. The current address block below has the same four-part
            // layout.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HoKhauTinhThanh), typeof(string));
            c.Caption = "Nguyên quán HK";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.HoKhauTinhThanh);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HoKhauQuanHuyen), typeof(string));
            c.Caption = "Quận/huyện";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.HoKhauQuanHuyen);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HoKhauPhuongXa), typeof(string));
            c.Caption = "Phường/xã";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.HoKhauPhuongXa);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HoKhau), typeof(string));
            c.Caption = "Số nhà";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.HoKhau);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DiaChiTinhThanh), typeof(string));
            c.Caption = "Nơi ở hiện nay - Tỉnh, thành phố";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.DiaChiTinhThanh);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DiaChiQuanHuyen), typeof(string));
            c.Caption = "Quận/huyện";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.DiaChiQuanHuyen);
            // The column is named from DiaChiXaPhuong but mapped to the source property
            // DiaChiPhuongXa, so the names differ in word order.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DiaChiXaPhuong), typeof(string));
            c.Caption = "Phường/xã";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.DiaChiPhuongXa);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DiaChi), typeof(string));
            c.Caption = "Số nhà";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.DiaChi);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DienThoai), typeof(string));
            c.AllowDBNull = true;
            c.Caption = "Điện thoại";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.DienThoai);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.Email), typeof(string));
            // The caption is set to the column name itself, unlike the neighbouring columns with
            // Vietnamese captions.
            c.Caption = _mapName.NameProperty((hs_TK01TS_dt m) => m.Email);
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.Email);
            // The Email validator is attached after the mapping call. Both apply to the same
            // column c, because no new column is added in between.
            DataTableProcess.AddValidate(c, Add_Validate, InputType.Email);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DangKyKCBTinhThanh), typeof(string));
            c.Caption = "Tỉnh, thành phố đăng ký khám, chữa bệnh BHYT";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.TinhThanhNoiKCB);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DangKyKCB), typeof(string));
            c.Caption = "Đăng ký khám, chữa bệnh BHYT";
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.NoiKhamChuaBenh);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HDLDSo), typeof(string));
            c.Caption = "Số HĐLĐ";
            // Map_Property_HDLD links columns to ns_hosonhansu_HDLD, the labour-contract record,
            // rather than to ns_hosonhansu. The next four contract-related mappings, including
            // NoiLamViec to DiaDiem, use this helper too.
            DataTableProcess.Map_Property_HDLD<string>(c, Map_Column, (ns_hosonhansu_HDLD m) => m.SoHopDong);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HDLDNgay), typeof(DateTime));
            c.Caption = "Số HĐLĐ Ngày";
            DataTableProcess.Map_Property_HDLD<string>(c, Map_Column, (ns_hosonhansu_HDLD m) => m.NgayKy);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HDLDNgayHieuLuc), typeof(DateTime));
            c.Caption = "HL từ ngày";
            DataTableProcess.Map_Property_HDLD<string>(c, Map_Column, (ns_hosonhansu_HDLD m) => m.HieuLucTu);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.HLDLLoai), typeof(string));
            c.Caption = "Loại hợp đồng";
            DataTableProcess.Map_Property_HDLD<string>(c, Map_Column, (ns_hosonhansu_HDLD m) => m.LoaiHopDong);
            // TenDonVi gets a caption only and is not linked to a source property.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.TenDonVi), typeof(string));
            c.Caption = "Đơn vị";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.NoiLamViec), typeof(string));
            c.Caption = "Nơi làm việc";
            DataTableProcess.Map_Property_HDLD<string>(c, Map_Column, (ns_hosonhansu_HDLD m) => m.DiaDiem);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.ChucVu), typeof(string));
            c.Caption = "Chức vụ";
            // ChucVu is a string column mapped with the int type argument, the same pairing as
            // DanToc.
            DataTableProcess.Map_Property<int>(c, Map_Column, (ns_hosonhansu m) => m.ChucVu);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.LuongChinh), typeof(double));
            c.Caption = "Lương chính";
            // The five salary and allowance columns are doubles mapped through Map_Property_Luong
            // to ns_hosonhansu_Luong, each with string as the type argument.
            DataTableProcess.Map_Property_Luong<string>(c, Map_Column, (ns_hosonhansu_Luong m) => m.MucLuong);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.PCChucVu), typeof(double));
            c.Caption = "Phụ cấp chức vụ";
            DataTableProcess.Map_Property_Luong<string>(c, Map_Column, (ns_hosonhansu_Luong m) => m.PC_CV);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.PCTNVK), typeof(double));
            c.Caption = "Phụ cấp thâm niên vượt khung";
            DataTableProcess.Map_Property_Luong<string>(c, Map_Column, (ns_hosonhansu_Luong m) => m.PC_TNVK);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.PCTNN), typeof(double));
            c.Caption = "Phụ cấp thâm niên nghề";
            DataTableProcess.Map_Property_Luong<string>(c, Map_Column, (ns_hosonhansu_Luong m) => m.PC_TNN);
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.PCKhac), typeof(double));
            c.Caption = "Phụ cấp khác";
            DataTableProcess.Map_Property_Luong<string>(c, Map_Column, (ns_hosonhansu_Luong m) => m.PC_Khac);
            // From here to BHTN, the contribution amounts, payment methods, BHYT group, period
            // bounds, description and rates get captions only. None is linked to a source property
            // in this method.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.MucDongBHXHTN), typeof(double));
            c.Caption = "Mức đóng BHXH, BH thất nghiệp";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.PTDBHXHTN), typeof(string));
            c.Caption = "Phương thức đóng BHXH, BH thất nghiệp";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DoiTuongBHYT), typeof(string));
            c.Caption = "Đối tượng BHYT";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.MucDongBHYT), typeof(double));
            c.Caption = "Mức đóng BHYT";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.PTDBHYT), typeof(string));
            c.Caption = "Phương thức đóng BHYT";
            // TuThangNam and DenThangNam are full DateTime columns, although their captions name
            // only a month and year.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.TuThangNam), typeof(DateTime));
            c.Caption = "Từ tháng năm";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.DenThangNam), typeof(DateTime));
            c.Caption = "Đến tháng năm";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.Diengiai), typeof(string));
            c.Caption = "Diễn giải";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.CanCuDong), typeof(string));
            c.Caption = "Căn cứ đóng";
            // The BHXH and BHTN rates are stored as doubles, next to the double contribution
            // amounts above.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.BHXH), typeof(double));
            c.Caption = "Tỷ lệ BHXH";
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.BHTN), typeof(double));
            c.Caption = "Tỷ lệ BHTN";
            // STT gets no caption, so its caption is "STT".
            c = result.Columns.Add("STT", typeof(int));
            // The employee code column is mapped to ns_hosonhansu.Ma. It has no caption set, so
            // its caption is the name NameProperty returns.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.MaNhanVien), typeof(string));
            DataTableProcess.Map_Property<string>(c, Map_Column, (ns_hosonhansu m) => m.Ma);
            // IDD02 holds a Guid and has neither a caption nor a mapping.
            c = result.Columns.Add(_mapName.NameProperty((hs_TK01TS_dt m) => m.IDD02), typeof(Guid));
            c = result.Columns.Add("CheckWeb", typeof(bool));
            // With DefaultValue set to false, rows from NewRow start with CheckWeb false instead
            // of DBNull. Code that reads it as a bool therefore gets a value even before anything
            // sets it.
            c.DefaultValue = false;
            // The table is returned without rows or a primary key.
            return result;
        }
    }
}
