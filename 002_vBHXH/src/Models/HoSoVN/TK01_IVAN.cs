/*
 * Plain data containers with no logic beyond one constructor. TK01_IVAN holds a FilePath and nests
 * the record types: a TK01_TS holds a list of LaoDong entries plus a Cky string, each LaoDong may
 * point to one PhuLuc, and each PhuLuc holds a list of ThanhVien. Code reading a TK01_TS walks
 * NoiDung, then each entry's PhuLuc, then its DSThanhVien, and must check the two lower levels for
 * null.
 */
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
     public class TK01_IVAN
    {
        public string FilePath { get; set; }
        public class TK01_TS
        {
            /// <summary>
            /// Starts with an empty NoiDung list and an empty Cky, so a new TK01_TS can be iterated
            /// or appended to at once; a setter can still replace either with null.
            /// </summary>
            public TK01_TS()
            {
                NoiDung = new List<LaoDong>();
                Cky = string.Empty;
            }

            public List<LaoDong> NoiDung { get; set; }

            public string Cky { get; set; }

        }


        public class LaoDong
        {
            /// <summary>
            /// STT is an int here but a string in ThanhVien, so copying it between the two types
            /// needs a conversion.
            /// </summary>
            public int STT { get; set; }
            public string HoTen { get; set; }
            /// <summary>
            /// NgaySinh is a plain string, so no date format is enforced or checked at this level.
            /// </summary>
            public string NgaySinh { get; set; }
            public string GioiTinh { get; set; }
            public string QuocTich { get; set; }
            public string DanToc { get; set; }
            public string Matinh_KS { get; set; }
            public string Mahuyen_KS { get; set; }
            public string Maxa_KS { get; set; }
            public string Diachi_NN { get; set; }
            public string Matinh_NN { get; set; }
            public string Mahuyen_NN { get; set; }
            public string Maxa_NN { get; set; }
            public string Diachi_KS { get; set; }
            public string Ten_ChaMe_Giamho { get; set; }
            public string MasoBHXH { get; set; }
            public string Dienthoai_LH { get; set; }
            public string Email_LH { get; set; }
            public string CMND { get; set; }
            public string Maho_Giadinh { get; set; }
            public string Mucdong { get; set; }
            public string Phuongthuc { get; set; }
            public string MaTinhBenhVien { get; set; }
            public string MaBenhVien { get; set; }
            public string Noidung_Thaydoi { get; set; }
            public string HosoKemtheo { get; set; }
            public string CCNS { get; set; }
            public string ID { get; set; }
            /// <summary>
            /// Nothing creates a PhuLuc for a LaoDong, so it stays null until assigned.
            /// </summary>
            public PhuLuc PhuLuc { get; set; }

        }

        public class PhuLuc
        {
            public string Hoten_Chuho { get; set; }
            public string Maso_HoGiadinh { get; set; }
            public string DienThoai { get; set; }
            public string SoGiayTo { get; set; }
            public string Diachi_HK { get; set; }
            public string LoaiGiayTo { get; set; }
            public string MaTinh { get; set; }
            public string MaHuyen { get; set; }
            public string MaXa { get; set; }
            public string MaThon { get; set; }
            /// <summary>
            /// Unlike NoiDung, DSThanhVien is never initialized, so it is null until assigned and
            /// iterating it unguarded throws.
            /// </summary>
            public List<ThanhVien> DSThanhVien { get; set; }
        }

        public class ThanhVien
        {
            public string STT { get; set; }
            public string HoTen { get; set; }
            public string MasoBHXH { get; set; }
            public string NgaySinh { get; set; }
            public string GioiTinh { get; set; }
            public string DanToc { get; set; }
            public string QuocTich { get; set; }
            public string Matinh_KS { get; set; }
            public string Mahuyen_KS { get; set; }
            public string Maxa_KS { get; set; }
            public string MoiQuanHe { get; set; }
            public string CMND { get; set; }
            public string DiachiDK_KS { get; set; }
            public string Ghichu { get; set; }
            public string CCNS { get; set; }
            public string NguoiThamGia { get; set; }
        }
    
    }
}
