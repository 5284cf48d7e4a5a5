/*
 * Builds the empty DataTable that shapes this form's grid: 32 columns, each named through
 * mapName.NameProperty or a constant and most given a display caption. Twenty of them are also
 * passed, with Map_Column, to DataTableProcess.Map_Property together with a property of the
 * ns_hosonhansu staff record. GetTable overrides the FunctionControlHasGrid version and builds a
 * new table on every call. Several Map_Property calls and the key columns rely on fixed column
 * positions, so the order of the Add calls is part of the contract.
 */
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using NHibernate.Criterion;
using NHibernate.Transform;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        #region Hàm khởi tạo

        public override DataTable GetTable()
        {

            // A fresh table is created on each call, so tables returned by earlier calls never
            // share rows or columns with this one.
            DataTable tb = new DataTable();
            DataColumn column;

            // Column 0 is the int key, column 1 the row number (the keys InsertRow and the save use).
            tb.Columns.Add(nameof(has_IdentityInt.ID), typeof(int));
            // GridSTT is typed string, so the row number is held as text; only its caption reads
            // STT.
            column = tb.Columns.Add("GridSTT", typeof(string));
            column.Caption = "STT";
            column = tb.Columns.Add(mapName.NameProperty(m => m.HoTen), typeof(string));
            column.Caption = Constant.HoVaTen;
            // Column 2 is the name, linked to the staff record's HovaTen.
            DataTableProcess.Map_Property(column, Map_Column, (ns_hosonhansu m) => m.HovaTen);

            /* START: thêm cột cho grid */
            tb.Columns.Add(mapName.NameProperty(m => m.SoDinhDanh), typeof(string)).Caption = Constant.MaDD;
            // Map_Property takes tb.Columns[3] by position right after the Add, so the index must
            // equal the count of columns added before it. Here the SoDinhDanh column is paired
            // with the MaSoBHXH property, not a property of the same name.
            DataTableProcess.Map_Property(tb.Columns[3], Map_Column, (ns_hosonhansu m) => m.MaSoBHXH);
            tb.Columns.Add(mapName.NameProperty(m => m.NgaySinh), typeof(DateTime)).Caption = Constant.NgaySinh;
            DataTableProcess.Map_Property(tb.Columns[4], Map_Column, (ns_hosonhansu m) => m.NgaySinh);
            // CCNSBool at index 5 gets no Map_Property call, so it has no ns_hosonhansu
            // counterpart in this table.
            tb.Columns.Add(mapName.NameProperty(m => m.CCNSBool), typeof(bool)).Caption = Constant.CCNS;
            tb.Columns.Add(mapName.NameProperty(m => m.GioiTinh), typeof(string)).Caption = Constant.Gioitinh;
            DataTableProcess.Map_Property(tb.Columns[6], Map_Column, (ns_hosonhansu m) => m.GioiTinh);
            tb.Columns.Add(mapName.NameProperty(m => m.QuocTich), typeof(string)).Caption = Constant.QuocTich;
            DataTableProcess.Map_Property(tb.Columns[7], Map_Column, (ns_hosonhansu m) => m.QuocTich);
            tb.Columns.Add(mapName.NameProperty(m => m.MaTinh_KS), typeof(string)).Caption = Constant.DiaChiTinhTP;
            DataTableProcess.Map_Property(tb.Columns[8], Map_Column, (ns_hosonhansu m) => m.KhaiSinhTinhThanh);
            tb.Columns.Add(mapName.NameProperty(m => m.MaHuyen_KS), typeof(string)).Caption = Constant.DiaChiQH;
            DataTableProcess.Map_Property(tb.Columns[9], Map_Column, (ns_hosonhansu m) => m.KhaiSinhQuanHuyen);
            tb.Columns.Add(mapName.NameProperty(m => m.MaXa_KS), typeof(string)).Caption = Constant.DiaChiPX;
            DataTableProcess.Map_Property(tb.Columns[10], Map_Column, (ns_hosonhansu m) => m.KhaiSinhPhuongXa);
            tb.Columns.Add(mapName.NameProperty(m => m.CMND), typeof(string)).Caption = Constant.SoCMND;
            DataTableProcess.Map_Property(tb.Columns[11], Map_Column, (ns_hosonhansu m) => m.CMT);
            tb.Columns.Add(mapName.NameProperty(m => m.MaTinh_HK), typeof(string)).Caption = Constant.MaTinhHK;
            DataTableProcess.Map_Property(tb.Columns[12], Map_Column, (ns_hosonhansu m) => m.HoKhauTinhThanh);
            tb.Columns.Add(mapName.NameProperty(m => m.MaHuyen_HK), typeof(string)).Caption = Constant.MaHuyenHK;
            DataTableProcess.Map_Property(tb.Columns[13], Map_Column, (ns_hosonhansu m) => m.HoKhauQuanHuyen);
            tb.Columns.Add(mapName.NameProperty(m => m.MaXa_HK), typeof(string)).Caption = Constant.MaXaHK;
            DataTableProcess.Map_Property(tb.Columns[14], Map_Column, (ns_hosonhansu m) => m.HoKhauPhuongXa);
            tb.Columns.Add(mapName.NameProperty(m => m.DiaChi_HK), typeof(string)).Caption = Constant.DiaChiHK;
            DataTableProcess.Map_Property(tb.Columns[15], Map_Column, (ns_hosonhansu m) => m.HoKhau);
            tb.Columns.Add(mapName.NameProperty(m => m.MaTinh_LH), typeof(string)).Caption = Constant.MaTinhLH;
            DataTableProcess.Map_Property(tb.Columns[16], Map_Column, (ns_hosonhansu m) => m.DiaChiTinhThanh);
            tb.Columns.Add(mapName.NameProperty(m => m.MaHuyen_LH), typeof(string)).Caption = Constant.MaHuyenLH;
            DataTableProcess.Map_Property(tb.Columns[17], Map_Column, (ns_hosonhansu m) => m.DiaChiQuanHuyen);
            tb.Columns.Add(mapName.NameProperty(m => m.MaXa_LH), typeof(string)).Caption = Constant.MaXaLH;
            DataTableProcess.Map_Property(tb.Columns[18], Map_Column, (ns_hosonhansu m) => m.DiaChiPhuongXa);
            tb.Columns.Add(mapName.NameProperty(m => m.DiaChi_LH), typeof(string)).Caption = Constant.DiaChiLH;
            DataTableProcess.Map_Property(tb.Columns[19], Map_Column, (ns_hosonhansu m) => m.DiaChi);
            tb.Columns.Add(mapName.NameProperty(m => m.MaTinhBenhVien), typeof(string)).Caption = Constant.MaTinhBV;
            DataTableProcess.Map_Property(tb.Columns[20], Map_Column, (ns_hosonhansu m) => m.TinhThanhNoiKCB);
            tb.Columns.Add(mapName.NameProperty(m => m.NoiDangKCBBanDau), typeof(string)).Caption = Constant.NoiDKBD;
            DataTableProcess.Map_Property(tb.Columns[21], Map_Column, (ns_hosonhansu m) => m.NoiKhamChuaBenh);
            // MucDong, PhuongThuc, NoiDung and TaiLieuKemTheo (indexes 22 to 25) carry captions
            // but no staff-record mapping.
            tb.Columns.Add(mapName.NameProperty(m => m.MucDong), typeof(string)).Caption = Constant.MucDong;
            tb.Columns.Add(mapName.NameProperty(m => m.PhuongThuc), typeof(string)).Caption = Constant.PhuongThucDong;
            tb.Columns.Add(mapName.NameProperty(m => m.NoiDung), typeof(string)).Caption = Constant.DKThuHuong;
            tb.Columns.Add(mapName.NameProperty(m => m.TaiLieuKemTheo), typeof(string)).Caption = Constant.HoSoKemTheo;
            // The three Guid columns at indexes 26 to 28 get no caption, so DataColumn.Caption
            // falls back to the column name for them.
            tb.Columns.Add(mapName.NameProperty(m => m.IDD02), typeof(Guid));
            tb.Columns.Add(mapName.NameProperty(m => m.MapDK05), typeof(Guid));
            tb.Columns.Add(mapName.NameProperty(m => m.MapDK04), typeof(Guid));
            // The saved-row flag the save reads sits at index 29, which pushes MaNhanVien to 30.
            tb.Columns.Add(nameof(has_IdentityInt.IsSave), typeof(bool));
            tb.Columns.Add(mapName.NameProperty(m => m.MaNhanVien), typeof(string));
            // Index 30 is hard-coded. Adding or removing any column above shifts MaNhanVien, and
            // this call would then pair Ma with whatever column lands at 30.
            DataTableProcess.Map_Property(tb.Columns[30], Map_Column, (ns_hosonhansu m) => m.Ma);
            // The last column, at index 31, uses Constant.CongTacXaLanDau itself as its name
            // rather than a mapName property name. It has no caption or mapping.
            column = tb.Columns.Add(Constant.CongTacXaLanDau, typeof(Boolean));
            // With a default of false, rows added without this value hold false rather than
            // DBNull. A direct cast to bool then works on new rows instead of throwing.
            column.DefaultValue = false;

            // The returned table has its columns only and no rows.
            return tb;
        }
        #endregion
    }
}
