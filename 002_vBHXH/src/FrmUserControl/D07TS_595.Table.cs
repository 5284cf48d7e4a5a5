/*
 * Defines the grid's DataTable schema for the D07TS_595 control. GetTable builds a fresh table and
 * adds its columns in a fixed order. Numbered columns get a caption made of a looked-up prefix, a
 * running counter and a shared looked-up suffix. Many columns are also registered through
 * DataTableProcess.Map_Property with Map_Column, which ties each one to a person-record property
 * picked by a lambda. Most column names come from _mapName.NameProperty, so they follow the
 * property names rather than literals. The table is returned with no rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Utils;
using nhibernateCor.Domain;
using gs = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO;
namespace vBHXH.FrmUserControl
{
    public partial class D07TS_595 : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Builds a new table on each call. Column order sets grid order and caption numbering.
        /// Captioned columns come first, then uncaptioned ones, then two boolean flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // Each call builds its own table, so columns, defaults and mappings are never shared
            // with a table handed out by an earlier call.
            DataTable dt = new DataTable();
            // Counts the captioned columns. The pre-increment in each caption means the first
            // captioned column shows 1, the next 2, and so on.
            int i = 0;
            // The int column defaults to 0, so new rows hold 0 rather than DBNull.
            dt.Columns.Add(gs.RKjsGMCY9(962484), typeof(int)).DefaultValue = 0;
            // Every numbered caption ends with the same looked-up suffix, gs.RKjsGMCY9(962506).
            // Only the prefix differs from column to column.
            dt.Columns.Add(gs.RKjsGMCY9(952686), typeof(string)).Caption = gs.RKjsGMCY9(974422) + (++i) + gs.RKjsGMCY9(962506);
            // col is reused for each mapped column. Each Map_Property call acts on whatever col
            // holds at that moment, so it must stay right after the Add for its own column. Moving
            // it would attach the mapping to a different column.
            DataColumn col = dt.Columns.Add(gs.RKjsGMCY9(952724), typeof(string));
            col.Caption = gs.RKjsGMCY9(974438) + (++i) + gs.RKjsGMCY9(962506);
            // Links the column to the person-record property the lambda selects, passing
            // Map_Column. The type argument is what the lambda returns, not the column's DataType.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HovaTen);
            // The column name comes from _mapName.NameProperty for the selected property rather
            // than from a literal, so it follows that property's name.
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaSoBHXH), typeof(string));
            // Numbers follow add order. The column at 25 gets 1, the one at 27 gets 2, and this
            // one gets 3. Adding or removing a captioned column shifts the number of every later
            // caption.
            col.Caption = gs.RKjsGMCY9(979682) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaSoBHXH);
            // A DateTime column fed through a string-typed mapping; the mapped value must convert
            // to DateTime when stored.
            col = dt.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            col.Caption = gs.RKjsGMCY9(1137726) + (++i) + gs.RKjsGMCY9(962506);
            // The mapped property is NgaySinh on the record, and the column shares that property's
            // name.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NgaySinh);
            // A string column mapped with an int type argument; the same holds for GioiTinh below
            // and the int? mapping of DanToc.
            col = dt.Columns.Add(_mapName.NameProperty(x => x.CCNS), typeof(string));
            col.Caption = gs.RKjsGMCY9(975718) + (++i) + gs.RKjsGMCY9(962506);
            // CCNS is mapped with an int type argument, while the column itself holds strings.
            DataTableProcess.Map_Property<int>(col, Map_Column, p => p.CCNS);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.GioiTinh), typeof(string));
            col.Caption = gs.RKjsGMCY9(975786) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<int>(col, Map_Column, p => p.GioiTinh);
            // Columns added with only a caption and no Map_Property call are never filled from the
            // person record.
            dt.Columns.Add(_mapName.NameProperty(x => x.TuThang), typeof(string)).Caption = gs.RKjsGMCY9(1137778) + (++i) + gs.RKjsGMCY9(962506);
            // DenThang sits next to TuThang. Neither is mapped, so both are filled only by hand.
            dt.Columns.Add(_mapName.NameProperty(x => x.DenThang), typeof(string)).Caption = gs.RKjsGMCY9(1137814) + (++i) + gs.RKjsGMCY9(962506);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.SoTheBHYT), typeof(string));
            col.Caption = gs.RKjsGMCY9(1137852) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoTheBHYT);
            // NoiDung_ThayDoi and GhiChu below it are caption-only text columns.
            dt.Columns.Add(_mapName.NameProperty(x => x.NoiDung_ThayDoi), typeof(string)).Caption = gs.RKjsGMCY9(979896) + (++i) + gs.RKjsGMCY9(962506);
            dt.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string)).Caption = gs.RKjsGMCY9(975330) + (++i) + gs.RKjsGMCY9(962506);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.QuocTich), typeof(string));
            col.Caption = gs.RKjsGMCY9(975814) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.QuocTich);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.DanToc), typeof(string));
            col.Caption = gs.RKjsGMCY9(975842) + (++i) + gs.RKjsGMCY9(962506);
            // The nullable int type argument lets DanToc be empty on the record, unlike the int
            // mappings of CCNS and GioiTinh.
            DataTableProcess.Map_Property<int?>(col, Map_Column, p => p.DanToc);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.CMND), typeof(string));
            // The column is named after CMND, but it maps to the record's CMT property. The column
            // name and the mapped property differ here.
            col.Caption = gs.RKjsGMCY9(1137884) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.CMT);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.NgayCap_CMND), typeof(DateTime));
            col.Caption = gs.RKjsGMCY9(1137946) + (++i) + gs.RKjsGMCY9(962506);
            // NgayCap_CMND is a DateTime column fed through a string mapping of NgayCap, like
            // NgaySinh above.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NgayCap);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.NoiCap_CMND), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138020) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NoiCap);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaTinh_KS), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138092) + (++i) + gs.RKjsGMCY9(962506);
            // The three _KS code columns map to the record's KhaiSinh* properties in the order
            // province, district, commune.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.KhaiSinhTinhThanh);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaHuyen_KS), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138164) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.KhaiSinhQuanHuyen);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaXa_KS), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138250) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.KhaiSinhPhuongXa);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.DiaChi_KS), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138334) + (++i) + gs.RKjsGMCY9(962506);
            // DiaChi_KS maps to NoiSinh, not to a KhaiSinh* property.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NoiSinh);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaTinh_HK), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138418) + (++i) + gs.RKjsGMCY9(962506);
            // The _HK group maps to the HoKhau* properties, and DiaChi_HK below maps to HoKhau
            // itself.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhauTinhThanh);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaHuyen_HK), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138490) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhauQuanHuyen);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaXa_HK), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138554) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhauPhuongXa);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.DiaChi_HK), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138616) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhau);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaTinh_NN), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138676) + (++i) + gs.RKjsGMCY9(962506);
            // The _NN group maps to the DiaChi* properties, and DiaChi_NN maps to the plain DiaChi
            // property.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChiTinhThanh);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaHuyen_NN), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138748) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChiQuanHuyen);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaXa_NN), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138812) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChiPhuongXa);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.DiaChi_NN), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138874) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChi);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaTinh_BV), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138934) + (++i) + gs.RKjsGMCY9(962506);
            // MaTinh_BV maps to TinhThanhNoiKCB, and Ma_BV below maps to NoiKhamChuaBenh.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.TinhThanhNoiKCB);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.Ma_BV), typeof(string));
            col.Caption = gs.RKjsGMCY9(1138978) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NoiKhamChuaBenh);
            // The only decimal column; it has no mapping, so it is entered by hand.
            dt.Columns.Add(_mapName.NameProperty(x => x.MucDong), typeof(decimal)).Caption = gs.RKjsGMCY9(979818) + (++i) + gs.RKjsGMCY9(962506);
            // PhuongThuc is another caption-only column with no mapping.
            dt.Columns.Add(_mapName.NameProperty(x => x.PhuongThuc), typeof(string)).Caption = gs.RKjsGMCY9(979854) + (++i) + gs.RKjsGMCY9(962506);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.PhongBan), typeof(string));
            col.Caption = gs.RKjsGMCY9(1139072) + (++i) + gs.RKjsGMCY9(962506);
            // The PhongBan column maps to MaPhongBan, not to a property of the same name.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaPhongBan);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo), typeof(string));
            col.Caption = gs.RKjsGMCY9(1139100) + (++i) + gs.RKjsGMCY9(962506);
            // Ten_ChaMe_GiamHo maps to NguoiGiamHo.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NguoiGiamHo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaHo_GiaDinh), typeof(string));
            col.Caption = gs.RKjsGMCY9(1139170) + (++i) + gs.RKjsGMCY9(962506);
            // MaHo_GiaDinh maps to MaSoHoGiaDinh, and DienThoaiLH below maps to SoDienThoaiLH.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaSoHoGiaDinh);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.DienThoaiLH), typeof(string));
            col.Caption = gs.RKjsGMCY9(1139208) + (++i) + gs.RKjsGMCY9(962506);
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoDienThoaiLH);
            // HoSoKemTheo is captioned but unmapped.
            dt.Columns.Add(_mapName.NameProperty(x => x.HoSoKemTheo), typeof(string)).Caption = gs.RKjsGMCY9(1139254) + (++i) + gs.RKjsGMCY9(962506);
            // Like the first two columns, this one takes its name from a looked-up string, not
            // from NameProperty, so renaming a property does not rename it.
            dt.Columns.Add(gs.RKjsGMCY9(977144), typeof(string)).Caption = gs.RKjsGMCY9(977160) + (++i) + gs.RKjsGMCY9(962506);
            // Not every row gets a value here.
            col = dt.Columns.Add(_mapName.NameProperty(x => x.XuatTK01), typeof(bool));
            // XuatTK01 takes the last number, 39, because it is the 39th column given a numbered
            // caption.
            col.Caption = gs.RKjsGMCY9(979978) + (++i) + gs.RKjsGMCY9(962506);
            // Null is allowed, so a row may hold true, false or no value.
            col.AllowDBNull = true;
            // No caption and no mapping. Without a caption, DataColumn.Caption returns the column
            // name.
            dt.Columns.Add(_mapName.NameProperty(x => x.ID_TK01), typeof(string));
            // From here on, columns carry no numbered caption but are still mapped. The MaNV
            // column maps to p.Ma.
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaNV), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.Ma);
            // Household-head name, phone, document and address-code columns map to the record's
            // *_ChuHo and related properties.
            col = dt.Columns.Add(_mapName.NameProperty(x => x.HoTen_ChuHo), typeof(string));
            // HoTen_ChuHo is the only household-head column whose property name matches its column
            // name. The columns after it map to differently named *_ChuHo or document properties.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoTen_ChuHo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.DienThoai), typeof(string));
            // The DienThoai column maps to SoDienThoai_ChuHo.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoDienThoai_ChuHo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.SoGiayTo), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoGiayTo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.LoaiGiayTo), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.LoaiGiayTo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaTinh), typeof(string));
            // MaTinh, MaHuyen, MaXa and MaThon map in turn to MaTinh_ChuHo, MaHuyen_ChuHo,
            // MaXa_ChuHo and MaThon_ChuHo.
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaTinh_ChuHo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaHuyen), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaHuyen_ChuHo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaXa), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaXa_ChuHo);
            col = dt.Columns.Add(_mapName.NameProperty(x => x.MaThon), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaThon_ChuHo);
            // Defaults to false, so new rows start unflagged instead of DBNull.
            dt.Columns.Add(_mapName.NameProperty(x => x.DaCoPhuLuc), typeof(bool)).DefaultValue = false;
            // The second boolean flag is named by a looked-up string. Like DaCoPhuLuc, it defaults
            // to false, so a new row never holds DBNull here.
            dt.Columns.Add(gs.RKjsGMCY9(952696), typeof(bool)).DefaultValue = false;
            // The table is returned empty. The grid's column layout follows the order of the Add
            // calls above.
            return dt;
        }
    }
}
