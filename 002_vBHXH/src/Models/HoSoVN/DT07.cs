/*
 * Pure data holders: DT07 keeps a NoiDung list of ChungTu entries beside one Cky string, and each
 * ChungTu is a flat set of string properties, with parallel groups ending in Me and Cha.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    public class DT07_IVAN
    {
        public DT07_IVAN() { }
        public class DT07
        {
            public List<ChungTu> NoiDung { get; set; }
            public string Cky { get; set; }
            /// <summary>
            /// NoiDung starts as an empty list and Cky as an empty string, so entries can be added
            /// at once and neither is null.
            /// </summary>
            public DT07()
            {
                NoiDung = new List<ChungTu>();
                Cky = string.Empty;
            }
        }
        public class ChungTu
        {
            public string ID { get; set; }
            public string So { get; set; }
            public string HoTen { get; set; }
            /// <summary>
            /// NgaySinh and the NamSinh fields are plain strings, so nothing here enforces a date
            /// or year format.
            /// </summary>
            public string NgaySinh { get; set; }
            public string GioiTinh { get; set; }
            public string MaDanToc { get; set; }
            public string MaQuocTich { get; set; }
            public string NoiSinh { get; set; }
            public string QueQuan { get; set; }
            public string SoDinhDanh { get; set; }
            public string HoTenMe { get; set; }
            public string NamSinhMe { get; set; }
            public string DanTocMe { get; set; }
            public string QuocTichMe { get; set; }
            public string NoiCuTruMe { get; set; }
            public string HoTenCha { get; set; }
            public string NamSinhCha { get; set; }
            public string DanTocCha { get; set; }
            public string QuocTichCha { get; set; }
            public string NoiCuTruCha { get; set; }
            public ChungTu() { }
        }
    }
}
