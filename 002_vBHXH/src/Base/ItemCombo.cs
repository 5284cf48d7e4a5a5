using System;

namespace vBHXH.Base
{
    public class MucLuongToiThieuVung
    {
        public int ID { get; set; }
        public String TenVung { get; set; }
        public int MaVung { get; set; }
        public Double Tien { get; set; }
        public DateTime HieuLucTuNgay { get; set; }
        /// <summary>
        /// Null means the rate has no end date and stays in effect.
        /// </summary>
        public DateTime? HieuLucDenNgay { get; set; }
        /// <summary>The region under the name the company's region (MaKV) is compared with.</summary>
        public int Khu { get { return MaVung; } }
    }
    public class LoaiGiayTo
    {
        public int ID { get; set; }
        public string TenGiayTo { get; set; }
        public int MaID { get { return ID; } }
        /// <summary>The code as a family member's LoaiGiayTo holds it.</summary>
        public string MaGiayTo { get { return ID.ToString(); } }
        /// <summary>The name and code under the names the staff import's value list reads.</summary>
        public string Ten_LoaiGiayTo { get { return TenGiayTo; } }
        public string Ma_LoaiGiayto { get { return MaGiayTo; } }
    }
    public class Cbb_BenhVien
    {
        /// <summary>
        /// Holds the value a drop-down selects, kept apart from the Ma_BV code shown to the user.
        /// </summary>
        public string MaValue { get; set; }
        public string Ma_BV { get; set; }
        public string Ten_BV { get; set; }
    }
    public class Loai
    {
        // Kinds of C70A-HD (QD 636) dossier, as a declaration period's Loai holds them.
        public const int HoSoKeHoach = 6301;
        public const int HoSoVayVonVaoAnSinhXaHoi = 6302;
        public const int HoSoGiamDinhVaChuaDu7NgayLam = 6303;
        public const int HoSoGiamDinhDuSangElbevoCoSoKCBKhac = 6304;

        public int ID { get; set; }
        public int STT { get; set; }
        /// <summary>The kind as a record's Loai text holds it: its STT.</summary>
        public string Name { get { return STT.ToString(); } }
    }
    public class MoiQuanHe
    {
        public String Ma_QuanHe { get; set; }
        public String Ten_QuanHe { get; set; }
        public int idmoiquanhe { get; set; }
        public String Ma { get { return Ma_QuanHe; } }
        public String Ten { get { return Ten_QuanHe; } }
    }
    public class LoaiDoiTuong
    {
        public int ID { get; set; }
        public String TenDT { get; set; }
    }
    public class ItemCombo
    {
        /// <summary>
        /// Each new item starts hidden; callers must set Hidden to false for the column to show.
        /// </summary>
        public ItemCombo()
        {
            Hidden = true;
        }
        public bool Hidden { get; set; }
        public String Caption { get; set; }
        public int Width { get; set; }
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
    }
}
