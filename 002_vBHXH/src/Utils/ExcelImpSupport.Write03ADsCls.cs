using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using nhibernateCor.Domain;
using sdenum;
using System.IO;
using System.Globalization;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Streaming;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DataSchema;
using vBHXH.Utils;

namespace vBHXH.Utils
{
    /// <summary>
    /// ty bo sung chuc nang
    /// </summary>
    public static partial class ExcelImpSupport
    {

        /// <summary>
        /// Writes the 03A list into a copy of the chosen template and returns the saved path.
        /// startRow is the 1-based sheet row that takes the first record, and _commonDvi and
        /// pathBarcode are read only when _commonDvi is non-null and the template is A03TS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_03A_DS_CLS(string fileOutput, TemplateExcel enumTemplate, List<hs_03a_DSCLTH_dt> inputObject, List<DictonaryWriteExcel> input, int startRow
            , CommonDVi _commonDvi, string pathBarcode)
        {

            // Any exception below ends in the catch, which shows it and returns null instead of a
            // path. This covers a null mapping list, a header row or cell missing from the
            // template, and file access errors.
            try
            {

                // This stays in force on the calling thread after the method returns, not just for
                // this call; it also makes the numeric formatting further down use '.' as its
                // decimal separator.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                #region [Copy Template]
                // Copy file template to Output
                string srcFile = EnumHelper.GetDescription(enumTemplate);
                // tao ra thu muc output luu file theo ngay thang va gio
                string dateString = DateTime.Now.ToString("yyyyMMdd");
                // Output goes under the application's startup folder, in a subfolder named after
                // today's date in yyyyMMdd form; the folder is created just below if it is
                // missing.
                string directory = System.Windows.Forms.Application.StartupPath + "\\\\Output\\" + dateString + "\\";
                // fileOutput is a bare name with ".xlsx" appended, e.g. "DS03A" becomes
                // "DS03A.xlsx" inside today's folder.
                string destFile = directory + fileOutput + ".xlsx";
                // tao thu muc
                if (!Directory.Exists(Path.GetDirectoryName(destFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(destFile));

                // tao file
                FormatProcess.SaveFileEmbedded(srcFile, destFile);
                #endregion
                // neu output tai thu muc
                if (File.Exists(destFile))
                {
                    // The whole workbook is read into memory from this stream before the file is
                    // reopened for writing and truncated just before saving. That order is what lets
                    // the same path be both the source and the destination.
                    using (System.IO.FileStream file = new System.IO.FileStream(destFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {

                        XSSFWorkbook xssfworkbook;
                        // The workbook is built from the copied template here; nothing reaches the
                        // file until Write at the end.
                        xssfworkbook = new XSSFWorkbook(file);

                        // OpenOrCreate does not truncate, which is why SetLength(0) comes right
                        // before Write. An early return inside these using blocks closes both
                        // streams without changing the file.
                        using (FileStream stream = new FileStream(destFile, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            // All writing goes to this copy named "DS", made with styles included.
                            // The original first sheet is left untouched and is removed before
                            // saving.
                            ISheet sheet = xssfworkbook.GetSheetAt(0).CopySheet("DS", true);
                            if (_commonDvi != null)
                            {
                                // Header filling happens only for A03TS; other templates get only
                                // the data rows.
                                if (enumTemplate == TemplateExcel.A03TS)
                                {
                                    // Rows 0 to 3 of column index 2 (Excel C1:C4) receive unit
                                    // name, code, phone and address. These template cells must
                                    // already exist, or GetCell returns null and the outer catch
                                    // ends the export.
                                    sheet.GetRow(0).GetCell(2).SetCellValue(_commonDvi.TenDonVi);
                                    sheet.GetRow(1).GetCell(2).SetCellValue(_commonDvi.MaDonVi);
                                    sheet.GetRow(2).GetCell(2).SetCellValue(_commonDvi.DienThoai);
                                    sheet.GetRow(3).GetCell(2).SetCellValue(_commonDvi.DiaChi);
                                    // Row index 14, column index 7 (Excel H15) gets a
                                    // place-and-date line. It holds ThanhPho with two fixed
                                    // substrings removed and leading spaces trimmed, then today's
                                    // day as two digits, the month and the year. A null ThanhPho
                                    // throws here.
                                    sheet.GetRow(14).GetCell(7).SetCellValue(string.Format("{0}, n¨mba tg{1} th¸ng {2} n¨m {3} ", _commonDvi.ThanhPho.Replace("Thµnh phè", "").Replace("TØnh", "").TrimStart(' '), DateTime.Now.Day.ToString("00"), DateTime.Now.Month, DateTime.Now.Year));

                                    // These four values feed the anchor below. XSSFClientAnchor
                                    // takes column before row, so the picture spans from column
                                    // index 8, row index 1 to column index 10, row index 5 (rowL
                                    // is cell + 4 = 5).
                                    int row = 8;
                                    int cell = 1;
                                    int cellL = 10;
                                    int rowL = cell + 4;
                                    // The barcode is optional: a missing file, or a null or empty
                                    // path, simply skips the picture.
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing patriarch = sheet.CreateDrawingPatriarch();
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, row, cell, cellL, rowL);
                                        // MoveDontResize lets the picture shift with the cells
                                        // around it while keeping its size.
                                        anchor.AnchorType = AnchorType.MoveDontResize;
                                        int pictureIdx = 0;
                                        byte[] imgBytes = System.IO.File.ReadAllBytes(pathBarcode);
                                        // The bytes are registered under PictureType.JPEG; the
                                        // returned index ties the stored bytes to the shape
                                        // created on the next line.
                                        pictureIdx = xssfworkbook.AddPicture(imgBytes, PictureType.JPEG);
                                        IPicture picture = patriarch.CreatePicture(anchor, pictureIdx);

                                    }

                                }
                            }
                            // Converts the 1-based startRow into NPOI's 0-based row index, e.g.
                            // startRow 10 gives position 9 (Excel row 10). A zero or negative
                            // startRow starts at index 0.
                            int position = (startRow > 0) ? startRow - 1 : 0;
                            // countRow is the 1-based number of the record being written;
                            // comparing it with the list size decides whether a row is copied.
                            int countRow = 1;
                            // One style object is created lazily and shared by every cell this
                            // call has to create, so the property changes below land on that
                            // single shared style.
                            ICellStyle newCellStyle = null;
                            //neu data dau vao gia tri null thi khong xuat excel
                            if (inputObject == null) return null;
                            // for rows
                            foreach (hs_03a_DSCLTH_dt group in inputObject)
                            {

                                // copy hang lay row su dung va sao chep lai
                                if (countRow < inputObject.Count)
                                {
                                    // Copies the row just above into the current position for
                                    // every record except the last. With 3 records and startRow
                                    // 10, indices 8→9 and 9→10 are copied for the first two
                                    // records, and the third gets no copy.
                                    sheet.CopyRow(position - 1, position);
                                }
                                sheet.CreateRow(position);
                                // for cells
                                foreach (DictonaryWriteExcel dictonaryProperity in input)
                                {
                                    // The mapping's cell serves as a 0-based column index. Each
                                    // mapping entry writes one cell per record, and a repeated
                                    // index overwrites the earlier value in that row.
                                    int itemCell = (int)dictonaryProperity.cell;
                                    #region[style]

                                    if (sheet.GetRow(position) == null)
                                        sheet.CreateRow(position);
                                    // A cell the row lacks is created with the shared style; a
                                    // cell that already exists keeps its own style object, which
                                    // is then changed in place.
                                    if (sheet.GetRow(position).GetCell(itemCell) == null)
                                    {
                                        if (newCellStyle == null)
                                            newCellStyle = xssfworkbook.CreateCellStyle();
                                        sheet.GetRow(position).CreateCell(itemCell).CellStyle = newCellStyle;
                                    }
                                    // This is the style object itself, not a copy, so the settings
                                    // below also change every other cell in the workbook that uses
                                    // the same style.
                                    ICellStyle cellStyle = sheet.GetRow(position).GetCell(itemCell).CellStyle;
                                    // A background color index, thin borders on all four sides in
                                    // one border color index, left alignment, vertical centring
                                    // and wrapping give each data cell the same boxed look.
                                    cellStyle.FillBackgroundColor = 50;
                                    cellStyle.VerticalAlignment = VerticalAlignment.Center;
                                    cellStyle.WrapText = true;
                                    cellStyle.BorderBottom = BorderStyle.Thin;
                                    cellStyle.BorderLeft = BorderStyle.Thin;
                                    cellStyle.BorderRight = BorderStyle.Thin;
                                    cellStyle.BorderTop = BorderStyle.Thin;
                                    cellStyle.Alignment = HorizontalAlignment.Left;
                                    cellStyle.BottomBorderColor = 8;
                                    cellStyle.LeftBorderColor = 8;
                                    cellStyle.RightBorderColor = 8;
                                    cellStyle.TopBorderColor = 8;
                                    #endregion

                                    string name = dictonaryProperity.name;
                                    // Gets the record's value for the mapping's name; a null value
                                    // becomes an empty string in either branch below.
                                    object value = ReflectPropertyValue(group, name);
                                    if (itemCell == CellExcel.I.CastInt())
                                    {
                                        var culture = CultureInfo.InvariantCulture;

                                        bool isFail = false;
                                        // Switches to en-US when a '.' sits 3, 4 or 5 characters
                                        // from the end, e.g. "1234.50" (length 7, '.' at index 4 =
                                        // 7 - 3). Otherwise the invariant culture is tried first.
                                        if (value != null && ((value.ToString().Length >= 4 && value.ToString().Substring(value.ToString().Length - 3, 1) == ".") || (value.ToString().Length >= 5 && value.ToString().Substring(value.ToString().Length - 4, 1) == ".") || (value.ToString().Length >= 6 && value.ToString().Substring(value.ToString().Length - 5, 1) == ".")))
                                            culture = CultureInfo.CreateSpecificCulture("en-US");

                                        // The parse runs at most twice. A first failure switches
                                        // to en-US and loops; a second shows a format error and
                                        // returns null, abandoning the export before any data is
                                        // written.
                                        while (true)
                                        {
                                            try
                                            {
                                                // Rounds to six decimals, then strips trailing zeros
                                                // and a bare separator, so the cell gets text rather
                                                // than a number. "1234.50" → "1234.500000" →
                                                // "1234.5"; "1200" → "1200.000000" → "1200." →
                                                // "1200"; 0.1234567 → "0.123457".
                                                sheet.GetRow(position).GetCell(itemCell).SetCellValue(value != null ? string.Format("{0:0.000000}", double.Parse(value.ToString(), culture)).TrimEnd('0').TrimEnd('0').TrimEnd('0').TrimEnd('0').TrimEnd('.', ',') : "");
                                                break;
                                            }
                                            catch (System.Exception)
                                            {
                                                if (isFail)
                                                {
                                                    ZMessageNotify.OkError(AlertResource.Error_Format, AlertResource.Error_Title);
                                                    return null;
                                                }
                                                else
                                                {
                                                    isFail = true;
                                                    culture = CultureInfo.CreateSpecificCulture("en-US");
                                                }
                                            }
                                        }
                                    }
                                    else
                                        sheet.GetRow(position).GetCell(itemCell).SetCellValue(value != null ? value.ToString() : "");
                                }
                                // Advances to the next sheet row, so records land in consecutive
                                // rows with no gaps.
                                position++;
                                countRow++;
                            }
                            // xoa sheet
                            xssfworkbook.RemoveSheetAt(0);
                            // Without this, the bytes left over past the end of the new workbook
                            // would stay behind from the template file.
                            stream.SetLength(0);
                            // Serializes the whole workbook, now without its original first sheet,
                            // into the emptied file.
                            xssfworkbook.Write(stream);
                        }
                    }
                }
                // Also reached with an empty record list, in which case the saved file holds the
                // DS sheet with no data rows.
                return destFile;
            }
            catch (System.Exception ex)
            {
                // ShowException does the display; callers only see null.
                FormatProcess.ShowException(ex);
                return null;
            }

        }

        /// <summary>
        /// Runs the same steps with the same arguments as Write_XLSX_ListToGrid_03A_DS_CLS above
        /// and writes the same dated file, so the notes on that method apply here line for line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_03A_DS_CLS_Xuat(string fileOutput, TemplateExcel enumTemplate, List<hs_03a_DSCLTH_dt> inputObject, List<DictonaryWriteExcel> input, int startRow
            , CommonDVi _commonDvi, string pathBarcode)
        {

            try
            {

                // Leaves the calling thread in en-US after return; the '.' decimal separator in
                // the formatting below depends on it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                #region [Copy Template]
                // Copy file template to Output
                string srcFile = EnumHelper.GetDescription(enumTemplate);
                // tao ra thu muc output luu file theo ngay thang va gio
                string dateString = DateTime.Now.ToString("yyyyMMdd");
                string directory = System.Windows.Forms.Application.StartupPath + "\\\\Output\\" + dateString + "\\";
                string destFile = directory + fileOutput + ".xlsx";
                // tao thu muc
                if (!Directory.Exists(Path.GetDirectoryName(destFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(destFile));

                // tao file
                FormatProcess.SaveFileEmbedded(srcFile, destFile);
                #endregion
                // neu output tai thu muc
                if (File.Exists(destFile))
                {
                    // The workbook is read fully before the same file is truncated just before saving.
                    using (System.IO.FileStream file = new System.IO.FileStream(destFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {

                        XSSFWorkbook xssfworkbook;
                        xssfworkbook = new XSSFWorkbook(file);

                        using (FileStream stream = new FileStream(destFile, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            // Data is written to the "DS" copy; sheet 0 is dropped only after the
                            // loop, just before saving.
                            ISheet sheet = xssfworkbook.GetSheetAt(0).CopySheet("DS", true);
                            if (_commonDvi != null)
                            {
                                if (enumTemplate == TemplateExcel.A03TS)
                                {
                                    sheet.GetRow(0).GetCell(2).SetCellValue(_commonDvi.TenDonVi);
                                    sheet.GetRow(1).GetCell(2).SetCellValue(_commonDvi.MaDonVi);
                                    sheet.GetRow(2).GetCell(2).SetCellValue(_commonDvi.DienThoai);
                                    sheet.GetRow(3).GetCell(2).SetCellValue(_commonDvi.DiaChi);
                                    sheet.GetRow(14).GetCell(7).SetCellValue(string.Format("{0}, n¨mba tg{1} th¸ng {2} n¨m {3} ", _commonDvi.ThanhPho.Replace("Thµnh phè", "").Replace("TØnh", "").TrimStart(' '), DateTime.Now.Day.ToString("00"), DateTime.Now.Month, DateTime.Now.Year));

                                    int row = 8;
                                    int cell = 1;
                                    int cellL = 10;
                                    int rowL = cell + 4;
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing patriarch = sheet.CreateDrawingPatriarch();
                                        // Column index 8 to 10 and row index 1 to 5, because the
                                        // constructor's column arguments precede its row
                                        // arguments.
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, row, cell, cellL, rowL);
                                        anchor.AnchorType = AnchorType.MoveDontResize;
                                        int pictureIdx = 0;
                                        byte[] imgBytes = System.IO.File.ReadAllBytes(pathBarcode);
                                        pictureIdx = xssfworkbook.AddPicture(imgBytes, PictureType.JPEG);
                                        IPicture picture = patriarch.CreatePicture(anchor, pictureIdx);

                                    }

                                }
                            }
                            // startRow 1 or less maps to row index 0; startRow 5 maps to index 4.
                            int position = (startRow > 0) ? startRow - 1 : 0;
                            int countRow = 1;
                            ICellStyle newCellStyle = null;
                            //neu data dau vao gia tri null thi khong xuat excel
                            if (inputObject == null) return null;
                            // for rows
                            foreach (hs_03a_DSCLTH_dt group in inputObject)
                            {

                                // copy hang lay row su dung va sao chep lai
                                if (countRow < inputObject.Count)
                                {
                                    // Skipped for the final record, so for n records only n - 1
                                    // rows are copied from the row above.
                                    sheet.CopyRow(position - 1, position);
                                }
                                sheet.CreateRow(position);
                                // for cells
                                foreach (DictonaryWriteExcel dictonaryProperity in input)
                                {
                                    int itemCell = (int)dictonaryProperity.cell;
                                    #region[style]

                                    if (sheet.GetRow(position) == null)
                                        sheet.CreateRow(position);
                                    if (sheet.GetRow(position).GetCell(itemCell) == null)
                                    {
                                        if (newCellStyle == null)
                                            newCellStyle = xssfworkbook.CreateCellStyle();
                                        sheet.GetRow(position).CreateCell(itemCell).CellStyle = newCellStyle;
                                    }

                                    // Changing this shared style object restyles every cell that
                                    // refers to it, not only the current one.
                                    ICellStyle cellStyle = sheet.GetRow(position).GetCell(itemCell).CellStyle;
                                    cellStyle.FillBackgroundColor = 50;
                                    cellStyle.VerticalAlignment = VerticalAlignment.Center;
                                    cellStyle.WrapText = true;
                                    cellStyle.BorderBottom = BorderStyle.Thin;
                                    cellStyle.BorderLeft = BorderStyle.Thin;
                                    cellStyle.BorderRight = BorderStyle.Thin;
                                    cellStyle.BorderTop = BorderStyle.Thin;
                                    cellStyle.Alignment = HorizontalAlignment.Left;
                                    cellStyle.BottomBorderColor = 8;
                                    cellStyle.LeftBorderColor = 8;
                                    cellStyle.RightBorderColor = 8;
                                    cellStyle.TopBorderColor = 8;
                                    #endregion

                                    string name = dictonaryProperity.name;
                                    object value = ReflectPropertyValue(group, name);
                                    if (itemCell == CellExcel.I.CastInt())
                                    {
                                        var culture = CultureInfo.InvariantCulture;

                                        bool isFail = false;
                                        // Only a '.' near the end of the text selects en-US up
                                        // front; text such as "12,5" starts with the invariant
                                        // culture.
                                        if (value != null && ((value.ToString().Length >= 4 && value.ToString().Substring(value.ToString().Length - 3, 1) == ".") || (value.ToString().Length >= 5 && value.ToString().Substring(value.ToString().Length - 4, 1) == ".") || (value.ToString().Length >= 6 && value.ToString().Substring(value.ToString().Length - 5, 1) == ".")))
                                            culture = CultureInfo.CreateSpecificCulture("en-US");

                                        while (true)
                                        {
                                            try
                                            {
                                                // The cell receives formatted text: e.g. 2.500000
                                                // becomes "2.5" and 3.000000 becomes "3".
                                                sheet.GetRow(position).GetCell(itemCell).SetCellValue(value != null ? string.Format("{0:0.000000}", double.Parse(value.ToString(), culture)).TrimEnd('0').TrimEnd('0').TrimEnd('0').TrimEnd('0').TrimEnd('.', ',') : "");
                                                break;
                                            }
                                            catch (System.Exception)
                                            {
                                                // A second failure means neither culture could parse
                                                // the value; the message is shown and the export
                                                // stops with null.
                                                if (isFail)
                                                {
                                                    ZMessageNotify.OkError(AlertResource.Error_Format, AlertResource.Error_Title);
                                                    return null;
                                                }
                                                else
                                                {
                                                    isFail = true;
                                                    culture = CultureInfo.CreateSpecificCulture("en-US");
                                                }
                                            }
                                        }
                                    }
                                    else
                                        sheet.GetRow(position).GetCell(itemCell).SetCellValue(value != null ? value.ToString() : "");
                                }
                                position++;
                                countRow++;
                            }
                            // xoa sheet
                            xssfworkbook.RemoveSheetAt(0);
                            // Emptying the file here, after the template has been fully loaded,
                            // keeps stale template bytes out of the saved workbook.
                            stream.SetLength(0);
                            xssfworkbook.Write(stream);
                        }
                    }
                }
                // The returned path points to the file saved in today's Output folder.
                return destFile;
            }
            catch (System.Exception ex)
            {
                // Every caught exception ends the same way: it is shown, and null is returned in
                // place of the path.
                FormatProcess.ShowException(ex);
                return null;
            }

        }
    }
}
