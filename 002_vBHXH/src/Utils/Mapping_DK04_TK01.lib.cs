/*
 * Builds a one-way lookup from names of hs_DK04_959_dt properties to names of hs_TK01TS_959_dt
 * properties, all filled in by the static constructor. Each entry pairs two lambda-selected
 * properties, turned into strings by PropertyDefault.NameProperty. Only names are stored here; no
 * property values are read or copied.
 */
using System.Collections.Generic;

namespace vBHXH.Utils
{
    public static class Mapping_DK04_TK01
    {
        /// <summary>
        /// Keys come from the DK04 side and values from the TK01 side, so a lookup goes from a DK04
        /// name to a TK01 name. The field is public and assignable.
        /// </summary>
        public static Dictionary<string, string> mapping;
        static PropertyDefault<nhibernateCor.Domain.hs_DK04_959_dt> DK04;
        static PropertyDefault<nhibernateCor.Domain.hs_TK01TS_959_dt> TK01;
        /// <summary>
        /// Runs once, before the class is first used. Dictionary.Add throws on a duplicate key,
        /// which would fail the type's initialization.
        /// </summary>
        static Mapping_DK04_TK01()
        {
            mapping = new Dictionary<string, string>();
            DK04 = new PropertyDefault<nhibernateCor.Domain.hs_DK04_959_dt>();
            TK01 = new PropertyDefault<nhibernateCor.Domain.hs_TK01TS_959_dt>();

            mapping.Add(DK04.NameProperty(q => q.HoTen), TK01.NameProperty(q => q.HoTen));
            mapping.Add(DK04.NameProperty(q => q.SoDinhDanh), TK01.NameProperty(q => q.SoDinhDanh));

            // Paired names need not match, so Tinh_LH looks up as MaTinh_LH.
            mapping.Add(DK04.NameProperty(q => q.Tinh_LH), TK01.NameProperty(q => q.MaTinh_LH));
            mapping.Add(DK04.NameProperty(q => q.Huyen_LH), TK01.NameProperty(q => q.MaHuyen_LH));
            mapping.Add(DK04.NameProperty(q => q.Xa_LH), TK01.NameProperty(q => q.MaXa_LH));

            mapping.Add(DK04.NameProperty(q => q.NgaySinh), TK01.NameProperty(q => q.NgaySinh));
            mapping.Add(DK04.NameProperty(q => q.CCNS), TK01.NameProperty(q => q.CCNSBool));
            mapping.Add(DK04.NameProperty(q => q.MapTK01), TK01.NameProperty(q => q.MapDK05));
            mapping.Add(DK04.NameProperty(q => q.MaTinhKCB), TK01.NameProperty(q => q.MaTinhBenhVien));
            mapping.Add(DK04.NameProperty(q => q.MaBenhVienKCB), TK01.NameProperty(q => q.NoiDangKCBBanDau));
            mapping.Add(DK04.NameProperty(q => q.GioiTinh), TK01.NameProperty(q => q.GioiTinh));
            mapping.Add(DK04.NameProperty(q => q.QuocTich), TK01.NameProperty(q => q.QuocTich));

            mapping.Add(DK04.NameProperty(q => q.Tinh_HK), TK01.NameProperty(q => q.MaTinh_HK));
            mapping.Add(DK04.NameProperty(q => q.Huyen_HK), TK01.NameProperty(q => q.MaHuyen_HK));
            mapping.Add(DK04.NameProperty(q => q.Xa_HK), TK01.NameProperty(q => q.MaXa_HK));

            mapping.Add(DK04.NameProperty(q => q.CMT), TK01.NameProperty(q => q.CMND));
            mapping.Add(DK04.NameProperty(q => q.Tinh_KS), TK01.NameProperty(q => q.MaTinh_KS));
            mapping.Add(DK04.NameProperty(q => q.Huyen_KS), TK01.NameProperty(q => q.MaHuyen_KS));
            mapping.Add(DK04.NameProperty(q => q.Xa_KS), TK01.NameProperty(q => q.MaXa_KS));

            mapping.Add(DK04.NameProperty(q => q.DiaChi_LH), TK01.NameProperty(q => q.DiaChi_LH));
            mapping.Add(DK04.NameProperty(q => q.DiaChi_HK), TK01.NameProperty(q => q.DiaChi_HK));
            // Names may differ entirely, so SoTienDong pairs with MucDong, and PhuongAn with
            // NoiDung.
            mapping.Add(DK04.NameProperty(q => q.SoTienDong), TK01.NameProperty(q => q.MucDong));
            mapping.Add(DK04.NameProperty(q => q.PhuongAn), TK01.NameProperty(q => q.NoiDung));
        }
    }
}
