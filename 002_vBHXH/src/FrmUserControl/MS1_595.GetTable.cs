/*
 * Builds the empty DataTable behind the declaration grid, adding every column in display order
 * with its type, and for most columns a numbered caption and a link to a staff-record property.
 * Each caption is a prefix, a running count and a shared closing text, and each linked column is
 * passed with Map_Column to DataTableProcess.Map_Property together with the record property it
 * pairs with. Most column names come from _mapName.NameProperty, the same names the layout handler
 * uses to look columns up, so a renamed or removed column here makes that lookup throw and ends
 * the handler's setup early. The table is returned with columns only and no rows.
 */
using System;
using System.Data;
using nhibernateCor;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Windows.Forms;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Column order is the grid layout. Every captioned column takes the next running number,
        /// so inserting, removing or moving one renumbers every captioned column after it.
        /// </summary>
        public override DataTable GetTable()
        {
            // The table gets no name, primary key or constraints. Its columns, types, captions and
            // default values are all that is set up here.
            DataTable table = new DataTable();
            // Every caption uses ++i, so the count moves only when a caption is set. Uncaptioned
            // columns leave it unchanged, and the last caption in the method reads 40.
            int i = 0;
            // The first column is an int with no caption and no Map_Property link, so it takes no
            // number.
            DataColumn column = table.Columns.Add(StringDecoder.Get(962484), typeof(int));
            // This is the first captioned column. ++i turns i from 0 to 1 before the
            // concatenation, so its caption reads prefix, then 1, then the closing text. It has no
            // Map_Property link.
            column = table.Columns.Add(StringDecoder.Get(952686), typeof(string));
            // Each caption is built as a prefix, the running number, then a closing text shared by
            // every caption.
            column.Caption = StringDecoder.Get(974422) + ++i + StringDecoder.Get(962506);
            // This column's name comes from a literal string rather than _mapName, yet it is
            // captioned 2 and paired with the HovaTen record property like the named columns
            // below.
            column = table.Columns.Add(StringDecoder.Get(952724), typeof(string));
            column.Caption = StringDecoder.Get(1140482) + ++i + StringDecoder.Get(962506);
            // The column is handed to Map_Property through col. The lambda picks the employee
            // record property that Map_Column pairs with this column.
            DataColumn col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HovaTen);
            // The column name comes from the property expression on _mapName, so it follows that
            // property's name instead of a literal string.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaSoBHXH), typeof(string));
            column.Caption = StringDecoder.Get(979682) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaSoBHXH);
            column = table.Columns.Add(_mapName.NameProperty(x => x.SoSoBHXH), typeof(string));
            column.Caption = StringDecoder.Get(1142248) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoSoBHXH);
            // The column is named from SoSoKCB while the record property paired with it below is
            // SoTheBHYT, so its name and its link come from different properties.
            column = table.Columns.Add(_mapName.NameProperty(x => x.SoSoKCB), typeof(string));
            column.Caption = StringDecoder.Get(1142278) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoTheBHYT);
            // NgaySinh and NgayCap_CMND are the only DateTime columns. The DataTable converts a
            // value put into these cells to DateTime, and a value that cannot be converted makes
            // the assignment throw.
            column = table.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            column.Caption = StringDecoder.Get(1137726) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NgaySinh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.CCNS), typeof(string));
            column.Caption = StringDecoder.Get(975718) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<int>(col, Map_Column, p => p.CCNS);
            column = table.Columns.Add(_mapName.NameProperty(x => x.GioiTinh), typeof(string));
            column.Caption = StringDecoder.Get(975786) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<int>(col, Map_Column, p => p.GioiTinh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.QuocTich), typeof(string));
            column.Caption = StringDecoder.Get(975814) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.QuocTich);
            column = table.Columns.Add(_mapName.NameProperty(x => x.DanToc), typeof(string));
            column.Caption = StringDecoder.Get(975842) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<int?>(col, Map_Column, p => p.DanToc);
            // The CMND column pairs with the CMT record property. Map_HSNS_D02 pairs the same two
            // properties when it fills a staff record from a declaration row, so keep both
            // pairings in step.
            column = table.Columns.Add(_mapName.NameProperty(x => x.CMND), typeof(string));
            column.Caption = StringDecoder.Get(1137884) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.CMT);
            column = table.Columns.Add(_mapName.NameProperty(x => x.NgayCap_CMND), typeof(DateTime));
            column.Caption = StringDecoder.Get(1137946) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NgayCap);
            column = table.Columns.Add(_mapName.NameProperty(x => x.NoiCap_CMND), typeof(string));
            column.Caption = StringDecoder.Get(1138020) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NoiCap);
            // Commonv reads the province and district cells by literal keys such as "MaTinh_KS"
            // and "MaHuyen_KS" to filter the district and commune lists, so the names built here
            // must keep matching those literals.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaTinh_KS), typeof(string));
            column.Caption = StringDecoder.Get(1138092) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.KhaiSinhTinhThanh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaHuyen_KS), typeof(string));
            column.Caption = StringDecoder.Get(1142328) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.KhaiSinhQuanHuyen);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaXa_KS), typeof(string));
            column.Caption = StringDecoder.Get(1142416) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.KhaiSinhPhuongXa);
            // DiaChi_KS pairs with NoiSinh here, as DiaChi_HK pairs with HoKhau and DiaChi_NN with
            // DiaChi. Map_HSNS_D02 uses these same pairs.
            column = table.Columns.Add(_mapName.NameProperty(x => x.DiaChi_KS), typeof(string));
            column.Caption = StringDecoder.Get(1142502) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NoiSinh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaTinh_HK), typeof(string));
            column.Caption = StringDecoder.Get(1138418) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhauTinhThanh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaHuyen_HK), typeof(string));
            column.Caption = StringDecoder.Get(1138490) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhauQuanHuyen);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaXa_HK), typeof(string));
            column.Caption = StringDecoder.Get(1138554) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhauPhuongXa);
            column = table.Columns.Add(_mapName.NameProperty(x => x.DiaChi_HK), typeof(string));
            column.Caption = StringDecoder.Get(1138616) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoKhau);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaTinh_NN), typeof(string));
            column.Caption = StringDecoder.Get(1138676) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChiTinhThanh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaHuyen_NN), typeof(string));
            column.Caption = StringDecoder.Get(1138748) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChiQuanHuyen);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaXa_NN), typeof(string));
            column.Caption = StringDecoder.Get(1138812) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChiPhuongXa);
            column = table.Columns.Add(_mapName.NameProperty(x => x.DiaChi_NN), typeof(string));
            column.Caption = StringDecoder.Get(1138874) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.DiaChi);
            // MaTinh_BV (26) and Ma_BV (27) close the numbered address block.
            // Commonv.BenhVienTheoTinh keeps a hospital only when its ma_tinh equals the text of
            // this row's MaTinh_BV cell.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaTinh_BV), typeof(string));
            column.Caption = StringDecoder.Get(1138934) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.TinhThanhNoiKCB);
            column = table.Columns.Add(_mapName.NameProperty(x => x.Ma_BV), typeof(string));
            column.Caption = StringDecoder.Get(1138978) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NoiKhamChuaBenh);
            // These three columns take a number (28 to 30) but are not passed to Map_Property.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MucDong), typeof(decimal));
            column.Caption = StringDecoder.Get(979818) + ++i + StringDecoder.Get(962506);
            column = table.Columns.Add(_mapName.NameProperty(x => x.PhuongThuc), typeof(string));
            column.Caption = StringDecoder.Get(979854) + ++i + StringDecoder.Get(962506);
            column = table.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));
            column.Caption = StringDecoder.Get(975330) + ++i + StringDecoder.Get(962506);
            // PhongBan is captioned 31 and paired with MaPhongBan. Its 255-character cap is set on
            // the grid column by the layout handler. This DataColumn sets no MaxLength of its own.
            column = table.Columns.Add(_mapName.NameProperty(x => x.PhongBan), typeof(string));
            column.Caption = StringDecoder.Get(1139072) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaPhongBan);
            column = table.Columns.Add(_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo), typeof(string));
            column.Caption = StringDecoder.Get(976952) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.NguoiGiamHo);
            // This column is numbered 33 and is not passed to Map_Property.
            column = table.Columns.Add(_mapName.NameProperty(x => x.ThonXom), typeof(string));
            column.Caption = StringDecoder.Get(1142588) + ++i + StringDecoder.Get(962506);
            // MaHo_GiaDinh is captioned 34. The layout handler caps it at 20 characters.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaHo_GiaDinh), typeof(string));
            column.Caption = StringDecoder.Get(1139170) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaSoHoGiaDinh);
            // DienThoaiLH is captioned 35 and paired with SoDienThoaiLH. The layout limits it to
            // digits, up to 20, which matches its MaxLength there.
            column = table.Columns.Add(_mapName.NameProperty(x => x.DienThoaiLH), typeof(string));
            column.Caption = StringDecoder.Get(1139208) + ++i + StringDecoder.Get(962506);
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoDienThoaiLH);
            // This column and the next are numbered (36 and 37) but are not passed to
            // Map_Property.
            column = table.Columns.Add(_mapName.NameProperty(x => x.NoiDung_ThayDoi), typeof(string));
            column.Caption = StringDecoder.Get(979896) + ++i + StringDecoder.Get(962506);
            column = table.Columns.Add(_mapName.NameProperty(x => x.HoSoKemTheo), typeof(string));
            column.Caption = StringDecoder.Get(1139254) + ++i + StringDecoder.Get(962506);
            // This column has no caption and is not mapped. Because i is not incremented here,
            // numbering skips it.
            column = table.Columns.Add(_mapName.NameProperty(x => x.ID_TK01), typeof(string));
            // MaNV through MaThon are nine mapped columns with no caption and no number. The
            // layout handler hides each one, so their values stay in the row without being shown.
            // MaNV pairs with the record's Ma property, which is also the key property of the
            // HoTen drop-down and the first pair in Map_HSNS_D02.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaNV), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.Ma);
            column = table.Columns.Add(_mapName.NameProperty(x => x.HoTen_ChuHo), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.HoTen_ChuHo);
            column = table.Columns.Add(_mapName.NameProperty(x => x.DienThoai), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoDienThoai_ChuHo);
            column = table.Columns.Add(_mapName.NameProperty(x => x.SoGiayTo), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.SoGiayTo);
            column = table.Columns.Add(_mapName.NameProperty(x => x.LoaiGiayTo), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.LoaiGiayTo);
            // The MaTinh, MaHuyen, MaXa and MaThon columns get no value lists in the layout,
            // unlike the _KS, _HK and _NN address columns, so any text is kept as entered.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaTinh), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaTinh_ChuHo);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaHuyen), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaHuyen_ChuHo);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaXa), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaXa_ChuHo);
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaThon), typeof(string));
            col = column;
            DataTableProcess.Map_Property<string>(col, Map_Column, p => p.MaThon_ChuHo);
            // This is the next captioned column after 37, so its caption number is 38. The false
            // default means rows added without a value hold false rather than DBNull.
            column = table.Columns.Add(_mapName.NameProperty(x => x.IsChuHo), typeof(bool));
            column.Caption = StringDecoder.Get(977116) + ++i + StringDecoder.Get(962506);
            column.DefaultValue = false;
            // The column name comes from a literal string instead of _mapName. It is numbered 39
            // and is not mapped.
            column = table.Columns.Add(StringDecoder.Get(977144), typeof(string));
            column.Caption = StringDecoder.Get(977160) + ++i + StringDecoder.Get(962506);
            // Rows added without a value start as true in this column, which is numbered 40.
            // Because AllowDBNull is true, a cell can still be set to DBNull after the row is
            // added.
            column = table.Columns.Add(_mapName.NameProperty(x => x.XuatTK01), typeof(bool));
            // DefaultValue is set before the caption here and after it in the IsChuHo column. The
            // order makes no difference, because the table has no rows yet.
            column.DefaultValue = true;
            column.Caption = StringDecoder.Get(979978) + ++i + StringDecoder.Get(962506);
            column.AllowDBNull = true;
            // This and the next bool column have no caption and no number. Both default to false
            // for new rows.
            column = table.Columns.Add(_mapName.NameProperty(x => x.DaCoPhuLuc), typeof(bool));
            column.DefaultValue = false;
            // This is the last column added. Its name comes from a literal string and it is not
            // mapped.
            column = table.Columns.Add(StringDecoder.Get(952696), typeof(bool));
            column.DefaultValue = false;
            // The returned table has 53 columns, 40 of them captioned from 1 to 40. Code that
            // reads columns by position depends on this order.
            return table;
        }
    }
}
