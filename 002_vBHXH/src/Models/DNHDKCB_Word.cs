namespace vBHXH.Models
{
    /// <summary>
    /// Fields of the printed request for health-insurance registration (DNHDKCB, CV 3968), one
    /// string per MERGEFIELD of the DNHDKCB_CV3968 Word template; DanhSachToKhai fills them from hs_DNHDKCB.
    /// </summary>
    public class DNHDKCB_Word
    {
        public string SoYTe { get; set; }
        public string CoSoKCB { get; set; }
        public string NgayThang { get; set; }
        public string SoCongVan { get; set; }
        public string CQQL { get; set; }
        public string DiaChi { get; set; }
        public string NamDeNghi { get; set; }
        public string NguoiKy { get; set; }
        public string GiayPhepHD { get; set; }
        public string NgayCapPhep { get; set; }
    }
}
