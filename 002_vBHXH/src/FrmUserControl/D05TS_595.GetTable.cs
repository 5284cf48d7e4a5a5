/*
 * Builds the empty DataTable that D05TS_595 returns from GetTable, with one column per property,
 * each named by passing a property selector lambda to _mapName.NameProperty. Columns the user sees
 * get a caption of the form "label (n)". The n comes from a counter that rises only when a caption
 * is set, so the captions run from 1 to 51 with no gaps. After many columns, a
 * DataTableProcess.Map_Property call links the column just added to a property of another record
 * through Map_Column. Some columns use literal names instead of a selector, and the table comes
 * back without rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using vBHXH.Base;
using vBHXH.Utils;

using nhibernateCor.Domain;
using nhibernateHlp;

using sdenum;

using AppLimit.CloudComputing.SharpBox;
using qualaza;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// tạo datatable mẫu cho import
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // The caption counter is pre-incremented inside each Format call, so the first
            // captioned column gets 1, not 0. Columns left without a caption leave it unchanged.
            int _step = 0;

            DataTable _tbl = new DataTable();

            // _col always holds the column added last. Each Caption, DefaultValue or Map_Property
            // line below acts on whatever the previous Add returned, so moving one of them past
            // the next Add attaches it to the wrong column.
            DataColumn _col;

            // ID gets no caption, so DataColumn falls back to showing its column name, and it
            // takes no number. Columns.Add throws DuplicateNameException on a repeated name, so
            // every NameProperty result and literal name here must differ from all the others.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.ID), typeof(int));
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.CT01), typeof(string));
            // CT01 is the first captioned column. ++_step turns 0 into 1, giving "Mã số (1)".
            _col.Caption = string.Format("Mã số ({0})", ++_step);

            // STT uses a literal name instead of a NameProperty selector, and it has no caption or
            // mapping.
            _col = _tbl.Columns.Add("STT", typeof(int)); 
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.HoTen), typeof(string));
            _col.Caption = string.Format("Họ và tên ({0})", ++_step);

            // Links the HoTen column, not CT01, to the HovaTen property, because _col was
            // reassigned by the Add just above. Every mapping in this method is passed the same
            // Map_Column.
            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.HovaTen);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MasoBHXH), typeof(string));
            _col.Caption = string.Format("Mã số BHXH ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.MaSoBHXH);

            // Sothang is number 4, after CT01, HoTen and MasoBHXH took 1 to 3.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Sothang), typeof(int));
            _col.Caption = string.Format("Số tháng ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Tuthang), typeof(string));
            _col.Caption = string.Format("Tháng ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Tyle), typeof(int));
            _col.Caption = string.Format("Tỷ lệ ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TyleNSNN), typeof(int));
            _col.Caption = string.Format("Tỷ lệ NSNN ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TienHotro), typeof(string));
            _col.Caption = string.Format("Tiền hỗ trợ NSNN ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TyLeNSDP), typeof(string));
            _col.Caption = string.Format("Tỷ lệ NSDP ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TienNSDP), typeof(string));
            _col.Caption = string.Format("Tiền hỗ trợ NSĐP ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TyLeHoTroKhac), typeof(string));
            _col.Caption = string.Format("Tỷ lệ hỗ trợ khác ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TienHoTroKhac), typeof(string));
            _col.Caption = string.Format("Tiền hỗ trợ khác ({0})", ++_step);
            // MucTien is typed decimal, while neighbouring money columns such as TienHotro and
            // TienTudong are typed string, so those hold text values.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MucTien), typeof(decimal));
            _col.Caption = string.Format("Mức tiền ({0})", ++_step);

            // This is the only column linked with Map_Property_Luong instead of Map_Property, and
            // it points at MucLuong. MucTien is number 13 in the header.
            DataTableProcess.Map_Property_Luong<string>(_col, Map_Column, _roo => _roo.MucLuong);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.TienTudong), typeof(string));
            _col.Caption = string.Format("Tiền tự đóng ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Tongtien), typeof(decimal));
            _col.Caption = string.Format("Tổng tiền ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Heso), typeof(string));
            _col.Caption = string.Format("Hệ số ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Ghichu), typeof(string));
            _col.Caption = string.Format("Ghi chú ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.PA), typeof(string));
            _col.Caption = string.Format("PA ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Phuongthuc), typeof(string));
            _col.Caption = string.Format("PT đóng ({0})", ++_step);
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaTinh_DangSS), typeof(string));
            _col.Caption = string.Format("Mã tỉnh đăng SS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChiTinhThanh);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaHuyen_DangSS), typeof(string));
            _col.Caption = string.Format("Mã huyện đăng SS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChiQuanHuyen);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaXa_DangSS), typeof(string));
            _col.Caption = string.Format("Mã xã đăng SS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChiPhuongXa);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DiaChi_DangSS), typeof(string));
            _col.Caption = string.Format("Địa chỉ đăng SS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChi);

            // DaCoSo takes number 24, the last in the block that starts at Sothang.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DaCoSo), typeof(bool));
            _col.Caption = string.Format("Được cấp số ({0})", ++_step);
            // New rows start with false here, so a row added without this field reads false
            // instead of DBNull. AllowDBNull still lets the value be set to null on purpose.
            _col.DefaultValue = false;
            _col.AllowDBNull = true;

            // Loai is added without a caption, so MucDong right after it takes 25 straight after
            // DaCoSo's 24.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Loai), typeof(int));
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MucDong), typeof(decimal));
            // MucDong reuses the "Mức tiền" text of MucTien, so in the header only the numbers 13
            // and 25 tell the two apart.
            _col.Caption = string.Format("Mức tiền ({0})", ++_step);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.PhuongThucTK1), typeof(string));
            _col.Caption = string.Format("Phương thức đóng TK1 ({0})", ++_step);

            // NgaySinh is the only DateTime column. It is number 27 and is linked to the source's
            // NgaySinh property just below.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.NgaySinh), typeof(DateTime));
            _col.Caption = string.Format("Ngày sinh ({0})", ++_step);
           
            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.NgaySinh);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.CCNS), typeof(int));
            _col.Caption = string.Format("Chứng chỉ nghề ({0})", ++_step);

            // CCNS and GioiTinh are int columns linked with Map_Property<int>. They take numbers
            // 28 and 29.
            DataTableProcess.Map_Property<int>(_col, Map_Column, _ho => _ho.CCNS);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.GioiTinh), typeof(int));
            _col.Caption = string.Format("Giới tính ({0})", ++_step);

            DataTableProcess.Map_Property<int>(_col, Map_Column, _ho => _ho.GioiTinh);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.QuocTich), typeof(string));
            _col.Caption = string.Format("Quốc tịch ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.QuocTich);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DanToc), typeof(string));
            _col.Caption = string.Format("Dân tộc ({0})", ++_step);

            DataTableProcess.Map_Property<int?>(_col, Map_Column, _ho => _ho.DanToc);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.CMND), typeof(string));
            _col.Caption = string.Format("Số CMT ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.CMT);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaTinh_KS), typeof(string));
            _col.Caption = string.Format("Mã tỉnh KS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.KhaiSinhTinhThanh);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaHuyen_KS), typeof(string));
            _col.Caption = string.Format("Mã huyện KS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.KhaiSinhQuanHuyen);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaXa_KS), typeof(string));
            _col.Caption = string.Format("Mã xã KS ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.KhaiSinhPhuongXa);

            // DiaChi_KS gets caption 36 but no mapping, unlike the three KS code columns before
            // it.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DiaChi_KS), typeof(string));
            _col.Caption = string.Format("Địa chỉ KS ({0})", ++_step);

            // The NN columns 37 to 40 are linked to the same four properties as the DangSS columns
            // 20 to 23: DiaChiTinhThanh, DiaChiQuanHuyen, DiaChiPhuongXa and DiaChi.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaTinh_NN), typeof(string));
            _col.Caption = string.Format("Mã tỉnh NN ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChiTinhThanh);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaHuyen_NN), typeof(string));
            _col.Caption = string.Format("Mã huyện NN ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChiQuanHuyen);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaXa_NN), typeof(string));
            _col.Caption = string.Format("Mã xã NN ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChiPhuongXa);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DiaChi_NN), typeof(string));
            _col.Caption = string.Format("Địa chỉ NN ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DiaChi);

            // Ten_ChaMe_GiamHo is number 41 and links to NguoiGiamHo. The DienThoaiLH and Email_LH
            // contact columns follow as 42 and 43.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Ten_ChaMe_GiamHo), typeof(string));
            _col.Caption = string.Format("Tên Cha/Mẹ/Người giám hộ ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.NguoiGiamHo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DienThoaiLH), typeof(string));
            _col.Caption = string.Format("Điện thoại liên hệ ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.DienThoai);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Email_LH), typeof(string));
            _col.Caption = string.Format("Email liên hệ ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.Email);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaHo_GiaDinh), typeof(string));
            _col.Caption = string.Format("Mã hộ gia đình ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.MaSoHoGiaDinh);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaTinh_BV), typeof(string));
            _col.Caption = string.Format("Mã tỉnh BV ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.TinhThanhNoiKCB);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Ma_BV), typeof(string));
            _col.Caption = string.Format("Mã BV ({0})", ++_step);

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.NoiKhamChuaBenh);

            // NoiDung_ThayDoi and HoSoKemTheo take 47 and 48 and have no mapping.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.NoiDung_ThayDoi), typeof(string));
            _col.Caption = string.Format("Nội dung thay đổi ({0})", ++_step);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.HoSoKemTheo), typeof(string));
            _col.Caption = string.Format("Hồ sơ kèm theo ({0})", ++_step);

            // From HoTen_ChuHo to DiaChi_HK the columns are linked but have no captions. _step
            // therefore stays at 48 through this run, and CheckChuHo picks up 49.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.HoTen_ChuHo), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.HoTen_ChuHo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DienThoai), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.SoDienThoai_ChuHo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.SoGiayTo), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.SoGiayTo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.LoaiGiayTo), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.LoaiGiayTo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaTinh), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.MaTinh_ChuHo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaHuyen), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.MaHuyen_ChuHo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaXa), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.MaXa_ChuHo);

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaThon), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.MaThon_ChuHo);

            // MaSo_HoGiaDinh has neither a caption nor a mapping. The captioned MaHo_GiaDinh
            // column, number 44, is the one linked to MaSoHoGiaDinh.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaSo_HoGiaDinh), typeof(string));

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DiaChi_HK), typeof(string));

            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.HoKhau);

            // CheckChuHo is number 49 and defaults to false for new rows, like DaCoSo.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.CheckChuHo), typeof(bool));
            _col.Caption = string.Format("Chủ hộ ({0})", ++_step);
            _col.DefaultValue = false;

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.PhuLuc), typeof(string));
            _col.Caption = string.Format("Phụ lục ({0})", ++_step);

            // XuatTK01 takes 51, the last caption number. It sets no DefaultValue, so new rows
            // hold DBNull here, not false.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.XuatTK01), typeof(bool));
            _col.Caption = string.Format("Xuất TK1/TS ({0})", ++_step);

            // DaCoPhuLuc has no caption but defaults to false, so new rows never leave it DBNull.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.DaCoPhuLuc), typeof(bool));
            _col.DefaultValue = false;

            // ID_TK01 is a plain string column with no caption or mapping.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.ID_TK01), typeof(string));

            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.MaNV), typeof(string));

            // MaNV is filled from the personnel record's Ma field. It comes after every captioned column, so
            // adding columns after it does not shift any caption numbers.
            DataTableProcess.Map_Property<string>(_col, Map_Column, _ho => _ho.Ma);

            // The marker LoadList writes on the employee rows, saved with them.
            _col = _tbl.Columns.Add(_mapName.NameProperty(_o => _o.Noi_cu_trict_chuyen_phan), typeof(string));

            // The rate block the amount edits read before working out the self-paid share (not saved).
            _col = _tbl.Columns.Add("KhoiTinhTL", typeof(string));
            // The allowances the Mức chuẩn change takes off a total before the self-paid share (not saved; empty counts as 0).
            foreach (var name in new[] { "dt_TienNuoiDuongPHT", "dt_HoTroChiPhiHocTap", "dt_TroCapTaiNan" }) _tbl.Columns.Add(name, typeof(string));

            // The caller gets only the schema and fills in the rows.
            return _tbl;
        }
    }
}
