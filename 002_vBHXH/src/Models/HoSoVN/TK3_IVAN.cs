/*
 * Plain data holders for one declaration payload: an outer wrapper pairs a single content object
 * with a string Cky, and the content class carries the unit's identity, address, contact and
 * decision details as settable properties with no logic.
 */
namespace vBHXH.Models.HoSoVN
{
    public class TK3_IVAN
    {
        /// <summary>
        /// Nội dung tờ khai
        /// </summary>
        public class TK3_TS
        {
            public TK3_IVAN.NoiDung NoiDung { get; set; }

            public string Cky { get; set; }
            /// <summary>
            /// Neither property is null right after construction, so callers can fill NoiDung's
            /// fields directly without creating it first.
            /// </summary>
            public TK3_TS()
            {
                NoiDung = new NoiDung();
                Cky = string.Empty;
            }
        }
        /// <summary>
        /// Chi tiết nội dung tờ khai
        /// </summary>
        public class NoiDung
        {
            /// <summary>
            /// Every string property here starts as null until assigned, since this class has no
            /// constructor.
            /// </summary>
            public string STT { get; set; }

            public string MaDonVi { get; set; }

            public string TenDonVi { get; set; }

            public string MaSoThue { get; set; }

            public string DiaChi { get; set; }

            public string DiaChiDKKD { get; set; }

            public string LoaiHinh { get; set; }

            public string NganhNgheSX { get; set; }

            public string DienThoai { get; set; }

            public string Email { get; set; }

            public string SoQuyetDinh { get; set; }

            public string NoiCapQuyetDinh { get; set; }

            /// <summary>
            /// The only numeric field, so it defaults to 0 rather than null when never set.
            /// </summary>
            public int PhuongThucDong { get; set; }

            public string NoiDungTK03 { get; set; }

            public string HoSoKemTheo { get; set; }
        }

    }
}
