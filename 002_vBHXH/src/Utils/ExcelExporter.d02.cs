using System.Collections.Generic;
using System.IO;
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        // The card-issue list (form 01) as an .xls sheet: a header row, then one row per line in the saved order.
        public static bool Mau01_ExportExcel(string path, List<CapTheMau01_dt> listdt)
        {
            var columns = new[] { "CT01", "HoTen", "SoDinhDanh", "SoKCB", "NgaySinh", "GioiTinh", "CMND", "QuocTich", "DiaChi_HK", "DiaChi_LH", "BenhVien", "NoiDung", "GhiChu" };
            var captions = new[] { "STT", "Họ và tên", "Mã số BHXH", "Số thẻ KCB", "Ngày sinh", "Giới tính", "Số CMND/CCCD", "Quốc tịch", "Địa chỉ hộ khẩu", "Địa chỉ liên hệ", "Nơi KCB ban đầu", "Nội dung", "Ghi chú" };
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet("Mau01");
            var header = sheet.CreateRow(0);
            for (int c = 0; c < captions.Length; c++) header.CreateCell(c).SetCellValue(captions[c]);
            for (int r = 0; r < listdt.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Length; c++)
                {
                    object value = typeof(CapTheMau01_dt).GetProperty(columns[c]).GetValue(listdt[r], null);
                    row.CreateCell(c).SetCellValue(value != null ? value.ToString() : string.Empty);
                }
            }
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
            return true;
        }
    }
}
