/*
 * Fills embedded Excel templates from lists of records, using reflection to read each record's
 * named properties into cells. Each export first extracts its template with
 * FormatProcess.SaveFileEmbedded to the output path and then edits that copy. The NPOI path copies
 * the template's first sheet once per record. It stamps unit header fields and an optional barcode
 * picture for some templates, writes the mapped cells and, for TK01_Xuat, a detail list, then
 * removes the template sheet and writes the file back. The EPPlus paths write either one sheet per
 * record or one row per record from a given row, and a separate routine copies an imported .xls
 * file and paints its listed error cells red.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Excel;
using static vBHXH.Frm.DangNhap;
using vBHXH.Models;
using OfficeOpenXml;
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using PerpetuumSoft.Reporting.Export;
using Newtonsoft.Json;
using HtmlAgilityPack;
using System.Threading;
using System.Globalization;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>  
        /// 将List列表数据写入指定的excel sheet  
        /// </summary>  
        /// <param name="inputObject">要写入Excel的业务数据列表</param>  
        /// <param name="input">需要写入的数据Cell键值对</param>  
        /// <param name="propertiesList">bind data properties</param>
        ///   <param name="startRowDetail">dat dong dau de ghi cua ds column</param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_Xuat<T>(string file_outputxuat,
                                                TemplateExcel enumTemplate,
                                                  List<T> inputObject
                                                , List<DictonaryWriteExcel> input
                                                , string nameSheet
                                                , string propertiesList
                                                , List<DictonaryWriteExcel> inputDetail
                                                , int startRowDetail
                                                , CommonDVi _commonDvi
                                                ,string pathBarcodexuat
            )
        {
            // Returns the path of the filled workbook. It returns null when the template could not
            // be extracted, when the list is null, or when any step throws; exceptions are shown
            // through FormatProcess.ShowException and not rethrown. Each record becomes its own
            // sheet, and the finished workbook is written over the extracted template file at the
            // same path.
            try
            {
                // The thread culture is switched to es-ES before any value is converted and is not
                // restored, so Convert.ToDateTime below and any later formatting or parsing on
                // this thread use it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");//for write date grid only

                var filename = sdenum.EnumHelper.GetDescription(enumTemplate);
                var day = DateTime.Now.ToString("dd-MM-yyyy");
                var tempPathcopy = Application.StartupPath+"//tempReportXLSX//"+day+"//";
                // The output name is file_outputxuat followed directly by the template's
                // description, with no separator between them. It sits in a folder per day named
                // dd-MM-yyyy under the application's startup folder.
                string sourceFile = tempPathcopy + file_outputxuat + filename;

                if (!Directory.Exists(Path.GetDirectoryName(sourceFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sourceFile));
                }
                // The template is extracted from the embedded resources under the vBHXH.Reports.
                // prefix. If nothing ends up at sourceFile, the method returns null without
                // building a workbook.
                FormatProcess.SaveFileEmbedded(filename, sourceFile, "", "vBHXH.Reports.");
                if (File.Exists(sourceFile))
                {
                    using (FileStream filestreamReader = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                    {
                        // The whole workbook is loaded into memory here. The same path is then
                        // reopened below with FileMode.Create, which empties the file on disk, so
                        // everything written afterwards comes from this in-memory copy.
                        XSSFWorkbook hssfworkbook = new XSSFWorkbook(filestreamReader);

                        if (!Directory.Exists(tempPathcopy)) Directory.CreateDirectory(tempPathcopy);

                        using (FileStream filestreamWrit = new FileStream(sourceFile, FileMode.Create, FileAccess.Write))
                        {
                            int k = 1;

                            // A null list returns null at this point. An empty list skips the
                            // loop, so only the template removal and the final write run.
                            if (inputObject == null) return null;
                            foreach (T obj in inputObject)
                            {
                                var value_SheetLastName = string.Empty;
                                // The property named by nameSheet supplies the sheet name and, for
                                // C15a, the name written into the form. A null value leaves the
                                // name empty, so the sheet falls back to "temp_".
                                object value_SheetLast = ReflectPropertyValue(obj, nameSheet);
                                if (value_SheetLast == null)
                                {
                                    value_SheetLast = "";
                                }
                                else
                                {
                                    // Every character of the key string is removed wherever it
                                    // occurs, one character at a time; for example, "A<B>*C"
                                    // becomes "ABC". CreateSafeSheetName then deals with any other
                                    // characters or length that Excel rejects in sheet names.
                                    var braverix = value_SheetLast.ToString();
                                    string key ="<%*$%>";
                                    for (int i = 0; i < key.Length; i++)
                                    {
                                        if (braverix.Contains(key[i].ToString()))
                                        {
                                            braverix = braverix.Replace(key[i].ToString(), "");
                                        }
                                    }
                                    value_SheetLastName = braverix;
                                }
                                // Each copy is requested under the sheet name derived above, made
                                // safe for Excel, or "temp_" when that name is empty.
                                ISheet isSheet_Name = hssfworkbook.GetSheetAt(0).CopySheet(string.IsNullOrEmpty(value_SheetLastName) ? "temp_" : NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(value_SheetLastName), true);

                                // The template blocks below use zero-based row and cell indexes
                                // fixed to each template's layout. GetRow and GetCell are not
                                // null-checked here, so a missing row or cell throws and the
                                // export returns null through the catch.
                                if (enumTemplate == TemplateExcel.C15a)
                                {
                                    isSheet_Name.GetRow(2).GetCell(1).SetCellValue("Thành phố " + _commonDvi.ThanhPho);
                                    isSheet_Name.GetRow(3).GetCell(1).SetCellValue("Thành phố " + _commonDvi.CoQuanQuanLy);
                                    isSheet_Name.GetRow(5).GetCell(1).SetCellValue("Số sổ:   " + _commonDvi.SoHS + " -BH");

                                    // The place is ThanhPho with "Thành phố" and "TP.HCM" removed
                                    // and leading spaces trimmed. It is followed by today's day,
                                    // month and year in the format pattern, so "Thành phố X"
                                    // yields a line starting "X, ngày ".
                                    isSheet_Name.GetRow(5).GetCell(4).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("TP.HCM", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    isSheet_Name.GetRow(20).GetCell(1).SetCellValue("BẢO HIỂM XÃ HỘI " + _commonDvi.CoQuanQuanLy);
                                    isSheet_Name.GetRow(21).GetCell(1).SetCellValue("Đề nghị Bảo hiểm xã hội " + _commonDvi.CoQuanQuanLy + " kiểm tra, đối chiếu theo hồ sơ quản lý.");
                                    // Rows 22 and 33 use the raw property value, not the stripped
                                    // sheet name, so characters removed for the sheet name still
                                    // appear here.
                                    isSheet_Name.GetRow(22).GetCell(1).SetCellValue("     Tôi tên là: "+ value_SheetLast.ToString() + ", là người thụ hưởng theo quy định của Luật Bảo hiểm xã hội.");
                                    isSheet_Name.GetRow(33).GetCell(1).SetCellValue("     Tôi tên là: "+ value_SheetLast.ToString() + ", là người thụ hưởng theo quy định của Luật Bảo hiểm xã hội.");


                                    #region thời gian nghỉ

                                    // Both properties are looked up by name on the record's
                                    // runtime type, so a type that lacks either one goes to the
                                    // else branch below.
                                    System.Reflection.PropertyInfo InfoA = obj.GetType().GetProperty("NgayTuThang");
                                    System.Reflection.PropertyInfo InfoB = obj.GetType().GetProperty("NgayDenThang");
                                    #region dd
                                    if (InfoA != null && InfoB != null)
                                    {
                                        var valueA = InfoA.GetValue(obj, null);
                                        var valueB = InfoB.GetValue(obj, null);
                                        if (valueA != null && valueB != null && !string.IsNullOrEmpty(valueA.ToString()) && !string.IsNullOrEmpty(valueB.ToString()))
                                        {
                                            DateTime FromThang = Convert.ToDateTime(valueA);
                                            DateTime ToThang = Convert.ToDateTime(valueB);

                                            // The two conditions exclude each other. The first
                                            // covers an end month not before the start month, in
                                            // the same or a later year. Example: 3/2020 to 7/2022
                                            // gives a month difference of 4 and a year difference
                                            // of 2, so row 28 gets " 7/2022 đến tháng 2/4". If the
                                            // end falls before the start, neither branch writes
                                            // and the cell keeps the template text.
                                            if (ToThang.Year >= FromThang.Year && ToThang.Month >= FromThang.Month)
                                            {

                                                int itemCountArrayMothA = Convert.ToInt32(ToThang.Month) - Convert.ToInt32(FromThang.Month);
                                                int itemCountArrayYearA = Convert.ToInt32(ToThang.Year) - Convert.ToInt32(FromThang.Year);

                                                isSheet_Name.GetRow(28).GetCell(1).SetCellValue(" " + ToThang.Month.ToString() + "/" + ToThang.Year.ToString() + " đến tháng " + itemCountArrayYearA.ToString() + "/" + itemCountArrayMothA.ToString() + "");
                                            }

                                            if (ToThang.Year > FromThang.Year && ToThang.Month < FromThang.Month)
                                            {
                                                // One year is borrowed when the end month is
                                                // earlier. For example, 10/2020 to 3/2022 gives
                                                // months 3 - 10 + 12 = 5 and years 2 - 1 = 1, so the
                                                // cell reads " 3/2022 đến tháng 1/5".
                                                int itemCountArrayMothA = Convert.ToInt32(ToThang.Month) - Convert.ToInt32(FromThang.Month) + 12;
                                                int itemCountArrayYearA = Convert.ToInt32(ToThang.Year) - Convert.ToInt32(FromThang.Year) - 1;

                                                isSheet_Name.GetRow(28).GetCell(1).SetCellValue(" " + ToThang.Month.ToString() + "/" + ToThang.Year.ToString() + " đến tháng " + itemCountArrayYearA.ToString() + "/" + itemCountArrayMothA.ToString() + "");

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Reached only when at least one of the two properties is
                                        // missing from the type. The end value alone is written,
                                        // or a single space if that property is missing too.
                                        if (InfoB != null)
                                        {
                                            var valueB = InfoB.GetValue(obj, null);
                                            isSheet_Name.GetRow(28).GetCell(1).SetCellValue(" " + (valueB == null ? null : valueB.ToString()));
                                        }
                                        else
                                        {
                                            isSheet_Name.GetRow(28).GetCell(1).SetCellValue(" ");
                                        }
                                    } 
                                    #endregion
                                    #endregion

									#region ADD BARCODEA GTAGLCO2CREATEROWBARCODExuat

									// XSSFClientAnchor takes dx1, dy1, dx2 and dy2, then col1,
									// row1, col2 and row2, and these four values are passed in
									// that order. The picture therefore spans zero-based columns 4
									// to 6 and rows 6 to 9, offset 150 EMU from the left edge of
									// its first cell.
									int rowspibarcode = 4;
									int celpibarcode = 6;
									int rowepibarcode = 6;
									int celepibarcode = 9;

									// The barcode is optional: when no file exists at
									// pathBarcodexuat, the sheet gets no picture. The bytes are
									// registered as JPEG and added to the workbook again for each
									// record's sheet.
									if (File.Exists(pathBarcodexuat))
									{
										IDrawing drawing = isSheet_Name.CreateDrawingPatriarch();

										XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, rowspibarcode, celpibarcode, rowepibarcode, celepibarcode);
										// MoveDontResize keeps the picture attached to its cells
										// when rows or columns shift, without stretching it.
										anchor.AnchorType = AnchorType.MoveDontResize;
										int pictureIndex = 0;
										byte[] fileData = File.ReadAllBytes(pathBarcodexuat);
										pictureIndex = hssfworkbook.AddPicture(fileData, PictureType.JPEG);
										IPicture picture = drawing.CreatePicture(anchor, pictureIndex);
									}

									#endregion

								}
                                else if (enumTemplate == TemplateExcel.D01b)
                                {
                                    isSheet_Name.GetRow(0).GetCell(1).SetCellValue(string.Format("TÊN ĐƠN VỊ: {0}", _commonDvi.TenDonVi));
                                    isSheet_Name.GetRow(5).GetCell(3).SetCellValue("Số sổ:   " + _commonDvi.MaDonVi);
                                    isSheet_Name.GetRow(4).GetCell(13).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("TP.HCM", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                    // The signer comes from the logged-in company data held
                                    // statically on DangNhap, and a null name becomes an empty
                                    // cell.
                                    string nguoiky = vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKyToKhai == null ? "" : vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKyToKhai;
                                    isSheet_Name.GetRow(49).GetCell(16).SetCellValue(string.Format(nguoiky));

									#region ADD BARCODE

									// Same anchor order as above: the picture spans columns 15 to
									// 30 and rows 7 to 10.
									int rowspi = 15;
									int celpi = 7;
									int rowepi = 30;
									int celepi = 10;

									if (File.Exists(pathBarcodexuat))
									{
										IDrawing drawing = isSheet_Name.CreateDrawingPatriarch();

										XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, rowspi, celpi, rowepi, celepi);
										anchor.AnchorType = AnchorType.MoveDontResize;
										int pictureIndex = 0;
										byte[] fileData = File.ReadAllBytes(pathBarcodexuat);
										pictureIndex = hssfworkbook.AddPicture(fileData, PictureType.JPEG);
										IPicture picture = drawing.CreatePicture(anchor, pictureIndex);
									}

                                    #endregion
                                }
                                else if (enumTemplate == TemplateExcel.TK01_Xuat)
                                {

									#region ADD BARCODE

									// With the anchor order col1, row1, col2, row2, the picture
									// spans columns 0 to 23 and rows 0 to 1.
									int rowspibarcode = 0;
									int celpibarcode = 0;
									int rowepibarcode = 23;
									int celepibarcode = 1;

									if (File.Exists(pathBarcodexuat))
									{
										IDrawing drawing = isSheet_Name.CreateDrawingPatriarch();

										XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, rowspibarcode, celpibarcode, rowepibarcode, celepibarcode);
										anchor.AnchorType = AnchorType.MoveDontResize;
										int pictureIndex = 0;
										byte[] fileData = File.ReadAllBytes(pathBarcodexuat);
										pictureIndex = hssfworkbook.AddPicture(fileData, PictureType.JPEG);
										IPicture picture = drawing.CreatePicture(anchor, pictureIndex);
									}
                                    #endregion
                                }
                                else if (enumTemplate == TemplateExcel.TK02)
                                {
                                    isSheet_Name.GetRow(56).GetCell(21).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", _commonDvi.ThanhPho.Replace("Thành phố", "").Replace("TP.HCM", "").TrimStart(' '), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));


									#region ADD BARCODE

									// The picture spans columns 1 to 11 and rows 0 to 1.
									int rowspi = 1;
									int celpi = 0;
									int rowepi = 11;
									int celepi = 1;

									if (File.Exists(pathBarcodexuat))
									{
										IDrawing drawing = isSheet_Name.CreateDrawingPatriarch();

										XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, rowspi, celpi, rowepi, celepi);
										anchor.AnchorType = AnchorType.MoveDontResize;
										int pictureIndex = 0;
										byte[] fileData = File.ReadAllBytes(pathBarcodexuat);
										pictureIndex = hssfworkbook.AddPicture(fileData, PictureType.JPEG);
										IPicture picture = drawing.CreatePicture(anchor, pictureIndex);
									}
                                    #endregion
                                }
                                else if (enumTemplate == TemplateExcel.D01)
                                {
									#region ADD BARCODE

									// The picture spans columns 19 to 27 and rows 2 to 5.
									int rowspi = 19;
									int celpi = 2;
									int rowepi = 27;
									int celepi = 5;

									if (File.Exists(pathBarcodexuat))
									{
										IDrawing drawing = isSheet_Name.CreateDrawingPatriarch();

										XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, rowspi, celpi, rowepi, celepi);
										anchor.AnchorType = AnchorType.MoveDontResize;
										int pictureIndex = 0;
										byte[] fileData = File.ReadAllBytes(pathBarcodexuat);
										pictureIndex = hssfworkbook.AddPicture(fileData, PictureType.JPEG);
										IPicture picture = drawing.CreatePicture(anchor, pictureIndex);
									}
                                    #endregion
                                }

                                // The header mapping applies to every template. item.row is
                                // 1-based and reduced by one, while item.cell is already
                                // zero-based; row 5, cell 2 writes to NPOI row 4, column C. Row 0
                                // stays 0, so rows 0 and 1 both land on the first row. Missing
                                // rows and cells are created, and a null property writes an empty
                                // string.
                                foreach (DictonaryWriteExcel item in input)
                                {

                                    int cell = (int)item.cell;
                                    int row = item.row;
                                    if (row > 0) row--;
                                    string name = item.name;

                                    object value = ReflectPropertyValue(obj, name);

                                    if (isSheet_Name.GetRow(row) == null) isSheet_Name.CreateRow(row);
                                    if (isSheet_Name.GetRow(row).GetCell(cell) == null) isSheet_Name.GetRow(row).CreateCell(cell);
                                    isSheet_Name.GetRow(row).GetCell(cell).SetCellValue(value==null?"":value.ToString());
                                }

                                // Detail rows are written only for TK01_Xuat. The property named
                                // by propertiesList is cast to List<hs_TK01TS_po>; a value of any
                                // other type throws InvalidCastException, which ends the export
                                // through the catch below.
                                if (propertiesList != "")
                                {
                                    object valuePropertiesList = ReflectPropertyValue(obj, propertiesList);
                                    if (valuePropertiesList != null)
                                    {
                                        if (enumTemplate == TemplateExcel.TK01_Xuat)
                                        {
                                            List<hs_TK01TS_po> TK01s = (List<hs_TK01TS_po>)valuePropertiesList;
                                            isSheet_Name = Write_ISheetByList(isSheet_Name, TK01s, inputDetail, startRowDetail);
                                        }
                                    }
                                }
                                k++;
                            }
                            // Sheet 0 is the untouched template, because every copy was appended
                            // after it. Removing it leaves only the per-record sheets in the
                            // written file.
                            hssfworkbook.RemoveSheetAt(0);
                            hssfworkbook.Write(filestreamWrit);
                        }
                    }
                    // The returned path is sourceFile, which now holds the filled workbook in
                    // place of the extracted template.
                    return sourceFile;
                }
                return null;
            }
            catch (Exception error)
            {
                FormatProcess.ShowException(error);
                return null;
            }
        }


        /// <summary>
        /// dùng để đổ danh sách trong chi tiết hồ sơ ra ngoài file chứ danh sách
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ISheet Write_ISheetByList<T>(ISheet inputSheet, List<T> inputObject, List<DictonaryWriteExcel> inputDetail, int startRowDetail)
        {
            // Writes one row per record starting at startRowDetail, which is 1-based; a value of 0
            // or less starts at row 0. Columns come from each entry's zero-based cell. A null
            // property leaves that cell as the template had it, but the row still advances, so
            // records stay aligned with their rows. For example, startRowDetail 12 with three
            // records fills NPOI rows 11, 12 and 13 of the same sheet object, which is also
            // returned.
            ISheet Output = inputSheet;
            int startRow = startRowDetail > 0 ? startRowDetail - 1 : 0;
            foreach (T obj in inputObject)
            {
                foreach (DictonaryWriteExcel item in inputDetail)
                {

                    int cell = (int)item.cell;
                    string name = item.name;
                    object value = ReflectPropertyValue(obj, name);
                    if (value != null)
                    {
                        if (Output.GetRow(startRow) == null) Output.CreateRow(startRow);
                        if (Output.GetRow(startRow).GetCell(cell) == null) Output.GetRow(startRow).CreateCell(cell);
                        Output.GetRow(startRow).GetCell(cell).SetCellValue(value.ToString());
                    }
                }
                startRow++;
            }
            return Output;
        }
        
        /// <summary>
        /// Writes one salary record per row on the "temp_" worksheet using EPPlus, with no
        /// exception handling, so errors reach the caller. Returns fileOutput, or an empty string
        /// when the embedded template could not be written there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Writer_XLSX_ListToSheet_HSNS_Luong(string fileOutput, TemplateExcel enumTemplate, IList<HoSoNhanSu_Luong> inputList, IList<DictonaryWriteExcel> inputDicList, int startRow)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");//for write date grid only

            var filename = sdenum.EnumHelper.GetDescription(enumTemplate);
            FormatProcess.SaveFileEmbedded(filename, fileOutput, "", "vBHXH.Reports.");
            if (File.Exists(fileOutput))
            {
                FileInfo excelFile = new FileInfo(fileOutput);
                using (ExcelPackage xlPackage = new ExcelPackage(excelFile))
                {
                    PropertyDefault<HoSoNhanSu_Luong> func = new PropertyDefault<HoSoNhanSu_Luong>();
                    ExcelWorksheet excelWorksheet;
                    try
                    {
                        excelWorksheet = xlPackage.Workbook.Worksheets["temp_"];
                    }
                    catch (Exception)
                    {
                        excelWorksheet = xlPackage.Workbook.Worksheets["temp_"];
                    }
                    // rowbat is 1-based, as EPPlus rows are. Each record takes the next row from
                    // startRow, and each column comes from the entry's cellEpplus.
                    int rowbat = startRow;
                    if (inputList.Count > 1)
                    {
                        // With more than one record, count - 1 rows are inserted at row 4 using
                        // row 3's style, so the content below the table moves down instead of
                        // being overwritten. For example, 5 records insert 4 rows.
                        excelWorksheet.InsertRow(4, inputList.Count - 1, 3);
                    }
                    foreach (HoSoNhanSu_Luong obj in inputList)
                    {
                        foreach (DictonaryWriteExcel item in inputDicList)
                        {

                            int cell = (int)item.cellEpplus;
                            int row = item.row;
                            if (row > 0) row--;
                            string name = item.name;

                            object value = ReflectPropertyValue(obj, name);
                            // Only the NgaySinh column is reformatted: a non-empty value is parsed
                            // as a date and turned into text by ConvertProcess. Every value,
                            // including null as "", is then written as a string.
                            if (func.NameProperty(o => o.NgaySinh).Equals(name))
                            {
                                if (ConvertProcess.IsNotNullOrEmpty(value))
                                    value = ConvertProcess.ConvertDateToString(Convert.ToDateTime(value));
                            }
                            excelWorksheet.Cells[ rowbat, cell].Value = (value ?? "").ToString();
                        }
                        rowbat++;
                    }
                    // The package is persisted by writing its bytes over the same file rather than
                    // by calling Save.
                    File.WriteAllBytes(excelFile.FullName, xlPackage.GetAsByteArray());
                    xlPackage.Dispose();
                }
                return fileOutput;
            }
            return "";
        }

        /// <summary>
        /// Copies an imported .xls file and marks the cells listed in errorCells on the copy.
        /// Returns the copy's path, or an empty string when the source is missing or any step
        /// throws; the exception is logged to file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Writer_Error_ImportFile(string sourceFile, List<KeyValuePair<int, int>> errorCells, int sheetIndex, int headRowPosition, string nameSheet = "")
        {
            try
            {
                string fileSourceName = Path.GetFileName(sourceFile);
                string fileSourcePatch = Path.GetDirectoryName(Path.GetFullPath(sourceFile));
                // The copy goes beside the source with a _yyyy_MM_dd_HH_mm_ss suffix before the
                // extension, so "ds.xls" becomes "ds_yyyy_MM_dd_HH_mm_ss.xls". Names longer than
                // 235 characters are replaced by the suffix and extension alone. Replace removes
                // every occurrence of the extension text in the name, not only the last one.
                if (fileSourceName.Length <= 235)
                {
                    fileSourceName = fileSourceName.Replace(Path.GetExtension(sourceFile), "") + DateTime.Now.ToString("_yyyy_MM_dd_HH_mm_ss") + "" + Path.GetExtension(sourceFile);
                }
                else
                {
                    fileSourceName = DateTime.Now.ToString("_yyyy_MM_dd_HH_mm_ss") + "" + Path.GetExtension(sourceFile);
                }
                string fileDes = fileSourcePatch + "\\" + fileSourceName; ;
                if (File.Exists(sourceFile))
                {
                    // Copy overwrites an existing file of the same name, so two calls within the
                    // same second write to one copy.
                    File.Copy(sourceFile, fileDes, true);
                    if (File.Exists(fileDes))
                    {

                        using (FileStream filestreamReader = new FileStream(fileDes, FileMode.Open, FileAccess.Read))
                        {

                            // HSSFWorkbook reads only the binary .xls format; any other format
                            // throws, and the method returns "".
                            HSSFWorkbook hssfworkbook = new HSSFWorkbook(filestreamReader);
                            using (FileStream filestreamWrit = new FileStream(fileDes, FileMode.Create, FileAccess.Write))
                            {
                                ISheet sheet;
                                // A non-empty nameSheet takes priority over sheetIndex. GetSheet
                                // returns null for an unknown name, which makes the scan below
                                // throw, and the method returns "".
                                if (ConvertProcess.IsNullOrEmpty(nameSheet))
                                {
                                    sheet = hssfworkbook.GetSheetAt(sheetIndex);
                                }
                                else
                                {
                                    sheet = hssfworkbook.GetSheet(nameSheet);
                                }
                                HSSFFont fontError = (HSSFFont)hssfworkbook.CreateFont();
                                fontError.FontName = "Arial";
                                fontError.FontHeightInPoints = (short)12;
                                fontError.Boldweight = (short)FontBoldWeight.Normal;
                                fontError.Color = HSSFColor.Black.Index;

                                // The error style has a solid red fill, thin black borders,
                                // wrapped Arial 12 text and the text format "@". It is unlocked,
                                // so the user can still edit the cell on a protected sheet.
                                HSSFCellStyle cellStyleError = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                                cellStyleError.FillPattern = FillPattern.SolidForeground;
                                cellStyleError.FillForegroundColor = HSSFColor.Red.Index;
                                cellStyleError.BorderLeft = BorderStyle.Thin;
                                cellStyleError.BorderRight = BorderStyle.Thin;
                                cellStyleError.BorderTop = BorderStyle.Thin;
                                cellStyleError.BorderBottom = BorderStyle.Thin;
                                cellStyleError.LeftBorderColor = HSSFColor.Black.Index;
                                cellStyleError.RightBorderColor = HSSFColor.Black.Index;
                                cellStyleError.TopBorderColor = HSSFColor.Black.Index;
                                cellStyleError.BottomBorderColor = HSSFColor.Black.Index;
                                cellStyleError.WrapText = true;
                                cellStyleError.SetFont(fontError);
                                cellStyleError.IsLocked = false;
                                cellStyleError.DataFormat = hssfworkbook.CreateDataFormat().GetFormat("@");
                                HSSFCellStyle cellStyle = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                                cellStyle.FillPattern = FillPattern.NoFill;

                                cellStyle.FillForegroundColor = HSSFColor.White.Index;
                                cellStyle.BorderLeft = BorderStyle.Thin;
                                cellStyle.BorderRight = BorderStyle.Thin;
                                cellStyle.BorderTop = BorderStyle.Thin;
                                cellStyle.BorderBottom = BorderStyle.Thin;
                                cellStyle.LeftBorderColor = HSSFColor.Black.Index;
                                cellStyle.RightBorderColor = HSSFColor.Black.Index;
                                cellStyle.TopBorderColor = HSSFColor.Black.Index;
                                cellStyle.BottomBorderColor = HSSFColor.Black.Index;
                                cellStyle.WrapText = true;
                                cellStyle.SetFont(fontError);
                                // Rows are scanned from headRowPosition through LastRowNum
                                // inclusive, all zero-based. LastCellNum is one past the last
                                // cell, hence the strict bound. Locked cells are skipped, so only
                                // editable cells are restyled.
                                for (int i = headRowPosition; i <= sheet.LastRowNum; i++)
                                {
                                    IRow dataRow = sheet.GetRow(i);
                                    if (dataRow != null)
                                    {
                                        for (int j = dataRow.FirstCellNum; j < dataRow.LastCellNum; j++)
                                        {
                                            ICell cell = dataRow.GetCell(j);
                                            if (cell != null && !cell.CellStyle.IsLocked)
                                            {
                                                // errorCells holds (row, column) pairs in NPOI's
                                                // zero-based indexes; (5, 2) marks the cell Excel
                                                // shows as C6. Each cell is checked with a linear
                                                // Contains over the whole list.
                                                if (errorCells.Contains(new KeyValuePair<int, int>(i, j)))
                                                {
                                                    cell.CellStyle = cellStyleError;
                                                    cell.SetCellType(CellType.String);
                                                }
                                                else
                                                {
                                                    // A cell that is not in errorCells keeps its own
                                                    // style object, but that object's fill and font are
                                                    // changed in place. The change therefore reaches
                                                    // every other cell that shares the same style.
                                                    cell.CellStyle.FillPattern = FillPattern.NoFill; ;
                                                    cell.CellStyle.SetFont(fontError);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (errorCells.Count > 0)
                                {
                                    // The sheet opens on the first listed error cell.
                                    sheet.SetActiveCell(errorCells.FirstOrDefault().Key, errorCells.FirstOrDefault().Value);
                                }
                                hssfworkbook.Write(filestreamWrit);
                            }
                        }
                        return fileDes;
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                log2File.LogExceptionToFile(e);
                return "";
            }


        }

        /// <summary>
        /// TK1-TS forms of a list, one sheet each: a copy of the template's first sheet per record,
        /// each entry's property written at its row and column. firstNumber (the number of the
        /// list's first record) names the sheets and tells the parts of a long list apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_TK01_TS_959_Xuat<T>(string fileOutput, TemplateExcel enumTemplate, List<T> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode, int firstNumber)
        {
            try
            {
                // Output goes to EXCEL_OUTPUT\yyyyMMdd under the startup folder. A firstNumber
                // above 1 adds "_" and the number, so "TK" with 51 gives TK_51.xlsx and with 1
                // gives TK.xlsx, which keeps later parts of a list apart from the first.
                string strOutFile = Application.StartupPath + @"\EXCEL_OUTPUT\" + DateTime.Now.ToString("yyyyMMdd") + @"\" + fileOutput + (firstNumber > 1 ? "_" + firstNumber : "") + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(strOutFile))) Directory.CreateDirectory(Path.GetDirectoryName(strOutFile));
                FormatProcess.SaveFileEmbedded(sdenum.EnumHelper.GetDescription(enumTemplate), strOutFile, "");
                using (var package = new ExcelPackage(new FileInfo(strOutFile)))
                {
                    // The first worksheet is the template, and each record gets a copy of it named
                    // firstNumber + k, such as 51, 52, 53. Without a template, a blank sheet with
                    // that name is added instead.
                    var template = package.Workbook.Worksheets.FirstOrDefault();
                    for (int k = 0; k < inputObject.Count; k++)
                    {
                        var sheet = template != null ? package.Workbook.Worksheets.Add((firstNumber + k).ToString(), template) : package.Workbook.Worksheets.Add((firstNumber + k).ToString());
                        // Here item.row is used as-is as the 1-based EPPlus row, with cellEpplus
                        // as the column. The objects are assigned without conversion to text.
                        foreach (var item in input)
                            sheet.Cells[item.row, (int)item.cellEpplus].Value = WordUltil.ReflectPropertyValue(inputObject[k], item.name);
                    }
                    // The template sheet is deleted only after the copies exist and only when
                    // there was at least one record, so an empty list leaves the template as the
                    // workbook's only sheet.
                    if (template != null && inputObject.Count > 0) package.Workbook.Worksheets.Delete(template);
                    package.Save();
                }
                return strOutFile;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>The new TK1-TS layout: the same per-record sheets.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_TK01Moi_TS_959_Xuat<T>(string fileOutput, TemplateExcel enumTemplate, List<T> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode, int firstNumber)
        {
            // All arguments are forwarded unchanged, so the output differs from the older layout
            // only through the template that enumTemplate selects.
            return Write_XLSX_ListToSheet_TK01_TS_959_Xuat(fileOutput, enumTemplate, inputObject, input, _commonDvi, pathBarcode, firstNumber);
        }

        /// <summary>
        /// A list form: the template with one row per record from startRow (1-based) down, each
        /// entry's property in its column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid<T>(string fileOutput, TemplateExcel enumTemplate, List<T> inputObject, List<DictonaryWriteExcel> input, int startRow, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                // Output goes to EXCEL_OUTPUT\yyyyMMdd\ followed by fileOutput and .xlsx, under
                // the startup folder.
                string strOutFile = Application.StartupPath + @"\EXCEL_OUTPUT\" + DateTime.Now.ToString("yyyyMMdd") + @"\" + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(strOutFile))) Directory.CreateDirectory(Path.GetDirectoryName(strOutFile));
                FormatProcess.SaveFileEmbedded(sdenum.EnumHelper.GetDescription(enumTemplate), strOutFile, "");
                using (var package = new ExcelPackage(new FileInfo(strOutFile)))
                {
                    // If the extracted template has no worksheet, one named after the template's
                    // description is added.
                    var sheet = package.Workbook.Worksheets.FirstOrDefault() ?? package.Workbook.Worksheets.Add(sdenum.EnumHelper.GetDescription(enumTemplate));
                    // Rows run from startRow + k, and the zero-based item.cell becomes EPPlus's
                    // 1-based column by adding one. For example, startRow 8 with the third record
                    // (k = 2) and cell 3 writes D10, and the values are assigned as objects.
                    for (int k = 0; k < inputObject.Count; k++)
                        foreach (var item in input)
                            sheet.Cells[startRow + k, (int)item.cell + 1].Value = WordUltil.ReflectPropertyValue(inputObject[k], item.name);
                    package.Save();
                }
                return strOutFile;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        /// <summary>The list as exported for sending: the same rows.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_Xuat<T>(string fileOutput, TemplateExcel enumTemplate, List<T> inputObject, List<DictonaryWriteExcel> input, int startRow, CommonDVi _commonDvi, string pathBarcode)
        {
            // Every argument is passed through, so the path and layout match Write_XLSX_ListToGrid
            // exactly.
            return Write_XLSX_ListToGrid(fileOutput, enumTemplate, inputObject, input, startRow, _commonDvi, pathBarcode);
        }

        /// <summary>The D03-TS list (its master record is the list's own header): the same rows.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_D03TS<T, TMaster>(string fileOutput, TemplateExcel enumTemplate, List<T> inputObject, TMaster ms, List<DictonaryWriteExcel> input, int startRow, CommonDVi _commonDvi, string pathBarcode)
        {
            return Write_XLSX_ListToGrid(fileOutput, enumTemplate, inputObject, input, startRow, _commonDvi, pathBarcode);
        }
    }
}
