/*
 * Groups the D05-TS message types as classes nested inside D05_IVAN, so other code names them
 * D05_IVAN.D05_TS, D05_IVAN.LaoDong and so on. This keeps them distinct from the LaoDong and
 * ThongTinKhac classes in the D02_IVAN and D03_IVAN namespaces. D05_TS holds one ThongTinKhac with
 * a single SoSoBHXH field, the NoiDung row list, and Cky.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    /// <summary>
    /// The D05-TS declaration (QĐ 595: voluntary and household contributions) as the gateway's
    /// XML message, built by XmlImpSupport.Write_XML_D05_TS_595.
    /// </summary>
    public class D05_IVAN
    {
        public class D05_TS
        {
            /// <summary>ThongTinKhac exists from the start; the writer fills it in place.</summary>
            public D05_TS()
            {
                ThongTinKhac = new ThongTinKhac();
                // NoiDung starts as an empty list, so rows can be added right away. A D05_TS with
                // no rows still has a non-null list.
                NoiDung = new List<LaoDong>();
                // Cky starts as an empty string rather than null, so reading it before it is set
                // gives an empty string.
                Cky = string.Empty;
            }

            public ThongTinKhac ThongTinKhac { get; set; }
            public List<LaoDong> NoiDung { get; set; }
            public string Cky { get; set; }
        }

        public class ThongTinKhac
        {
            public string SoSoBHXH { get; set; }
        }

        public class LaoDong
        {
            public int STT { get; set; }
            public string HoTen { get; set; }
            public string MasoBHXH { get; set; }
            public string Heso { get; set; }
            /// <summary>
            /// Money and rate fields such as MucTien, Tyle, TienHotro and Tongtien are all strings.
            /// Nothing in this class computes Tongtien from the other fields or checks that they
            /// agree.
            /// </summary>
            public string MucTien { get; set; }
            public string Phuongthuc { get; set; }
            public string TienHotro { get; set; }
            public string TienTudong { get; set; }
            public string Tyle { get; set; }
            public string Tongtien { get; set; }
            public string Tuthang { get; set; }
            public string Sothang { get; set; }
            public string TyleNSNN { get; set; }
            public string Ghichu { get; set; }
            public string CCNS { get; set; }
            public string PA { get; set; }
            public string TyleNSDP { get; set; }
            public string TienNSDP { get; set; }
            public string TyleHotroKhac { get; set; }
            public string TienHotroKhac { get; set; }
            public string Matinh_DangSS { get; set; }
            public string Mahuyen_DangSS { get; set; }
            public string Maxa_DangSS { get; set; }
            public string Diachi_DangSS { get; set; }
            public string ID { get; set; }
            public string Loai { get; set; }
        }
    }
}
