namespace vBHXH.Models
{
    /// <summary>
    /// The dossier receipt (phiếu giao nhận hồ sơ) as XML (GenerateXML.ConvertToXML_PGNHS): the
    /// unit and dossier part, the counts of books and cards handed over, and the signature.
    /// </summary>
    public class PhieuGNHS
    {
        public ThongTinChung ThongTinChung { get; set; }
        public ThongTinKhac ThongTinKhac { get; set; }
        public string CKyDTu { get; set; }
    }

    /// <summary>The unit, the dossier and its deadlines on a receipt.</summary>
    public class ThongTinChung
    {
        public string TenDonVi { get; set; }
        public string MaDonVi { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public string ThoiHanGQHS { get; set; }
        public string SoHS { get; set; }
        public string SoHSGH { get; set; }
        public string SoHSDC { get; set; }
        public string ThoiHanGQHSKhac { get; set; }
        public string Barcode { get; set; }
        public string NgayTraKQ { get; set; }
        public KyKeKhai KyKeKhai { get; set; }
        public string NgayNop { get; set; }
        public string NguoiNop { get; set; }
        public string BarcodeText { get; set; }
        public string HoSo { get; set; }
        public string QuyTrinh { get; set; }
        public string QuyTrinhISO { get; set; }
        public string NgayTraKQ01 { get; set; }
        public string TenQTrinhHS { get; set; }
        public string TinhTP { get; set; }
        public string Fax { get; set; }
        public string pbanTKhaiXML { get; set; }
    }

    /// <summary>The declaration period of a receipt.</summary>
    public class KyKeKhai
    {
        public string Dot { get; set; }
        public string ThangQuy { get; set; }
        public string Nam { get; set; }
    }

    /// <summary>Books and cards handed over with a receipt.</summary>
    public class ThongTinKhac
    {
        public string SoToBiaSoBHXH { get; set; }
        public string SoToRoiSoBHXH { get; set; }
        public string SoTheBHYT { get; set; }
    }
}
