/*
 * Fills rows of Excel templates from lists of objects by reflection, with one path built on NPOI
 * and one on EPPlus. The list-level methods open a template, write one numbered row per item from
 * a given start row, then save to a separate output file. The row writers look up each mapped
 * property by name on the item's runtime type and turn its value into a cell value according to
 * its type. NPOI counts rows and columns from 0 and EPPlus from 1. The EPPlus row writer also
 * styles the row and can copy a template formula down to every row written so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

using OfficeOpenXml;  // EEP+
using OfficeOpenXml.Style;

using NPOI.XSSF.UserModel;  // NPOI
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;

using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        #region 05_HS_TSBH_FINAL
        /// <summary>
        /// Writes each dts item on its own row from startrow onward and saves the whole workbook to
        /// fileName, replacing any file there. The template stream is only read, so the template
        /// file itself is not written here.
        /// </summary>
        public static void Write_Excel_HS_TSBH_HoGiaDinh_NPOI(int type, IList<C70A_636_dt> dts, IList<hs_BV01_636> bv01list, IList<hs_GCN2_636> gcn2list, Dictionary<int, string> mapColumnCell, string templateName, string sheetName, string fileName, int startrow)
        {
            using (System.IO.FileStream filestream = new System.IO.FileStream(templateName, System.IO.FileMode.Open))
            {
                XSSFWorkbook hssfWorkbook = new XSSFWorkbook(filestream);
                ISheet sheet1 = hssfWorkbook.GetSheet(sheetName);

                int stt = 1;
                foreach (var dt in dts)
                {
                    // For type 6302 the item's running number is also stored in the STT of every
                    // bv01list and gcn2list entry that shares its IdC70A, so the caller's lists
                    // change as a side effect. For example, the third item gets 3, and so does
                    // each matching entry.
                    if (type == 6302 && bv01list.Count > 0)
                    {
                        foreach (var item in bv01list.Where(o => o.IdC70A == dt.IdC70A))
                        {
                            item.STT = stt;
                        }
                    }

                    if (type == 6302 && gcn2list.Count > 0)
                    {
                        foreach (var item in gcn2list.Where(o => o.IdC70A == dt.IdC70A))
                        {
                            item.STT = stt;
                        }
                    }

                    // A missing row is created first so the row writer's GetRow call finds one.
                    // startrow is advanced after the call so the next item lands on the next row.
                    if (sheet1.GetRow(startrow) == null) sheet1.CreateRow(startrow);
                    Write_Excel_Row_NPOI(stt.ToString(), dt, mapColumnCell, sheet1, startrow++);
                    stt++;
                }

                // The output is written while the template stream is still open inside its using
                // block, and FileMode.Create truncates any existing output file.
                using (FileStream file = new FileStream(fileName, FileMode.Create))
                {
                    hssfWorkbook.Write(file);
                }
            }
        }
        #endregion


        /// <summary>
        /// Follows the same flow as the method above, but the sheet is fixed to BangKe and both
        /// paths are joined to wbPath with a backslash: wbPath C:\out and templateFile t.xlsx give
        /// C:\out\t.xlsx. Items are numbered from 1.
        /// </summary>
        public static void Write_Excel_Data_NPOI<T>(IList<T> dts, IList<DictonaryWriteExcel> mapHeader, string wbPath, string fileName, string templateFile, int startRow, string[] shareFormulaColumn = null)
        {
            using (System.IO.FileStream filestream = new System.IO.FileStream(wbPath + "\\" + templateFile, System.IO.FileMode.Open))
            {
                XSSFWorkbook hssfWorkbook = new XSSFWorkbook(filestream);
                ISheet sheet1 = hssfWorkbook.GetSheet("BangKe");

                int i = 1;
                foreach (var dt in dts)
                {
                    if (sheet1.GetRow(startRow) == null) sheet1.CreateRow(startRow);
                    Write_Excel_Row_NPOI(i.ToString(), dt, mapHeader, sheet1, startRow++, shareFormulaColumn);
                    i++;
                }

                using (FileStream file = new FileStream(wbPath + "\\" + fileName, FileMode.Create))
                {
                    hssfWorkbook.Write(file);
                }
            }
        }

        /// <summary>
        /// In the EPPlus version, the package is built from the output path and the template, so
        /// the template's content is the starting point, and SaveAs writes the result to the output
        /// path.
        /// </summary>
        public static void Write_Excel_Data<T>(IList<T> dts, IList<DictonaryWriteExcel> mapHeader, string wbPath, string fileName, string templateFile, int startRow, string[] shareFormulaColumn = null)
        {
            string templatePath = wbPath + "\\" + templateFile;
            string filePath = wbPath + "\\" + fileName;
            FileInfo templateFinfo = new FileInfo(templatePath);
            FileInfo newFinfo = new FileInfo(filePath);

            ExcelPackage excelPackage = new ExcelPackage(newFinfo, templateFinfo);
            ExcelWorkbook wBook = excelPackage.Workbook;
            ExcelWorksheet wSheet = wBook.Worksheets["BangKe"];

            int i = 1;
            foreach (var dt in dts)
            {
                Write_Excel_Row(i.ToString(), dt, mapHeader, wSheet, startRow++);
                i++;
            }

            excelPackage.SaveAs(new FileInfo(filePath));
        }

        //Ghi Row Excel NPOI
        public static void Write_Excel_Row_NPOI<T>(string stt, T t, Dictionary<int, string> mapColumnCell, ISheet sheet1, int startRow, params string[] shareFormulaColumn)
        {
            IRow row = sheet1.GetRow(startRow);

            // Column i takes the property named by mapColumnCell[i], so the keys must run from 0
            // to Count-1 without gaps or the dictionary lookup throws. Each name must be a public
            // property of the item's runtime type, and each cell must already exist in the row,
            // because GetCell is used rather than CreateCell.
            for (int i = 0; i < mapColumnCell.Count; i++)
            {
                PropertyInfo pi = t.GetType().GetProperty(mapColumnCell[i]);
                Type tt = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;

                Type dataType = tt;

                // A property whose name contains an underscore is skipped entirely, and its
                // template cell is left untouched.
                if (!pi.Name.Contains("_"))
                {
                    if ((dataType == typeof(System.String)) || (dataType == typeof(System.Char)))
                    {
                        row.GetCell(i).SetCellValue((string)pi.GetValue(t, null));
                    }
                    else if ((dataType == typeof(DateTime)))
                    {
                        // Only a nullable DateTime can be null here. A null is written as an empty
                        // string so the cell shows blank.
                        if (pi.GetValue(t, null) != null)
                        {
                            row.GetCell(i).SetCellValue((DateTime)pi.GetValue(t, null));
                        }
                        else
                        {
                            row.GetCell(i).SetCellValue("");
                        }
                    }
                    else if ((dataType == typeof(System.Byte)))
                    {
                        double d = Convert.ToDouble((Byte)pi.GetValue(t, null));
                        row.GetCell(i).SetCellValue(d);
                    }
                    else if ((
                             (dataType == typeof(System.SByte))
                           || (dataType == typeof(System.Int16))
                           || (dataType == typeof(System.Int32))
                           || (dataType == typeof(System.Int64))))
                    {
                        // Int64 values outside the Int32 range pass through Convert.ToInt32, so
                        // a value like 3000000000 cannot be stored as written.
                        int value = Convert.ToInt32(pi.GetValue(t, null));
                        row.GetCell(i).SetCellValue(value);
                    }
                    else if ((
                              (dataType == typeof(System.UInt16))
                           || (dataType == typeof(System.UInt32))
                           || (dataType == typeof(System.UInt64))
                           || (dataType == typeof(System.Single))
                           || (dataType == typeof(System.Double))
                           || (dataType == typeof(System.Decimal))))
                    {
                        double d = Convert.ToDouble(pi.GetValue(t, null));
                        row.GetCell(i).SetCellValue(d);
                    }
                    else if ((dataType == typeof(System.Boolean)))
                    {
                        // A boolean is written as text: true gives X and false gives an empty
                        // string.
                        string value = "";
                        if ((Boolean)pi.GetValue(t, null))
                        {
                            value = "X";
                        }
                        else
                        {
                            value = "";
                        }
                        row.GetCell(i).SetCellValue(value);
                    }
                    else
                    { // This should represent an object, probably implmenting IList<T>.
                        row.GetCell(i).SetCellValue("");
                    }
                }
            }
        }

        //Ghi Row Excel EEPlus
        public static void Write_Excel_Row<T>(string stt, T t, IList<DictonaryWriteExcel> mapHeader, ExcelWorksheet wSheet, int startRow, params string[] shareFormulaColumn)
        {
            // Holds the highest column number named in mapHeader, which sets the upper limit of
            // the styling loop below.
            int maxColumn = 0;

            foreach (DictonaryWriteExcel ct in mapHeader)
            {
                int colNumber = ct.ColumnNumber;
                // ColumnNumber is the 1-based EPPlus column and ColumnName is the property to
                // read; the name must be a public property of the item's runtime type.
                PropertyInfo pi = t.GetType().GetProperty(ct.ColumnName);
                Type tt = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;

                if (colNumber > maxColumn) maxColumn = colNumber;
                Type dataType = tt;
                if (!pi.Name.Contains("_"))
                {
                    if ((dataType == typeof(System.String)) || (dataType == typeof(System.Char)))
                    {
                        wSheet.Cells[startRow, colNumber].Value = (string)pi.GetValue(t, null);
                    }
                    else if ((dataType == typeof(DateTime)))
                    {
                        if (pi.GetValue(t, null) != null)
                        {
                            wSheet.Cells[startRow, colNumber].Value = (DateTime)pi.GetValue(t, null);
                        }
                        else
                        {
                            wSheet.Cells[startRow, colNumber].Value = "";
                        }
                    }
                    else if ((dataType == typeof(System.Byte)))
                    {
                        wSheet.Cells[startRow, colNumber].Value = (Byte)pi.GetValue(t, null);
                    }
                    else if ((
                             (dataType == typeof(System.SByte))
                           || (dataType == typeof(System.Int16))
                           || (dataType == typeof(System.Int32))
                           || (dataType == typeof(System.Int64))))
                    {
                        int value = Convert.ToInt32(pi.GetValue(t, null));
                        wSheet.Cells[startRow, colNumber].Value = value;
                    }
                    else if ((
                              (dataType == typeof(System.UInt16))
                           || (dataType == typeof(System.UInt32))
                           || (dataType == typeof(System.UInt64))
                           || (dataType == typeof(System.Single))
                           || (dataType == typeof(System.Double))
                           || (dataType == typeof(System.Decimal))))
                    {
                        double d = Convert.ToDouble(pi.GetValue(t, null));
                        wSheet.Cells[startRow, colNumber].Value = d; ;
                    }
                    else if ((dataType == typeof(System.Boolean)))
                    {
                        if ((Boolean)pi.GetValue(t, null))
                        {
                            wSheet.Cells[startRow, colNumber].Value = "X";
                        }
                        else
                        {
                            wSheet.Cells[startRow, colNumber].Value = "";
                        }
                    }
                    else
                    { // This should represent an object, probably implmenting IList<T>.
                        wSheet.Cells[startRow, colNumber].Value = "";
                    }
                }
            }
            // The running number is written to column 1 after the mapped values, so it replaces
            // anything that a header mapped to column 1.
            wSheet.Cells[startRow, 1].Value = stt;

            // Only columns 2 up to the smaller of maxColumn and 27 are styled, so for a maxColumn
            // of 10 that is columns 2 to 10. Each styled cell gets a thin border; columns 2, 17
            // and 18 are left-aligned with an Azure fill, and the others are centred with a
            // LightCyan fill. Column 1 keeps the template's style.
            for (int i = 1; i <= maxColumn; i++)
            {
                if (i > 1 && i <= 27)
                {
                    // vien
                    wSheet.Cells[startRow, i].Style.Border.BorderAround(ExcelBorderStyle.Thin);

                    // khung
                    if (i == 2 || i == 17 || i == 18)
                    {
                        wSheet.Cells[startRow, i].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                        wSheet.Cells[startRow, i].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    }
                    else
                    {
                        wSheet.Cells[startRow, i].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        wSheet.Cells[startRow, i].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    }

                    if (i == 2 || i == 17 || i == 18)
                    {

                        wSheet.Cells[startRow, i].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        wSheet.Cells[startRow, i].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Azure); // ffF0FFFF
                    }
                    else
                    {
                        wSheet.Cells[startRow, i].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        wSheet.Cells[startRow, i].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightCyan); // ffE0FFFF
                    }
                }
            }

            if (shareFormulaColumn != null)
            {
                foreach (string col in shareFormulaColumn)
                {
                    // Each entry is a column number written as text; Int32.Parse throws if an
                    // entry is not numeric.
                    int cl = Int32.Parse(col);
                    // Row 17 (3 + 13 + 1) holds the model formula. Each row from 17 to the current
                    // row gets that formula with every occurrence of the text 17 replaced by its
                    // own row number, so =B17*C17 becomes =B20*C20 on row 20. Because the range
                    // runs up to startRow, each call rewrites all earlier rows as well, and when
                    // startRow is below 17 nothing is done.
                    for (int r = 3 + 13 + 1; r <= startRow; r++)
                    {
                        string fml = wSheet.Cells[3 + 13 + 1, cl].Formula;
                        wSheet.Cells[r, cl].Formula = fml.Replace((3 + 13 + 1).ToString(), r.ToString());
                    }
                }
            }


        }


    }
}
