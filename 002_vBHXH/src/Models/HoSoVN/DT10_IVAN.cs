/*
 * Nests a container class and a record class: DT10 holds a list of ChungTu records plus a Cky
 * string, and each ChungTu is a flat set of string fields.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    public class DT10_IVAN
    {
        public class DT10
        {
            /// <summary>
            /// Starts NoiDung as an empty list and Cky as an empty string, so a freshly built DT10
            /// has neither property null.
            /// </summary>
            public  DT10()
            {
                NoiDung = new List<ChungTu>();
                Cky = string.Empty;
            }
            public List<ChungTu> NoiDung { get; set; }
            public string Cky { get; set; }
        }
        /// <summary>
        /// All eleven properties are strings, so NgayLap is kept exactly as assigned, with no
        /// parsing or format check.
        /// </summary>
        public class ChungTu
        {
            public string ID { get; set; }
            public string NgayLap { get; set; }
            public string ChungThuc { get; set; }
            public string TenVoNMTH { get; set; }
            public string CMNDVoNMTH { get; set; }
            public string TenChongNMTH { get; set; }
            public string CMNDChongNMTH { get; set; }
            public string TenVoMTH { get; set; }
            public string CMNDVoMTH { get; set; }
            public string TenChongMTH { get; set; }
            public string CMNDChongMTH { get; set; }
        }
    }

}
