/*
 * Has the same shape as DT10_IVAN: DT11 wraps a list of ChungTu records and a Cky string, but the
 * records carry a different set of fields.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    public class DT11_IVAN
    {
        public class DT11
        {
            /// <summary>
            /// Sets NoiDung to an empty list and Cky to an empty string, so a new DT11 has neither
            /// property null.
            /// </summary>
            public DT11()
            {
                NoiDung = new List<ChungTu>();
                Cky = string.Empty;
            }
            public List<ChungTu> NoiDung { get; set; }
            public string Cky { get; set; }
        }
        /// <summary>
        /// Shares its name with DT10_IVAN.ChungTu but is a separate type, so a list of one cannot
        /// hold the other; all twelve properties are strings.
        /// </summary>
        public class ChungTu
        {
            public string ID { get; set; }
            public string TenVoNMTH { get; set; }
            public string CMNDVoNMTH { get; set; }
            public string TenChongNMTH { get; set; }
            public string CMNDChongNMTH { get; set; }
            public string TenVoMTH { get; set; }
            public string CMNDVoMTH { get; set; }
            public string TenChongMTH { get; set; }
            public string CMNDChongMTH { get; set; }
            public string TenDuaTre { get; set; }
            public string NgaySinhDuaTre { get; set; }
            public string NoiBanGiao { get; set; }
        }
    }
}
