/*
 * Holds the names of the D02 properties as keys and the matching commitment-row property names as
 * values, filled once in the static constructor.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;

namespace vBHXH.Utils
{
    // D02 list row property -> property of the commitment row for health cards not yet taken back.
    public static class Mapping_D02_ChuaThuTheBHYT
    {
        public static Dictionary<string, string> mapping = new Dictionary<string, string>();
        private static PropertyDefault<hs_D02TS_959_dt> D02_959 = new PropertyDefault<hs_D02TS_959_dt>();
        private static PropertyDefault<hs_BanCamKetChuaThuTheBHYT_dt> BBChuaThu = new PropertyDefault<hs_BanCamKetChuaThuTheBHYT_dt>();

        static Mapping_D02_ChuaThuTheBHYT()
        {
            // Dictionary.Add throws on a duplicate key, so each D02 property can map to one target
            // only.
            mapping.Add(D02_959.NameProperty(x => x.CT02), BBChuaThu.NameProperty(x => x.HoTen));
            mapping.Add(D02_959.NameProperty(x => x.SoTheBHYT), BBChuaThu.NameProperty(x => x.MaTheBHYT));
            mapping.Add(D02_959.NameProperty(x => x.CT50), BBChuaThu.NameProperty(x => x.IDD02));
        }
    }
}
