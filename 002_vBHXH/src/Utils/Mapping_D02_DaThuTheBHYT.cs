/*
 * Builds a static dictionary once per application domain, mapping property names of
 * hs_D02TS_959_dt to the matching property names of hs_BanCamKetDaThuTheBHYT_dt.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;

namespace vBHXH.Utils
{
    public static class Mapping_D02_DaThuTheBHYT
    {
        public static Dictionary<string, string> mapping = new Dictionary<string, string>();
        private static PropertyDefault<hs_D02TS_959_dt> D02_959 = new PropertyDefault<hs_D02TS_959_dt>();
        private static PropertyDefault<hs_BanCamKetDaThuTheBHYT_dt> BBTraThe = new PropertyDefault<hs_BanCamKetDaThuTheBHYT_dt>();
        static Mapping_D02_DaThuTheBHYT()
        {
            // Add throws on a repeated key, so two entries that share a D02 name would make the
            // type initializer fail.
            mapping.Add(D02_959.NameProperty(x => x.CT02), BBTraThe.NameProperty(x => x.HoTen));
            mapping.Add(D02_959.NameProperty(x => x.SoTheBHYT), BBTraThe.NameProperty(x => x.MaTheBHYT));
            mapping.Add(D02_959.NameProperty(x => x.CT50), BBTraThe.NameProperty(x => x.IDD02));
        }
    }
}
