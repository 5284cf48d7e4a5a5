/*
 * Plain data classes with no behaviour: a DT01 holds a Cky string and a list of ChungTu records,
 * each a set of string properties.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    public class DT01_IVAN
    {
        public class DT01
        {    
            public string Cky { get; set; }
            public List<DT01_IVAN.ChungTu> NoiDung { get; set; }

            /// <summary>
            /// Starting both members as empty values means a new DT01 never begins with a null list
            /// or Cky, so callers can add ChungTu entries at once, though the setters can still
            /// assign null later.
            /// </summary>
            public DT01()
            {
                NoiDung = new List<ChungTu>();
                Cky = string.Empty;
            }
        }

        /// <summary>
        /// All properties are strings, so Tuoi and the date-like fields are stored as text and no
        /// format or range is checked.
        /// </summary>
        public class ChungTu
        {
            public string ID { get; set; }
            public string MaTinhBenhVien { get; set; }
            public string MaBenhVien { get; set; }
            public string Khoa { get; set; }
            public string SoLuuTru { get; set; }
            public string MaYTE { get; set; }
            public string HoTen { get; set; }
            public string Tuoi { get; set; }
            public string GioiTinh { get; set; }
            public string MaDanToc { get; set; }
            public string NgheNghiep { get; set; }
            public string SoTheBHYT { get; set; }
            public string GiaTriTuNgay { get; set; }
            public string GiaTriDenNgay { get; set; }
            public string DiaChi { get; set; }
            public string NgayGioVaoVien { get; set; }
            public string NgayGioRaVien { get; set; }
            public string ChanDoan { get; set; }
            public string PhuongPhapDieuTri { get; set; }
            public string GhiChu { get; set; }
        }
    }
}
