/*
 * Fills Excel workbooks from an embedded .xlsx template with NPOI and saves them in a per-day
 * folder next to the application. Each of the three methods works the same way. It copies the
 * template into that folder, loads it into memory and reopens the same path for writing. It then
 * adds one copy of the template's first sheet for each list item. Each copy gets the unit's header
 * details from the CommonDVi argument, values from the item, a place-and-date line, the declarant
 * name from the shared ThongTinCongTy state and, if one exists, a barcode picture. Finally the
 * template sheet is removed, the workbook is written back and the path is returned, or null on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.POIFS.FileSystem;
using System.IO;
using NPOI.SS.UserModel;
using System.Windows.Forms;
using sdenum;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Threading;
using System.Globalization;
using static vBHXH.Frm.DangNhap;
using vBHXH.Frm;
namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        #region Export excel v3
        /// <summary>
        /// Builds one sheet per hs_TB3950321_959 item, each copied under the name "TB3590321".
        /// Returns the saved .xlsx path, or null when the template copy is missing, the list is
        /// null or any exception occurs. Cells are filled only when enumTemplate is TB3590321; for
        /// any other template the copies receive only the barcode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_TB3950321_959<T>(string fileOutput, TemplateExcel enumTemplate, List<nhibernateCor.Domain.hs_TB3950321_959> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                // This sets the culture for the whole calling thread, and it stays set after the
                // method returns, so later number and date formatting on that thread follows en-US
                // rules.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // The enum value's description is handed to SaveFileEmbedded as the template name,
                // together with the "vBHXH.Templates." resource prefix.
                string templateFilePath = EnumHelper.GetDescription(enumTemplate);
                // With the dd-MM-yyyy pattern, day 5 of month 3 gives "05-03-" followed by the
                // four-digit year.
                string FolderName = DateTime.Now.ToString("dd-MM-yyyy");
                // Nothing separates "ExcelTemp" from the date, so the folder is named like
                // "ExcelTemp05-03-" plus the year, directly under Application.StartupPath. All
                // exports on one day share this folder, and a second export with the same
                // fileOutput replaces the earlier file when the write stream below is created.
                string PathSave = Application.StartupPath + @"\ExcelTemp" + FolderName + @"\";
                string fileName = PathSave + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                //Save embedded ra ngoài assembly, vì file excel k thể đọc từ embedded
                FormatProcess.SaveFileEmbedded(templateFilePath, fileName, "", "vBHXH.Templates.");
                // The rest depends on SaveFileEmbedded having written the template copy to
                // fileName; if no file is there, the method returns null.
                if (File.Exists(fileName))
                {

                    //Mở file excel
                    using (FileStream fil = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        // The whole template is parsed into memory here, before the write stream
                        // below truncates the same file. This order is what lets the output
                        // overwrite its own template copy.
                        XSSFWorkbook hs = new XSSFWorkbook(fil);
                        if (!Directory.Exists(PathSave)) Directory.CreateDirectory(PathSave);

                        // FileMode.Create empties the file at this point, so any later failure
                        // leaves a truncated file behind.
                        using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        {
                            // The file was already emptied by the Create stream, so a null list
                            // leaves a zero-length file at fileName while the method returns null.
                            if (inputObject == null) return null;
                            foreach (var itemName in inputObject)
                            {

                                // Each iteration copies sheet 0, which stays the unfilled template
                                // because the copies are added after it. That way every item
                                // starts from the same layout.
                                ISheet sheet = hs.GetSheetAt(0).CopySheet("TB3590321", true);
                                if (enumTemplate == TemplateExcel.TB3590321)
                                {
                                    // Row and cell indexes are zero-based, so
                                    // GetRow(12).GetCell(1) is B13 in Excel terms. A missing cell
                                    // is created before it is written, but the row itself must
                                    // already exist in the template, since GetRow returns null for
                                    // an absent row.
                                    if (sheet.GetRow(12).GetCell(1) == null) { sheet.GetRow(12).CreateCell(1); }
                                    // string.Format with "{0}" turns a null property into an empty
                                    // string instead of throwing, and stores every value as text,
                                    // numbers included.
                                    sheet.GetRow(12).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.TenDonVi));
                                    if (sheet.GetRow(12).GetCell(8) == null) { sheet.GetRow(12).CreateCell(8); }
                                    sheet.GetRow(12).GetCell(8).SetCellValue(string.Format("{0}", _commonDvi.MaDonVi));

                                    if (sheet.GetRow(13).GetCell(1) == null) { sheet.GetRow(13).CreateCell(1); }
                                    sheet.GetRow(13).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.DienThoai));

                                    if (sheet.GetRow(13).GetCell(7) == null) { sheet.GetRow(13).CreateCell(7); }
                                    sheet.GetRow(13).GetCell(7).SetCellValue(string.Format("{0}", _commonDvi.Email));

                                    // The SoHS value goes to B3, above the header block.
                                    if (sheet.GetRow(2).GetCell(1) == null) { sheet.GetRow(2).CreateCell(1); }
                                    sheet.GetRow(2).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.SoHS));

                                    if (sheet.GetRow(17).GetCell(12) == null) { sheet.GetRow(17).CreateCell(12); }
                                    // The item's four Loai values go down column M, Excel rows 18
                                    // to 21 (indexes 17 to 20).
                                    sheet.GetRow(17).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai1));

                                    if (sheet.GetRow(18).GetCell(12) == null) { sheet.GetRow(18).CreateCell(12); }
                                    sheet.GetRow(18).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai2));

                                    if (sheet.GetRow(19).GetCell(12) == null) { sheet.GetRow(19).CreateCell(12); }
                                    sheet.GetRow(19).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai3));

                                    if (sheet.GetRow(20).GetCell(12) == null) { sheet.GetRow(20).CreateCell(12); }
                                    sheet.GetRow(20).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai4));

                                    // ThanhPho must be non-null here, because Contains is called
                                    // on it directly.
                                    string ThanhPhoCTy = _commonDvi.ThanhPho;
                                    if (ThanhPhoCTy.Contains("Tỉnh "))
                                    {
                                        // Substring(4) drops the first four characters whenever
                                        // "Tỉnh " appears anywhere in the name, not only at its
                                        // start. For a name that begins with the composed word
                                        // "Tỉnh ", the result still starts with the space that
                                        // followed it.
                                        ThanhPhoCTy = ThanhPhoCTy.Substring(4, ThanhPhoCTy.Length - 4);
                                    }
                                    if (ThanhPhoCTy.Contains("Thành phố "))
                                    {
                                        // The same trimming applies with nine characters for
                                        // "Thành phố ". Both checks run in order, so this one sees
                                        // the output of the previous one.
                                        ThanhPhoCTy = ThanhPhoCTy.Substring(9, ThanhPhoCTy.Length - 9);
                                    }

                                    // This cell is written without a creation check, so B32 must
                                    // exist in the template. The text reads "<place>, Ngày 5 tháng
                                    // 3 năm <year>" with the day and month unpadded and taken from
                                    // the machine clock.
                                    sheet.GetRow(31).GetCell(1).SetCellValue(string.Format("{0}, Ngày {1} tháng {2} năm {3}", ThanhPhoCTy, DateTime.Now.Day,
                                        DateTime.Now.Month, DateTime.Now.Year));

                                    // The declarant name comes from ThongTinCongTy, reached
                                    // through the static import of DangNhap, so it reflects
                                    // whatever that state holds at export time. A null name is
                                    // written as an empty string and lands in J36.
                                    string NguoiKeKhai = (ThongTinCongTy.NguoiKeKhai == null) ? "" : ThongTinCongTy.NguoiKeKhai;
                                    if (sheet.GetRow(35).GetCell(9) == null) { sheet.GetRow(35).CreateCell(9); }
                                    sheet.GetRow(35).GetCell(9).SetCellValue(string.Format("{0}", NguoiKeKhai));

                                }

                                //init anchor fill data for barcode
                                int row1 = 12;
                                int col1 = 4;
                                int row2 = 14;
                                int col2 = 7;

                                // File.Exists is false for a null, empty or missing path, so the
                                // picture is simply skipped and the filled sheet is still kept.
                                if (File.Exists(pathBarcode))
                                {

                                    // Each copied sheet gets its own drawing layer, because
                                    // pictures belong to a sheet's drawing and not to the
                                    // workbook.
                                    IDrawing drawing = sheet.CreateDrawingPatriarch();
                                    // XSSFClientAnchor takes columns before rows (dx1, dy1, dx2,
                                    // dy2, col1, row1, col2, row2). These values therefore place
                                    // the picture from column index 12, row index 4 to column
                                    // index 14, row index 7, that is M5 to O8, shifted 150 units
                                    // into the first cell.
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, row1, col1, row2, col2);
                                    // Move but don't resize
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;

                                    byte[] pictureData = File.ReadAllBytes(pathBarcode);
                                    // The barcode bytes are read and added to the workbook again
                                    // for every item, so N items store N copies of the image. They
                                    // are always registered as JPEG, whatever the file holds.
                                    pictureIdx = hs.AddPicture(pictureData, PictureType.JPEG);

                                    // The returned index ties the drawing to the picture just
                                    // added; the created picture object itself is not used
                                    // further.
                                    IPicture picture = drawing.CreatePicture(anchor, pictureIdx);
                                }



                            }
                            // Removing the template only after the loop keeps index 0 valid for
                            // every copy, and afterwards the workbook holds only the filled
                            // sheets. With an empty list nothing is copied and only the template
                            // is removed before writing.
                            hs.RemoveSheetAt(0);
                            // The workbook is written into the stream opened over fileName, and
                            // the using blocks close both streams as they exit.
                            hs.Write(stream);
                        }
                    }
                    // The full path of the saved file is returned, including the daily folder and
                    // the .xlsx extension added above.
                    return (fileName);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any failure, including I/O errors and rows missing from the template, is
                // reported through ShowException and turned into a null result, so callers check
                // for null instead of catching.
                FormatProcess.ShowException(ex);
                return null;
            }

        }
        /// <summary>
        /// Works like Write_XLSX_ListToGrid_TB3950321_959, except that each copied sheet is named
        /// from the item's Loai1 value, so the sheet tabs tell the items apart. The same cells are
        /// filled and the same barcode anchor is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_TB3950321_959_Xuat<T>(nhibernateCor.Domain.hs_TB3950321_959 TB3950321, string fileOutput, TemplateExcel enumTemplate, List<nhibernateCor.Domain.hs_TB3950321_959> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                string templateFilePath = EnumHelper.GetDescription(enumTemplate);
                string FolderName = DateTime.Now.ToString("dd-MM-yyyy");
                string PathSave = Application.StartupPath + @"\ExcelTemp" + FolderName + @"\";
                // The file name and daily folder are built exactly as in the first method, so
                // exports from either method with the same fileOutput on the same day share one
                // path.
                string fileName = PathSave + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                //Save embedded ra ngoài assembly, vì file excel k thể đọc từ embedded
                FormatProcess.SaveFileEmbedded(templateFilePath, fileName, "", "vBHXH.Templates.");
                if (File.Exists(fileName))
                {

                    //Mở file excel
                    using (FileStream fil = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        XSSFWorkbook hs = new XSSFWorkbook(fil);
                        if (!Directory.Exists(PathSave)) Directory.CreateDirectory(PathSave);

                        using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        {
                            // Here too, the file has already been emptied by the Create stream
                            // when a null list causes the early return.
                            if (inputObject == null) return null;
                            foreach (var itemName in inputObject)
                            {

                                // Loai1 also fills M18 below, so the tab name and that cell show
                                // the same value.
                                ISheet sheet = hs.GetSheetAt(0).CopySheet(itemName.Loai1, true);
                                if (enumTemplate == TemplateExcel.TB3590321)
                                {
                                    if (sheet.GetRow(12).GetCell(1) == null) { sheet.GetRow(12).CreateCell(1); }
                                    sheet.GetRow(12).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.TenDonVi));
                                    if (sheet.GetRow(12).GetCell(8) == null) { sheet.GetRow(12).CreateCell(8); }
                                    sheet.GetRow(12).GetCell(8).SetCellValue(string.Format("{0}", _commonDvi.MaDonVi));

                                    if (sheet.GetRow(13).GetCell(1) == null) { sheet.GetRow(13).CreateCell(1); }
                                    sheet.GetRow(13).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.DienThoai));

                                    if (sheet.GetRow(13).GetCell(7) == null) { sheet.GetRow(13).CreateCell(7); }
                                    sheet.GetRow(13).GetCell(7).SetCellValue(string.Format("{0}", _commonDvi.Email));

                                    if (sheet.GetRow(2).GetCell(1) == null) { sheet.GetRow(2).CreateCell(1); }
                                    sheet.GetRow(2).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.SoHS));

                                    if (sheet.GetRow(17).GetCell(12) == null) { sheet.GetRow(17).CreateCell(12); }
                                    sheet.GetRow(17).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai1));

                                    if (sheet.GetRow(18).GetCell(12) == null) { sheet.GetRow(18).CreateCell(12); }
                                    sheet.GetRow(18).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai2));

                                    if (sheet.GetRow(19).GetCell(12) == null) { sheet.GetRow(19).CreateCell(12); }
                                    sheet.GetRow(19).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai3));

                                    if (sheet.GetRow(20).GetCell(12) == null) { sheet.GetRow(20).CreateCell(12); }
                                    sheet.GetRow(20).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai4));

                                    string ThanhPhoCTy = _commonDvi.ThanhPho;
                                    // The prefix trimming matches the first method, with the same
                                    // four- and nine-character cuts.
                                    if (ThanhPhoCTy.Contains("Tỉnh "))
                                    {
                                        ThanhPhoCTy = ThanhPhoCTy.Substring(4, ThanhPhoCTy.Length - 4);
                                    }
                                    if (ThanhPhoCTy.Contains("Thành phố "))
                                    {
                                        ThanhPhoCTy = ThanhPhoCTy.Substring(9, ThanhPhoCTy.Length - 9);
                                    }
                                    if (sheet.GetRow(35).GetCell(9) == null) { sheet.GetRow(35).CreateCell(9); }
                                    sheet.GetRow(31).GetCell(1).SetCellValue(string.Format("{0}, Ngày {1} tháng {2} năm {3}", ThanhPhoCTy, DateTime.Now.Day,
                                        DateTime.Now.Month, DateTime.Now.Year));

                                    // The null handling for the declarant matches the first
                                    // method; the name goes to J36.
                                    string NguoiKeKhai = (ThongTinCongTy.NguoiKeKhai == null) ? "" : ThongTinCongTy.NguoiKeKhai;
                                    if (sheet.GetRow(35).GetCell(9) == null) { sheet.GetRow(35).CreateCell(9); }
                                    sheet.GetRow(35).GetCell(9).SetCellValue(string.Format("{0}", NguoiKeKhai));

                                }

                                //init anchor fill data for barcode
                                int row1 = 12;
                                int col1 = 4;
                                int row2 = 14;
                                int col2 = 7;

                                // The barcode is skipped when the path does not exist, and the
                                // sheet keeps its filled cells.
                                if (File.Exists(pathBarcode))
                                {

                                    IDrawing drawing = sheet.CreateDrawingPatriarch();
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, row1, col1, row2, col2);
                                    // Move but don't resize
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;

                                    byte[] pictureData = File.ReadAllBytes(pathBarcode);
                                    // As before, every item adds its own JPEG copy of the barcode
                                    // to the workbook.
                                    pictureIdx = hs.AddPicture(pictureData, PictureType.JPEG);

                                    IPicture picture = drawing.CreatePicture(anchor, pictureIdx);
                                }



                            }
                            // The template is removed only after every item has been copied from
                            // it.
                            hs.RemoveSheetAt(0);
                            hs.Write(stream);
                        }
                    }
                    return (fileName);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and returned as null, as in the first method.
                FormatProcess.ShowException(ex);
                return null;
            }

        }
        /// <summary>
        /// Fills the TB3590301 layout from hs_PhieuGiaoNhan_959 items, copying each under the name
        /// "TB3590301". The header details sit one row higher than in the TB3590321 layout, with
        /// the unit code and email both in column J. The Loai cells, place-and-date line, declarant
        /// cell and barcode position are the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_TB3950301_959<T>(string fileOutput, TemplateExcel enumTemplate, List<nhibernateCor.Domain.hs_PhieuGiaoNhan_959> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                string templateFilePath = EnumHelper.GetDescription(enumTemplate);
                string FolderName = DateTime.Now.ToString("dd-MM-yyyy");
                string PathSave = Application.StartupPath + @"\ExcelTemp" + FolderName + @"\";
                string fileName = PathSave + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                //Save embedded ra ngoài assembly, vì file excel k thể đọc từ embedded
                FormatProcess.SaveFileEmbedded(templateFilePath, fileName, "", "vBHXH.Templates.");
                if (File.Exists(fileName))
                {

                    //Mở file excel
                    using (FileStream fil = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        XSSFWorkbook hs = new XSSFWorkbook(fil);
                        if (!Directory.Exists(PathSave)) Directory.CreateDirectory(PathSave);

                        using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        {
                            if (inputObject == null) return null;
                            foreach (var itemName in inputObject)
                            {

                                ISheet sheet = hs.GetSheetAt(0).CopySheet("TB3590301", true);
                                // Cells are filled only when enumTemplate is TB3590301; with any
                                // other template the copies carry only the barcode.
                                if (enumTemplate == TemplateExcel.TB3590301)
                                {
                                    // Index 11 is Excel row 12, so the unit name lands in B12 and
                                    // the code in J12.
                                    if (sheet.GetRow(11).GetCell(1) == null) { sheet.GetRow(11).CreateCell(1); }
                                    sheet.GetRow(11).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.TenDonVi));
                                    if (sheet.GetRow(11).GetCell(9) == null) { sheet.GetRow(11).CreateCell(9); }
                                    sheet.GetRow(11).GetCell(9).SetCellValue(string.Format("{0}", _commonDvi.MaDonVi));

                                    if (sheet.GetRow(12).GetCell(1) == null) { sheet.GetRow(12).CreateCell(1); }
                                    sheet.GetRow(12).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.DienThoai));

                                    // The email shares column J with the unit code, one row lower
                                    // at J13, unlike the TB3590321 layout where it sits in column
                                    // H.
                                    if (sheet.GetRow(12).GetCell(9) == null) { sheet.GetRow(12).CreateCell(9); }
                                    sheet.GetRow(12).GetCell(9).SetCellValue(string.Format("{0}", _commonDvi.Email));

                                    if (sheet.GetRow(2).GetCell(1) == null) { sheet.GetRow(2).CreateCell(1); }
                                    sheet.GetRow(2).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.SoHS));

                                    // The Loai values use the same M18 to M21 cells as the
                                    // TB3590321 layout.
                                    if (sheet.GetRow(17).GetCell(12) == null) { sheet.GetRow(17).CreateCell(12); }
                                    sheet.GetRow(17).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai1));

                                    if (sheet.GetRow(18).GetCell(12) == null) { sheet.GetRow(18).CreateCell(12); }
                                    sheet.GetRow(18).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai2));

                                    if (sheet.GetRow(19).GetCell(12) == null) { sheet.GetRow(19).CreateCell(12); }
                                    sheet.GetRow(19).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai3));

                                    if (sheet.GetRow(20).GetCell(12) == null) { sheet.GetRow(20).CreateCell(12); }
                                    sheet.GetRow(20).GetCell(12).SetCellValue(string.Format("{0}", itemName.Loai4));

                                    string ThanhPhoCTy = _commonDvi.ThanhPho;
                                    if (ThanhPhoCTy.Contains("Tỉnh "))
                                    {
                                        ThanhPhoCTy = ThanhPhoCTy.Substring(4, ThanhPhoCTy.Length - 4);
                                    }
                                    if (ThanhPhoCTy.Contains("Thành phố "))
                                    {
                                        ThanhPhoCTy = ThanhPhoCTy.Substring(9, ThanhPhoCTy.Length - 9);
                                    }

                                    // B32 again must exist in the template, because no creation
                                    // check guards this write.
                                    sheet.GetRow(31).GetCell(1).SetCellValue(string.Format("{0}, Ngày {1} tháng {2} năm {3}", ThanhPhoCTy, DateTime.Now.Day,
                                        DateTime.Now.Month, DateTime.Now.Year));

                                    // The declarant name comes from the same shared ThongTinCongTy
                                    // state, with null written as an empty string.
                                    string NguoiKeKhai = (ThongTinCongTy.NguoiKeKhai == null) ? "" : ThongTinCongTy.NguoiKeKhai;
                                    if (sheet.GetRow(35).GetCell(9) == null) { sheet.GetRow(35).CreateCell(9); }
                                    sheet.GetRow(35).GetCell(9).SetCellValue(string.Format("{0}", NguoiKeKhai));

                                }

                                //init anchor fill data for barcode
                                int row1 = 12;
                                int col1 = 4;
                                int row2 = 14;
                                int col2 = 7;

                                if (File.Exists(pathBarcode))
                                {

                                    IDrawing drawing = sheet.CreateDrawingPatriarch();
                                    // The barcode anchor uses the same columns-before-rows order,
                                    // so the picture again covers M5 to O8.
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, row1, col1, row2, col2);
                                    // Move but don't resize
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;

                                    byte[] pictureData = File.ReadAllBytes(pathBarcode);
                                    pictureIdx = hs.AddPicture(pictureData, PictureType.JPEG);

                                    IPicture picture = drawing.CreatePicture(anchor, pictureIdx);
                                }



                            }
                            // Sheet 0 is the template throughout the loop and is dropped only now.
                            hs.RemoveSheetAt(0);
                            hs.Write(stream);
                        }
                    }
                    // The path is returned only after both streams have closed and the workbook is
                    // fully written.
                    return (fileName);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any exception yields a null result after being displayed.
                FormatProcess.ShowException(ex);
                return null;
            }

        }
        #endregion
    }
}
