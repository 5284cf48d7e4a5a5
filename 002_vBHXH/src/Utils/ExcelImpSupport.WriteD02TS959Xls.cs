/*
 * Fills a copy of an embedded .xls template with one row per hs_D02TS_959_dt record and returns
 * the saved path, or "" on null input or any failure. The template is saved to a dated folder,
 * read whole into an NPOI workbook, and that same file is then rewritten with the result. One list
 * of column/header pairs drives the header and the columns of every data row. A general switch
 * fills most cells, and a second switch, picked by the PA code, fills AE to AT. The thread culture
 * is set to vi-VN, and decimals are written with a comma to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sdenum;
using System.IO;
using System.Drawing;
using Ionic.Zip;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Globalization;


using nhibernateCor.Domain;
using vBHXH.Models;
namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        #region ---A. D02_TS------------------------
        /// <summary>
        /// NoInlining keeps this method as its own frame, so it appears by name in stack traces
        /// shown by ShowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D02_TS_959_XLS<T>(string fileOutput, TemplateExcel enumTemplate,
             List<hs_D02TS_959_dt> inputList, hs_D02TS_959_ms d02ms959, List<DictonaryWriteExcel> inputListDic, CommonDVi _commonDvi)
        {
            // Everything from here on runs inside this try: folder creation, template extraction,
            // and every Substring and float.Parse on record fields. No exception reaches the
            // caller; the catch reports it and the method falls through to return "".
            try
            {
                // A null list returns "" before any file is created. An empty, non-null list still
                // creates the output file; see the end of the method.
                if (inputList == null)
                {
                    // This "" is the same value the method returns on failure, so the return value
                    // alone does not tell a null list apart from an error. No folder or file is
                    // touched on this path.
                    return "";
                }
                // This sets the culture for the calling thread, and it stays set after the method
                // returns. The float.Parse calls below depend on it. Under vi-VN the decimal
                // separator is "," and the group separator is ".", so "4,5" parses as 4.5. The
                // ".", "," replacements further down write numbers in this same convention.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                // The embedded template's path comes from the enum's description attribute. The
                // output folder and file name come from the enum's name.
                string templateFilePath = EnumHelper.GetDescription(enumTemplate);
                // The date is read from the local clock once. Both the folder name and the file
                // path use this single value, even if the export runs past midnight.
                string strDate = DateTime.Now.ToString("yyyyMMdd");

                // The output folder is the application folder plus "<template name>_yyyyMMdd".
                // Runs on the same day with the same fileOutput overwrite the same .xls file.
                string relativePathPlusDate = Application.StartupPath + @"\" + enumTemplate.ToString() + "_" + strDate + @"\";

                // fileOutput is appended as given, with ".xls" added after it. A name that already
                // ends in ".xls" therefore gets a second extension, and a name containing a
                // backslash places the file in a subfolder of the dated folder.
                string fullPath = relativePathPlusDate + fileOutput + ".xls";

                // The folder is created before SaveFileEmbedded, because the template copy is
                // written into it.
                if (!Directory.Exists(Path.GetDirectoryName(fullPath)))
                {
                    // Directory.CreateDirectory also creates every missing parent. The dated
                    // folder and any subfolder coming from fileOutput are made in one call. The
                    // check uses the file's own directory rather than relativePathPlusDate, and
                    // that is what covers the subfolder case.
                    Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                }

                // The template is saved from embedded resources to fullPath first, and this same
                // file is then read as the template and overwritten with the filled workbook. If
                // the file does not exist after this call, the method skips all writing and
                // returns "".
                FormatProcess.SaveFileEmbedded(templateFilePath, fullPath, "", "BHXH.D02.959.xls");
                // Only existence is tested here. If the file is present but is not a readable
                // .xls, the HSSFWorkbook constructor throws, and the method ends in the catch
                // block and returns "".
                if (File.Exists(fullPath))
                {
                    // FileShare.ReadWrite on this read handle is what lets the FileMode.Create
                    // write stream below open the same path while this handle is still open. With
                    // a narrower share mode, that second open would throw an IOException and the
                    // export would end in the catch block.
                    using (FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // The HSSFWorkbook constructor reads the whole stream into memory. That is
                        // why fullPath can be reopened with FileMode.Create below, which truncates
                        // the file, while the read stream is still open: the template content is
                        // already held by hssfworkbook. Moving the output stream above this line
                        // would truncate the template before it is read.
                        NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                        // When fileOutput has no folder part, this is the same directory created
                        // before SaveFileEmbedded, so the check finds it present and does nothing.
                        // It only creates the folder if it is missing at this point.
                        if (!Directory.Exists(relativePathPlusDate))
                            Directory.CreateDirectory(relativePathPlusDate);

                        // FileMode.Create truncates fullPath. From here on, the file on disk holds
                        // only what hssfworkbook.Write produces, or nothing if an exception is
                        // thrown before Write runs.
                        using (FileStream fileStreamOut = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
                        {
                            // Index 1 is the sheet that gets filled. The template must therefore
                            // have at least two sheets, or this call throws.
                            NPOI.SS.UserModel.ISheet sheet1 = hssfworkbook.GetSheetAt(1);
                            // A new font and style are created once per export and shared by every
                            // written cell. Creating them per cell would add many style records to
                            // the .xls file.
                            NPOI.HSSF.UserModel.HSSFFont hssfFont = (NPOI.HSSF.UserModel.HSSFFont)hssfworkbook.CreateFont();
                            // Only this one font and the style below are used for written cells,
                            // so header and data cells alike use Tahoma. Columns outside listTitle
                            // keep the template's own formatting.
                            hssfFont.FontName = "Tahoma";
                            // The height is set in points. HSSF stores font height in twentieths
                            // of a point, so 11 is kept as 220.
                            hssfFont.FontHeightInPoints = 11;
                            //create cell style
                            NPOI.HSSF.UserModel.HSSFCellStyle cellStyle = (NPOI.HSSF.UserModel.HSSFCellStyle)hssfworkbook.CreateCellStyle();
                            // Every cell that gets cellStyle shares this single font record. A
                            // change to hssfFont here changes the look of the whole header row and
                            // every data row at once.
                            cellStyle.SetFont(hssfFont);
                            // Vertical centering applies to all cells. It is visible where a row
                            // is taller than one line, for example a row where column AC holds two
                            // lines.
                            cellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                            // Horizontal centering applies to every column, including long texts
                            // such as names and addresses, because the whole sheet uses this one
                            // style.
                            cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                            // Thin borders on all four sides, combined with the style being set on
                            // every listed column, draw a full grid over columns A to BJ for the
                            // header and for each data row.
                            cellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                            cellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                            cellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                            cellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                            // Wrapping makes the "\n" that column AC may contain show as a line
                            // break inside the cell. It also lets long texts break across lines
                            // within the column width instead of spilling over.
                            cellStyle.WrapText = true;
                            //Color in HSSF        NPOI.HSSF.Util.HSSFColor
                            cellStyle.LeftBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                            cellStyle.RightBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                            cellStyle.TopBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                            cellStyle.BottomBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;

                            // iRow is the zero-based sheet row. 0 is the header, and data starts
                            // at 1.
                            int iRow = 0;
                            // The header is built inside this block, so the header texts are
                            // written only when there is at least one record.
                            if (inputList != null && inputList.Count > 0)
                            {
                                // iColumn is shared by the header loop and by every cell of every
                                // data row. It always holds the integer value of the CellExcel
                                // being written at that moment.
                                int iColumn;

                                //Dong 1 : Header
                                #region -Header-
                                #region List DictonaryWriteExcel Write Excel

                                List<DictonaryWriteExcel> listTitle = new List<DictonaryWriteExcel>()
                                {
                                    new DictonaryWriteExcel(null, CellExcel.A, 1,"STT" ),
                                    new DictonaryWriteExcel(null, CellExcel.B, 1,"Họ và tên" ),
                                    new DictonaryWriteExcel(null, CellExcel.C, 1,"Mã BHXH"),
                                    new DictonaryWriteExcel(null, CellExcel.D, 1,"Ngày, tháng, năm sinh"),
                                    new DictonaryWriteExcel(null, CellExcel.E, 1,"Sinh đủ 70  tuổi trở lên" ),
                                    new DictonaryWriteExcel(null, CellExcel.F, 1,"Giới tính"),
                                    new DictonaryWriteExcel(null, CellExcel.G, 1,"Số CMND/Số thẻ CCCD" ),
                                    new DictonaryWriteExcel(null, CellExcel.H, 1,"Quốc tịch (ghi theo hộ chiếu)"),
                                    new DictonaryWriteExcel(null, CellExcel.I, 1,"Tỉnh " ),
                                    new DictonaryWriteExcel(null, CellExcel.J, 1,"Huyện"),
                                    new DictonaryWriteExcel(null, CellExcel.K, 1,"Xã" ),
                                    new DictonaryWriteExcel(null, CellExcel.L, 1,"Số nhà, đường phố, thôn xóm" ),
                                    new DictonaryWriteExcel(null, CellExcel.M, 1,"Tỉnh " ),
                                    new DictonaryWriteExcel(null, CellExcel.N, 1,"Huyện" ),
                                    new DictonaryWriteExcel(null, CellExcel.O, 1,"Xã" ),
                                    new DictonaryWriteExcel(null, CellExcel.P, 1,"Số nhà, đường phố, thôn xóm"),
                                    new DictonaryWriteExcel(null, CellExcel.Q, 1,"Tỉnh  KS" ),
                                    new DictonaryWriteExcel(null, CellExcel.R, 1,"Huyện KS" ),
                                    new DictonaryWriteExcel(null, CellExcel.S, 1,"Xã KS" ),
                                    new DictonaryWriteExcel(null, CellExcel.T, 1,"Số nhà, đường phố, thôn xóm" ),
                                    new DictonaryWriteExcel(null, CellExcel.U, 1,"Số HĐLĐ" ),
                                    new DictonaryWriteExcel(null, CellExcel.V, 1,"Số Hồ chiếu" ),
                                    new DictonaryWriteExcel(null, CellExcel.W, 1,"Ngày cấp CMND/Thẻ CC/HC" ),
                                    new DictonaryWriteExcel(null, CellExcel.X, 1,"Nơi cấp CMND/Thẻ CC/HC" ),
                                    new DictonaryWriteExcel(null, CellExcel.Y, 1,"Loại hồ sơ" ),
                                    new DictonaryWriteExcel(null, CellExcel.Z, 1,"Mức lương" ),
                                    new DictonaryWriteExcel(null, CellExcel.AA, 1,"Số menu" ),
                                    new DictonaryWriteExcel(null, CellExcel.AB, 1,"Nghề nghiệp" ),
                                    new DictonaryWriteExcel(null, CellExcel.AC, 1,"Nơi tham gia (Tên, địa chỉ đơn vị)" ),
                                    new DictonaryWriteExcel(string.Empty, CellExcel.AD, 1,"Tỉnh " ),
                                    new DictonaryWriteExcel(null, CellExcel.AE, 1,"Huyện " ),
                                    new DictonaryWriteExcel(null, CellExcel.AF, 1,"Xã " ),
                                    new DictonaryWriteExcel(null, CellExcel.AG, 1,"Bậc lương " ),
                                    new DictonaryWriteExcel(null, CellExcel.AH, 1,"Mức lương " ),
                                    new DictonaryWriteExcel(null, CellExcel.AI, 1,"Phụ cấp chức vụ" ),
                                    new DictonaryWriteExcel(null, CellExcel.AJ, 1,"Phụ cấp thâm niên nghề" ),
                                    new DictonaryWriteExcel(null, CellExcel.AK, 1,"Phụ cấp khu vực" ),
                                    new DictonaryWriteExcel(null, CellExcel.AL, 1,"Phụ cấp thu hút" ),
                                    new DictonaryWriteExcel(null, CellExcel.AM, 1,"Phụ cấp đặc biệt " ),
                                    new DictonaryWriteExcel(null, CellExcel.AN, 1,"Phụ cấp nguy hiểm" ),
                                    new DictonaryWriteExcel(null, CellExcel.AO, 1,"Phụ cấp quốc phòng" ),
                                    new DictonaryWriteExcel(null, CellExcel.AP, 1,"Phụ cấp ưu đãi nghề" ),
                                    new DictonaryWriteExcel(null, CellExcel.AQ, 1,"Phụ cấp kiêm nhiệm" ),
                                    new DictonaryWriteExcel(null, CellExcel.AR, 1,"Phụ cấp chi trả" ),
                                    new DictonaryWriteExcel(null, CellExcel.AS, 1,"Tỷ lệ đóng" ),
                                    new DictonaryWriteExcel(null, CellExcel.AT, 1,"Phụ cấp: Chọn " ),
                                    new DictonaryWriteExcel(null, CellExcel.AU, 1,"Trách nhiệm của chủ sử dụng lao động " ),
                                    new DictonaryWriteExcel(null, CellExcel.AV, 1,"Chọn đóng BHTN" ),
                                    new DictonaryWriteExcel(null, CellExcel.AW, 1,"Chỉ ốm chon bớt tháng" ),
                                    new DictonaryWriteExcel(null, CellExcel.AX, 1,"Lương tối thiểu chung" ),
                                    new DictonaryWriteExcel(null, CellExcel.AY, 1,"Các khoản bổ sung khác" ),
                                    new DictonaryWriteExcel(null, CellExcel.AZ, 1,"Ghi chú"),
                                    new DictonaryWriteExcel(string.Empty, CellExcel.BA, 1,"BA" ),
                                    new DictonaryWriteExcel(null, CellExcel.BB, 1,"BB" ),
                                    new DictonaryWriteExcel(null, CellExcel.BC, 1,"BC" ),
                                    new DictonaryWriteExcel(null, CellExcel.BD, 1,"BD" ),
                                    new DictonaryWriteExcel(string.Empty, CellExcel.BE, 1,"BE" ),
                                    new DictonaryWriteExcel(null, CellExcel.BF, 1,"BF" ),
                                    new DictonaryWriteExcel(null, CellExcel.BG, 1,"BG" ),
                                    new DictonaryWriteExcel(null, CellExcel.BH, 1,"BH" ),
                                    new DictonaryWriteExcel(null, CellExcel.BI, 1,"BI" ),
                                    new DictonaryWriteExcel(null, CellExcel.BJ, 1,"BJ" )
                                };
                                #endregion

                                // Row 0 of the template sheet gets the header texts. Existing
                                // cells are reused and only restyled, and missing rows and cells
                                // are created. Any other content in row 0 that the header does not
                                // cover is left as the template had it.
                                if (sheet1.GetRow(iRow) == null)
                                {
                                    // The row is created only when it is missing. Calling
                                    // CreateRow on an index the template already uses would
                                    // replace that row and drop its cells.
                                    sheet1.CreateRow(iRow);
                                }
                                // listTitle defines both the header and the set of columns visited
                                // for every data row. A column that is not in this list is never
                                // written, even if a case for it exists in the switches below.
                                foreach (var item in listTitle)
                                {
                                    // The column index is the enum's integer value. CellExcel.A
                                    // must therefore map to 0 and the letters must follow in order
                                    // for the header to land in the right Excel columns.
                                    iColumn = (int)item.cell;
                                    // Existing cells are reused and only missing ones are created.
                                    // A listed column therefore keeps its template cell object,
                                    // and that cell keeps its content until a value is written
                                    // over it.
                                    if (sheet1.GetRow(iRow).GetCell(iColumn) == null)
                                    {
                                        sheet1.GetRow(iRow).CreateCell(iColumn);
                                    }
                                    // The style is assigned before the text, so the header cells
                                    // look the same as the data cells. This replaces whatever
                                    // style the template had in row 0 for these columns.
                                    sheet1.GetRow(iRow).GetCell(iColumn).CellStyle = cellStyle;
                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(item.displayValue);
                                }
                                // The header is done. iRow now points at row 1, the first data
                                // row, and advances only at the end of each record.
                                iRow++;

                                // The serial number starts at 1 on the first data row. It advances
                                // together with iRow, so it always equals iRow while data rows are
                                // being written.
                                var countNumber = 1;

                                // Each source record is wrapped in hs_D02TS_959_dt_VN, and every
                                // cell value below is read from that wrapper, not from item
                                // directly.
                                foreach (var item in inputList)
                                {
                                    // A new wrapper is built for each record. All CT fields, HSNS,
                                    // PA and the other properties read below come through it
                                    // rather than from the raw record.
                                    hs_D02TS_959_dt_VN d02 = new hs_D02TS_959_dt_VN(item);

                                    // These three values are parsed once per record, before the
                                    // cell loop, because columns AM, AN and AO write them as
                                    // numbers in their short-value branch. A null or empty field
                                    // becomes 0, and a "." is read as the decimal mark.
                                    // A non-empty value that vi-VN parsing rejects throws a
                                    // FormatException, which ends the whole export through the
                                    // catch block, and the method returns "".
                                    float luongThangDong = string.IsNullOrEmpty(d02.CT06) ? 0 : float.Parse(d02.CT06.Replace(".", ","));

                                    // Example: CT09 "1.000" becomes "1,000" and parses under vi-VN
                                    // as 1, not 1000, because every "." is treated as a decimal
                                    // mark. "0.25" becomes "0,25" and parses as 0.25.
                                    float ptnn1 = string.IsNullOrEmpty(d02.CT09) ? 0 : float.Parse(d02.CT09.Replace(".", ","));
                                    
                                    // All three values are parsed for every record, even when PA
                                    // is empty and they are never written. A CT40 that cannot be
                                    // parsed therefore ends the export even for a row that would
                                    // not show it.
                                    float pckv = string.IsNullOrEmpty(d02.CT40) ? 0 : float.Parse(d02.CT40.Replace(".", ","));

                                    // Data rows start at row 1, directly under the header, and
                                    // overwrite any rows the template already has there.
                                    if (sheet1.GetRow(iRow) == null)
                                    {
                                        // Rows past the end of the template's own rows do not
                                        // exist yet and are created here. Rows the template
                                        // already has are reused together with their existing
                                        // cells.
                                        sheet1.CreateRow(iRow);
                                    }
                                    // This inner loop runs over all 62 listed columns for every
                                    // record. The work grows as records times columns, even when
                                    // most cases write nothing.
                                    foreach (var item1 in listTitle)
                                    {
                                        // The columns are visited in the same order as the header,
                                        // A through BJ, so each data row gets a cell under every
                                        // header column.
                                        iColumn = (int)item1.cell;
                                        if (sheet1.GetRow(iRow).GetCell(iColumn) == null)
                                        {
                                            // A newly created cell starts blank. In a new row, any
                                            // column the switch below does not write stays empty.
                                            // In a reused template row, that column keeps the
                                            // template's value.
                                            sheet1.GetRow(iRow).CreateCell(iColumn);
                                        }
                                        // The style is set on every listed column, including
                                        // columns with no value. This makes borders appear across
                                        // the whole row.
                                        sheet1.GetRow(iRow).GetCell(iColumn).CellStyle = cellStyle;
                                        // Some cases only break: J, K, Q, AB, AZ, BB, BE and BG.
                                        // Those cells, like columns with no case at all, show only
                                        // borders or the template's content. Columns AE to AT also
                                        // pass through here, reach default, and are handled after
                                        // this switch.
                                        switch (item1.cell)
                                        {
                                            case CellExcel.A:
                                                // The serial number is written as a numeric cell.
                                                // Almost every other column in this switch is
                                                // written as text.
                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(countNumber);
                                                break;
                                            case CellExcel.B:
                                                // The name comes from CT02 unless CT02 is null or
                                                // contains the list-header marker text. In that case
                                                // it falls back to HSNS.HovaTen. If both are
                                                // unavailable, the cell stays empty. Names are
                                                // converted to TCVN3 before writing.
                                                if (d02.CT02 != null && !d02.CT02.Contains("Danh sách K3-2 . Số:"))
                                                {
                                                    // Contains is an ordinal, case-sensitive test, so
                                                    // only the exact marker text triggers the HSNS
                                                    // fallback. A CT02 that contains the marker is never
                                                    // written itself.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT02));
                                                }
                                                else if (d02.HSNS != null)
                                                {
                                                    if (d02.HSNS.HovaTen != null)
                                                    {
                                                        // The fallback name is converted to TCVN3 just like
                                                        // CT02, so column B holds TCVN3 text whichever
                                                        // source it came from.
                                                        sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.HSNS.HovaTen));
                                                    }
                                                }
                                                break;
                                            case CellExcel.C:
                                                //"Mã BHXH")
                                                if (d02.CT03 != null)
                                                {
                                                    // CT03 is written as a string cell. Its characters,
                                                    // including any leading zeros, are kept exactly
                                                    // rather than being turned into a number.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT03);
                                                }
                                                break;
                                            case CellExcel.D:
                                                //,"Ngày, tháng, năm sinh" )
                                                if (d02.CT14 != null && d02.CT52.Equals("x"))
                                                {
                                                    // When CT52 is "x", only the 4 characters from index
                                                    // 6 are written. For a value like "15/03/1950
                                                    // 00:00", that gives "1950". Otherwise the first 10
                                                    // characters are written, which gives "15/03/1950".
                                                    // Both Substring calls need CT14 to be at least 10
                                                    // characters long. A shorter value throws
                                                    // ArgumentOutOfRangeException, which aborts the
                                                    // export.
                                                    if (!string.IsNullOrEmpty(d02.CT14)) sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT14.Substring(6, 4));
                                                }
                                                else
                                                {
                                                    // This branch also handles a null CT14 and any CT52
                                                    // other than "x". The IsNullOrEmpty test keeps
                                                    // Substring from running on a null or empty date.
                                                    if (!string.IsNullOrEmpty(d02.CT14)) sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT14.Substring(0, 10));
                                                }
                                                break;
                                            case CellExcel.E:
                                                // Column E shows "×" only when CT52 is exactly "x".
                                                // Any other value leaves the cell empty.
                                                if (d02.CT52.Equals("x"))
                                                {
                                                    // The mark is the multiplication sign, not the
                                                    // letter x that is tested. The same character is
                                                    // written by every checkbox-style column in this
                                                    // sheet: E, F, AY, BC and BF.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue("×");
                                                }

                                                break;
                                            case CellExcel.F:
                                                // Column F is the only column here where every path
                                                // writes something, including an empty string. It is
                                                // always overwritten, whereas most columns keep the
                                                // template value when their field is null.
                                                if (d02.CT15 != null)
                                                {
                                                    var tmpxxx = d02.CT15;
                                                    if (tmpxxx != null)
                                                    {
                                                        // "1" is shown as "×", "False" is shown as blank,
                                                        // and any other non-null value is copied into the
                                                        // cell as its string form. A null CT15 also gives a
                                                        // blank cell.
                                                        if (tmpxxx.ToString().Equals("1") || tmpxxx.ToString().Equals("False"))
                                                        {
                                                            // Example: CT15 "1" gives "×", and "False" gives an
                                                            // empty cell. "0" or "True" are copied as the texts
                                                            // "0" or "True", because only those two exact
                                                            // strings are special.
                                                            if (tmpxxx.ToString().Equals("1"))
                                                            {
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue("×");
                                                            }
                                                            else
                                                            {
                                                                // Writing string.Empty, rather than skipping the
                                                                // cell, clears any value a reused template row had
                                                                // in column F.
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(string.Empty);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue((tmpxxx.ToString()));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A null CT15 also writes an empty string, so a
                                                    // stale template value in column F never survives
                                                    // into the output.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(string.Empty);
                                                }
                                                break;
                                            case CellExcel.G:
                                                if (d02.CT16 != null)
                                                {
                                                    // CT16 is written as text exactly as stored, with no
                                                    // TCVN3 conversion, so any leading zeros are kept.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT16);
                                                }
                                                break;
                                            case CellExcel.H:
                                                if (d02.CT17 != null)
                                                {
                                                    // CT17 goes in as stored. Columns G and H are the
                                                    // two identity-related fields in a row that skip
                                                    // TCVN3 conversion.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT17);
                                                }
                                                break;
                                            case CellExcel.I:
                                                if (d02.CT18 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT18));
                                                }

                                                break;
                                            case CellExcel.J:
                                                // Columns J and K are visited and styled, but
                                                // nothing from the record is written to them.
                                                break;
                                            case CellExcel.K:
                                                break;
                                            case CellExcel.L:
                                                // Columns L, M, N and other plain fields are written
                                                // unconverted. Only the fields passed through
                                                // UnicodeToTCVN3 are stored in the legacy encoding.
                                                // A cell in the same row may therefore mix the two
                                                // encodings depending on which field it came from.
                                                if (d02.TinhKS != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.TinhKS);
                                                }
                                                break;
                                            case CellExcel.M:
                                                if (d02.HuyenKS != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.HuyenKS);
                                                }
                                                break;
                                            case CellExcel.N:
                                                if (d02.XaKS != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.XaKS);
                                                }
                                                break;
                                            case CellExcel.O:
                                                if (d02.CT21 != null)
                                                {
                                                    // Column O takes CT21 and column P takes QuocTich,
                                                    // both as unconverted text.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT21);
                                                }
                                                break;
                                            case CellExcel.P:
                                                if (d02.QuocTich != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.QuocTich);
                                                }
                                                break;
                                            case CellExcel.Q:
                                                // Column Q is styled only. It gets no value, so a
                                                // new row shows it empty and a reused template row
                                                // keeps whatever the template had there.
                                                break;
                                            case CellExcel.R:
                                                if (d02.CT22 != null)
                                                {
                                                    // CT22 is converted to TCVN3 before writing. The
                                                    // neighbouring S, T and U take CT42, CT43 and CT44
                                                    // unchanged.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT22));
                                                }
                                                break;
                                            case CellExcel.S:
                                                if (d02.CT42 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT42);
                                                }
                                                break;
                                            case CellExcel.T:
                                                if (d02.CT43 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT43);
                                                }
                                                break;
                                            case CellExcel.U:
                                                if (d02.CT44 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT44);
                                                }
                                                break;
                                            case CellExcel.V:
                                                if (d02.CT23 != null)
                                                {
                                                    // Of columns V to AA, only V is converted to TCVN3.
                                                    // W, X, Y, Z and AA are copied unchanged from CT45,
                                                    // CT46, CT47, CT24 and CT25.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT23));
                                                }

                                                break;
                                            case CellExcel.W:
                                                if (d02.CT45 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT45);
                                                }
                                                break;
                                            case CellExcel.X:
                                                if (d02.CT46 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT46);
                                                }
                                                break;
                                            case CellExcel.Y:
                                                if (d02.CT47 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT47);
                                                }

                                                break;
                                            case CellExcel.Z:
                                                if (d02.CT24 != null)
                                                {
                                                    // Z takes CT24 as text exactly as stored. Unlike the
                                                    // amounts in AE to AT, it gets no "." to ","
                                                    // conversion and no grouping.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT24);
                                                }
                                                break;
                                            case CellExcel.AA:
                                                if (d02.CT25 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT25);
                                                }
                                                break;
                                            case CellExcel.AB:
                                                // Column AB is styled but receives no value from the
                                                // record.
                                                break;
                                            case CellExcel.AC:
                                                if (d02.CT04 != null)
                                                {
                                                    // CV_PBBool only decides whether CT53 is appended.
                                                    // CT04 itself is converted to TCVN3 in both
                                                    // branches, so AC always holds TCVN3 text when CT04
                                                    // is present.
                                                    if (d02.CV_PBBool)
                                                    {
                                                        // When CV_PBBool is set and CT53 is present, CT53 is
                                                        // put on a second line under CT04. WrapText on
                                                        // cellStyle makes the cell show both lines. The CT53
                                                        // test is only reached when CT04 is non-null, so a
                                                        // record with a null CT04 leaves this cell empty
                                                        // even if CT53 has a value.
                                                        sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT53 != null ? ConverterTCVN3.UnicodeToTCVN3(d02.CT04) + "\n" + ConverterTCVN3.UnicodeToTCVN3(d02.CT53) : ConverterTCVN3.UnicodeToTCVN3(d02.CT04));
                                                    }
                                                    else
                                                    {
                                                        sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT04));
                                                    }
                                                }
                                                break;
                                            case CellExcel.AD:
                                                if (d02.CT53 != null)
                                                {
                                                    // CT53 can appear up to three times in one row:
                                                    // under CT04 in AC when CV_PBBool is set, here in
                                                    // AD, and again in BD.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT53));
                                                }
                                                break;
                                            case CellExcel.AU:
                                                if (d02.CT10 != null)
                                                {
                                                    // AU and AV take CT10 and CT13 as plain text, with
                                                    // no decimal-mark conversion and no TCVN3
                                                    // conversion.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT10);
                                                }
                                                break;
                                            case CellExcel.AV:
                                                //, "Chọn đóng BHTN") v
                                                if (d02.CT13 != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT13);
                                                }
                                                break;
                                            case CellExcel.AW:
                                                if (d02.PA != null)
                                                {
                                                    // PA is written here as text. The same PA value also
                                                    // chooses which of AE to AT are filled in the second
                                                    // pass below.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.PA);
                                                }
                                                break;
                                            case CellExcel.AX:
                                                // An empty or null rate is written as the text
                                                // "Không" rather than left blank. A non-empty rate
                                                // has "." changed to ",", so "0.5" becomes "0,5".
                                                if (d02.TyleDong != null && !string.IsNullOrEmpty(d02.TyleDong))
                                                {
                                                    // After the replacement the rate stays a string
                                                    // cell, so the sheet holds it as text, not as a
                                                    // number.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.TyleDong.Replace(".", ","));
                                                }
                                                else
                                                {
                                                    // Because of this fallback text, column AX is never
                                                    // blank in a data row.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue("Không");
                                                }
                                                break;
                                            case CellExcel.AY:
                                                // Columns AY, BC and BF are marked "×" only for the
                                                // exact value "x". Other values, including "X",
                                                // leave the cell blank.
                                                if (d02.TinhLai != null && d02.TinhLai.Equals("x"))
                                                {
                                                    // The null check before Equals makes a missing
                                                    // TinhLai leave the cell blank instead of throwing.
                                                    // BC and BF use the same guard for TraThe and CT38.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue("×");
                                                }
                                                break;
                                            case CellExcel.AZ:
                                                break;
                                            case CellExcel.BB:
                                                break;
                                            case CellExcel.BC:
                                                if (d02.TraThe != null && d02.TraThe.Equals("x"))
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue("×");
                                                }
                                                break;
                                            case CellExcel.BD:
                                                if (d02.CT53 != null)
                                                {
                                                    // BD repeats CT53, converted to TCVN3 exactly as in
                                                    // AD.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.CT53));
                                                }
                                                break;
                                            case CellExcel.BE:
                                                break;
                                            case CellExcel.BF:
                                                if (d02.CT38 != null && d02.CT38.Equals("x"))
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue("×");
                                                }
                                                break;
                                            case CellExcel.BG:
                                                break;
                                            case CellExcel.BH:
                                                if (d02.MVLuongToiThieu != null)
                                                {
                                                    // BH and BI take MVLuongToiThieu and MVSinhSong as
                                                    // text, without decimal-mark conversion, unlike the
                                                    // amounts in AE to AT.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.MVLuongToiThieu);
                                                }
                                                break;
                                            case CellExcel.BI:
                                                if (d02.MVSinhSong != null)
                                                {
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.MVSinhSong);
                                                }
                                                break;
                                            case CellExcel.BJ:
                                                if (d02.GhiChu != null)
                                                {
                                                    // GhiChu is converted to TCVN3 like the name and
                                                    // address fields, so BJ uses the same encoding as B
                                                    // and AC.
                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConverterTCVN3.UnicodeToTCVN3(d02.GhiChu));
                                                }
                                                break;
                                            default:
                                                // Default is reached by AE to AT and by BA. Nothing
                                                // is written here, but the style assigned above
                                                // still applies to those cells.
                                                break;
                                        }
                                        // Columns AE to AT get a second pass, after the general
                                        // switch above, which has no case for them and falls to
                                        // default. They are filled only when PA is non-empty.
                                        // Which of them are filled depends on the PA code group,
                                        // so a record with a null or empty PA leaves all of AE to
                                        // AT blank.
                                        if (d02.PA != null && !string.IsNullOrEmpty(d02.PA))
                                        {
                                            // The PA comparisons below use Equals, which is
                                            // case-sensitive. For example, "ta01" does not match
                                            // the TA01 group and falls through to the final else
                                            // branch.
                                            if ((item1.cell == CellExcel.AE) || (item1.cell == CellExcel.AF) || (item1.cell == CellExcel.AG) ||
                                       (item1.cell == CellExcel.AH) || (item1.cell == CellExcel.AI) || (item1.cell == CellExcel.AJ) ||
                                       (item1.cell == CellExcel.AK) || (item1.cell == CellExcel.AL) || (item1.cell == CellExcel.AM) ||
                                       (item1.cell == CellExcel.AN) || (item1.cell == CellExcel.AO) || (item1.cell == CellExcel.AP) ||
                                       (item1.cell == CellExcel.AQ) || (item1.cell == CellExcel.AR) || (item1.cell == CellExcel.AS) ||
                                       (item1.cell == CellExcel.AT))
                                            {
                                                // TA01, TA03, TA05 and TA06 fill only AL to AQ. AE
                                                // to AH stay blank for this group.
                                                if ((d02.PA.Equals("TA01")) || (d02.PA.Equals("TA03")) || (d02.PA.Equals("TA05")) || (d02.PA.Equals("TA06")))
                                                {
                                                    #region LAO DONG THONG ELBEVO-TA01,TA03,TA05

                                                    #region TA01

                                                    // In this group, AL takes CT05, AM takes CT09, AN
                                                    // takes CT40, AO takes CT06, AP takes CT07 and AQ
                                                    // takes CT08. AI to AK and AR to AT break without
                                                    // writing.
                                                    switch (item1.cell)
                                                    {
                                                        case CellExcel.AE:
                                                            break;
                                                        case CellExcel.AF:
                                                            break;
                                                        case CellExcel.AG:
                                                            break;
                                                        case CellExcel.AH:
                                                            break;
                                                        case CellExcel.AI:
                                                            break;
                                                        case CellExcel.AJ:
                                                            break;
                                                        case CellExcel.AK:
                                                            break;
                                                        case CellExcel.AL:
                                                            // CT05 is always written as text, either grouped or
                                                            // with "," as the decimal mark, and never as a
                                                            // number. Columns AM to AO can write numbers
                                                            // instead.
                                                            if (d02.CT05 != null && !string.IsNullOrEmpty(d02.CT05))
                                                            {
                                                                // A value longer than 3 characters that contains no
                                                                // "." is passed through ChuanHoaChuoiDangSo with a
                                                                // grouping pattern, and every "," in its output is
                                                                // then turned into ".". For example, if the helper
                                                                // returns "4,500,000", the cell gets "4.500.000".
                                                                // Shorter values, or values that already contain
                                                                // ".", are written as text with "." changed to ",",
                                                                // so "2.34" becomes "2,34".
                                                                if (d02.CT05.Length > 3 && !d02.CT05.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT05.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT05.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AM:
                                                            // Example: CT09 "12" is short, so the cell gets the
                                                            // number 12 from ptnn1. "0.33333" contains ".", so
                                                            // it gets 0.33333 rounded to 4 places, which is
                                                            // 0.3333.
                                                            if (d02.CT09 != null && !string.IsNullOrEmpty(d02.CT09))
                                                            {
                                                                // The short or dotted branch here writes a number,
                                                                // not text: the float parsed earlier, rounded to 4
                                                                // decimals. A string like "0.5" is therefore written
                                                                // as the number 0.5, not as the literal characters.
                                                                if (d02.CT09.Length > 3 && !d02.CT09.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT09.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)ptnn1, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AN:
                                                            // pckv was parsed from CT40 before the cell loop. A
                                                            // CT40 that cannot be parsed has therefore already
                                                            // ended the export before this case is reached.
                                                            if (d02.CT40 != null && !string.IsNullOrEmpty(d02.CT40))
                                                            {
                                                                // This follows the same rule as column AM, using
                                                                // pckv, which was parsed from CT40.
                                                                if (d02.CT40.Length > 3 && !d02.CT40.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT40.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)pckv, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AO:
                                                            // A short CT06 such as "850" is written as the
                                                            // number 850 from luongThangDong. "4500000" is
                                                            // longer than 3 characters and has no ".", so it
                                                            // goes through the grouping helper and is written as
                                                            // text.
                                                            if (d02.CT06 != null && !string.IsNullOrEmpty(d02.CT06))
                                                            {
                                                                // This follows the same rule as column AM, using
                                                                // luongThangDong, which was parsed from CT06.
                                                                if (d02.CT06.Length > 3 && !d02.CT06.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT06.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)luongThangDong, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AP:
                                                            if (d02.CT07 != null && !string.IsNullOrEmpty(d02.CT07))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT07.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AQ:
                                                            if (d02.CT08 != null && !string.IsNullOrEmpty(d02.CT08))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT08.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AR:
                                                            break;
                                                        case CellExcel.AS:
                                                            break;
                                                        case CellExcel.AT:
                                                            break;
                                                    }
                                                    #endregion
                                                    #endregion
                                                }
                                                else if (d02.PA.Equals("TA02"))
                                                {
                                                    #region LD THONG ELBEVO BY TYPE-TA02
                                                    // TA02 is the only code with a branch of its own. It
                                                    // fills AE to AH and AL to AQ, while AI to AK and AR
                                                    // to AT stay blank.
                                                    switch (item1.cell)
                                                    {
                                                        case CellExcel.AE:
                                                            if (d02.CT26 != null && !string.IsNullOrEmpty(d02.CT26))
                                                            {
                                                                // Long undotted values are grouped with "." as in
                                                                // AL, and other values are written as text with ","
                                                                // as the decimal mark. Every branch in this block
                                                                // uses the same rule for AE, AF and AL.
                                                                if (d02.CT26.Length > 3 && !d02.CT26.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT26.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT26.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AF:
                                                            if (d02.CT28 != null && !string.IsNullOrEmpty(d02.CT28))
                                                            {
                                                                if (d02.CT28.Length > 3 && !d02.CT28.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT28.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT28.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AG:
                                                            if (d02.CT29 != null && !string.IsNullOrEmpty(d02.CT29))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT29.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AH:
                                                            if (d02.CT30 != null && !string.IsNullOrEmpty(d02.CT30))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT30.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AI:
                                                            break;
                                                        case CellExcel.AJ:
                                                            break;
                                                        case CellExcel.AK:
                                                            break;
                                                        case CellExcel.AL:
                                                            if (d02.CT05 != null && !string.IsNullOrEmpty(d02.CT05))
                                                            {
                                                                if (d02.CT05.Length > 3 && !d02.CT05.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT05.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT05.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AM:
                                                            if (d02.CT09 != null && !string.IsNullOrEmpty(d02.CT09))
                                                            {
                                                                if (d02.CT09.Length > 3 && !d02.CT09.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT09.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)ptnn1, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AN:
                                                            if (d02.CT40 != null && !string.IsNullOrEmpty(d02.CT40))
                                                            {
                                                                if (d02.CT40.Length > 3 && !d02.CT40.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT40.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)pckv, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AO:
                                                            if (d02.CT06 != null && !string.IsNullOrEmpty(d02.CT06))
                                                            {
                                                                if (d02.CT06.Length > 3 && !d02.CT06.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT06.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)luongThangDong, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AP:
                                                            if (d02.CT07 != null && !string.IsNullOrEmpty(d02.CT07))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT07.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AQ:
                                                            if (d02.CT08 != null && !string.IsNullOrEmpty(d02.CT08))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT08.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AR:
                                                            break;
                                                        case CellExcel.AS:
                                                            break;
                                                        case CellExcel.AT:
                                                            break;
                                                    }
                                                    #endregion
                                                }
                                                else if (d02.PA.Equals("TA04") || d02.PA.Equals("TA07") || d02.PA.Equals("TA08") || d02.PA.Equals("TA09") || d02.PA.Equals("TA10") || d02.PA.Equals("TA11"))
                                                {
                                                    #region DU BC LD THONG ELBEVO -TA04,TA07,TA08,TA09,TA10,TA11
                                                    // This group fills only AE to AH. AI to AT all break
                                                    // without writing, so these codes never show CT05,
                                                    // CT09, CT40, CT06, CT07 or CT08.
                                                    switch (item1.cell)
                                                    {
                                                        case CellExcel.AE:
                                                            if (d02.CT26 != null && !string.IsNullOrEmpty(d02.CT26))
                                                            {
                                                                if (d02.CT26.Length > 3 && !d02.CT26.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT26.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT26.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AF:
                                                            if (d02.CT28 != null && !string.IsNullOrEmpty(d02.CT28))
                                                            {
                                                                if (d02.CT28.Length > 3 && !d02.CT28.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT28.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT28.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AG:
                                                            if (d02.CT29 != null && !string.IsNullOrEmpty(d02.CT29))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT29.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AH:
                                                            if (d02.CT30 != null && !string.IsNullOrEmpty(d02.CT30))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT30.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AI:
                                                            break;
                                                        case CellExcel.AJ:
                                                            break;
                                                        case CellExcel.AK:
                                                            break;
                                                        case CellExcel.AL:
                                                            break;
                                                        case CellExcel.AM:
                                                            break;
                                                        case CellExcel.AN:
                                                            break;
                                                        case CellExcel.AO:
                                                            break;
                                                        case CellExcel.AP:
                                                            break;
                                                        case CellExcel.AQ:
                                                            break;
                                                        case CellExcel.AR:
                                                            break;
                                                        case CellExcel.AS:
                                                            break;
                                                        case CellExcel.AT:
                                                            break;
                                                    }
                                                    #endregion
                                                }
                                                else
                                                {
                                                    #region Lao dong dac thu (Ngu nghiep nao ?)
                                                    // Any non-empty PA that matches none of the listed
                                                    // codes lands here. This branch fills the same
                                                    // columns from the same fields as the TA02 branch:
                                                    // AE to AH and AL to AQ.
                                                    switch (item1.cell)
                                                    {
                                                        case CellExcel.AE:
                                                            if (d02.CT26 != null && !string.IsNullOrEmpty(d02.CT26))
                                                            {
                                                                if (d02.CT26.Length > 3 && !d02.CT26.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT26.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT26.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AF:
                                                            if (d02.CT28 != null && !string.IsNullOrEmpty(d02.CT28))
                                                            {
                                                                if (d02.CT28.Length > 3 && !d02.CT28.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT28.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT28.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AG:
                                                            if (d02.CT29 != null && !string.IsNullOrEmpty(d02.CT29))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT29.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AH:
                                                            if (d02.CT30 != null && !string.IsNullOrEmpty(d02.CT30))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT30.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AI:
                                                            break;
                                                        case CellExcel.AJ:
                                                            break;
                                                        case CellExcel.AK:
                                                            break;
                                                        case CellExcel.AL:
                                                            if (d02.CT05 != null && !string.IsNullOrEmpty(d02.CT05))
                                                            {
                                                                if (d02.CT05.Length > 3 && !d02.CT05.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT05.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT05.Replace(".", ","));
                                                            }
                                                            break;
                                                        case CellExcel.AM:
                                                            if (d02.CT09 != null && !string.IsNullOrEmpty(d02.CT09))
                                                            {
                                                                if (d02.CT09.Length > 3 && !d02.CT09.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT09.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)ptnn1, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AN:
                                                            if (d02.CT40 != null && !string.IsNullOrEmpty(d02.CT40))
                                                            {
                                                                if (d02.CT40.Length > 3 && !d02.CT40.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT40.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)pckv, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AO:
                                                            if (d02.CT06 != null && !string.IsNullOrEmpty(d02.CT06))
                                                            {
                                                                if (d02.CT06.Length > 3 && !d02.CT06.Contains("."))
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(d02.CT06.ToString(), "#,###,###").Replace(",", "."));
                                                                else
                                                                    sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(Math.Round((double)luongThangDong, 4));
                                                            }
                                                            break;
                                                        case CellExcel.AP:
                                                            if (d02.CT07 != null && !string.IsNullOrEmpty(d02.CT07))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT07.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AQ:
                                                            if (d02.CT08 != null && !string.IsNullOrEmpty(d02.CT08))
                                                                sheet1.GetRow(iRow).GetCell(iColumn).SetCellValue(d02.CT08.Replace(".", ","));
                                                            break;
                                                        case CellExcel.AR:
                                                            break;
                                                        case CellExcel.AS:
                                                            break;
                                                        case CellExcel.AT:
                                                            break;
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }
                                    }
                                    // Both counters advance once per record, including records
                                    // whose cells all stay empty, so the row count always matches
                                    // inputList.Count.
                                    countNumber++;
                                    // Rows are never skipped. The record at index k in inputList
                                    // ends on sheet row k + 1 with serial number k + 1, for
                                    // example the first record on row 1 with number 1.
                                    iRow++;
                                }

                                #endregion
                            }
                            // Sheet 0 is removed only after sheet 1 has been filled. Removing it
                            // shifts the filled sheet to index 0, so the saved file starts with
                            // the data sheet. Doing this before GetSheetAt(1) would point sheet1
                            // at a different sheet.
                            hssfworkbook.RemoveSheetAt(0);
                            // When inputList is empty, no rows are written, but sheet 0 is still
                            // removed and the workbook is still saved. The result is the
                            // template's second sheet unchanged.
                            hssfworkbook.Write(fileStreamOut);
                        }
                        // The path is returned from inside both using blocks. The output and input
                        // streams are disposed, and so flushed, as the method exits.
                        return fullPath;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and not rethrown. Callers learn of it only
                // through the "" return value.
                FormatProcess.ShowException(ex);
            }
            // This is reached after an exception, or when the template file was not present after
            // SaveFileEmbedded. A successful export returns fullPath from inside the using blocks
            // instead.
            return "";
        }
        #endregion
    }
}
