/*
 * GetTable builds the empty DataTable behind the claim grid, with one column per C70A_636_dt
 * property for the claim type in `loai` and the declaration kind in `_kykekhai.Loai`. Column names
 * come from `_mapName.NameProperty`. Most captions are a label plus a running counter and the
 * suffix "_0". Some columns are also handed, with `Map_Column`, to `DataTableProcess.Map_Property`
 * together with an ns_hosonhansu property. `_mapName`, `_kykekhai` and `Map_Column` are shared
 * state of the partial class and must be set before the call.
 */
namespace vBHXH.FrmUserControl.QD_636
{
    using System;
    using System.Data;
    using nhibernateCor.Domain;
    using vBHXH.Utils;

    public partial class C70A_636
    {
        /// <summary>
        /// Builds the table from a fixed order of sections: identity columns, the identity-card
        /// column for "KH", "OM" or "DS", type-specific columns, fourteen common payment and
        /// processing columns, tick-box columns chosen by `_kykekhai.Loai`, then uncaptioned
        /// bookkeeping columns. Any other `loai`, including null, falls to both defaults and gets
        /// neither the identity-card nor the type-specific columns. Each property is added at most
        /// once on any path, which matters because `Columns.Add` throws on a duplicate name.
        /// </summary>
        public System.Data.DataTable GetTable(string loai)
        {
            // Caption counter, raised with `++i` before each captioned column, so numbers start at
            // 1 and the numbers in a table never repeat. Labels can repeat: "DenThang" and
            // "SoNgayNghi" appear in more than one place, but their numbers differ.
            int i = 0;
            System.Data.DataTable table = new System.Data.DataTable();
            // The ID column gets no caption and does not move the counter. Its default of 0 means
            // new rows start with 0 rather than DBNull.
            System.Data.DataColumn c1 = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.ID), typeof(int));
            c1.DefaultValue = 0;
            System.Data.DataColumn c = table.Columns.Add("TyLe", typeof(string));
            c.Caption = "Column" + (++i).ToString() + "_0";
            // When Loai equals 6304 this column is left out, so every later caption number is one
            // lower. For example, "MaLoaiLaoDong3_0" becomes "MaLoaiLaoDong2_0".
            if (!_kykekhai.Loai.Equals(6304))
            {
                c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.C70ADetail), typeof(string));
                c.Caption = "DonViDeNghi" + (++i).ToString() + "_0";
            }
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.Ma), typeof(string));
            c.Caption = "MaLoaiLaoDong" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.HoTen), typeof(string));
            c.Caption = "HoVaTen" + (++i).ToString() + "_0";
            // The full-name column is passed to Map_Property together with the HovaTen property of
            // ns_hosonhansu. The social-insurance number and identity-card columns below are
            // handled the same way.
            DataTableProcess.Map_Property<string>(c, Map_Column, (nhibernateCor.Domain.ns_hosonhansu p) => p.HovaTen);
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoBHXH), typeof(string));
            c.Caption = "SoBHXH" + (++i).ToString() + "_0";
            DataTableProcess.Map_Property<string>(c, Map_Column, (nhibernateCor.Domain.ns_hosonhansu p) => p.MaSoBHXH);
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.MaNhanVien), typeof(string));
            c.Caption = "SoThe" + (++i).ToString() + "_0";
            // The "KH" case and the shared "OM"/"DS" case add the same column. Only a `loai`
            // outside these three skips it.
            switch (loai)
            {
                case "KH":
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoCMND), typeof(string));
                    c.Caption = "SoCMND" + (++i).ToString() + "_0";
                    DataTableProcess.Map_Property<string>(c, Map_Column, (nhibernateCor.Domain.ns_hosonhansu p) => p.CMT);
                    break;
                case "OM":
                case "DS":
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoCMND), typeof(string));
                    c.Caption = "SoCMND" + (++i).ToString() + "_0";
                    DataTableProcess.Map_Property<string>(c, Map_Column, (nhibernateCor.Domain.ns_hosonhansu p) => p.CMT);
                    break;
                default:
                    break;
            }
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.MaNhomHuong), typeof(string));
            c.Caption = "QuyenLoiHuong" + (++i).ToString() + "_0";

            // The type-specific columns follow. For "OM" and "KH", the properties NgaySinhCon and
            // SoCon carry the captions "NguyenNhan" and "ConOm". Captions are written per case, so
            // one property can get different captions under different types: SoNgayDonViDeNghi is
            // "SoNgayNghi" for "OM"/"KH" but "SoThang" for "DS".
            switch (loai)
            {
                // Worked example with `loai` "OM" and a Loai other than 6304: captions 1 to 8 are
                // used by then (TyLe through QuyenLoiHuong). This case's ten columns take 9 to 18,
                // and the common block starts at DotBoSung19_0.
                case "OM":
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuyenBenhVien), typeof(string));
                    c.Caption = "NoiKCB" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuNgayBacSy), typeof(DateTime));
                    c.Caption = "NgayNghiOm" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DenNgayBacSy), typeof(DateTime));
                    c.Caption = "DenNgay" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgaySinhCon), typeof(DateTime));
                    c.Caption = "NguyenNhan" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoCon), typeof(int));
                    c.Caption = "ConOm" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.MaBenhDaiNgay), typeof(string));
                    c.Caption = "MaBenhDaiNgay" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoNgayDonViDeNghi), typeof(int));
                    c.Caption = "SoNgayNghi" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuNgayDonViDeNghi), typeof(DateTime));
                    c.Caption = "TuNgay" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgayNghiTuan), typeof(string));
                    c.Caption = "NgayNghiTuan" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DieuKienLamViec), typeof(string));
                    c.Caption = "DiaDiemTS" + (++i).ToString() + "_0";
                    break;
                // "KH" adds eighteen columns, the largest set, so under a Loai other than 6304 the
                // common block starts at caption 27.
                case "KH":
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuNgayBacSy), typeof(DateTime));
                    c.Caption = "NgayNghiOm" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DenNgayBacSy), typeof(DateTime));
                    c.Caption = "DenNgay" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgaySinhCon), typeof(DateTime));
                    c.Caption = "NguyenNhan" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoCon), typeof(int));
                    c.Caption = "ConOm" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DieuKienKhamThai), typeof(string));
                    c.Caption = "DieuKienKhamThai" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.BienPhapKHHGD), typeof(string));
                    c.Caption = "BienPhapKHHGD" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuoiThai), typeof(int));
                    c.Caption = "DenTuanThu" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DieuKienSinhCon), typeof(string));
                    c.Caption = "DieuKienSinhCon" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NghiDuongThai), typeof(string));
                    c.Caption = "NghiDuongThai" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.ChaNghiChamCon), typeof(string));
                    c.Caption = "ChaNghiChamCon" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgayNhanNuoi), typeof(DateTime));
                    c.Caption = "NgayNhanNuoi" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgayDiLamThucTe), typeof(DateTime));
                    c.Caption = "NgayDiLamViec" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgayConChet), typeof(DateTime));
                    c.Caption = "NgayConChet" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoBHXHNND), typeof(string));
                    c.Caption = "SoBHXHNND" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.PhauThuatThai32), typeof(string));
                    c.Caption = "ThaiTren32w" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoNgayDonViDeNghi), typeof(int));
                    c.Caption = "SoNgayNghi" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuNgayDonViDeNghi), typeof(DateTime));
                    c.Caption = "TuNgay" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgayNghiTuan), typeof(string));
                    c.Caption = "NgayNghiTuan" + (++i).ToString() + "_0";
                    break;
                // "DS" adds seven columns. Its DenNgayDonViDeNghi column is typed string, while
                // the from-date before it is DateTime.
                case "DS":
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgayGiamDinh), typeof(DateTime));
                    c.Caption = "NgayGiamDinh" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TyLeSuyGiam), typeof(int));
                    c.Caption = "TyLeSuyGiam" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoNgayDonViDeNghi), typeof(int));
                    c.Caption = "SoThang" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TuNgayDonViDeNghi), typeof(DateTime));
                    c.Caption = "LeTuThang" + (++i).ToString() + "_0";
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DenNgayDonViDeNghi), typeof(string));
                    c.Caption = "DenThang" + (++i).ToString() + "_0";
                    // These two columns get no caption and do not advance the counter, so the DS
                    // common block starts right after LeTuThang and DenThang: at caption 14, or 13
                    // under Loai 6304.
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NgaySinhCon), typeof(DateTime));
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoCon), typeof(int));
                    break;
                default:
                    break;
            }

            // These fourteen columns are added for every `loai`, so their relative order is fixed.
            // Their caption numbers depend only on how many columns came before.
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DotBoSung), typeof(string));
            c.Caption = "DenThang" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DuyetSai), typeof(string));
            c.Caption = "SoNgayNghi" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.HinhThucNhan), typeof(string));
            c.Caption = "HinhThucLinh" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.SoTaiKhoan), typeof(string));
            c.Caption = "SoTaiKhoan" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TenChuTaiKhoan), typeof(string));
            c.Caption = "TenChuTaiKhoan" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.MaTinh_NH), typeof(string));
            c.Caption = "MaNoiNhan" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.MaNganhang), typeof(string));
            c.Caption = "MaNganHang" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GhiChu), typeof(string));
            c.Caption = "GhiChuTraSo" + (++i).ToString() + "_0";
            // PhatSinh_DieuChinh is an int column, and ThoiDiemTinh below is DateTime. The rest of
            // this block is string.
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.PhatSinh_DieuChinh), typeof(int));
            c.Caption = "MaDieuChinh" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TinhTrangTinh), typeof(string));
            c.Caption = "TinhTrang" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.ThoiDiemTinh), typeof(DateTime));
            c.Caption = "ThoiDiemTinh" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DienGiaiNoiDung), typeof(string));
            c.Caption = "DienGiaiNoiDung" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.LyDo), typeof(string));
            c.Caption = "LyDo" + (++i).ToString() + "_0";
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.DotDaGiaiQuyet), typeof(string));
            c.Caption = "DotDaGiaiQuyet" + (++i).ToString() + "_0";

            // Tick-box columns depend on the declaration kind, not on `loai`. 6301 and 6303 add
            // eleven, 6302 adds only the first two, and any other kind, 6304 included, adds none.
            switch (_kykekhai.Loai)
            {
                case 6301:
                case 6303:
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.BV01), typeof(bool));
                    c.Caption = "BaoVe01" + (++i).ToString() + "_0";
                    // A default of false makes new rows start unticked instead of DBNull. The same
                    // holds for every boolean column below.
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GCN2), typeof(bool));
                    c.Caption = "GCN2" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GCS), typeof(bool));
                    c.Caption = "GCS" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GDYK), typeof(bool));
                    c.Caption = "GDYK" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.XNDT), typeof(bool));
                    c.Caption = "XNDT" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TTBA), typeof(bool));
                    c.Caption = "ThaiGiaBenhAn" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GKSTL), typeof(bool));
                    c.Caption = "GKSQDThuyet" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GKTTL), typeof(bool));
                    c.Caption = "GKTTLuyen" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.NNC), typeof(bool));
                    c.Caption = "NNCon" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TTMTH), typeof(bool));
                    c.Caption = "TaiNan" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.TDGDT), typeof(bool));
                    c.Caption = "GiayRaVien" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    break;
                // 6302 shares its first two columns, names and captions, with the 6301/6303 case.
                // Their caption numbers are the same as there because the preceding columns match.
                case 6302:
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.BV01), typeof(bool));
                    c.Caption = "BaoVe01" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.GCN2), typeof(bool));
                    c.Caption = "GCN2" + (++i).ToString() + "_0";
                    c.DefaultValue = false;
                    break;
                default:
                    break;
            }
            // The trailing columns are added without captions and do not advance the counter. They
            // are added last on every path, so they always follow all captioned columns.
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.IdC70A), typeof(string));
            // "IdVang" and "isDirty" are literal names rather than property names, and both
            // default to false for new rows.
            c = table.Columns.Add("IdVang", typeof(bool));
            c.DefaultValue = false;
            c = table.Columns.Add("isDirty", typeof(bool));
            c.DefaultValue = false;
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.IdSort), typeof(int));
            c = table.Columns.Add(_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt p) => p.IdNV), typeof(string));
            // IdNV is passed to Map_Property with the Ma property of ns_hosonhansu, the same call
            // pattern as the full-name and number columns above.
            DataTableProcess.Map_Property<string>(c, Map_Column, (nhibernateCor.Domain.ns_hosonhansu p) => p.Ma);
            // The table is returned with columns only and no rows.
            return table;
        }
    }
}
