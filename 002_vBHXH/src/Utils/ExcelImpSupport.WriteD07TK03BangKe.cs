/*
 * Builds filled-in .xlsx reports from embedded templates: a D07TS list on one sheet, one TK03TS
 * sheet per object, and a BangKe list with header data. All three methods take the same path. They
 * copy the embedded template into a timestamped folder under the startup path, load it into an
 * XSSFWorkbook and reopen the same path for writing. They then copy the template sheet, fill fixed
 * header cells, an optional JPEG barcode and detail cells read by property name through
 * ReflectPropertyValue, and finally drop the template sheet and save over the file. Each returns
 * the saved path, or null when the template copy is absent, the list is null, or an exception is
 * caught and shown.
 */
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using NPOI.XSSF.UserModel;
using sdenum;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        #region XuatBaoCaoTuMayChu_20230327

        /// <summary>
        /// - Ghi danh sách D07TS vào file Excel từ file mẫu
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileOutput"></param>
        /// <param name="enumTemplate"></param>
        /// <param name="inputObject"></param>
        /// <param name="input"></param>
        /// <param name="startRowDetail"></param>
        /// <param name="_commonDvi"></param>
        /// <param name="pathBarcode"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D07_TS<T>(
            string fileOutput,
            TemplateExcel enumTemplate,
            List<hs_D07TS_dt> inputObject,
            List<DictonaryWriteExcel> input,
            int startRowDetail,
            CommonDVi _commonDvi,
            string pathBarcode,
            string thang,
            string nam)
        {
            try
            {
                // Setting vi-VN on the calling thread affects how ToString formats the reflected
                // values written below, and it stays set on that thread after the method returns.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");

                //Lấy file mẫu trong hệ thống
                string embeddedFile = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);

                //Chuẩn bị thư mục để ghi file output
                string sF = DateTime.Now.ToString("ddMMyyyyHHmmss");
                // The timestamp gives each export its own folder, so repeated exports with the
                // same fileOutput do not overwrite each other. For example, an export at 14:05:09
                // on the 27th of March produces a folder named 27032023140509, so the file lands
                // at StartupPath\excelOutput\27032023140509\fileOutput.xlsx.
                string directory = Application.StartupPath + "\\excelOutput\\" + sF + "\\";//application + xlsx folder
                string filePath = directory + fileOutput + ".xlsx";

                //Lưu ý: bắt buộc phải khởi tạo folder nếu không sẽ lỗi: Could not find a part of the path
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }

                //Lưu file mẫu trong hệ thống vào excelOutput và đổi tên file = fileOutput
                FormatProcess.SaveFileEmbedded(embeddedFile, filePath, "", "hcm03");

                //Đọc file mẫu để ghi giá trị vào sheet 1
                if (File.Exists(filePath))
                {
                    // The whole template is parsed into memory here, before the same path is
                    // reopened with FileMode.Create, because Create truncates the file.
                    using (FileStream fs2 = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {


                        XSSFWorkbook hssfwb2;
                        hssfwb2 = new XSSFWorkbook(fs2);

                        if (!Directory.Exists(directory))
                            Directory.CreateDirectory(directory);
                        // From here the file on disk is empty until hssfwb2.Write runs, and all
                        // edits happen on the in-memory workbook.
                        using (FileStream stream = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                            int extraItemRow = 0;
                            #region Check input Files
                            // A null list returns null from inside both using blocks, so nothing
                            // is written to the truncated output stream.
                            if (inputObject == null)
                            {
                                return null;
                            }

                            #endregion
                            //Tạo mới và sao chép sheet mẫu
                            ISheet sheet1 = hssfwb2.GetSheetAt(0).CopySheet("1", true);

                            // Header cells are addressed zero-based, so GetRow(3) is spreadsheet
                            // row 4. These rows and cells are fetched without null checks, so the
                            // template must already contain them; otherwise the
                            // NullReferenceException ends in the catch block and the method
                            // returns null.
                            if (enumTemplate == TemplateExcel.D07TS)
                            {
                                sheet1.GetRow(3).GetCell(0).SetCellValue(string.Format("Mã đơn vị: {0}", _commonDvi.MaDonVi));
                                sheet1.GetRow(3).GetCell(4).SetCellValue(string.Format("Tên đơn vị: {0}", _commonDvi.TenDonVi));
                                sheet1.GetRow(4).GetCell(0).SetCellValue(string.Format("Địa chỉ: {0}", _commonDvi.DiaChi));
                                // The thang argument is printed as the quarter number, as in "Quý
                                // 2 Năm …".
                                sheet1.GetRow(2).GetCell(5).SetCellValue(string.Format("Quý {0} Năm {1}", thang, nam));

                                // A missing signer name becomes an empty cell rather than an
                                // exception.
                                string nkt = vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKyToKhai == null ? "" : vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKyToKhai;
                                sheet1.GetRow(34).GetCell(7).SetCellValue(string.Format($"{(nkt)}"));

                                string nkkt = vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai == null ? "" : vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                                sheet1.GetRow(34).GetCell(1).SetCellValue(string.Format($"{(nkkt)}"));

                                string celestionsk = _commonDvi.ThanhPho;

                                // Substring(4) assumes the word "Ngày" sits at the very start of
                                // ThanhPho, so its four characters are cut off and only the place
                                // name remains. A null ThanhPho throws here and is handled by the
                                // catch block.
                                if (celestionsk.Contains("Ngày"))
                                {
                                    celestionsk = celestionsk.Substring(4, celestionsk.Length - 4);
                                }

                                else if (celestionsk.Contains("υ"))
                                {
                                    // This branch is tested only when "Ngày" is absent, and it
                                    // cuts exactly eight leading characters.
                                    celestionsk = celestionsk.Substring(8, celestionsk.Length - 8);
                                }

                                // Day and month are written without zero padding, so the fifth day
                                // appears as "ngày 5".
                                sheet1.GetRow(30).GetCell(7).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}",
                                    celestionsk, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));

                                var _firstCol = 7;
                                var _firstRow = 6;
                                var _lastCol = 12;
                                var _lastRow = 8;
                                if (File.Exists(pathBarcode))
                                {
                                    // The anchor spans columns 7–12 and rows 6–8, with a 150-unit
                                    // horizontal offset inside the first cell. MoveDontResize lets
                                    // the image move with inserted rows while keeping its size.
                                    var anchor = new XSSFClientAnchor(150, 0, 0, 0, _firstCol, _firstRow, _lastCol, _lastRow);

                                    IDrawing patriarch = sheet1.CreateDrawingPatriarch();
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx;
                                    byte[] bytes = File.ReadAllBytes(pathBarcode);
                                    // The bytes are registered as JPEG whatever the file holds.
                                    // When pathBarcode does not exist, the barcode is silently
                                    // skipped.
                                    pictureIdx = hssfwb2.AddPicture(bytes, PictureType.JPEG);
                                    IPicture pict = patriarch.CreatePicture(anchor, pictureIdx);
                                }
                            }

                            //Tự insert thêm các row vào nếu List > 18 

                            if (inputObject.Count > 18)
                            {
                                // Lists of up to 18 items skip this step. Each extra item copies
                                // the row above into the next row and then recreates that row.
                                // With 20 items, x = 18 gives CopyRow(12, 13) and x = 19 gives
                                // CopyRow(13, 14).
                                for (int x = 18; x < inputObject.Count; x++)
                                {
                                    sheet1.CopyRow(x - 6, x - 5);
                                    sheet1.CreateRow(x - 5);
                                }
                            }
                            // extraItemRow is 0, so this converts the 1-based startRowDetail to
                            // NPOI's zero-based index. For example, a startRowDetail of 13 writes
                            // the first item on index 12.
                            int row = startRowDetail + extraItemRow - 1;

                            foreach (hs_D07TS_dt item in inputObject)
                            {
                                foreach (var itemInput in input)
                                {
                                    int cell = (int)itemInput.cell;
                                    string name = itemInput.name;
                                    // Each DictonaryWriteExcel entry maps one property name to one
                                    // column. Every item is written on its own row, using the same
                                    // column mapping for all items.
                                    object createRowDataValue = ReflectPropertyValue(item, name);

                                    if (sheet1.GetRow(row) == null)
                                        sheet1.CreateRow(row);

                                    // Cells already present in the template keep their template
                                    // style. Only newly created cells get this fresh bordered,
                                    // wrapped style. Because a new style object is created for
                                    // each such cell, the workbook's style count grows with the
                                    // number of created cells.
                                    if (sheet1.GetRow(row).GetCell(cell) == null)
                                    {
                                        sheet1.GetRow(row).CreateCell(cell);

                                        //Them Do BorderTop, right, left

                                        ICellStyle cs = hssfwb2.CreateCellStyle();
                                        sheet1.GetRow(row).GetCell(cell).CellStyle = cs;
                                        cs.VerticalAlignment = VerticalAlignment.Center;
                                        cs.WrapText = true;
                                        cs.BorderLeft = BorderStyle.Thin;
                                        cs.BorderRight = BorderStyle.Thin;
                                        cs.BorderTop = BorderStyle.Dotted;
                                        cs.Alignment = HorizontalAlignment.Left;
                                        cs.LeftBorderColor = HSSFColor.Black.Index;
                                        cs.RightBorderColor = HSSFColor.Black.Index;
                                    }
                                    // A null property value is written as an empty string. All
                                    // values are stored as text, including numbers.
                                    sheet1.GetRow(row).GetCell(cell).SetCellValue(createRowDataValue != null ? createRowDataValue.ToString() : "");
                                }
                                row++;
                            }

                            #region Tạo thêm column stt

                            //Tạo thêm cột stt
                            for (int row1 = 1; row1 <= inputObject.Count; row1++)
                            {
                                // startRowDetail + row1 - 2 addresses the same rows the detail
                                // loop filled (row1 = 1 gives startRowDetail - 1), and the
                                // sequence number is written as a numeric value into column 0.
                                if (sheet1.GetRow(startRowDetail + row1 - 2).GetCell(0) == null)
                                    sheet1.GetRow(startRowDetail + row1 - 2).CreateCell(0);

                                sheet1.GetRow(startRowDetail + row1 - 2).GetCell(0).SetCellValue((double)(row1));
                            }
                            #endregion

                            //Bỏ các gridlines
                            if (sheet1.IsPrintGridlines)
                            {
                                // Gridlines are turned off both for printing and for on-screen
                                // display, so only the cell borders show.
                                sheet1.IsPrintGridlines = false;
                            }

                            if (sheet1.DisplayGridlines)
                            {
                                sheet1.DisplayGridlines = false;
                            }
                            //Ẩn cột J K L
                            sheet1.SetColumnHidden(9, true);
                            // Columns 9–11 are zero-based, matching spreadsheet columns J, K and
                            // L.
                            sheet1.SetColumnHidden(10, true);
                            sheet1.SetColumnHidden(11, true);

                            //Xóa Sheet mẫu
                            hssfwb2.RemoveSheetAt(0);

                            // The template sheet at index 0 was removed just before this call, so
                            // the copy named "1" becomes the only sheet that is saved.
                            hssfwb2.Write(stream);
                        }
                    }
                    // The path is returned only after both streams have been disposed, so the file
                    // is complete when the caller opens it.
                    return filePath;
                }
                return null;
            }
            catch (Exception e)
            {
                // Every exception, including missing template cells, I/O errors and null header
                // data, is reported through FormatProcess.ShowException and turned into a null
                // result instead of being rethrown.
                FormatProcess.ShowException(e);
                return null;
            }
        }

        #endregion


        /// <summary>
        /// Tiếp nhận nguyên list object để write vào Excel, mỗi object ghi vào một sheet riêng
        /// Tuy nhiên: Output phải được cấu trúc đúng chuẩn, map đúng 1 sheet là 1 object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileOutput"></param>
        /// <param name="enumTemplate"></param>
        /// <param name="inputObject"></param>
        /// <param name="input"></param>
        /// <param name="nameSheet"></param>
        /// <param name="propertiesList"></param>
        /// <param name="inputDetail"></param>
        /// <param name="startRowDetail"></param>
        /// <param name="_commonDvi"></param>
        /// <param name="pathBarcode"></param>
        /// <returns>trả ra đường dẫn path lưu file</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_TK03TS<T>(
            string fileOutput,
            TemplateExcel enumTemplate,
            List<T> inputObject,
            List<DictonaryWriteExcel> input,
            string nameSheet,
            string propertiesList,
            List<DictonaryWriteExcel> inputDetail,
            int startRowDetail,
            CommonDVi _commonDvi,
            string pathBarcode
            )
        {
            // Same export path as Write_XLSX_ListToSheet_D07_TS, but each object in the list gets
            // its own copy of the template sheet.
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");

                //Lấy file mẫu trong hệ thống
                string embeddedFile = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);

                //Chuẩn bị thư mục để ghi file output
                string sF = DateTime.Now.ToString("ddMMyyyyHHmmss");
                string directory = Application.StartupPath + "\\excelOutput\\" + sF + "\\";//application + xlsx folder
                string filePath = directory + fileOutput + ".xlsx";

                //Lưu ý: bắt buộc phải khởi tạo folder nếu không sẽ lỗi: Could not find a part of the path
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }

                //Lưu file mẫu trong hệ thống vào excelOutput và đổi tên file = fileOutput
                FormatProcess.SaveFileEmbedded(embeddedFile, filePath, "", "hcm03");

                //Đọc file mẫu để ghi giá trị vào sheet 1
                if (File.Exists(filePath))
                {
                    // As in the other methods, the workbook must be fully loaded before the
                    // FileMode.Create stream below truncates the same file.
                    using (FileStream fs2 = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {


                        XSSFWorkbook hssfwb2;
                        hssfwb2 = new XSSFWorkbook(fs2);

                        if (!Directory.Exists(directory))
                            Directory.CreateDirectory(directory);
                        using (FileStream stream = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                                #region Check input Files
                                // With a null list the method returns null before any sheet is
                                // created.
                                if (inputObject == null)
                                {
                                    return null;
                                }

                                #endregion
                                //Tạo mới và sao chép sheet mẫu cho từng object
                                int idExcel = 1;

                                //calculate sheet1 name

                                foreach (T item in inputObject)
                                {
                                    string check = string.Empty;
                                    // nameSheet is a property name, and its value becomes part of
                                    // the sheet name. When that value is null, check stays empty,
                                    // so only the numeric prefix tells the sheets apart.
                                    object valuee = ReflectPropertyValue(item, nameSheet);
                                    if (valuee == null)
                                    {
                                        valuee = "";
                                    }
                                    else
                                    {
                                        string a = valuee.ToString();
                                        // Double quotes, spaces and single quotes are stripped
                                        // from the value. For example, a value of "AB 12" becomes
                                        // AB12.
                                        char[] Listc = new char[] { '"', ' ', '\'' };

                                        for (int i = 0; i < Listc.Length; i++)
                                        {
                                            if (a.Contains(Listc[i].ToString()))
                                            {
                                                a = a.Replace(Listc[i].ToString(), "");
                                            }
                                        }
                                        check = a;
                                    }
                                    // The running idExcel prefix keeps sheet names distinct even
                                    // when two objects share the same nameSheet value. The first
                                    // object with value AB12 yields the sheet name "1- sheetName
                                    // AB12".
                                    ISheet sheet1 = hssfwb2.GetSheetAt(0).CopySheet(idExcel.ToString() + "- sheetName " + check, true);

                                    // Only the TK03TS959 template gets these fixed header cells,
                                    // the barcode and the LaoDongNu tick. The mapped fields below
                                    // are written for every template.
                                    if (enumTemplate == TemplateExcel.TK03TS959)
                                    {
                                        if (sheet1.GetRow(0) == null)
                                            sheet1.CreateRow(0);

                                        if (sheet1.GetRow(0).GetCell(3) == null)
                                            sheet1.GetRow(0).CreateCell(3);

                                        // Row 0, column 3 is created if the template lacks it. The
                                        // cells written just after it are fetched without checks
                                        // and must exist in the template.
                                        sheet1.GetRow(0).GetCell(3).SetCellValue(string.Format("Tên đơn vị: {0}", _commonDvi.TenDonVi));
                                        sheet1.GetRow(8).GetCell(10).SetCellValue(string.Format("Cơ quan bảo hiểm: {0}", _commonDvi.CoQuanQuanLy));

                                        // Here "Ngày" and a second marker are removed wherever
                                        // they appear, not only as a prefix, and leading spaces
                                        // are then trimmed.
                                        sheet1.GetRow(47).GetCell(23).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}",
                                            _commonDvi.ThanhPho.Replace("Ngày", "").Replace("υα","").TrimStart(' '),
                                            DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));

                                        // NguoiKy is passed as an argument, so braces in the name
                                        // are written as they are.
                                        sheet1.GetRow(55).GetCell(25).SetCellValue(string.Format("{0}", _commonDvi.NguoiKy));

                                        var _firstCol = 17;
                                        var _firstRow = 0;
                                        var _lastCol = 26;
                                        var _lastRow = 1;

                                        if (File.Exists(pathBarcode))
                                        {
                                            // This anchor sits at the top right, spanning columns
                                            // 17–26 across rows 0–1, and is applied once per
                                            // generated sheet.
                                            var anchor = new XSSFClientAnchor(150, 0, 0, 0, _firstCol, _firstRow, _lastCol, _lastRow);

                                            IDrawing patriarch = sheet1.CreateDrawingPatriarch();
                                            anchor.AnchorType = AnchorType.MoveDontResize;

                                            int pictureIdx;
                                            byte[] bytes = File.ReadAllBytes(pathBarcode);
                                            pictureIdx = hssfwb2.AddPicture(bytes, PictureType.JPEG);
                                            IPicture pict = patriarch.CreatePicture(anchor, pictureIdx);
                                        }

                                        //Nếu LaoDongNu = "0" ==> Tick dấu V vào ô thứ nhất
                                        //Nếu LaoDongNu = "1" ==> Tick dấu V vào ô thứ hai
                                        object value = ReflectPropertyValue(item, "LaoDongNu");
                                    // A null LaoDongNu is replaced with an empty string so that
                                    // the Equals calls below cannot throw.
                                    if (value == null)
                                    {
                                        value = "";
                                    }
                                    // Equals is dispatched on the value's runtime type, so only a
                                    // string "0" or "1" matches. A boxed number 0 or 1 leaves both
                                    // boxes unticked, as does any other value.
                                    if (value.Equals("0"))
                                    {
                                        // Row 35, column 17 is the first box and column 25 the
                                        // second. At most one box is ticked, because "0" and "1"
                                        // are exclusive.
                                        sheet1.GetRow(35).GetCell(17).SetCellValue(("V"));
                                    }
                                    if (value.Equals("1"))
                                    {
                                        sheet1.GetRow(35).GetCell(25).SetCellValue(("V"));

                                    }




                                }

                                    // Unlike the list methods, each mapping entry here carries its
                                    // own row, so one object fills scattered cells of a single
                                    // form sheet.
                                    foreach (var itemInput in input)
                                    {
                                        int cell = (int)itemInput.cell;
                                        int row = itemInput.row;
                                        // Mapping rows are 1-based and converted to zero-based, so
                                        // row 10 writes to index 9. A row of 0 is left as is and
                                        // targets the first row.
                                        if (row > 0) //NPOI bắt đầu dòng ở zero
                                            row -= 1;
                                        string name = itemInput.name;

                                        object createRowDataValue = ReflectPropertyValue(item, name);

                                        if (sheet1.GetRow(row) == null)
                                            sheet1.CreateRow(row);

                                        if (sheet1.GetRow(row).GetCell(cell) == null)
                                            sheet1.GetRow(row).CreateCell(cell);


                                        // Cells created here get no explicit style, and values are
                                        // written as text, with null as an empty string.
                                        sheet1.GetRow(row).GetCell(cell).SetCellValue(createRowDataValue != null ? createRowDataValue.ToString() : "");
                                    }

                                // The counter advances once per object, so sheet prefixes run 1,
                                // 2, 3 in list order.
                                idExcel++;

                                }

                                //Xóa Sheet mẫu
                                hssfwb2.RemoveSheetAt(0);
                                // After the template is removed, the generated sheets keep list
                                // order. An empty list creates no copies, so the workbook is saved
                                // without the template sheet.
                                hssfwb2.Write(stream);
                            }
                    }
                    // The path is returned after both streams have closed.
                    return filePath;
                }
                return null;
            }
            catch (Exception e)
            {
                // All failures are shown to the user and reported to the caller as null.
                FormatProcess.ShowException(e);
                return null;
            }
        }

        /// <summary>
        ///  Ghi bảng kê hồ sơ vào file Excel từ file mẫu
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileOutput"></param>
        /// <param name="enumTemplate"></param>
        /// <param name="bangke"></param>
        /// <param name="inputObject"></param>
        /// <param name="input"></param>
        /// <param name="startRowDetail"></param>
        /// <param name="_commonDvi"></param>
        /// <param name="pathBarcode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_BangKe<T>(string fileOutput,
       TemplateExcel enumTemplate,
       hs_BangKe_959_ms bangke,
       List<hs_BangKe_959_dt> inputObject,
       List<DictonaryWriteExcel> input,
       int startRowDetail,
       CommonDVi _commonDvi,
       string pathBarcode)
        {
            // Same export path as the D07TS method, with extra header fields taken from the bangke
            // object and a sequence number that counts only rows whose column 1 is filled.
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");

                //Lấy file mẫu trong hệ thống
                string embeddedFile = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);

                //Chuẩn bị thư mục để ghi file output
                string sF = DateTime.Now.ToString("ddMMyyyyHHmmss");
                string directory = Application.StartupPath + "\\excelOutput\\" + sF + "\\";//application + xlsx folder
                string filePath = directory + fileOutput + ".xlsx";

                //Lưu ý: bắt buộc phải khởi tạo folder nếu không sẽ lỗi: Could not find a part of the path
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }

                //Lưu file mẫu trong hệ thống vào excelOutput và đổi tên file = fileOutput
                FormatProcess.SaveFileEmbedded(embeddedFile, filePath, "", "hcm03");

                //Đọc file mẫu để ghi giá trị vào sheet 1
                if (File.Exists(filePath))
                {
                    using (FileStream fs2 = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {


                        XSSFWorkbook hssfwb2;
                        hssfwb2 = new XSSFWorkbook(fs2);

                        if (!Directory.Exists(directory))
                            Directory.CreateDirectory(directory);
                        using (FileStream stream = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                            #region Check input Files
                            int extraItemRow = 0;

                            // A null detail list returns null. A null bangke is not checked here
                            // and fails later inside the catch-protected block.
                            if (inputObject == null)
                            {
                                return null;
                            }

                            #endregion
                            // The single copy named "1" receives both the header and all detail
                            // rows.
                            ISheet sheet1 = hssfwb2.GetSheetAt(0).CopySheet("1", true);

                            // Unlike the D07TS header, each BangKe header cell is created when
                            // missing, so templates lacking these rows still work.
                            if (enumTemplate == TemplateExcel.BangKe)
                            {
                                if (sheet1.GetRow(30) == null)
                                    sheet1.CreateRow(30);

                                if (sheet1.GetRow(30).GetCell(6) == null)
                                    sheet1.GetRow(30).CreateCell(6);

                                // Day.ToString("0") gives the same unpadded day as the default
                                // formatting. ThanhPho has "Ngày" and the second marker removed
                                // before leading spaces are trimmed.
                                sheet1.GetRow(30).GetCell(6).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}",
                                    _commonDvi.ThanhPho.Replace("Ngày", "").Replace("υα","").TrimStart(' '),
                                    DateTime.Now.Day.ToString("0"), DateTime.Now.Month, DateTime.Now.Year));

                                if (sheet1.GetRow(35) == null)
                                    sheet1.CreateRow(35);

                                if (sheet1.GetRow(35).GetCell(6) == null)
                                    sheet1.GetRow(35).CreateCell(6);

                                // NguoiKy is passed directly as the cell value, so its text is
                                // stored unchanged.
                                sheet1.GetRow(35).GetCell(6).SetCellValue(_commonDvi.NguoiKy);


                                if (sheet1.GetRow(6) == null)
                                    sheet1.CreateRow(6);

                                if (sheet1.GetRow(6).GetCell(2) == null)
                                    sheet1.GetRow(6).CreateCell(2);

                                // NoiDung and KemTheo from the header object fill column 2 of rows
                                // 6 and 8.
                                sheet1.GetRow(6).GetCell(2).SetCellValue(bangke.NoiDung);

                                if (sheet1.GetRow(8) == null)
                                    sheet1.CreateRow(8);

                                if (sheet1.GetRow(8).GetCell(2) == null)
                                    sheet1.GetRow(8).CreateCell(2);

                                sheet1.GetRow(8).GetCell(2).SetCellValue(bangke.KemTheo);

                                var _firstCol = 6;
                                var _firstRow = 2;
                                var _lastCol = 8;
                                var _lastRow = 5;
                                if (File.Exists(pathBarcode))
                                {
                                    // The barcode spans columns 6–8 and rows 2–5, and it is added
                                    // only when the file at pathBarcode exists.
                                    var anchor = new XSSFClientAnchor(150, 0, 0, 0, _firstCol, _firstRow, _lastCol, _lastRow);
                                    IDrawing patriarch = sheet1.CreateDrawingPatriarch();
                                    anchor.AnchorType = AnchorType.MoveDontResize;

                                    int pictureIdx;
                                    byte[] bytes = File.ReadAllBytes(pathBarcode);
                                    pictureIdx = hssfwb2.AddPicture(bytes, PictureType.JPEG);
                                    IPicture pict = patriarch.CreatePicture(anchor, pictureIdx);
                                }

                                if (sheet1.GetRow(5) == null)
                                    sheet1.CreateRow(5);

                                if (sheet1.GetRow(5).GetCell(1) == null)
                                    sheet1.GetRow(5).CreateCell(1);

                                // The unit name is written last, into row 5, column 1, after the
                                // barcode.
                                sheet1.GetRow(5).GetCell(1).SetCellValue(string.Format("Tên đơn vị: {0}", _commonDvi.TenDonVi));

                            }

                            //Tự insert thêm các row vào nếu List > 14 

                            if (inputObject.Count > 14)
                            {
                                // Lists of up to 14 items skip this step. Every extra item copies
                                // row 14 into the next free index: with 16 items, x = 14 gives
                                // CopyRow(14, 15) and x = 15 gives CopyRow(14, 16).
                                for (int x = 14; x < inputObject.Count; x++)
                                {
                                    sheet1.CopyRow(14, x + 1);
                                    sheet1.CreateRow(x + 1);
                                }
                            }
                            // extraItemRow is 0, so detail rows start at the zero-based index
                            // startRowDetail - 1 and advance by one per item.
                            int row = startRowDetail + extraItemRow - 1;
                            int xno = 1;
                            for (int i = 0; i < inputObject.Count; i++)
                            {
                                hs_BangKe_959_dt item = inputObject[i];

                                foreach (var itemInput in input)
                                {
                                    int cell = (int)itemInput.cell;
                                    string name = itemInput.name;
                                    // Values are read by property name from each hs_BangKe_959_dt
                                    // item and written as text.
                                    object createRowDataValue = ReflectPropertyValue(item, name);

                                    if (sheet1.GetRow(row) == null)
                                        sheet1.CreateRow(row);

                                    // As in the D07TS method, only cells missing from the template
                                    // receive the new bordered style.
                                    if (sheet1.GetRow(row).GetCell(cell) == null)
                                    {
                                        sheet1.GetRow(row).CreateCell(cell);


                                        //Them Do BorderTop, right, left

                                        ICellStyle cs = hssfwb2.CreateCellStyle();
                                        sheet1.GetRow(row).GetCell(cell).CellStyle = cs;
                                        cs.VerticalAlignment = VerticalAlignment.Center;
                                        cs.WrapText = true;
                                        cs.BorderLeft = BorderStyle.Thin;
                                        cs.BorderRight = BorderStyle.Thin;
                                        cs.BorderTop = BorderStyle.Dotted;
                                        cs.Alignment = HorizontalAlignment.Left;
                                        cs.LeftBorderColor = HSSFColor.Black.Index;
                                        cs.RightBorderColor = HSSFColor.Black.Index;
                                    }
                                    sheet1.GetRow(row).GetCell(cell).SetCellValue(createRowDataValue != null ? createRowDataValue.ToString() : "");

                                    // Column 0 is created on every row so the sequence number can
                                    // be written even when the template lacks it.
                                    if (sheet1.GetRow(row).GetCell(0) == null)
                                        sheet1.GetRow(row).CreateCell(0);

                                    //Ghi column stt
                                    if (cell == 1 && sheet1.GetRow(row).GetCell(1) != null && !ConvertProcess.StrIsNullOrEmpty(sheet1.GetRow(row).GetCell(1).ToString()))
                                    {
                                        // Numbering advances only when the column-1 mapping has
                                        // just written text that ConvertProcess.StrIsNullOrEmpty
                                        // does not report as empty. For example, items whose
                                        // column-1 values are "A", "" and "B" are numbered 1,
                                        // blank and 2. Without a mapping for column 1, no numbers
                                        // are written.
                                        sheet1.GetRow(row).GetCell(0).SetCellValue(xno++);
                                    }



                                }
                                row++;
                            }

                            //Bỏ các gridlines
                            if (sheet1.IsPrintGridlines)
                            {
                                sheet1.IsPrintGridlines = false;
                            }

                            if (sheet1.DisplayGridlines)
                            {
                                sheet1.DisplayGridlines = false;
                            }
                            sheet1.SetColumnHidden(9, true);
                            sheet1.SetColumnHidden(10, true);
                            sheet1.SetColumnHidden(11, true);
                            sheet1.SetColumnHidden(8, true);
                            // Removing the template sheet before saving leaves the filled copy as
                            // the workbook's only sheet.
                            hssfwb2.RemoveSheetAt(0);

                            hssfwb2.Write(stream);
                        }
                    }
                    // The returned path points at the finished file, because both streams are
                    // disposed by this point.
                    return filePath;
                }
                return null;
            }
            catch (Exception e)
            {
                // Any failure, such as a null bangke, missing template rows or a locked file, is
                // shown to the user and reported as null.
                FormatProcess.ShowException(e);
                return null;
            }
        }


    }
}
