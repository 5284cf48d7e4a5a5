/*
 * Builds a fixed lookup from strings that NameProperty produces for members of hs_D02TS_959_dt to
 * the strings it produces for the paired members of hs_TK01TS_959_dt. The static constructor fills
 * the public dictionary once, so callers see the complete table on their first access to the
 * class.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public static class Mapping_D02_TK01_959
    {
        public static Dictionary<string,string> mapping = new Dictionary<string,string>();
        /// <summary>
        /// Used here only to turn each lambda member selector into the string stored as a key or a
        /// value.
        /// </summary>
        private static PropertyDefault<hs_D02TS_959_dt> D02_959 = new PropertyDefault<hs_D02TS_959_dt>();
        private static PropertyDefault<hs_TK01TS_959_dt> TK01 = new PropertyDefault<hs_TK01TS_959_dt>();
        /// <summary>
        /// Runs once, before mapping is first used; Dictionary.Add throws on a repeated key, so two
        /// selectors yielding the same key string would make the class fail to initialise.
        /// </summary>
        static Mapping_D02_TK01_959()
        {
          
            // Lookups go from the D02 string to the TK01 string; finding a D02 name from a TK01
            // name means scanning the values.
            mapping.Add(D02_959.NameProperty(x => x.CT02), TK01.NameProperty(y => y.HoTen));
            mapping.Add(D02_959.NameProperty(x => x.SoDinhDanh), TK01.NameProperty(y => y.SoDinhDanh));
            mapping.Add(D02_959.NameProperty(x => x.ChiCoNamSinh), TK01.NameProperty(y => y.CCNSBool));
            mapping.Add(D02_959.NameProperty(x => x.NGAYSINH), TK01.NameProperty(y => y.NgaySinh));
            mapping.Add(D02_959.NameProperty(x => x.GIOITINH), TK01.NameProperty(y => y.GioiTinh));
            mapping.Add(D02_959.NameProperty(x => x.SOCMND), TK01.NameProperty(y => y.CMND));
            mapping.Add(D02_959.NameProperty(x => x.DIACHITINH), TK01.NameProperty(y => y.MaTinh_LH));
            mapping.Add(D02_959.NameProperty(x => x.DIACHI), TK01.NameProperty(y => y.DiaChi_LH));
            mapping.Add(D02_959.NameProperty(x => x.HOKHAUTINH), TK01.NameProperty(y => y.MaTinh_HK));
            mapping.Add(D02_959.NameProperty(x => x.HOKHAU), TK01.NameProperty(y => y.DiaChi_HK));
            mapping.Add(D02_959.NameProperty(x => x.MA_TINH), TK01.NameProperty(y => y.MaTinhBenhVien));
            mapping.Add(D02_959.NameProperty(x => x.QuocTich), TK01.NameProperty(y => y.QuocTich));
            mapping.Add(D02_959.NameProperty(x => x.CT50), TK01.NameProperty(y => y.IDD02));
            mapping.Add(D02_959.NameProperty(x => x.TinhKS), TK01.NameProperty(y => y.MaTinh_KS));
            mapping.Add(D02_959.NameProperty(x => x.MucDong), TK01.NameProperty(y => y.MucDong));
            mapping.Add(D02_959.NameProperty(x => x.PhuongThuc), TK01.NameProperty(y => y.PhuongThuc));
            mapping.Add(D02_959.NameProperty(x => x.NoiDung), TK01.NameProperty(y => y.NoiDung));
            mapping.Add(D02_959.NameProperty(x => x.TaiLieuKemTheo), TK01.NameProperty(y => y.TaiLieuKemTheo));

        }
    }
}
