/*
 * Plain data holders with no logic: the outer class only nests DNHDKCB, which pairs a NoiDung
 * block with a Cky string.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace vBHXH.Models.HoSoVN
{
    public class DNHDKCB_IVAN
    {
        public class DNHDKCB 
        {
            /// <summary>
            /// Starts as null until assigned; nothing here creates it.
            /// </summary>
            public NoiDung NoiDung { get; set; }
            public string Cky { get; set; }
        }

        public class NoiDung 
        {
            public string SoYTe { get; set; }
            public string CoSoKCB { get; set; }
            public string CongVanSo { get; set; }
            public string GiayPhepHD { get; set; }
            /// <summary>
            /// Kept as a string, so no date format is checked here.
            /// </summary>
            public string NgayCapPhep { get; set; }
            public string Diachi { get; set; }
            public string Matinh { get; set; }
            public string Mahuyen { get; set; }
            public string Maxa { get; set; }
            /// <summary>
            /// Also a string, so no numeric range is enforced.
            /// </summary>
            public string NamDeNghi { get; set; }
            public string ThuTruong { get; set; }
        }
    }
}
