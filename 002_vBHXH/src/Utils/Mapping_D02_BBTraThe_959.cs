/*
 * Pairs property names of hs_D02TS_959_dt with property names of hs_BienBanTraTheBHYT_dt in one
 * shared static dictionary, which the static constructor fills once before the class is first
 * used.
 */
using nhibernateCor.Domain;
using PerpetuumSoft.Reporting.Components;
using System.Linq.Expressions;

namespace vBHXH.Utils
{
    /// <summary>
    /// Mapping du lieu in toi cac Biến bản trả thẻ.
    /// </summary>
    public static class Mapping_D02_BBTraThe_959
    {
        /// <summary>
        /// Key is the D02 source property name and value is the matching trả thẻ property name; a
        /// repeated key makes Add throw.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> mapping = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Used only to turn lambda expressions into property-name strings.
        /// </summary>
        static PropertyDefault<hs_D02TS_959_dt> D02_959 = new PropertyDefault<hs_D02TS_959_dt>();
        static PropertyDefault<hs_BienBanTraTheBHYT_dt> BBTraThe = new PropertyDefault<hs_BienBanTraTheBHYT_dt>();

        static Mapping_D02_BBTraThe_959()
        {
            mapping.Add(D02_959.NameProperty(x => x.CT02), BBTraThe.NameProperty(x => x.HoTen));
            mapping.Add(D02_959.NameProperty(x => x.SoDinhDanh), BBTraThe.NameProperty(x => x.SoSoBHXH));
            mapping.Add(D02_959.NameProperty(x => x.SoTheBHYT), BBTraThe.NameProperty(x => x.MaTheBHYT));
            mapping.Add(D02_959.NameProperty(x => x.CT50), BBTraThe.NameProperty(x => x.IDD02));
        }
    }
}
