/*
 * Defines the column layout of a DataTable for DK04_959 and returns it with no rows from its
 * override of GetTable from FunctionControlHasGrid. It starts with an int ID column, then adds
 * text, date, bool and Guid columns, and ends with a bool column that defaults to false. Column
 * names come either from _mapName.NameProperty over a property lambda or from RKjsGMCY9 lookups,
 * and the captions that are set come from RKjsGMCY9. Many columns are also passed to
 * DataTableProcess.Map_Property with Map_Column and a second property lambda, so the table layout
 * and those pairings are set up in the same pass.
 */
using System;
using System.Data;
using nhibernateCor.Domain;
using System.Windows.Forms;
using log4net;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959:FunctionControlHasGrid
    {
        /// <summary>
        /// Each call builds a new table. The order of the Add calls sets each column's ordinal, so
        /// adding or moving a column shifts the index of every later column for any code that reads
        /// columns by position.
        /// </summary>
        public override DataTable GetTable()
        {
            var table = new DataTable();
            DataColumn col = table.Columns.Add("ID", typeof(int));
            // New rows start at 0 instead of DBNull, so code reading ID as int gets a number
            // before any numbering happens.
            col.DefaultValue = 0;
            // The do ... while (false) body runs exactly once, so every column below is added in
            // that single pass.
            do
            {
                // The name and the caption use the same lookup, 954250, so the header text matches
                // the column name. Columns.Add throws DuplicateNameException if a name repeats, so
                // every name produced in this method must differ from the others.
                col = table.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250);
                // The column name and its caption come from separate calls here, so the header
                // text need not match the column name.
                col = table.Columns.Add(_mapName.NameProperty(a => a.TenTinh), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153090);
                col = table.Columns.Add(_mapName.NameProperty(a => a.TenHuyen), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153130);
                col = table.Columns.Add(_mapName.NameProperty(a => a.TenXa), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153162);
                col = table.Columns.Add(_mapName.NameProperty(a => a.MaXa), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153210);
                col = table.Columns.Add(_mapName.NameProperty(a => a.MaThon), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153256);
                col = table.Columns.Add(_mapName.NameProperty(a => a.TenThon), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153304);
                col = table.Columns.Add(_mapName.NameProperty(a => a.MaHoGiaDinh), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153354);
                col = table.Columns.Add(_mapName.NameProperty(a => a.TenChuHo), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153402);
                col = table.Columns.Add(_mapName.NameProperty(a => a.SothutuHGD), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153442);
                col = table.Columns.Add(_mapName.NameProperty(a => a.SothutuNguoiThamGia), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153484);

                // This column's name and caption come from two different lookups, 970492 and
                // 1038398. It is the first column passed to DataTableProcess.Map_Property, paired
                // through Map_Column with HovaTen.
                col = table.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(970492), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1038398);
                DataTableProcess.Map_Property(col, Map_Column, a => a.HovaTen);

                col = table.Columns.Add(_mapName.NameProperty(a => a.SoDinhDanh), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965286);
                // The property given to Map_Property is not always the one that named the column:
                // this column is named from SoDinhDanh but paired with SoSoBHXH, so a change to
                // one pairing means checking both lambdas.
                DataTableProcess.Map_Property(col, Map_Column, a => a.SoSoBHXH);

                // Because the column is typed DateTime, a value stored here must convert to a
                // date; setting text that does not convert throws ArgumentException.
                col = table.Columns.Add(_mapName.NameProperty(a => a.NgaySinh), typeof(DateTime));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1139524);
                DataTableProcess.Map_Property(col, Map_Column, a => a.NgaySinh);

                col = table.Columns.Add(_mapName.NameProperty(a => a.GioiTinh), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965342);
                DataTableProcess.Map_Property(col, Map_Column, a => a.GioiTinh);

                col = table.Columns.Add(_mapName.NameProperty(a => a.NgayThuTien), typeof(DateTime));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153524);
                // SoThangDong and SoTienDong are typed string, so they hold text as given and sort
                // as text, for example "10" before "9".
                col = table.Columns.Add(_mapName.NameProperty(a => a.SoThangDong), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1139322);
                col = table.Columns.Add(_mapName.NameProperty(a => a.SoTienDong), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153554);
                col = table.Columns.Add(_mapName.NameProperty(a => a.MaTinhKCB), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153582);
                DataTableProcess.Map_Property(col, Map_Column, a => a.TinhThanhNoiKCB);

                col = table.Columns.Add(_mapName.NameProperty(a => a.MaBenhVienKCB), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1139650);
                DataTableProcess.Map_Property(col, Map_Column, a => a.NoiKhamChuaBenh);

                col = table.Columns.Add(_mapName.NameProperty(a => a.GhiChu), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(966916);
                DataTableProcess.Map_Property(col, Map_Column, a => a.GhiChu);

                col = table.Columns.Add(_mapName.NameProperty(a => a.MucHuongBHYT), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967046);
                // CCNS is a bool column with no DefaultValue, so a new row holds DBNull here until
                // it is set, unlike the final bool column.
                col = table.Columns.Add(_mapName.NameProperty(a => a.CCNS), typeof(bool));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967078);
                col = table.Columns.Add(_mapName.NameProperty(a => a.MaVung), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967152);
                col = table.Columns.Add(_mapName.NameProperty(a => a.PhuongAn), typeof(string));
                col.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1153640);
                // MapTK01 is a Guid column with no caption. A DataColumn whose Caption is never
                // assigned reports its ColumnName, and the same holds for every later column in
                // this method.
                col = table.Columns.Add(_mapName.NameProperty(a => a.MapTK01), typeof(Guid));
                col = table.Columns.Add(_mapName.NameProperty(a => a.CMT), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.CMT);

                col = table.Columns.Add(_mapName.NameProperty(a => a.QuocTich), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.QuocTich);

                // The _HK, _KS and _LH groups each add three columns in the same Tinh, Huyen, Xa
                // order, paired with the HoKhau, KhaiSinh and DiaChi property sets in turn.
                col = table.Columns.Add(_mapName.NameProperty(a => a.Tinh_HK), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.HoKhauTinhThanh);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Huyen_HK), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.HoKhauQuanHuyen);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Xa_HK), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.HoKhauPhuongXa);

                col = table.Columns.Add(_mapName.NameProperty(a => a.Tinh_KS), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.KhaiSinhTinhThanh);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Huyen_KS), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.KhaiSinhQuanHuyen);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Xa_KS), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.KhaiSinhPhuongXa);

                //lien he
                col = table.Columns.Add(_mapName.NameProperty(a => a.DiaChi_LH), typeof(string));
                // DiaChi_LH pairs with DiaChi and DiaChi_HK pairs with HoKhau, so these two
                // address columns map to properties whose names differ from the column properties.
                DataTableProcess.Map_Property(col, Map_Column, a => a.DiaChi);
                col = table.Columns.Add(_mapName.NameProperty(a => a.DiaChi_HK), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.HoKhau);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Tinh_LH), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.DiaChiTinhThanh);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Huyen_LH), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.DiaChiQuanHuyen);
                col = table.Columns.Add(_mapName.NameProperty(a => a.Xa_LH), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.DiaChiPhuongXa);

                col = table.Columns.Add(_mapName.NameProperty(a => a.SoKCB), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.SoTheBHYT);

                // MaPB, like MaVung, PhuongAn and MaNV, is added without a Map_Property call.
                col = table.Columns.Add(_mapName.NameProperty(a => a.MaPB), typeof(string));
                // TuThang and DenThang are DateTime columns paired with tuThang and denThang,
                // whose names differ from the column properties only in case.
                col = table.Columns.Add(_mapName.NameProperty(a => a.TuThang), typeof(DateTime));
                DataTableProcess.Map_Property(col, Map_Column, a => a.tuThang);

                col = table.Columns.Add(_mapName.NameProperty(a => a.DenThang), typeof(DateTime));
                DataTableProcess.Map_Property(col, Map_Column, a => a.denThang);
                col = table.Columns.Add(_mapName.NameProperty(a => a.DanToc), typeof(string));
                DataTableProcess.Map_Property(col, Map_Column, a => a.DanToc);

                col = table.Columns.Add(_mapName.NameProperty(a => a.MaNV), typeof(string));

                /////thêm cột vào giao diện grid
                col = table.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954260), typeof(bool));
                // New rows get false here rather than DBNull, so reading this column as bool on a
                // fresh row needs no null check. As the last column added, its ordinal equals
                // Columns.Count minus one.
                col.DefaultValue = false;

            } while (false);
            // The table is returned with its columns only and no rows.
            return table;
        }
    }
}
