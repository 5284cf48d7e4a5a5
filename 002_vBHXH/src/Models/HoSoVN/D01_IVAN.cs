/*
 * Plain data classes nested in D01_IVAN: a D01_TS holds one NoiDung and a Cky string, and NoiDung
 * holds a list of ThongTin rows.
 */
using System.Collections.Generic;
using System.Web;

namespace vBHXH.Models.HoSoVN
{
    public class D01_IVAN
    {
        public D01_IVAN()
        {
        }
        public class D01_TS
        {
            /// <summary>
            /// Sets NoiDung and Cky so neither starts null; the BangKe list is not created here and
            /// stays null until assigned.
            /// </summary>
            public D01_TS()
            {
                this.NoiDung = new NoiDung();
                this.Cky = string.Empty;
            }

            public NoiDung NoiDung { get; set; }
            public string Cky { get; set; }
        }
        public class NoiDung
        {
            public string TenBangKe { get; set; }
            public string KemTheo { get; set; }
            public List<ThongTin> BangKe { get; set; }
        }
        public class ThongTin
        {
            /// <summary>
            /// Every field, dates and STT included, is a string, so no format is checked here.
            /// </summary>
            public string STT { get; set; }
            public string HoTen { get; set; }
            public string MasoBHXH { get; set; } 
            public string TenLoaiVanBan { get; set; }
            public string SoVanBan { get; set; }
            public string NgayBanHanh { get; set; }
            public string NgayHieuLuc { get; set; }
            public string CoQuanBanHanh { get; set; }
            public string TrichYeu { get; set; }
            public string NoiDungThamDinh { get; set; }
        }
    }
}
