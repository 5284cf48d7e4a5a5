/*
 * Exports the whole company's staff records. The constructor sets the offered file name and
 * immediately calls LoadDetail, so the grid holds the data as it stood when the form was opened.
 * GetTable names each column after a ns_hosonhansu property through PropertyDefault.NameProperty
 * and gives it a Vietnamese caption. LoadDetail then adds each employee's values by position in
 * that same order.
 */
using System;
using System.Data;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>Exports the company's staff records to an Excel file, one row per employee.</summary>
    public partial class FrmExportExcel_NSHSNV : FrmExportExcel
    {
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly PropertyDefault<ns_hosonhansu> map = new PropertyDefault<ns_hosonhansu>();

        public FrmExportExcel_NSHSNV()
        {
            Name = "FrmExportExcel_NSHSNV";
            Text = "Xuất Excel hồ sơ nhân viên";
            TenFile = "HoSoNhanVien.xls";
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            // Data is fetched here in the constructor, so there is no separate load call.
            LoadDetail();
        }

        private DataTable GetTable()
        {
            var table = new DataTable();
            // Stt is a running row number and maps to no employee property.
            table.Columns.Add("Stt", typeof(int)).Caption = "Stt";
            table.Columns.Add(map.NameProperty(m => m.Ma), typeof(string)).Caption = "Mã";
            table.Columns.Add(map.NameProperty(m => m.HovaTen), typeof(string)).Caption = "Họ và tên";
            table.Columns.Add(map.NameProperty(m => m.NgaySinh), typeof(string)).Caption = "Ngày sinh";
            table.Columns.Add(map.NameProperty(m => m.GioiTinh), typeof(string)).Caption = "Giới tính";
            table.Columns.Add(map.NameProperty(m => m.CMT), typeof(string)).Caption = "Số CCCD/CMND";
            table.Columns.Add(map.NameProperty(m => m.MaSoBHXH), typeof(string)).Caption = "Mã số BHXH";
            table.Columns.Add(map.NameProperty(m => m.SoSoBHXH), typeof(string)).Caption = "Số sổ BHXH";
            table.Columns.Add(map.NameProperty(m => m.SoTheBHYT), typeof(string)).Caption = "Số thẻ BHYT";
            table.Columns.Add(map.NameProperty(m => m.ChucVuNew), typeof(string)).Caption = "Chức vụ";
            table.Columns.Add(map.NameProperty(m => m.MaPhongBan), typeof(string)).Caption = "Mã phòng ban";
            table.Columns.Add(map.NameProperty(m => m.TenPhongBan), typeof(string)).Caption = "Tên phòng ban";
            table.Columns.Add(map.NameProperty(m => m.DiaChi), typeof(string)).Caption = "Địa chỉ";
            table.Columns.Add(map.NameProperty(m => m.DienThoai), typeof(string)).Caption = "Điện thoại";
            table.Columns.Add(map.NameProperty(m => m.Email), typeof(string)).Caption = "Email";
            return table;
        }

        private void LoadDetail()
        {
            var table = GetTable();
            var stt = 0;
            // A null list from the service leaves the table empty, and the grid then shows no
            // rows.
            foreach (var nv in _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID) ?? new System.Collections.Generic.List<ns_hosonhansu>())
            {
                // Values are matched to columns by position only, so a column added in GetTable
                // needs its value at the same index here. Pre-increment numbers the rows 1, 2, 3
                // and so on.
                table.Rows.Add(++stt, nv.Ma, nv.HovaTen, nv.NgaySinh, ((GioiTinh)nv.GioiTinh).GetDescription(), nv.CMT, nv.MaSoBHXH, nv.SoSoBHXH,
                    nv.SoTheBHYT, nv.ChucVuNew, nv.MaPhongBan, nv.TenPhongBan, nv.DiaChi, nv.DienThoai, nv.Email);
            }
            ugDanhSach.DataSource = table;
        }
    }
}
