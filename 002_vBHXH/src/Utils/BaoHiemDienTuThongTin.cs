using System.Collections.Generic;
using vBHXH.Models;

namespace vBHXH.Utils
{
    /// <summary>The unit part (ThongTinDonVi) of the dossier sent to the gateway (GenerateXML.GetHoSoIVAN).</summary>
    public class BaoHiemDienTuThongTinDonVi
    {
        public string TenDoiTuong { get; set; }
        public string MaSoBHXH { get; set; }
        public string LoaiDoiTuong { get; set; }
        public string MaSoThue { get; set; }
        public string NguoiKy { get; set; }
        public string DienThoai { get; set; }
        public string CoQuanQuanLy { get; set; }
    }

    /// <summary>
    /// The dossier part (ThongTinHoSo): procedure, period, date, and the declaration files it
    /// carries (ToKhais, each FileToKhai with its content in Base64).
    /// </summary>
    public class BaoHiemDienTuThongTinHoSo
    {
        public string TenThuTuc { get; set; }
        public string MaThuTuc { get; set; }
        public string KyKeKhai { get; set; }
        public string NgayLap { get; set; }
        public string SoLuongFile { get; set; }
        public string QuyTrinhISO { get; set; }
        public List<FileToKhai> ToKhais { get; set; }
    }
}
