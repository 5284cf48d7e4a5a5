/*
 * Fills NPOI worksheets for two report layouts. The InExcel_C70AHD_* helpers each clone a fixed
 * template row of the given sheet to a caller-chosen row index, then write one detail record,
 * group header, sub-header or total into it. The caller decides the row order. The template row
 * numbers used (0, 4, 9, 10, 15) are fixed inside each helper, which ties them to the layout of
 * the sheet passed in. Detail values come through DictonaryWriteExcel entries: each entry's cell
 * gives the column, and its name is the property that ReflectPropertyValue reads from the record.
 * The two Write_XLSX_ListToSheet_D03_TS_DTK methods build a whole workbook file: they place a
 * template at a dated output path, fill a copy of its first sheet, put records into anchor rows
 * chosen by their STT value, drop the template sheet and write the result back to the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Threading;
using NHibernate;
using sdenum;
using System.IO;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Util;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        #region Biểu 59
        /// <summary>
        /// Writes one part-1 detail record. Template row 9 gives the layout, column 0 gets the
        /// running number stt and column 28 gets GhiChu, and each mapping entry then puts one
        /// reflected property into its column. Column 7 is right-aligned and passed through
        /// ConvertProcess.ChuanHoaChuoiDangSo with "en-US". Columns 5 and 6 are centred, and every
        /// other mapped column is left-aligned. A null property is written as an empty string, so
        /// the copied template text never survives in a mapped column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P1_959(hs_C70A_HD_P1_959_dt item, List<DictonaryWriteExcel> input, ISheet sheet1, int index, int stt
            , XSSFCellStyle xStyle_center
            , XSSFCellStyle xStyle_left
            , XSSFCellStyle xStyle_right
            )
        {
            // CopyRow brings the template row's cells and styles to the target row, and column 0
            // is used below without being created, so template row 9 must have a cell there.
            sheet1.CopyRow(9, index);
            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);

            sheet1.GetRow(index).GetCell(0).CellStyle = xStyle_center;
            sheet1.GetRow(index).GetCell(0).SetCellValue(stt.ToString());
            // Column 28 may lie beyond the template row's cells, so it is created when absent.
            if (sheet1.GetRow(index).GetCell(28) == null) sheet1.GetRow(index).CreateCell(28);
            sheet1.GetRow(index).GetCell(28).CellStyle = xStyle_center;

            sheet1.GetRow(index).GetCell(28).SetCellValue(item.GhiChu);
            foreach (DictonaryWriteExcel items in input)
            {
                // The loop runs after columns 0 and 28 are written, so a mapping entry that points
                // at either column replaces the value set above.
                int cell = Convert.ToInt32(items.cell);
                if (sheet1.GetRow(index).GetCell(cell) == null) sheet1.GetRow(index).CreateCell(cell);
                string propertyName = items.name;
                Object ob = ReflectPropertyValue(item, propertyName);
                if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
                if (cell == 7)
                    sheet1.GetRow(index).GetCell(cell).CellStyle = xStyle_right;
                else if (cell == 5 || cell == 6)
                    sheet1.GetRow(index).GetCell(cell).CellStyle = xStyle_center;
                else
                    sheet1.GetRow(index).GetCell(cell).CellStyle = xStyle_left;

                // Only column 7 goes through the numeric formatter; every branch calls the string
                // overload of SetCellValue, so all mapped cells hold text rather than numbers.
                if (cell == 7)
                {
                    sheet1.GetRow(index).GetCell(cell).SetCellValue(ob != null ? ConvertProcess.ChuanHoaChuoiDangSo(ob.ToString(), "en-US") : "");
                }
                else
                {
                    // Values that are not strings are turned into text by their own ToString,
                    // which for numbers follows the thread's current culture, before Trim strips
                    // surrounding whitespace.
                    sheet1.GetRow(index).GetCell(cell).SetCellValue(ob != null ? ob.ToString().Trim() : "");
                }
            }
        }
        #endregion
        #region Biểu 70a
        /// <summary>
        /// Writes one part-2 detail record using template row 0. Columns 26 and 27 get
        /// NoiDungDieuChinh and LyDoDieuChinh, centred, and column 0 gets stt. Every mapped column
        /// is left-aligned and holds the trimmed text of its property. No column is run through the
        /// numeric formatter here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P2_959(hs_C70A_HD_P2_959_dt item, List<DictonaryWriteExcel> input, ISheet sheet1, int index, int stt
            , XSSFCellStyle xStyle_center
            , XSSFCellStyle xStyle_left
            )
        {
            // Row 0 is the template, so the sheet's first row must carry the part-2 detail layout.
            sheet1.CopyRow(0, index);
            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
            if (sheet1.GetRow(index).GetCell(0) == null) sheet1.GetRow(index).CreateCell(0);

            if (sheet1.GetRow(index).GetCell(26) == null) sheet1.GetRow(index).CreateCell(26);
            if (sheet1.GetRow(index).GetCell(27) == null) sheet1.GetRow(index).CreateCell(27);
            sheet1.GetRow(index).GetCell(26).CellStyle = xStyle_center;
            sheet1.GetRow(index).GetCell(27).CellStyle = xStyle_center;
            // These are written before the mapping loop, so an entry mapped to column 26 or 27
            // replaces them.
            sheet1.GetRow(index).GetCell(26).SetCellValue(item.NoiDungDieuChinh);
            sheet1.GetRow(index).GetCell(27).SetCellValue(item.LyDoDieuChinh);

            sheet1.GetRow(index).GetCell(0).CellStyle = xStyle_center;
            sheet1.GetRow(index).GetCell(0).SetCellValue(stt.ToString());

            foreach (DictonaryWriteExcel items in input)
            {
                int cell = Convert.ToInt32(items.cell);
                if (sheet1.GetRow(index).GetCell(cell) == null) sheet1.GetRow(index).CreateCell(cell);
                string propertyName = items.name;
                Object ob = ReflectPropertyValue(item, propertyName);
                sheet1.GetRow(index).GetCell(cell).CellStyle = xStyle_left;
                sheet1.GetRow(index).GetCell(cell).SetCellValue(ob != null ? ob.ToString().Trim() : "");

            }

            // After the loop, columns 5 to 7 are set to the left style whether or not any entry
            // mapped them. Only column 6 is created on demand, so columns 5 and 7 must already
            // exist, either from the copied row or from the mapping.
            sheet1.GetRow(index).GetCell(5).CellStyle = xStyle_left;
            if (sheet1.GetRow(index).GetCell(6) == null) sheet1.GetRow(index).CreateCell(6);
            sheet1.GetRow(index).GetCell(6).CellStyle = xStyle_left;
            sheet1.GetRow(index).GetCell(7).CellStyle = xStyle_left;

        }
        /// <summary>
        /// Writes a part-2 group header by copying template row 4. It puts cellA in column 0 with
        /// the group-number style and cellB in column 1, and gives columns 1 to 9 the group-name
        /// style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P2_Header(string cellA, string cellB, ISheet sheet1, int index
            , XSSFCellStyle xStyle_group_stt
            , XSSFCellStyle xStyle_group_name
            )
        {
            sheet1.CopyRow(4, index);
            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);

            if (sheet1.GetRow(index).GetCell(0) == null) sheet1.GetRow(index).CreateCell(0);
            sheet1.GetRow(index).GetCell(0).CellStyle = xStyle_group_stt;
            sheet1.GetRow(index).GetCell(0).SetCellValue(cellA);
            // These columns are taken straight from the copied row, so template row 4 must already
            // have cells 1 to 9.
            for (int ic = 1; ic <= 9; ic++)
                sheet1.GetRow(index).GetCell(ic).CellStyle = xStyle_group_name;
            if (sheet1.GetRow(index).GetCell(1) == null) sheet1.GetRow(index).CreateCell(1);
            sheet1.GetRow(index).GetCell(1).SetCellValue(cellB);
        }
        /// <summary>
        /// Writes a part-2 sub-header from template row 0. It creates any missing cells in columns
        /// 0 to 9, centres column 0, italicises columns 1 to 9, and then writes the label "Tháng"
        /// in column 0 and cellB in column 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P2_Header2(string cellB, ISheet sheet1, int index
            , XSSFCellStyle xStyle_italic_item
            , XSSFCellStyle xStyle_center
            )

        {
            sheet1.CopyRow(0, index);
            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);

            for (int ic = 0; ic <= 9; ic++)
            {
                if (sheet1.GetRow(index).GetCell(ic) == null) sheet1.GetRow(index).CreateCell(ic);

                if (ic == 0)
                    sheet1.GetRow(index).GetCell(ic).CellStyle = xStyle_center;
                else
                    sheet1.GetRow(index).GetCell(ic).CellStyle = xStyle_italic_item;
            }

            sheet1.GetRow(index).GetCell(1).SetCellValue(cellB);
            sheet1.GetRow(index).GetCell(0).SetCellValue("Tháng");
            sheet1.GetRow(index).GetCell(0).CellStyle = xStyle_center;
        }
        /// <summary>
        /// Writes a part-1 group header by copying template row 15 and writing cellA and cellB into
        /// its first two columns. No cell is created or restyled, so row 15 must already hold cells
        /// 0 and 1 with the wanted format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P1_Header(string cellA, string cellB, ISheet sheet1, int index)

        {
            sheet1.CopyRow(15, index);
            sheet1.GetRow(index).GetCell(0).SetCellValue(cellA);
            sheet1.GetRow(index).GetCell(1).SetCellValue(cellB);
        }

        /// <summary>
        /// Writes a part-1 sub-header with the same shape as the part-2 one. It copies template row
        /// 10 instead, gives all ten columns the italic style (column 0 included), and writes
        /// "Tháng" and cellB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P1_Header2(string cellB, ISheet sheet1, int index
            , XSSFCellStyle xStyle_italic_item
            )

        {
            sheet1.CopyRow(10, index);
            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);

            for (int ic = 0; ic <= 9; ic++)
            {
                if (sheet1.GetRow(index).GetCell(ic) == null) sheet1.GetRow(index).CreateCell(ic);
                sheet1.GetRow(index).GetCell(ic).CellStyle = xStyle_italic_item;
            }

            sheet1.GetRow(index).GetCell(1).SetCellValue(cellB);
            sheet1.GetRow(index).GetCell(0).SetCellValue("Tháng");
        }
        /// <summary>
        /// Writes the part-1 total row from template row 10. Columns 0 to 9 are made bold, with
        /// column 1 using the second bold style, and column 1 gets "Tổng cộng".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_C70AHD_P1_Header3(double cellB, ISheet sheet1, int index
            , XSSFCellStyle xStyle_Bold_item
            , XSSFCellStyle xStyle_Bold_item2)

        {
            sheet1.CopyRow(10, index);
            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
            for (int ic = 0; ic < 10; ic++)
            {

                if (sheet1.GetRow(index).GetCell(ic) == null) sheet1.GetRow(index).CreateCell(ic);
                if (ic == 1)
                    sheet1.GetRow(index).GetCell(ic).CellStyle = xStyle_Bold_item2;
                else
                    sheet1.GetRow(index).GetCell(ic).CellStyle = xStyle_Bold_item;
            }
            sheet1.GetRow(index).GetCell(1).SetCellValue("Tổng cộng");
            // A total of exactly 0 leaves column 7 as copied from row 10. Otherwise
            // double.ToString formats the value with the thread culture, which the workbook
            // builders below set to en-US, so 1500.5 reaches the formatter as "1500.5".
            if (cellB != 0)
            {
                string valueFormat = ConvertProcess.ChuanHoaChuoiDangSo(cellB.ToString(), "en-US");
                sheet1.GetRow(index).GetCell(7).SetCellValue(valueFormat);
            }

        }
        #endregion
        /// <summary>
        /// Builds the D03TSDTK report file and returns its full path. It returns null when the
        /// template file does not appear, when inputObject is null, or when an exception is caught.
        /// The header, date and barcode cells are filled only when enumTemplate is
        /// TemplateExcel.D03TSDTK, but the grouped records are written for any template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D03_TS_DTK<T>(string fileOutput, TemplateExcel enumTemplate, List<hs_D03TSDTK_dt> inputObject, List<DictonaryWriteExcel> input, int startRowDetail, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                // This changes the culture of the whole calling thread and is not reset
                // afterwards, so later formatting on the thread, including STT.ToString below,
                // uses en-US.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                string sampleFileName = EnumHelper.GetDescription(enumTemplate);
                // The folder is named by today's date in day-month-year order. All runs on one day
                // share it, and a repeated fileOutput replaces the earlier file of that day.
                String getDayFolder = DateTime.Now.ToString("dd-MM-yyyy");
                string folder = Application.StartupPath + "\\Output\\" + getDayFolder + "\\";

                string resultFile = folder + fileOutput + ".xlsx";

                if (!Directory.Exists(Path.GetDirectoryName(resultFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(resultFile));
                }
                // The template named by the enum's description is handed to
                // FormatProcess.SaveFileEmbedded for resultFile, and the File.Exists check after
                // it decides whether the method carries on.
                FormatProcess.SaveFileEmbedded(sampleFileName, resultFile, "", "");
                if (!File.Exists(resultFile))
                    return null;
                // The workbook is read from resultFile and later written back to the same path.
                // The second stream uses FileMode.Create, which truncates the file, so from that
                // point the template content exists only in keepWorkbook.
                using (FileStream fs = new FileStream(resultFile, FileMode.Open, FileAccess.Read))
                {
                    XSSFWorkbook keepWorkbook = new XSSFWorkbook(fs);
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);

                    using (System.IO.FileStream excelFile = new System.IO.FileStream(resultFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        if (inputObject == null) return null;
                        // All filling happens on a copy of the first sheet; the true argument asks
                        // NPOI to copy styles too. The original at index 0 is removed before
                        // writing, so the saved file holds only the filled copy.
                        ISheet sheet1 = keepWorkbook.GetSheetAt(0).CopySheet("Sheet 1", true);
                        if (enumTemplate == TemplateExcel.D03TSDTK)
                        {
                            // Rows 1 and 2, column 1, get the unit code and unit name. These fixed
                            // positions follow the template layout.
                            sheet1.GetRow(1).GetCell(1).SetCellValue(string.Format("BẢO HIỂM XÃ HỘI VIỆT NAM: {0}", _commonDvi.MaDonVi));
                            sheet1.GetRow(2).GetCell(1).SetCellValue(string.Format("BẢO HIỂM XÃ HỘI TỈNH/THÀNH PHỐ {0}", _commonDvi.TenDonVi));
                            String toaDo = _commonDvi.ThanhPho;
                            if (toaDo.Contains("Tỉnh "))
                            {
                                toaDo = toaDo.Substring(4, toaDo.Length - 4);
                            }
                            else if (toaDo.Contains("Thành phố "))
                            {
                                toaDo = toaDo.Substring(8, toaDo.Length - 8);
                            }
                            // Row 26 column 4 gets today's day, month and year as plain numbers,
                            // and row 27 column 1 repeats the unit name.
                            sheet1.GetRow(26).GetCell(4).SetCellValue(string.Format("Ngày {0} Tháng {1} Năm {2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                            sheet1.GetRow(27).GetCell(1).SetCellValue(string.Format("BẢO HIỂM XÃ HỘI TỈNH/THÀNH PHỐ {0}", _commonDvi.TenDonVi));

                            // The picture spans columns 7 to 12 and rows 6 to 8, with a horizontal
                            // offset of 150 inside the first cell. MoveDontResize lets it follow
                            // cell moves without stretching.
                            int firstRow1 = 6;
                            int firstCol1 = 7;
                            int lastRow1 = 8;
                            int lastCol1 = 12;
                            // A missing barcode file is not an error; the report is simply written
                            // without the picture. The file's bytes are registered as JPEG
                            // whatever their real format.
                            if (File.Exists(pathBarcode))
                            {
                                var drawing = sheet1.CreateDrawingPatriarch();
                                var anchor = new XSSFClientAnchor(150, 0, 0, 0, firstCol1, firstRow1, lastCol1, lastRow1);
                                anchor.AnchorType = AnchorType.MoveDontResize;
                                int pictureIdx = 0;
                                byte[] sBarCodeContent = File.ReadAllBytes(pathBarcode);
                                pictureIdx = keepWorkbook.AddPicture(sBarCodeContent, PictureType.JPEG);
                                var pict = drawing.CreatePicture(anchor, pictureIdx);
                            }
                        }

                        // There is one list per STT value this report writes, each filled in input
                        // order.
                        List<hs_D03TSDTK_dt> LaoDong_BHXH = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> LaoDong_BHTN = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> TS_Taixuong_BHXH = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> TS_Taixuong_BHTN = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> HuuTri_BHXH = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> HuuTriTroCap_BHTN = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> QuyenLoiKhac_BHTN = new List<hs_D03TSDTK_dt>();

                        foreach (hs_D03TSDTK_dt item in inputObject)
                        {
                            // Example: a record whose STT reads "18.2" goes to TS_Taixuong_BHTN,
                            // while any value not listed, such as "17", falls to default and is
                            // left out of the output. For a numeric STT, the en-US culture set
                            // above gives the dot separator the labels expect.
                            switch (item.STT.ToString())
                            {
                                case "22.2":
                                    QuyenLoiKhac_BHTN.Add(item);
                                    break;
                                case "22":
                                    HuuTriTroCap_BHTN.Add(item);
                                    break;
                                case "20":
                                    HuuTri_BHXH.Add(item);
                                    break;
                                case "18.2":
                                    TS_Taixuong_BHTN.Add(item);
                                    break;
                                case "18":
                                    TS_Taixuong_BHXH.Add(item);
                                    break;
                                case "16.2":
                                    LaoDong_BHTN.Add(item);
                                    break;
                                case "16":
                                    LaoDong_BHXH.Add(item);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Anchor rows per STT: 22.2→22, 22→20, 20→18, 18.2→16, 18→14, 16.2→12 and
                        // 16→10. Calls run from the highest anchor to the lowest, and an empty
                        // list skips its call.
                        if (QuyenLoiKhac_BHTN.Count > 0)
                            InExcel_D03TS_DTK(22, input, QuyenLoiKhac_BHTN, sheet1);
                        if (HuuTriTroCap_BHTN.Count > 0)
                            InExcel_D03TS_DTK(20, input, HuuTriTroCap_BHTN, sheet1);
                        if (HuuTri_BHXH.Count > 0)
                            InExcel_D03TS_DTK(18, input, HuuTri_BHXH, sheet1);
                        if (TS_Taixuong_BHTN.Count > 0)
                            InExcel_D03TS_DTK(16, input, TS_Taixuong_BHTN, sheet1);
                        if (TS_Taixuong_BHXH.Count > 0)
                            InExcel_D03TS_DTK(14, input, TS_Taixuong_BHXH, sheet1);
                        if (LaoDong_BHTN.Count > 0)
                            InExcel_D03TS_DTK(12, input, LaoDong_BHTN, sheet1);
                        if (LaoDong_BHXH.Count > 0)
                            InExcel_D03TS_DTK(10, input, LaoDong_BHXH, sheet1);
                        //Rmove Sheet Temp
                        keepWorkbook.RemoveSheetAt(0);

                        // The workbook, now holding only the filled sheet, is saved into the
                        // truncated output file.
                        keepWorkbook.Write(excelFile);
                    }
                }
                return resultFile;
            }
            catch (Exception ex)
            {
                // Any exception is reported through ShowException and turned into a null return.
                // This includes file access errors and a template row or cell lookup that yields
                // null.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }
        /// <summary>
        /// Follows the same steps as Write_XLSX_ListToSheet_D03_TS_DTK. It writes the same header
        /// cells, date, barcode picture and STT groups, and returns the path, or null, under the
        /// same conditions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D03_TS_DTK_Xuat<T>(string fileOutput, TemplateExcel enumTemplate, List<hs_D03TSDTK_dt> inputObject, List<DictonaryWriteExcel> input, int startRowDetail, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                // The thread culture stays en-US after return, and the STT matching below relies
                // on it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                string sampleFileName = EnumHelper.GetDescription(enumTemplate);
                String getDayFolder = DateTime.Now.ToString("dd-MM-yyyy");
                string folder = Application.StartupPath + "\\Output\\" + getDayFolder + "\\";

                string resultFile = folder + fileOutput + ".xlsx";

                if (!Directory.Exists(Path.GetDirectoryName(resultFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(resultFile));
                }
                // The method continues only if SaveFileEmbedded has left a file at resultFile.
                FormatProcess.SaveFileEmbedded(sampleFileName, resultFile, "", "");
                if (!File.Exists(resultFile))
                    return null;
                using (FileStream fs = new FileStream(resultFile, FileMode.Open, FileAccess.Read))
                {
                    XSSFWorkbook keepWorkbook = new XSSFWorkbook(fs);
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);

                    // Opening with FileMode.Create empties the file just loaded, so the workbook
                    // must be written in full before this stream closes.
                    using (System.IO.FileStream excelFile = new System.IO.FileStream(resultFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        if (inputObject == null) return null;
                        // The filled copy keeps the template's styles, and the template sheet is
                        // dropped before saving.
                        ISheet sheet1 = keepWorkbook.GetSheetAt(0).CopySheet("Sheet 1", true);
                        if (enumTemplate == TemplateExcel.D03TSDTK)
                        {
                            sheet1.GetRow(1).GetCell(1).SetCellValue(string.Format("BẢO HIỂM XÃ HỘI VIỆT NAM: {0}", _commonDvi.MaDonVi));
                            sheet1.GetRow(2).GetCell(1).SetCellValue(string.Format("BẢO HIỂM XÃ HỘI TỈNH/THÀNH PHỐ {0}", _commonDvi.TenDonVi));
                            String toaDo = _commonDvi.ThanhPho;
                            if (toaDo.Contains("Tỉnh "))
                            {
                                toaDo = toaDo.Substring(4, toaDo.Length - 4);
                            }
                            else if (toaDo.Contains("Thành phố "))
                            {
                                toaDo = toaDo.Substring(8, toaDo.Length - 8);
                            }
                            foreach (var item in inputObject)
                            {
                                PropertyInfo dataInfo = item.GetType().GetProperty("HoTen_ONB");

                            }

                            sheet1.GetRow(26).GetCell(4).SetCellValue(string.Format("Ngày {0} Tháng {1} Năm {2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                            sheet1.GetRow(27).GetCell(1).SetCellValue(string.Format("BẢO HIỂM XÃ HỘI TỈNH/THÀNH PHỐ {0}", _commonDvi.TenDonVi));

                            // Same anchor as the other builder: columns 7 to 12, rows 6 to 8,
                            // offset 150, moving without resizing.
                            int firstRow1 = 6;
                            int firstCol1 = 7;
                            int lastRow1 = 8;
                            int lastCol1 = 12;
                            if (File.Exists(pathBarcode))
                            {
                                var drawing = sheet1.CreateDrawingPatriarch();
                                var anchor = new XSSFClientAnchor(150, 0, 0, 0, firstCol1, firstRow1, lastCol1, lastRow1);
                                anchor.AnchorType = AnchorType.MoveDontResize;
                                int pictureIdx = 0;
                                byte[] sBarCodeContent = File.ReadAllBytes(pathBarcode);
                                pictureIdx = keepWorkbook.AddPicture(sBarCodeContent, PictureType.JPEG);
                                var pict = drawing.CreatePicture(anchor, pictureIdx);
                            }
                        }

                        List<hs_D03TSDTK_dt> LaoDong_BHXH = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> LaoDong_BHTN = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> TS_Taixuong_BHXH = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> TS_Taixuong_BHTN = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> HuuTri_BHXH = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> HuuTriTroCap_BHTN = new List<hs_D03TSDTK_dt>();
                        List<hs_D03TSDTK_dt> QuyenLoiKhac_BHTN = new List<hs_D03TSDTK_dt>();

                        foreach (hs_D03TSDTK_dt item in inputObject)
                        {
                            // Exact text match, so "22.20" or "22,2" would not land in any group.
                            switch (item.STT.ToString())
                            {
                                case "22.2":
                                    QuyenLoiKhac_BHTN.Add(item);
                                    break;
                                case "22":
                                    HuuTriTroCap_BHTN.Add(item);
                                    break;
                                case "20":
                                    HuuTri_BHXH.Add(item);
                                    break;
                                case "18.2":
                                    TS_Taixuong_BHTN.Add(item);
                                    break;
                                case "18":
                                    TS_Taixuong_BHXH.Add(item);
                                    break;
                                case "16.2":
                                    LaoDong_BHTN.Add(item);
                                    break;
                                case "16":
                                    LaoDong_BHXH.Add(item);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Each non-empty group is written at its fixed anchor, from row 22 down to
                        // row 10.
                        if (QuyenLoiKhac_BHTN.Count > 0)
                            InExcel_D03TS_DTK(22, input, QuyenLoiKhac_BHTN, sheet1);
                        if (HuuTriTroCap_BHTN.Count > 0)
                            InExcel_D03TS_DTK(20, input, HuuTriTroCap_BHTN, sheet1);
                        if (HuuTri_BHXH.Count > 0)
                            InExcel_D03TS_DTK(18, input, HuuTri_BHXH, sheet1);
                        if (TS_Taixuong_BHTN.Count > 0)
                            InExcel_D03TS_DTK(16, input, TS_Taixuong_BHTN, sheet1);
                        if (TS_Taixuong_BHXH.Count > 0)
                            InExcel_D03TS_DTK(14, input, TS_Taixuong_BHXH, sheet1);
                        if (LaoDong_BHTN.Count > 0)
                            InExcel_D03TS_DTK(12, input, LaoDong_BHTN, sheet1);
                        if (LaoDong_BHXH.Count > 0)
                            InExcel_D03TS_DTK(10, input, LaoDong_BHXH, sheet1);
                        //Rmove Sheet Temp
                        keepWorkbook.RemoveSheetAt(0);

                        // Saving after the template sheet is removed leaves one sheet, named
                        // "Sheet 1".
                        keepWorkbook.Write(excelFile);
                    }
                }
                return resultFile;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the caller receives null instead of a path.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }
    }
}
