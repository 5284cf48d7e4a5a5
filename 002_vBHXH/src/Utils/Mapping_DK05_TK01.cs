/*
 * Builds a fixed lookup from member names of hs_DK05TS_959_dt to member names of hs_TK01TS_959_dt,
 * so code holding a DK05 field name can find the matching TK01 one. Both sides come from
 * NameProperty calls on lambda selectors, and every entry is added once in the static constructor,
 * which runs before the dictionary is first read.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;

namespace vBHXH.Utils
{
    public static class Mapping_DK05_TK01
    {
        /// <summary>
        /// Keys are DK05 names and values are TK01 names; the field is public and mutable, so
        /// callers can add or change entries after initialization.
        /// </summary>
        public static Dictionary<string, string> mapping = new Dictionary<string, string>();
        /// <summary>
        /// Static field initializers run before the static constructor body, so both helpers exist
        /// when the entries are built.
        /// </summary>
        static PropertyDefault<hs_DK05TS_959_dt> DK05 = new PropertyDefault<hs_DK05TS_959_dt>();
        static PropertyDefault<hs_TK01TS_959_dt> TK01 = new PropertyDefault<hs_TK01TS_959_dt>();
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so two DK05 selectors that return the same name
        /// would make type initialization fail.
        /// </summary>
        static Mapping_DK05_TK01()
        {
            mapping.Add(DK05.NameProperty(tbl => tbl.CT02), TK01.NameProperty(tbl => tbl.HoTen));
            mapping.Add(DK05.NameProperty(tbl => tbl.SoDinhDanh), TK01.NameProperty(tbl => tbl.SoDinhDanh));
            mapping.Add(DK05.NameProperty(tbl => tbl.TenTinh), TK01.NameProperty(tbl => tbl.MaTinh_LH));

            mapping.Add(DK05.NameProperty(tbl => tbl.TenHuyen), TK01.NameProperty(tbl => tbl.MaHuyen_LH));
            mapping.Add(DK05.NameProperty(tbl => tbl.MaXa), TK01.NameProperty(tbl => tbl.MaXa_LH));
            mapping.Add(DK05.NameProperty(tbl => tbl.NgaySinh), TK01.NameProperty(tbl => tbl.NgaySinh));
            // Paired names need not match, as with ChiCoNamSinh and CCNSBool, so lookups must go
            // through this table rather than assume equal names.
            mapping.Add(DK05.NameProperty(tbl => tbl.ChiCoNamSinh), TK01.NameProperty(tbl => tbl.CCNSBool));

            mapping.Add(DK05.NameProperty(tbl => tbl.MapTK01), TK01.NameProperty(tbl => tbl.MapDK05));
            mapping.Add(DK05.NameProperty(tbl => tbl.Tinhbv), TK01.NameProperty(tbl => tbl.MaTinhBenhVien));
            mapping.Add(DK05.NameProperty(tbl => tbl.Mabv), TK01.NameProperty(tbl => tbl.NoiDangKCBBanDau));

            mapping.Add(DK05.NameProperty(tbl => tbl.QuocTich), TK01.NameProperty(tbl => tbl.QuocTich));
            mapping.Add(DK05.NameProperty(tbl => tbl.Tinh_HK), TK01.NameProperty(tbl => tbl.MaTinh_HK));
            mapping.Add(DK05.NameProperty(tbl => tbl.Huyen_HK), TK01.NameProperty(tbl => tbl.MaHuyen_HK));

            mapping.Add(DK05.NameProperty(tbl => tbl.Xa_HK), TK01.NameProperty(tbl => tbl.MaXa_HK));
            // Chú ý: 2 trường cmt và cmnd không giống nhau
            mapping.Add(DK05.NameProperty(tbl => tbl.CMT), TK01.NameProperty(tbl => tbl.CMND));
            mapping.Add(DK05.NameProperty(tbl => tbl.GioiTinh), TK01.NameProperty(tbl => tbl.GioiTinh));

            mapping.Add(DK05.NameProperty(tbl => tbl.Tinh_KS), TK01.NameProperty(tbl => tbl.MaTinh_KS));
            mapping.Add(DK05.NameProperty(tbl => tbl.Huyen_KS), TK01.NameProperty(tbl => tbl.MaHuyen_KS));

            mapping.Add(DK05.NameProperty(tbl => tbl.Xa_KS), TK01.NameProperty(tbl => tbl.MaXa_KS));

            mapping.Add(DK05.NameProperty(tbl => tbl.DiaChi_LH), TK01.NameProperty(tbl => tbl.DiaChi_LH));

            mapping.Add(DK05.NameProperty(tbl => tbl.DiaChi_HK), TK01.NameProperty(tbl => tbl.DiaChi_HK));
        }
    }
}
