/*
 * Fills Excel workbooks with NPOI from a list of records, one sheet per record, and writes them
 * under EXCEL_OUTPUT\yyyyMMdd in the application's startup folder. Both overloads read each
 * record's values by property name through ReflectPropertyValue. DictonaryWriteExcel entries guide
 * the writing, each giving a 1-based row, a column and a property name, and each sheet is named
 * from the property named by nameSheet. The first overload builds a blank workbook. The second
 * copies a template to the output path and clones its first sheet for each record, adding
 * form-specific header text, dates and an optional barcode image, then drops the template sheet
 * and overwrites the file. Each returns the written path, or null when it stops early or when an
 * exception is caught and shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Data; 
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using System.Linq;
using System.Globalization;
using System.Threading;
using NPOI.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.DDF;
using sdenum;
using vBHXH.Frm;


namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        # region ------ THÊM TỪ THƯ VIỆN NPO NGÀY 10/05/2021 -------

        /// <summary>
        /// Builds a workbook from scratch with one sheet per record and writes every mapped
        /// property as cell text. The existence check uses fileout plus .xlsx as given, resolved
        /// against the current directory, while the output goes under EXCEL_OUTPUT. When that check
        /// finds a file, nothing is written and null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet<T>(string fileout, List<T> inputObject, List<DictonaryWriteExcel> input, string nameSheet)
        {
            try
            {
                // Stays null unless the workbook is written, so the skipped branch returns null.
                string strOutFile = null;
                if (!File.Exists(fileout + ".xlsx"))
                {
                    XSSFWorkbook workbook = new XSSFWorkbook();
                    XSSFSheet sheet;
                    int nSheet = 1; // define as "1"
                    // A null list returns before any folder or file is created. An empty list
                    // reaches Write with no sheet created.
                    if (inputObject == null) return null;
                    foreach (T item in inputObject)
                    {
                        object sss = ReflectPropertyValue(item, nameSheet);
                        if (sss == null) sss = "";

                        // Sheet names take the form "<n>_<value of nameSheet>", for example
                        // "1_ABC". The name is made safe for Excel first, so forbidden characters
                        // are replaced and a name too long is shortened.
                        sheet = (XSSFSheet)workbook.CreateSheet(NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(nSheet.ToString() + "_" + (sss != null ? sss.ToString() : null)));
                        // Each mapping entry places one property of the record. Entries are
                        // applied in list order, so a later entry aimed at the same row and column
                        // overwrites an earlier one.
                        foreach (var dic in input)
                        {
                            // The cell value is cast directly to a 0-based column index with no
                            // offset, unlike the row.
                            int numcell = (int)dic.cell;
                            if (sheet.GetRow(nSheet) == null) sheet.CreateRow(nSheet);

                            if (sheet.GetRow(nSheet).GetCell(numcell) == null) sheet.GetRow(nSheet).CreateCell(numcell);
                            int numRow = dic.row;
                            // The mapping row is 1-based and becomes a 0-based NPOI row index. Row
                            // 5 lands on index 4, while row 0 stays at index 0 and so shares it
                            // with row 1.
                            if (numRow > 0) numRow--;
                            string varname = dic.name;
                            object value = ReflectPropertyValue(item, varname);
                            // Rows and cells are created on demand because a new sheet has none,
                            // and GetRow and GetCell return null for ones that do not exist yet.
                            if (sheet.GetRow(numRow) == null) sheet.CreateRow(numRow);

                            if (sheet.GetRow(numRow).GetCell(numcell) == null) sheet.GetRow(numRow).CreateCell(numcell);
                            // Every value is written as text via ToString, so numbers and dates
                            // lose their Excel type. A null value becomes an empty string.
                            sheet.GetRow(numRow).GetCell(numcell).SetCellValue(value != null ? value.ToString() : "");
                        }
                        // The counter feeds the next sheet's prefix, so the sheets are numbered 1,
                        // 2, 3 in list order.
                        nSheet++;
                    }
                    // The output folder is named after the current day, so a run writes to
                    // StartupPath\EXCEL_OUTPUT\yyyyMMdd\fileout.xlsx.
                    string strFolder = DateTime.Now.ToString("yyyyMMdd");
                    string filepath = Application.StartupPath + @"\EXCEL_OUTPUT\" + strFolder + @"\";
                    strOutFile = filepath + fileout + ".xlsx";
                    if (!Directory.Exists(filepath)) Directory.CreateDirectory(filepath);
                    // FileMode.Create truncates any file of the same name already in the dated
                    // folder.
                    using (var fileData = new FileStream(strOutFile, FileMode.Create, FileAccess.Write))
                    {
                        workbook.Write(fileData);
                    }
                }
                return strOutFile;
            } catch (Exception ex)
            {
                // Any failure, including I/O and NPOI errors, is shown to the user and reported to
                // the caller as null.
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>
        /// Fills a copy of the template chosen by enumTemplate. Each record gets its own clone of
        /// the template's first sheet, filled with mapped properties, optional per-form header
        /// text, an optional barcode image and, for TK01, a detail table. _commonDvi is read
        /// directly for the C15a, D01b, TK01 and TK02 templates, so callers using those templates
        /// supply it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet<T>(string fileOutput, TemplateExcel enumTemplate, List<T> inputObject, List<DictonaryWriteExcel> input, string nameSheet,
            string propertiesList = "", List<DictonaryWriteExcel> inputDetail = null, int startRowDetail = 0, CommonDVi _commonDvi = null, string pathBarcode = "")
        {
            // Captured before the try so the finally block can restore it on every exit, including
            // the early null return and caught exceptions.
            System.Globalization.CultureInfo originalCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The thread culture is switched to use "." as the decimal separator so numbers
                // turn into strings consistently. The original culture is restored when this
                // method returns.
                System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                customCulture.NumberFormat.NumberDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
                // The enum's description supplies the template name passed to SaveFileEmbedded,
                // which is expected to place the template at strOutFile.
                string fileTemp = EnumHelper.GetDescription(enumTemplate);
                string strFolder = DateTime.Now.ToString("yyyyMMdd");
                string filepath = Application.StartupPath + @"\EXCEL_OUTPUT\" + strFolder + @"\";
                string strOutFile = filepath + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(strOutFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strOutFile));
                }
                // The output path is reused. The template is saved to it first, then read back and
                // overwritten with the filled workbook.
                FormatProcess.SaveFileEmbedded(fileTemp, strOutFile, "", "VIEWPDF");
                // If nothing was saved at the output path, null is returned without any workbook
                // being opened.
                if (File.Exists(strOutFile))
                {
                    using (var exportData = new FileStream(strOutFile, FileMode.Open, FileAccess.Read))
                    {
                        // The whole template is loaded into memory here, which is what allows the
                        // same file to be reopened for writing below.
                        XSSFWorkbook workbook = new XSSFWorkbook(exportData);

                        if (!Directory.Exists(filepath)) Directory.CreateDirectory(filepath);
                        // The template file is reopened for writing while the workbook is
                        // already held in memory from exportData. It is truncated only just
                        // before Write, so if anything throws earlier the template copy remains.
                        using (var fileData = new FileStream(strOutFile, FileMode.Open, FileAccess.Write))
                        {
                            int nSheet = 1; // define as "1"
                            // Returning here leaves behind the unmodified template copy.
                            if (inputObject == null) return null;
                            foreach (T item in inputObject)
                            {
                                // Stays empty when the name property is null or empty, which
                                // selects the fallback sheet name Sheet1_.
                                string strTenSheet = string.Empty;
                                object sss = ReflectPropertyValue(item, nameSheet);
                                if (sss == null) sss = ""; else
                                {
                                    string strTenSheetTest = sss.ToString();
                                    // Strips \ / ? " ' * from the sheet name value. The cleaned
                                    // name, made safe for Excel, names the record's sheet.
                                    string array = @"\/?""'*";
                                    // Each listed character is removed wherever it occurs, so a
                                    // value like A/B*C becomes ABC.
                                    for (int i = 0; i < array.Length; i++)
                                    {
                                        if (strTenSheetTest.Contains(array[i].ToString()))
                                        {
                                            strTenSheetTest = strTenSheetTest.Replace(array[i].ToString(), "");
                                        }
                                    }
                                    strTenSheet = strTenSheetTest;
                                }

                                // Sheet 0 stays the untouched template throughout the loop, so
                                // every record starts from the same layout. CopySheet's true
                                // argument copies cell styles as well.
                                var sheetnew = workbook.GetSheetAt(0).CopySheet(strTenSheet == "" ? "Sheet1_" : NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(strTenSheet), true);
                                // Each form writes to fixed 0-based row and column indexes of its
                                // template, so those cells must exist there. A null from GetRow or
                                // GetCell throws and ends the whole export through the catch.
                                if (enumTemplate == TemplateExcel.C15a)
                                {
                                    sheetnew.GetRow(2).GetCell(1).SetCellValue("Sở BHXH " + _commonDvi.ThanhPho);
                                    sheetnew.GetRow(3).GetCell(1).SetCellValue("Sở BHXH " + _commonDvi.CoQuanQuanLy);
                                    sheetnew.GetRow(5).GetCell(1).SetCellValue("Mã đơn vị: " + _commonDvi.SoHS + "-14");
                                    // The place name is cut from ThanhPho by removing the words
                                    // Thành phố and Tỉnh and then leading spaces, so Tỉnh ABC
                                    // gives ABC. It is then joined with today's day, month and
                                    // year in Vietnamese wording.
                                    sheetnew.GetRow(5).GetCell(4).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    sheetnew.GetRow(20).GetCell(1).SetCellValue("Người lập: " + _commonDvi.CoQuanQuanLy);
                                    sheetnew.GetRow(21).GetCell(1).SetCellValue("Gía hạn biên lai thu Mẫu " + _commonDvi.CoQuanQuanLy + " BHXH thành phố Hồ Chí Minh");
                                    sheetnew.GetRow(22).GetCell(1).SetCellValue("+" + (sss != null ? sss.ToString() : null) + " tăng mới");
                                    sheetnew.GetRow(33).GetCell(1).SetCellValue("+" + (sss != null ? sss.ToString() : null) + " giảm");
                                    // The two date properties are looked up on the record's
                                    // runtime type, so any T is accepted. The validity text in row
                                    // 28 of the sheet depends on which of them exists.
                                    PropertyInfo ngayhieuluc = item.GetType().GetProperty("ngay_hhiluc");
                                    PropertyInfo ngaycap = item.GetType().GetProperty("ngaycap");
                                    if (ngayhieuluc != null && ngaycap != null)
                                    {
                                        object objval1 = ngayhieuluc.GetValue(item, null);
                                        object objval2 = ngaycap.GetValue(item, null);
                                        // Both values must be non-null and non-empty, otherwise
                                        // row 28 keeps its template text. Convert.ToDateTime
                                        // parses strings with the thread culture, which keeps the
                                        // original date format because only the decimal separator
                                        // was changed.
                                        if (objval1 != null && objval2 != null && !string.IsNullOrEmpty(objval1.ToString()) && !string.IsNullOrEmpty(objval2.ToString()))
                                        {
                                            DateTime _ngayhieuluc = Convert.ToDateTime(objval1);
                                            DateTime _ngaycap = Convert.ToDateTime(objval2);
                                            // This branch covers the same or a later month in the
                                            // same or a later year, where years and months are
                                            // subtracted directly. Issue month 8 of year N+2
                                            // against effective month 3 of year N gives sonam 2
                                            // and sothang 5, written as (còn hiệu lực 2/5 tháng).
                                            if (_ngaycap.Year >= _ngayhieuluc.Year && _ngaycap.Month >= _ngayhieuluc.Month)
                                            {
                                                int sothang = Convert.ToInt32((_ngaycap.Month)) - Convert.ToInt32((_ngayhieuluc.Month));
                                                int sonam = Convert.ToInt32((_ngaycap.Year)) - Convert.ToInt32((_ngayhieuluc.Year));
                                                sheetnew.GetRow(28).GetCell(1).SetCellValue("Giấy có thời hạn sử dụng đến ngày " + _ngaycap.Month.ToString() + "/" + _ngaycap.Year.ToString() + " (còn hiệu lực " + sonam.ToString() + "/" + sothang.ToString() + " tháng)");
                                            }
                                            // A later year with an earlier month borrows a year.
                                            // Issue month 2 of year N+3 against effective month 10
                                            // of year N gives sothang 2-10+12 = 4 and sonam 3-1 =
                                            // 2. The two conditions never both hold, and an
                                            // earlier month in the same year matches neither, so
                                            // row 28 stays unchanged.
                                            if (_ngaycap.Year > _ngayhieuluc.Year && _ngaycap.Month < _ngayhieuluc.Month)
                                            {
                                                int sothang = Convert.ToInt32((_ngaycap.Month)) - Convert.ToInt32((_ngayhieuluc.Month)) + 12;
                                                int sonam = Convert.ToInt32((_ngaycap.Year)) - Convert.ToInt32((_ngayhieuluc.Year)) - 1;
                                                sheetnew.GetRow(28).GetCell(1).SetCellValue("Giấy có thời hạn sử dụng đến ngày " + _ngaycap.Month.ToString() + "/" + _ngaycap.Year.ToString() + " (còn hiệu lực " + sonam.ToString() + "/" + sothang.ToString() + " tháng)");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Reached when either property is missing from the type.
                                        // If the issue property exists, its value is appended as
                                        // raw text.
                                        if (ngaycap != null)
                                        {
                                            object objval2 = ngaycap.GetValue(item, null);
                                            sheetnew.GetRow(28).GetCell(1).SetCellValue("Giấy có thời hạn sử dụng đến ngày " + objval2);
                                        }
                                        else
                                        {
                                            sheetnew.GetRow(28).GetCell(1).SetCellValue("Giấy có thời hạn sử dụng đến ngày ");
                                        }
                                    }
                                    // Barcode placement uses 0-based columns and rows, so the
                                    // image spans from column 4, row 6 to column 6, row 9.
                                    int positionXBarcode;
                                    int positionYBarcode;
                                    int positionXTemplateBarcode;
                                    int positionYTemplateBarcode;
                                    positionXBarcode = 4;
                                    positionYBarcode = 6;
                                    positionXTemplateBarcode = 6;
                                    positionYTemplateBarcode = 9;
                                    // With the default empty pathBarcode, File.Exists is false and
                                    // no image is added.
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing drawing = sheetnew.CreateDrawingPatriarch();
                                        // NPOI anchor arguments are dx1, dy1, dx2, dy2, col1,
                                        // row1, col2, row2. So 150 is a small horizontal offset
                                        // inside the start cell, and the other offsets are zero.
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, positionXBarcode, positionYBarcode, positionXTemplateBarcode, positionYTemplateBarcode);
                                        // MoveDontResize keeps the image attached to its cells
                                        // when rows or columns shift, without stretching it.
                                        anchor.AnchorType = AnchorType.MoveDontResize;

                                        int exampImg = 0;
                                        byte[] img = File.ReadAllBytes(pathBarcode);
                                        // The file bytes are registered as JPEG whatever the file
                                        // holds. AddPicture returns the index that CreatePicture
                                        // uses to place the image.
                                        exampImg = workbook.AddPicture(img, PictureType.JPEG);
                                        IPicture picture = drawing.CreatePicture(anchor, exampImg);
                                    }
                                }
                                else if (enumTemplate == TemplateExcel.D01b)
                                {
                                    // The D01b header writes the unit code, the agency title with
                                    // the unit name, the place-and-date line and the signer name
                                    // from DangNhap.ThongTinCongTy. A null signer gives an empty
                                    // cell.
                                    sheetnew.GetRow(5).GetCell(3).SetCellValue("Mã đơn vị: " + _commonDvi.MaDonVi);
                                    sheetnew.GetRow(0).GetCell(1).SetCellValue(string.Format("CƠ QUAN QUẢN LÝ BẢO HIỂM XÃ HỘI {0}", _commonDvi.TenDonVi));
                                    sheetnew.GetRow(4).GetCell(13).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    string kyten = DangNhap.ThongTinCongTy.NguoiKyToKhai == null ? "" : DangNhap.ThongTinCongTy.NguoiKyToKhai;
                                    sheetnew.GetRow(49).GetCell(16).SetCellValue(string.Format(kyten));

                                    // When ThanhPhoId starts with 79, the footer's right section
                                    // names the employer. Otherwise only the centre section is
                                    // cleared, and the other sections keep their template text.
                                    if (DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("79"))
                                    {
                                        IHeaderFooter oddHeader = sheetnew.Footer;
                                        oddHeader.Right = "Chủ sử dụng lao động: " + _commonDvi.TenDonVi;
                                    }
                                    else
                                    {
                                        IHeaderFooter oddHeader = sheetnew.Footer;
                                        oddHeader.Center = "";
                                    }
                                    int positionXBarcode;
                                    int positionYBarcode;
                                    int positionXTemplateBarcode;
                                    int positionYTemplateBarcode;
                                    // D01b places the barcode from column 15, row 7 to column 30,
                                    // row 10.
                                    positionXBarcode = 15;
                                    positionYBarcode = 7;
                                    positionXTemplateBarcode = 30;
                                    positionYTemplateBarcode = 10;
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing drawing = sheetnew.CreateDrawingPatriarch();
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, positionXBarcode, positionYBarcode, positionXTemplateBarcode, positionYTemplateBarcode);
                                        anchor.AnchorType = AnchorType.MoveDontResize;

                                        int exampImg = 0;
                                        byte[] img = File.ReadAllBytes(pathBarcode);
                                        exampImg = workbook.AddPicture(img, PictureType.JPEG);
                                        IPicture picture = drawing.CreatePicture(anchor, exampImg);
                                    }
                                }
                                else if (enumTemplate == TemplateExcel.TK01)
                                {
                                    // TK01 only stamps the place-and-date line at row 57, column
                                    // 21, then places the barcode across columns 1 to 11 of rows 0
                                    // to 1.
                                    sheetnew.GetRow(57).GetCell(21).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    int positionXBarcode;
                                    int positionYBarcode;
                                    int positionXTemplateBarcode;
                                    int positionYTemplateBarcode;
                                    positionXBarcode = 1;
                                    positionYBarcode = 0;
                                    positionXTemplateBarcode = 11;
                                    positionYTemplateBarcode = 1;
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing drawing = sheetnew.CreateDrawingPatriarch();
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, positionXBarcode, positionYBarcode, positionXTemplateBarcode, positionYTemplateBarcode);
                                        anchor.AnchorType = AnchorType.MoveDontResize;

                                        int exampImg = 0;
                                        byte[] img = File.ReadAllBytes(pathBarcode);
                                        exampImg = workbook.AddPicture(img, PictureType.JPEG);
                                        IPicture picture = drawing.CreatePicture(anchor, exampImg);
                                    }
                                }
                                else if (enumTemplate == TemplateExcel.TK02)
                                {
                                    // TK02 differs from TK01 only in the date cell, which is in
                                    // row 56.
                                    sheetnew.GetRow(56).GetCell(21).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    int positionXBarcode;
                                    int positionYBarcode;
                                    int positionXTemplateBarcode;
                                    int positionYTemplateBarcode;
                                    positionXBarcode = 1;
                                    positionYBarcode = 0;
                                    positionXTemplateBarcode = 11;
                                    positionYTemplateBarcode = 1;
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing drawing = sheetnew.CreateDrawingPatriarch();
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, positionXBarcode, positionYBarcode, positionXTemplateBarcode, positionYTemplateBarcode);
                                        anchor.AnchorType = AnchorType.MoveDontResize;

                                        int exampImg = 0;
                                        byte[] img = File.ReadAllBytes(pathBarcode);
                                        exampImg = workbook.AddPicture(img, PictureType.JPEG);
                                        IPicture picture = drawing.CreatePicture(anchor, exampImg);
                                    }
                                }
                                else if (enumTemplate == TemplateExcel.D01)
                                {
                                    int positionXBarcode;
                                    int positionYBarcode;
                                    int positionXTemplateBarcode;
                                    int positionYTemplateBarcode;
                                    // D01 writes no header text. It only adds the barcode, from
                                    // column 19, row 2 to column 27, row 5.
                                    positionXBarcode = 19;
                                    positionYBarcode = 2;
                                    positionXTemplateBarcode = 27;
                                    positionYTemplateBarcode = 5;
                                    if (File.Exists(pathBarcode))
                                    {
                                        IDrawing drawing = sheetnew.CreateDrawingPatriarch();
                                        XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, positionXBarcode, positionYBarcode, positionXTemplateBarcode, positionYTemplateBarcode);
                                        anchor.AnchorType = AnchorType.MoveDontResize;

                                        int exampImg = 0;
                                        byte[] img = File.ReadAllBytes(pathBarcode);
                                        exampImg = workbook.AddPicture(img, PictureType.JPEG);
                                        IPicture picture = drawing.CreatePicture(anchor, exampImg);
                                    }
                                }
                                // Mapping entries are applied after the form-specific cells, so an
                                // entry pointing at the same cell overwrites that text. Rows get
                                // the same 1-based to 0-based shift as in the first overload.
                                foreach (var dic in input)
                                {
                                    int numcell = (int)dic.cell;
                                    int numRow = dic.row;
                                    if (numRow > 0) numRow--;
                                    string varname = dic.name;
                                    object value = ReflectPropertyValue(item, varname);
                                    if (sheetnew.GetRow(numRow) == null) sheetnew.CreateRow(numRow);

                                    if (sheetnew.GetRow(numRow).GetCell(numcell) == null) sheetnew.GetRow(numRow).CreateCell(numcell);
                                    // As in the first overload, values are stored as text, and a
                                    // null is written as an empty string.
                                    sheetnew.GetRow(numRow).GetCell(numcell).SetCellValue(value != null ? value.ToString() : "");
                                }
                                // The detail table is written only when propertiesList names a
                                // list property and the template is TK01. Other templates ignore
                                // the list.
                                if (propertiesList != "")
                                {
                                    object datalist = ReflectPropertyValue(item, propertiesList);
                                    if (datalist != null)
                                    {
                                        if (enumTemplate == TemplateExcel.TK01)
                                        {
                                            // The direct cast expects the property to hold exactly
                                            // a List of hs_TK01TS_po. Any other type throws, and
                                            // the export returns null through the catch.
                                            List<hs_TK01TS_po> lstTK01 = (List<hs_TK01TS_po>)datalist;
                                            // Write_ISheetByList receives inputDetail and
                                            // startRowDetail to lay out the detail rows, and the
                                            // sheet it returns replaces sheetnew.
                                            sheetnew = Write_ISheetByList<hs_TK01TS_po>(sheetnew, lstTK01, inputDetail, startRowDetail);
                                        }
                                    }
                                }
                                nSheet++;
                            }
                            // Removing the template sheet has to wait until all copies are made,
                            // because every copy is taken from index 0. Afterwards only the
                            // records' sheets remain.
                            workbook.RemoveSheetAt(0);
                            // FileMode.Open does not shorten the file. Without this step, the tail
                            // of a longer template could be left after the new content.
                            fileData.SetLength(0);
                            workbook.Write(fileData);
                        }
                    }
                    return strOutFile;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and returned as null, and the finally block
                // still restores the culture.
                FormatProcess.ShowException(ex);
                return null;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = originalCulture;
            }
        }

        # endregion
    }
}
