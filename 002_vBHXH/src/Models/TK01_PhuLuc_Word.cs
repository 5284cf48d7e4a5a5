using System.Collections.Generic;
using nhibernateCor.Domain;

namespace vBHXH.Models
{
    /// <summary>
    /// Appendix of the printed TK1-TS (Word): the household head, the household's address and
    /// its members.
    /// </summary>
    public class TK01_PhuLuc_Word
    {
        public string HoTenChuHo { get; set; }
        public string SoDienThoai { get; set; }
        public string SoSoHoKhau { get; set; }
        public string MaSoHoGiaDinh { get; set; }
        public string DiaChi { get; set; }
        public string Thon { get; set; }
        public string Xa { get; set; }
        public string Huyen { get; set; }
        public string Tinh { get; set; }
        public List<ThanhVien_595> DanhSach { get; set; }
    }

    /// <summary>Content of the printed M05A-HSB (CV 3968) form; M05A_HSB_Word_3968 wraps it.</summary>
    public class M05A_HSB_Word
    {
    }
}
