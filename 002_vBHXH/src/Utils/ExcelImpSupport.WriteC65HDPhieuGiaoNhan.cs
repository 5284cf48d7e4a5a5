/*
 * Builds .xlsx receipt forms from an embedded template with NPOI and returns the path of the
 * written file, or null when the template can't be found on disk after extraction or any step
 * throws. Both methods follow the same path. The template resource named by the enum's description
 * is saved into a new timestamped folder under Output and read into an in-memory workbook. The
 * same path is then reopened for writing, the first sheet is copied and filled, a barcode image is
 * anchored on the copy when its file exists, and the template sheet is removed before saving. The
 * first method makes one sheet per record and fills fixed cells by reading properties by name. The
 * second makes a single sheet with a header from the unit data and a numbered list of selected
 * dossier items followed by attachments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.Domain;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using nhibernateCor;
using static vBHXH.Frm.DangNhap;
namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Writes one copy of the template sheet per element of inputObject and returns the saved
        /// path. It returns null when inputObject is null, when the template file is absent after
        /// extraction, or when an exception is caught. Field cells are filled only when
        /// enumTemplate is C65HD_959, while the barcode images are placed for any template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String Write_XLSX_ListToGrid_C65HD_959<T>(hs_C65HD_959 c65hd959, string fileOutput, TemplateExcel enumTemplate, List<hs_C65HD_959> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi,
            string pathBarcode)
        {
            try
            {
                // The culture is set on the calling thread and is not restored, so it stays in
                // effect for later code on that thread after this method returns.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(TemplateExcel.C65HD_959.EnumToString());
                // The enum's description is the name of the embedded resource that holds the
                // template workbook.
                string resourceName = sdenum.EnumHelper.GetDescription(enumTemplate);
                //Đường dẫn file Output
                string currentDate = DateTime.Now.ToString("dd-MM-yyyy_hh-mm-ss");
                // The timestamp uses a 12-hour clock with no AM/PM marker, so a call at 14:05:09
                // gives a folder ending in "_02-05-09".
                string folder = Application.StartupPath + "\\Output\\" + currentDate + "\\";
                string fileFullPath = folder + fileOutput + ".xlsx";
                // fileFullPath lies directly in folder, so this creates Output\<timestamp>\ before
                // the template is written into it.
                if (!Directory.Exists(Path.GetDirectoryName(fileFullPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileFullPath));
                }
                //Load file Templates trong Resource
                FormatProcess.SaveFileEmbedded(resourceName, fileFullPath, "", ".xlsx");

                // If the embedded resource could not be saved there is nothing to open, and the
                // method returns null.
                if (File.Exists(fileFullPath))
                {
                    using (var source = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
                    {
                        // The workbook is parsed from source here, before dest is opened with
                        // FileMode.Create below. Create truncates this same file, so the template
                        // must already be in memory by then.
                        XSSFWorkbook workbook = new XSSFWorkbook(source);
                        if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                        using (var dest = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write)) //Output
                        {
                            // This check runs after dest has truncated the output file, so a null
                            // list returns null and leaves an empty file at fileFullPath.
                            if (inputObject == null) return null;
                            for (int i = 0; i < inputObject.Count; i++)
                            {
                                hs_C65HD_959 objectValue = inputObject[i];
                                // Each record gets its own copy of the first sheet, named after
                                // HoTen. The copies are appended after the template, which keeps
                                // it at index 0 for RemoveSheetAt(0) at the end.
                                ISheet sheet_C65HD_959 = workbook.GetSheetAt(0).CopySheet(objectValue.HoTen, true);
                                // Only the C65HD_959 template gets its cells filled. Other
                                // template values still produce sheet copies with the barcode
                                // images.
                                if (enumTemplate == TemplateExcel.C65HD_959)
                                {
                                    string ma_doi_tuong = null;
                                    // Properties are looked up by name on the runtime type. A
                                    // missing property leaves the value null, and the matching
                                    // cells then keep whatever the template holds. A property that
                                    // is not a string makes the cast throw, which ends in the
                                    // catch block.
                                    PropertyInfo info0 = objectValue.GetType().GetProperty("HoTen");
                                    if (info0 != null)
                                    {
                                        ma_doi_tuong = (string)info0.GetValue(objectValue, null);
                                    }
                                    if (ma_doi_tuong != null)
                                    {
                                        // Row and cell indexes are zero-based, so
                                        // GetRow(9).GetCell(2) is cell C10. Each value is written
                                        // twice, to columns C and F. These rows and cells must
                                        // already exist in the template, because GetRow and
                                        // GetCell are not null-checked before use.
                                        sheet_C65HD_959.GetRow(9).GetCell(2).SetCellValue(string.Format("{0}", ma_doi_tuong));
                                        sheet_C65HD_959.GetRow(9).GetCell(5).SetCellValue(string.Format("{0}", ma_doi_tuong));
                                    }
                                    string ma_so_bhxh = null;
                                    PropertyInfo info1 = objectValue.GetType().GetProperty("MaSoBHXH");
                                    if (info1 != null)
                                    {
                                        ma_so_bhxh = (string)info1.GetValue(objectValue, null);
                                    }
                                    if (ma_so_bhxh != null)
                                    {
                                        sheet_C65HD_959.GetRow(10).GetCell(2).SetCellValue(string.Format("{0}", ma_so_bhxh));
                                        sheet_C65HD_959.GetRow(10).GetCell(5).SetCellValue(string.Format("{0}", ma_so_bhxh));
                                    }
                                    string so, diachi;
                                    PropertyInfo infosobaohiem = objectValue.GetType().GetProperty("MaSo");
                                    PropertyInfo infodiachi = objectValue.GetType().GetProperty("DiaChi");
                                    // MaSo and DiaChi are joined with a space and written to B14
                                    // and E14. Rows 13 to 17 use columns B and E instead of C and
                                    // F.
                                    if (infosobaohiem != null || infodiachi != null)
                                    {
                                        so = (string)infosobaohiem.GetValue(objectValue, null);
                                        diachi = (string)infodiachi.GetValue(objectValue, null);
                                        if (so != null || diachi != null)
                                        {
                                            diachi = (string)infodiachi.GetValue(objectValue, null);
                                            // The length test is made on the untrimmed value. A
                                            // 25-character address is trimmed and then cut to its
                                            // first 10 characters. With a null MaSo, "{0} {1}"
                                            // prints the null as empty, so the cell starts with a
                                            // space.
                                            if (!ConvertProcess.StrIsNullOrEmpty(diachi) && diachi.Length >= 10)
                                                diachi = diachi.Trim().Substring(0, 10);
                                            sheet_C65HD_959.GetRow(13).GetCell(1).SetCellValue(string.Format("{0} {1}", so, diachi));
                                            sheet_C65HD_959.GetRow(13).GetCell(4).SetCellValue(string.Format("{0} {1}", so, diachi));
                                        }
                                    }
                                    string mahs = null;
                                    PropertyInfo info3 = objectValue.GetType().GetProperty("mahs");
                                    if (info3 != null)
                                    {
                                        mahs = (string)info3.GetValue(objectValue, null);
                                    }
                                    if (mahs != null)
                                    {
                                        sheet_C65HD_959.GetRow(14).GetCell(1).SetCellValue(string.Format("{0}", mahs));
                                        sheet_C65HD_959.GetRow(14).GetCell(4).SetCellValue(string.Format("{0}", mahs));
                                    }
                                    string value0 = null;
                                    PropertyInfo infomadvi = objectValue.GetType().GetProperty("MaDonViQuanLy");
                                    if (infomadvi != null)
                                    {
                                        value0 = (string)infomadvi.GetValue(objectValue, null);
                                    }
                                    if (value0 != null)
                                    {
                                        sheet_C65HD_959.GetRow(15).GetCell(1).SetCellValue(string.Format("{0}", value0));
                                        sheet_C65HD_959.GetRow(15).GetCell(4).SetCellValue(string.Format("{0}", value0));
                                    }
                                    string value1 = null;
                                    PropertyInfo info2 = objectValue.GetType().GetProperty("sotiepnhan");
                                    if (info2 != null)
                                    {
                                        value1 = (string)info2.GetValue(objectValue, null);
                                    }
                                    if (value1 != null)
                                    {
                                        sheet_C65HD_959.GetRow(16).GetCell(1).SetCellValue(string.Format("Số tiếp nhận: {0}", value1));
                                        sheet_C65HD_959.GetRow(16).GetCell(4).SetCellValue(string.Format("Số tiếp nhận: {0}", value1));
                                    }
                                    string NgayTN, gioTN;
                                    PropertyInfo bdNgayTN = objectValue.GetType().GetProperty("ngaytn");
                                    PropertyInfo bdGioTN = objectValue.GetType().GetProperty("giotn");
                                    if (bdNgayTN != null || bdGioTN != null)
                                    {
                                        NgayTN = (string)bdNgayTN.GetValue(objectValue, null);
                                        // Date and time are each cut to their first 10 characters
                                        // when they are at least that long, so a 19-character
                                        // value keeps 10. Shorter values are written unchanged.
                                        if (!ConvertProcess.StrIsNullOrEmpty(NgayTN) && NgayTN.Length >= 10)
                                            NgayTN = NgayTN.Trim().Substring(0, 10);
                                        gioTN = (string)bdGioTN.GetValue(objectValue, null);
                                        if (!ConvertProcess.StrIsNullOrEmpty(gioTN) && gioTN.Length >= 10)
                                            gioTN = gioTN.Trim().Substring(0, 10);
                                        // If only one of the two values is null, the label for it
                                        // is still printed, with an empty value after it.
                                        if (NgayTN != null || gioTN != null)
                                        {
                                            sheet_C65HD_959.GetRow(17).GetCell(1).SetCellValue(string.Format("Ngày tiếp nhận: {0} - giờ tiếp nhận: {1}", NgayTN, gioTN));
                                            sheet_C65HD_959.GetRow(17).GetCell(4).SetCellValue(string.Format("Ngày tiếp nhận: {0} - giờ tiếp nhận: {1}", NgayTN, gioTN));
                                        }
                                    }
                                    // Day and month are written without zero padding, so the 5th
                                    // of March prints "....ngay 5 thang 3 nam " followed by the
                                    // year.
                                    sheet_C65HD_959.GetRow(19).GetCell(2).SetCellValue(string.Format("....ngay {0} thang {1} nam {2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    sheet_C65HD_959.GetRow(19).GetCell(5).SetCellValue(string.Format("....ngay {0} thang {1} nam {2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    // Row 23 (Excel row 24) and its two cells are created when the
                                    // template lacks them, so the signer name always has a target.
                                    if (sheet_C65HD_959.GetRow(23) == null) sheet_C65HD_959.CreateRow(23);
                                    if (sheet_C65HD_959.GetRow(23).GetCell(2) == null) sheet_C65HD_959.GetRow(23).CreateCell(2);
                                    if (sheet_C65HD_959.GetRow(23).GetCell(5) == null) sheet_C65HD_959.GetRow(23).CreateCell(5);
                                    // A newly created cell carries the workbook's default style,
                                    // and a style object is shared by every cell that uses it.
                                    // Setting Alignment here therefore applies to those other
                                    // cells too.
                                    sheet_C65HD_959.GetRow(23).GetCell(2).CellStyle.Alignment = HorizontalAlignment.Center;
                                    // NguoiKy from _commonDvi is written to C24 and F24.
                                    sheet_C65HD_959.GetRow(23).GetCell(2).SetCellValue(string.Format("{0}", _commonDvi.NguoiKy));
                                    sheet_C65HD_959.GetRow(23).GetCell(5).CellStyle.Alignment = HorizontalAlignment.Center;
                                    sheet_C65HD_959.GetRow(23).GetCell(5).SetCellValue(string.Format("{0}", _commonDvi.NguoiKy));
                                }
                                var nguoikekhai = ThongTinCongTy.NguoiKeKhai == null ? "" : ThongTinCongTy.NguoiKeKhai;
                                int rowFrom2 = 4;
                                int colFrom2 = 2;
                                int rowTo2 = 5;
                                int colTo2 = 4;
                                if (File.Exists(pathBarcode))
                                {

                                    IDrawing dawing = sheet_C65HD_959.CreateDrawingPatriarch();
                                    // The anchor takes dx1, dy1, dx2, dy2 and then column, row,
                                    // column, row. The four values are therefore read as column 4
                                    // (E), row 2 (Excel 3), column 5 (F) and row 4 (Excel 5). With
                                    // a zero end offset, the image spans E3:E4, starting 150 EMU
                                    // in from the left edge of E3.
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0,
                    rowFrom2, colFrom2, rowTo2, colTo2);
                                    // MoveDontResize makes the picture move with its cells when
                                    // rows or columns shift, while keeping its own size when they
                                    // are resized.
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;
                                    // The bytes are registered as JPEG whatever their actual
                                    // format. Each AddPicture call stores another copy of them in
                                    // the workbook.
                                    byte[] picData = File.ReadAllBytes(pathBarcode);
                                    pictureIdx = workbook.AddPicture(picData, PictureType.JPEG);
                                    IPicture picture = dawing.CreatePicture(anchor, pictureIdx);

                                }

                                int roffrom3 = 0;
                                int colform3 = 2;
                                int rowto3 = 2;
                                int colto3 = 4;
                                if (File.Exists(pathBarcode))
                                {


                                    IDrawing drawing = sheet_C65HD_959.CreateDrawingPatriarch();
                                    // The same image is placed a second time, read as column 0
                                    // (A), row 2 (Excel 3) to column 2 (C), row 4 (Excel 5), which
                                    // covers A3:B4. Each sheet therefore ends up with two barcode
                                    // pictures.
                                    XSSFClientAnchor anchor1 = new XSSFClientAnchor(150, 0, 0, 0, roffrom3, colform3, rowto3, colto3);
                                    anchor1.AnchorType = AnchorType.MoveDontResize;


                                    int pictureIdx = 0;
                                    byte[] picData = File.ReadAllBytes(pathBarcode);

                                    pictureIdx = workbook.AddPicture(picData, PictureType.JPEG);
                                    IPicture picture = drawing.CreatePicture(anchor1, pictureIdx);
                                }

                            }
                            // Removes the template at index 0, leaving only the per-record copies.
                            workbook.RemoveSheetAt(0);
                            // Serializes the whole in-memory workbook into dest. Leaving the two
                            // using blocks closes both streams before the path is returned.
                            workbook.Write(dest);
                        }
                    }
                    return fileFullPath;
                }
                return null;
            }
            catch (Exception e)
            {
                // Any exception, from file I/O to a row missing in the template, is shown through
                // FormatProcess.ShowException and becomes a null result. Callers can detect
                // failure only by the null.
                FormatProcess.ShowException(e, false, "");
                return null;
            }
        }
        /// <summary>
        /// Builds a single-sheet receipt from _commonDvi header cells, one barcode position, and a
        /// numbered list. The list starts at Excel row 17 with a fixed first line, then the
        /// selected items of inputObject, then every entry of inputObjectdk. It returns the path,
        /// or null under the same conditions as the method above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String Write_XLSX_ListToGrid_PhieuGiaoNhanHoSo_959<T>(string fileOutput, TemplateExcel enumTemplate, List<danhsachhoso> inputObject, List<hs_attachfile> inputObjectdk, List<DictonaryWriteExcel> input, CommonDVi _commonDvi,
            string pathBarcode)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(TemplateExcel.C65HD_959.EnumToString());
                string resourceName = sdenum.EnumHelper.GetDescription(enumTemplate);
                //Đường dẫn file Output
                string currentDate = DateTime.Now.ToString("dd-MM-yyyy_hh-mm-ss");
                string folder = Application.StartupPath + "\\Output\\" + currentDate + "\\";
                string fileFullPath = folder + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(fileFullPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileFullPath));
                }
                //Load file Templates trong Resource
                FormatProcess.SaveFileEmbedded(resourceName, fileFullPath, "", ".xlsx");

                if (File.Exists(fileFullPath))
                {
                    using (var source = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
                    {
                        XSSFWorkbook workbook = new XSSFWorkbook(source);
                        if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                        using (var dest = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write)) //Output
                        {
                            List<danhsachhoso> danhsachSelect = new List<danhsachhoso>();
                            List<hs_attachfile> hs_attachfile = new List<hs_attachfile>();
                            // Only one copy of the template is made, under a fixed name, and all
                            // output goes to that sheet.
                            ISheet Exsheet_PhieuGiaoNhanHS = workbook.GetSheetAt(0).CopySheet("CreateNewSheet", true);
                            // The element itself is never read. The header and barcode are written
                            // once per element with identical values. An empty list therefore
                            // leaves the header as the template has it, and n elements put n
                            // identical pictures at the same anchor.
                            foreach (danhsachhoso c65hd49 in inputObject)
                            {
                                if (inputObject == null) return null;


                                if (enumTemplate == TemplateExcel.PhieuGiaoNhanHoSo)
                                {
                                    // Missing cells are created, but rows 1, 7, 10 and 11
                                    // (zero-based) must exist in the template, because GetRow is
                                    // not null-checked.
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(10).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(10).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(10).GetCell(1).SetCellValue(string.Format("Mã hồ sơ: {0}", _commonDvi.TenDonVi));
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(10).GetCell(8) == null) Exsheet_PhieuGiaoNhanHS.GetRow(10).CreateCell(8);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(10).GetCell(8).SetCellValue(string.Format("Mã đơn vị: {0}", _commonDvi.MaDonVi));
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(11).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(11).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(11).GetCell(1).SetCellValue(string.Format("Điện Thoại: {0}", _commonDvi.DienThoai));
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(11).GetCell(8) == null) Exsheet_PhieuGiaoNhanHS.GetRow(11).CreateCell(8);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(11).GetCell(8).SetCellValue(string.Format("Append: {0}", _commonDvi.Email));
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(1).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(1).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(1).GetCell(1).SetCellValue(string.Format("Số: {0}", _commonDvi.SoHS));
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(7).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(7).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(7).GetCell(1).SetCellValue(string.Format("Chuyển: {0}", _commonDvi.TenQuyTrinh));
                                    // ThanhPho must be non-null. Substring(4) drops the first four
                                    // characters, so a name beginning with "Tỉnh " keeps its
                                    // space: "Tỉnh ABC" gives " ABC".
                                    string kihieuTP = _commonDvi.ThanhPho;
                                    if (kihieuTP.Contains("Tỉnh "))
                                    {
                                        kihieuTP = kihieuTP.Substring(4, kihieuTP.Length - 4);
                                    }
                                    // This runs after the check above and drops nine characters,
                                    // so "Thành phố ABC" gives " ABC".
                                    if (kihieuTP.Contains("Thành phố "))
                                    {
                                        kihieuTP = kihieuTP.Substring(9, kihieuTP.Length - 9);
                                    }
                                    // The place and the current date go to J4, for example " ABC,
                                    // ngày 5 tháng 3 năm " followed by the year. Cell J4 must
                                    // exist in the template, since GetCell(9) is not null-checked.
                                    Exsheet_PhieuGiaoNhanHS.GetRow(3).GetCell(9).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", kihieuTP, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));

                                    ///barcode
                                    int rowFrom2 = 10;
                                    int colFrom2 = 4;
                                    int rowTo2 = 12;
                                    int colTo2 = 6;
                                    if (File.Exists(pathBarcode))
                                    {

                                        IDrawing dawing = Exsheet_PhieuGiaoNhanHS.CreateDrawingPatriarch();
                                        // The anchor reads these values as column 10 (K), row 4
                                        // (Excel 5) to column 12 (M), row 6 (Excel 7), so the
                                        // picture covers K5:L6.
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0,
                        rowFrom2, colFrom2, rowTo2, colTo2);
                                        anchor.AnchorType = AnchorType.MoveDontResize;
                                        int pictureIdx = 0;
                                        byte[] picData = File.ReadAllBytes(pathBarcode);
                                        pictureIdx = workbook.AddPicture(picData, PictureType.JPEG);
                                        IPicture picture = dawing.CreatePicture(anchor, pictureIdx);

                                    }
                                }
                            }
                            // Selected items are those whose TrangThaiChon equals true. They keep
                            // their order from inputObject.
                            foreach (danhsachhoso dsh in inputObject)
                            {
                                if (inputObject == null) return null;
                                if (dsh.TrangThaiChon == true)
                                {
                                    danhsachSelect.Add(dsh);
                                }
                            }
                            // inputObjectdk must be non-null, since foreach dereferences it before
                            // the inner check can run. All attachments are copied, in order.
                            foreach (hs_attachfile hsaf in inputObjectdk)
                            {
                                if (inputObjectdk == null) return null;
                                hs_attachfile.Add(hsaf);
                            }
                            // startRow 17 is Excel row 18, just under the fixed first line in row
                            // 16 (Excel 17). Numbering starts at 2 because that fixed line is
                            // number 1. For example, two selected items and one attachment fill
                            // Excel rows 18 to 20 with the numbers 2, 3 and 4.
                            int startRow = 17;
                            int stt = 2;
                            if (danhsachSelect != null || hs_attachfile != null)
                            {
                                foreach (danhsachhoso dsh1 in danhsachSelect)
                                {
                                    // Template row 12 (Excel 13) is copied onto each target row to
                                    // give it that row's layout before any values are written.
                                    Exsheet_PhieuGiaoNhanHS.CopyRow(12, startRow);
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow) == null) Exsheet_PhieuGiaoNhanHS.CreateRow(startRow);
                                    // A new font and a new cell style are created for every list
                                    // row, so the workbook gains one of each per row.
                                    XSSFFont fint = (XSSFFont)workbook.CreateFont();
                                    fint.FontName = "Times New Roman";
                                    XSSFCellStyle x15 = (XSSFCellStyle)workbook.CreateCellStyle();
                                    x15.SetFont(fint);
                                    x15.VerticalAlignment = VerticalAlignment.Center;
                                    x15.BorderLeft = BorderStyle.Thin;
                                    x15.BorderRight = BorderStyle.Thin;
                                    x15.BorderTop = BorderStyle.Thin;
                                    x15.BorderBottom = BorderStyle.Thin;
                                    x15.WrapText = true;
                                    x15.LeftBorderColor = HSSFColor.Black.Index;
                                    x15.RightBorderColor = HSSFColor.Black.Index;
                                    x15.TopBorderColor = HSSFColor.Black.Index;
                                    x15.BottomBorderColor = HSSFColor.Black.Index;
                                    // The fixed first line is rewritten on every pass with the
                                    // same values, and only when at least one item is selected.
                                    // Its text uses the first three characters of TenQuyTrinh,
                                    // which must therefore be at least three characters long.
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(16).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(16).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(16).GetCell(1).SetCellValue(1);
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(16).GetCell(2) == null) Exsheet_PhieuGiaoNhanHS.GetRow(16).CreateCell(2);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(16).GetCell(2).SetCellValue(string.Format("Tờ khai có số lượng tuye {0}", _commonDvi.TenQuyTrinh.Substring(0,3)));
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(16).GetCell(12) == null) Exsheet_PhieuGiaoNhanHS.GetRow(16).CreateCell(12);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(16).GetCell(12).SetCellValue(1);

                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(startRow).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(1).SetCellValue(stt);
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(2) == null) Exsheet_PhieuGiaoNhanHS.GetRow(startRow).CreateCell(2);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(2).CellStyle = x15;
                                    // Ten and SoLuong are written as text through ToString, so
                                    // both must be non-null. The attachment rows below get a
                                    // numeric quantity of 1 instead.
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(2).SetCellValue(dsh1.Ten.ToString());
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(12) == null) Exsheet_PhieuGiaoNhanHS.GetRow(startRow).CreateCell(12);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(12).SetCellValue(dsh1.SoLuong.ToString());
                                    startRow++;
                                    stt++;
                                }
                                // Attachments continue the same startRow and stt counters, so they
                                // follow the selected items with no gap in rows or numbering.
                                foreach (hs_attachfile hsaf1 in hs_attachfile)
                                {
                                    Exsheet_PhieuGiaoNhanHS.CopyRow(12, startRow);
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow) == null) Exsheet_PhieuGiaoNhanHS.CreateRow(startRow);
                                    XSSFFont fintk = (XSSFFont)workbook.CreateFont();
                                    fintk.FontName = "Times New Roman";
                                    XSSFCellStyle x15k = (XSSFCellStyle)workbook.CreateCellStyle();
                                    x15k.SetFont(fintk);
                                    x15k.VerticalAlignment = VerticalAlignment.Center;
                                    x15k.BorderLeft = BorderStyle.Thin;
                                    x15k.BorderRight = BorderStyle.Thin;
                                    x15k.BorderTop = BorderStyle.Thin;
                                    x15k.BorderBottom = BorderStyle.Thin;
                                    x15k.WrapText = true;
                                    x15k.LeftBorderColor = HSSFColor.Black.Index;
                                    x15k.RightBorderColor = HSSFColor.Black.Index;
                                    x15k.TopBorderColor = HSSFColor.Black.Index;
                                    x15k.BottomBorderColor = HSSFColor.Black.Index;
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(1) == null) Exsheet_PhieuGiaoNhanHS.GetRow(startRow).CreateCell(1);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(1).SetCellValue(stt);
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(2) == null) Exsheet_PhieuGiaoNhanHS.GetRow(startRow).CreateCell(2);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(2).CellStyle = x15k;
                                    // TEN_CT must be non-null for ToString.
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(2).SetCellValue(hsaf1.TEN_CT.ToString());
                                    if (Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(12) == null) Exsheet_PhieuGiaoNhanHS.GetRow(startRow).CreateCell(12);
                                    Exsheet_PhieuGiaoNhanHS.GetRow(startRow).GetCell(12).SetCellValue(1);
                                    startRow++;
                                    stt++;
                                }
                                // Gridlines are switched off for both printing and display, so
                                // only the template's borders and the thin borders of the list
                                // cells remain visible.
                                if (Exsheet_PhieuGiaoNhanHS.IsPrintGridlines)
                                {
                                    Exsheet_PhieuGiaoNhanHS.IsPrintGridlines = false;
                                }
                                if (Exsheet_PhieuGiaoNhanHS.DisplayGridlines)
                                {
                                    Exsheet_PhieuGiaoNhanHS.DisplayGridlines = false;
                                }
                            }

                            // Removes the template at index 0, leaving only the "CreateNewSheet"
                            // copy in the saved workbook.
                            workbook.RemoveSheetAt(0);
                            workbook.Write(dest);
                        }
                    }
                    return fileFullPath;
                }
                return null;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return null;
            }
        }
    }
}
