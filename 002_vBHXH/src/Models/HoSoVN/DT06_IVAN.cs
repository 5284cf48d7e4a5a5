/*
 * Pure data holders with no logic: the outer class has only an empty constructor and nests DT06,
 * whose NoiDung list holds any number of ChungTu entries beside one Cky string, and ChungTu, whose
 * fields are all strings.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    public class DT06_IVAN
    {
        public DT06_IVAN() { }
        public class DT06
        {
            public List<ChungTu> NoiDung { get; set; }
            public string Cky { get; set; }
            /// <summary>
            /// Sets NoiDung to an empty list and Cky to an empty string, so a new instance can take
            /// entries right away without null checks.
            /// </summary>
            public DT06()
            {
                NoiDung = new List<ChungTu>();
                Cky = string.Empty;
            }
        }
        public class ChungTu
        {
            public string ID { get; set; }
            public string MaBenhVien { get; set; }
            public string HoTen { get; set; }
            public string GioiTinh { get; set; }
            public string MaDanToc { get; set; }
            public string SoTheBHYT { get; set; }
            public string NgheNghiep { get; set; }
            public string NoiCongTac { get; set; }
            public string DiaChi { get; set; }
            public string NgayGioVaoVien { get; set; }
            public string NgayGioRaVien { get; set; }
            public string ChanDoanVaoVien { get; set; }
            public string ChanDoanRaVien { get; set; }
            public string TomTatBenhAn { get; set; }
            public string GhiChu { get; set; }
            public ChungTu() { }
        }
    }
}
