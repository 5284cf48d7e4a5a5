/*
 * Builds an empty DataTable whose columns describe one grid of benefit records for this control,
 * choosing the column set from a record-kind code. Each column is named from a property of the
 * mapped record type through _mapName.NameProperty, and each gets a caption made of a label text,
 * a running sequence number and a shared suffix. A fixed leading block and a fixed trailing block
 * wrap around extra columns that depend on the kind. The numbering is positional, so adding,
 * removing or reordering any captioned column shifts the numbers shown on every column after it.
 */
using nhibernateCor.Domain;
using System;
using System.Data;
using NHibernate.Linq;
using vBHXH.Base;
using vBHXH.Utils;
using NHibernate.Criterion;
namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns a new table on every call with only columns, no rows. Three loai values add
        /// extra columns: QD595_HS.NghiHuongCheDoOm, QD595_HS.DuongThai and QD595_HS.NghiDuongSan.
        /// Any other value, including null, still yields a valid table with only the shared
        /// columns.
        /// </summary>
        public DataTable GetTable(string loai)
        {
            // Running caption counter, increased with ++number before each use, so the first
            // captioned column shows 1.
            int number = 0;
            var dt = new DataTable();
            // Fetched once and appended to every numbered caption.
            var suffix = AccessLabel.Text(959558);
            // Gets no caption and does not advance the counter, so a DataColumn's caption falls
            // back to its column name; new rows default to 0.
            dt.Columns.Add(QD_166.ma_don_vi, typeof(int)).DefaultValue = 0;

            // Pre-increment: number becomes 1 before concatenation, giving label text + "1" +
            // suffix.
            dt.Columns.Add(QD_166.ms_bhxh_dv, typeof(string)).Caption = AccessLabel.Text(3919033) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.M01Detail), typeof(string)).Caption = AccessLabel.Text(14919033) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.HoTen), typeof(string)).Caption = AccessLabel.Text(3917833) + ++number + suffix;
            // DataTableProcess.Map_Property with Map_Column ties this column to a second property,
            // HovaTen. It must come after the Add because it looks the column up by name.
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(o => o.HoTen)], Map_Column, o => o.HovaTen);

            dt.Columns.Add(_mapName.NameProperty(o => o.SoBHXH), typeof(string)).Caption = AccessLabel.Text(3921033) + ++number + suffix;
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(o => o.SoBHXH)], Map_Column, o => o.MaSoBHXH);

            dt.Columns.Add(_mapName.NameProperty(o => o.MaNhanVien), typeof(string)).Caption = AccessLabel.Text(3919333) + ++number + suffix;



            // SoCMND is added only for the three recognised kinds, so it takes number 6 for them;
            // for any other kind MaNhomHuong takes 6 instead.
            switch (loai)
            {
                case QD595_HS.NghiHuongCheDoOm:
                    dt.Columns.Add(_mapName.NameProperty(o => o.SoCMND), typeof(string)).Caption = AccessLabel.Text(13919033) + ++number + suffix;
                    DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(o => o.SoCMND)], Map_Column, o => o.CMT);
                    break;

                // DuongThai falls through to NghiDuongSan, sharing one caption label that differs
                // from the NghiHuongCheDoOm one, while the column name and its CMT mapping stay
                // the same.
                case QD595_HS.DuongThai:
                case QD595_HS.NghiDuongSan:
                    dt.Columns.Add(_mapName.NameProperty(o => o.SoCMND), typeof(string)).Caption = AccessLabel.Text(13919093) + ++number + suffix;
                    DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(o => o.SoCMND)], Map_Column, o => o.CMT);
                    break;
            }


            dt.Columns.Add(_mapName.NameProperty(o => o.MaNhomHuong), typeof(string)).Caption = AccessLabel.Text(13301023) + ++number + suffix;
            // MaNhomHuongC2 exists only for NghiHuongCheDoOm, which pushes every later number up
            // by one for that kind; SoSeriCT is 9 there but 8 for DuongThai.
            switch (loai)
            {
                case QD595_HS.NghiHuongCheDoOm:
                    dt.Columns.Add(_mapName.NameProperty(o => o.MaNhomHuongC2), typeof(string)).Caption = AccessLabel.Text(23047909) + ++number + suffix;
                    break;
            }

            dt.Columns.Add(_mapName.NameProperty(o => o.SoSeriCT), typeof(string)).Caption = AccessLabel.Text(3670004) + ++number + suffix;
            // Date columns are typed DateTime, so values placed in them must convert to DateTime
            // or the DataRow assignment throws.
            dt.Columns.Add(_mapName.NameProperty(o => o.TuNgay), typeof(DateTime)).Caption = AccessLabel.Text(2318373) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.DenNgay), typeof(DateTime)).Caption = AccessLabel.Text(4281983) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.TongSoNgay), typeof(int)).Caption = AccessLabel.Text(2147483647) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.TuNgayDonVi), typeof(DateTime)).Caption = AccessLabel.Text(13919309) + ++number + suffix;

            // Only one branch runs, so names such as NgaySinhCon, SoCon or NghiDuongThai may
            // appear in several branches. A column added here must not also be added in the shared
            // blocks, since DataColumnCollection.Add throws on a duplicate name.
            switch (loai)
            {
                // Nine columns; with TuNgayDonVi at 12 they take 13 to 21.
                case QD595_HS.DuongThai:
                    dt.Columns.Add(_mapName.NameProperty(o => o.TuyenBenhVien), typeof(string)).Caption = AccessLabel.Text(13009029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgaySinhCon), typeof(DateTime)).Caption = AccessLabel.Text(13009229) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.TheBHYTCuaCon), typeof(string)).Caption = AccessLabel.Text(23009609) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.SoCon), typeof(int)).Caption = AccessLabel.Text(3919333) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.MaBenhDaiNgay), typeof(string)).Caption = AccessLabel.Text(3919103) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.TenBenh), typeof(string)).Caption = AccessLabel.Text(3509029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayNghiTuan), typeof(string)).Caption = AccessLabel.Text(24309029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.DieuKienLamViec), typeof(string)).Caption = AccessLabel.Text(3125829) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NghiDuongThai), typeof(string)).Caption = AccessLabel.Text(3047829) + ++number + suffix;
                    break;
                // Largest branch with 24 columns; TuNgayDonVi is 13 here, so these take 14 to 37
                // and the trailing block starts at 38.
                case QD595_HS.NghiHuongCheDoOm:
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgaySinhCon), typeof(DateTime)).Caption = AccessLabel.Text(13009229) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.SoCon), typeof(int)).Caption = AccessLabel.Text(33009529) + ++number + suffix;

                    dt.Columns.Add(_mapName.NameProperty(o => o.SoCCHoacThaiCL), typeof(string)).Caption = AccessLabel.Text(13018333) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.DieuKienKhamThai), typeof(string)).Caption = AccessLabel.Text(24503029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.BienPhapKHHGD), typeof(string)).Caption = AccessLabel.Text(23302023) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.TuoiThai), typeof(int)).Caption = AccessLabel.Text(12308333) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.DieuKienSinhCon), typeof(string)).Caption = AccessLabel.Text(3503829) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NghiDuongThai), typeof(string)).Caption = AccessLabel.Text(3330033) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.ChaNghiChamCon), typeof(string)).Caption = AccessLabel.Text(13331033) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayNhanCon), typeof(DateTime)).Caption = AccessLabel.Text(3310233) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayDiLamThucTe), typeof(DateTime)).Caption = AccessLabel.Text(3080933) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayConChet), typeof(DateTime)).Caption = AccessLabel.Text(3480233) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayMeChet), typeof(DateTime)).Caption = AccessLabel.Text(3403233) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.MangThaiHo), typeof(string)).Caption = AccessLabel.Text(34018333) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayKetLuan), typeof(DateTime)).Caption = AccessLabel.Text(13831033) + ++number + suffix;

                    dt.Columns.Add(_mapName.NameProperty(o => o.MasoBHXHCuaCon), typeof(string)).Caption = AccessLabel.Text(13013029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.MasoBHXHCuaMe), typeof(string)).Caption = AccessLabel.Text(13017029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.TheBHYTCuaCon), typeof(string)).Caption = AccessLabel.Text(23009609) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.TheBHYTCuaMe), typeof(string)).Caption = AccessLabel.Text(13008829) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.SoCMNDCuaMe), typeof(string)).Caption = AccessLabel.Text(3505829) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.PhiGiamDinhYKhoa), typeof(string)).Caption = AccessLabel.Text(13435229) + ++number + suffix;

                    dt.Columns.Add(_mapName.NameProperty(o => o.SoBHXHNND), typeof(string)).Caption = AccessLabel.Text(3095829) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.PhauThuatThai32), typeof(string)).Caption = AccessLabel.Text(30039029) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayNghiTuan), typeof(string)).Caption = AccessLabel.Text(24309029) + ++number + suffix;
                    break;
                // Three columns; with TuNgayDonVi at 12 they take 13 to 15.
                case QD595_HS.NghiDuongSan:
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayTroLaiLamviec), typeof(DateTime)).Caption = AccessLabel.Text(13010563) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.NgayGiamDinh), typeof(DateTime)).Caption = AccessLabel.Text(13011033) + ++number + suffix;
                    dt.Columns.Add(_mapName.NameProperty(o => o.TyLeSuyGiam), typeof(int)).Caption = AccessLabel.Text(1) + ++number + suffix;
                    break;
                // Unrecognised kinds add nothing here; the trailing block then numbers straight on
                // from TuNgayDonVi at 11.
                default:
                    break;
            }


            // Trailing shared block, added for every kind after the branch columns; DotBoSung is
            // 22 for DuongThai, 38 for NghiHuongCheDoOm and 16 for NghiDuongSan.
            dt.Columns.Add(_mapName.NameProperty(o => o.DotBoSung), typeof(string)).Caption = AccessLabel.Text(13550103) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.HinhThucNhan), typeof(string)).Caption = AccessLabel.Text(13904919) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.SoTaiKhoan), typeof(string)).Caption = AccessLabel.Text(3508519) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.TenChuTaiKhoan), typeof(string)).Caption = AccessLabel.Text(13709200) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.MaTinh_NH), typeof(string)).Caption = AccessLabel.Text(1) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.MaNganhang), typeof(string)).Caption = AccessLabel.Text(13709519) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.ChiTieuXacDinh), typeof(string)).Caption = AccessLabel.Text(2021503) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.GhiChu), typeof(string)).Caption = AccessLabel.Text(3709513) + ++number + suffix;

            // Typed int, unlike the surrounding string columns, so rows must carry an integer
            // value or DBNull here.
            dt.Columns.Add(_mapName.NameProperty(o => o.PhatSinh_DieuChinh), typeof(int)).Caption = AccessLabel.Text(3409901) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.DotDaGiaiQuyet), typeof(string)).Caption = AccessLabel.Text(13903003) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.TuNgayDuyetTruoc), typeof(DateTime)).Caption = AccessLabel.Text(14053583) + ++number + suffix;
            dt.Columns.Add(_mapName.NameProperty(o => o.LyDoDieuChinh), typeof(string)).Caption = AccessLabel.Text(1) + ++number + suffix;
            // Last column, uncaptioned and unnumbered like ma_don_vi; new rows start with false.
            dt.Columns.Add(HoSoV2.CheckHide, typeof(Boolean)).DefaultValue = false;
            // The caller owns the table; nothing here keeps a reference to it.
            return dt;
        }
    }
}
