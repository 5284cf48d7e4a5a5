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
        public string MaDonVi { get; set; }
        public string TenDonVi { get; set; }
        public string NgayThang { get; set; }
        public string HoTen { get; set; }
        public string TenCQQL { get; set; }
        public string MaSoBHXH { get; set; }
        public string DienThoai { get; set; }
        public string LyDo { get; set; }
        public string CMND { get; set; }
        public string NgheNghiep { get; set; }
        public string DiaChi { get; set; }
        public string NguoiKy { get; set; }
        public string STT1 { get; set; }
        public string STT2 { get; set; }
        public string STT3 { get; set; }
        public string HT1 { get; set; }
        public string HT2 { get; set; }
        public string HT3 { get; set; }
        public string TenChuTaiKhoan { get; set; }
        public string SoTaiKhoan { get; set; }
        public string TenNganHang { get; set; }
        /// <summary>Rows of the form's lists; null leaves the list's block out of the document.</summary>
        public List<DSDonVi> LstDonVi { get; set; }
        public List<DSTaiNanLD> LstTaiNan { get; set; }
        public List<DSBenhNN> LstBenhNN { get; set; }
    }
}
