/*
 * Builds the help screen's link table once, when the class is first used. Each static field asks
 * Link for the appSettings key with its own name, so every value is fixed for the life of the
 * process and later edits to the config file are not seen until the program restarts. Link is the
 * only code that computes a value; the fields only pick the key.
 */
using System.Configuration;

namespace vBHXH.Utils
{
    /// <summary>
    /// Addresses of the guides, forms and services that the help screen links to. Each is read from
    /// the appSettings key of its own name, so an installation points them at its own pages; an
    /// unset key gives a page of that name on the placeholder help host.
    /// </summary>
    public static class VBHXHConstant
    {
        /// <summary>
        /// Each field's name and its key string are the same text. Renaming one without the other
        /// makes the field read a different key, and it then quietly falls back to the default
        /// address instead of the configured one.
        /// </summary>
        public static readonly string LINK_CAP_HS_BHXH = Link("LINK_CAP_HS_BHXH");
        public static readonly string LINK_CAP_HS_BHXH_TONGCUC = Link("LINK_CAP_HS_BHXH_TONGCUC");
        public static readonly string LINK_CAP_HS_THUE = Link("LINK_CAP_HS_THUE");
        public static readonly string LINK_CAP_HS_THUE_TOCT = Link("LINK_CAP_HS_THUE_TOCT");
        /// <summary>
        /// The _V1 and _V2 entries are separate keys, so each version's page is configured and
        /// falls back on its own; setting only one of a pair leaves the other on the default.
        /// </summary>
        public static readonly string LINK_CV360_BYT_V1 = Link("LINK_CV360_BYT_V1");
        public static readonly string LINK_CV360_BYT_V2 = Link("LINK_CV360_BYT_V2");
        public static readonly string LINK_CV360_DC_NDCP30_V1 = Link("LINK_CV360_DC_NDCP30_V1");
        public static readonly string LINK_CV360_DC_NDCP30_V2 = Link("LINK_CV360_DC_NDCP30_V2");
        public static readonly string LINK_CV360_DC_TT03_V1 = Link("LINK_CV360_DC_TT03_V1");
        public static readonly string LINK_CV360_DC_TT03_V2 = Link("LINK_CV360_DC_TT03_V2");
        public static readonly string LINK_HN_THEMORATAY_KTV_KCB = Link("LINK_HN_THEMORATAY_KTV_KCB");
        public static readonly string LINK_HOP_DONG_SD_CHU_KY_SO = Link("LINK_HOP_DONG_SD_CHU_KY_SO");
        public static readonly string LINK_HUONGDAN_DANHGIA_RUIRO = Link("LINK_HUONGDAN_DANHGIA_RUIRO");
        public static readonly string LINK_HUONG_DAN_NOP_TIEN_SD = Link("LINK_HUONG_DAN_NOP_TIEN_SD");
        public static readonly string LINK_KYSO_SOBHXH_DIENTU = Link("LINK_KYSO_SOBHXH_DIENTU");
        public static readonly string LINK_MAU_GIAY_NOP_TIEN_BH = Link("LINK_MAU_GIAY_NOP_TIEN_BH");
        public static readonly string LINK_MAU_GIAY_NOP_TIEN_DN = Link("LINK_MAU_GIAY_NOP_TIEN_DN");
        public static readonly string LINK_MAU_HSO_DNGHI_CAP_DVHDDT = Link("LINK_MAU_HSO_DNGHI_CAP_DVHDDT");
        public static readonly string LINK_MUA_CHU_KY_SO = Link("LINK_MUA_CHU_KY_SO");
        public static readonly string LINK_PHANMEM_BHTU_V1 = Link("LINK_PHANMEM_BHTU_V1");
        public static readonly string LINK_PHANMEM_BHTU_V2 = Link("LINK_PHANMEM_BHTU_V2");
        public static readonly string LINK_PHANMEM_VBHXH_V1 = Link("LINK_PHANMEM_VBHXH_V1");
        public static readonly string LINK_PHANMEM_VBHXH_V2 = Link("LINK_PHANMEM_VBHXH_V2");
        public static readonly string LINK_SOLUTION_2016 = Link("LINK_SOLUTION_2016");
        public static readonly string LINK_SOLUTION_2017 = Link("LINK_SOLUTION_2017");
        public static readonly string LINK_TCHUC_CCS_TREN_CONGBTC = Link("LINK_TCHUC_CCS_TREN_CONGBTC");
        public static readonly string LINK_TRACUU_CCS_NNT = Link("LINK_TRACUU_CCS_NNT");
        public static readonly string LINK_XINCHUKYSO_CUM_TRUCTHUOC = Link("LINK_XINCHUKYSO_CUM_TRUCTHUOC");

        /// <summary>
        /// Only a missing key, which AppSettings returns as null, triggers the fallback. A key that
        /// is present with an empty value yields an empty string, not the default address. The key
        /// itself becomes the last path segment of the fallback, so an absent LINK_MUA_CHU_KY_SO
        /// gives the help host followed by that name.
        /// </summary>
        private static string Link(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "http://help.example/" + key;
        }
    }
}
