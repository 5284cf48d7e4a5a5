/*
 * Serves an import screen with self-contained static helpers that share no state. The error writer
 * copies an .xls file beside itself under a timestamped "_Error" name, fills the listed unlocked
 * cells of its first two sheets red and returns the new path, or an empty string on any failure.
 * Two barcode methods draw a code between asterisks in a barcode font onto a white bitmap, save it
 * under \ImagesHS\ and return that path. One reads a value by a dotted property path through
 * reflection, and one formats a positive number as short text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using NPOI.SS.Util;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Reflection;

namespace vBHXH.Utils
{
     public static partial class ExcelImpSupport
    {
        #region Fortmat

        /// <summary>
        /// The pairs in errorCells are (row index, column index) as NPOI counts them, from zero,
        /// and belong to sheet 0; errorCells_tv holds the same kind of pairs for sheet 1.
        /// headRowPosition is the first row index scanned on both sheets, so rows above it are
        /// never restyled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public static string  Writer_Error_ImportFileHSNS(string sourceFile, List<KeyValuePair<int, int>> errorCells,
                                List<KeyValuePair<int, int>> errorCells_tv,
                               int sheetIndex,int headRowPosition)
        {
            try
            {
                // tạo ra FileName mới để copy file mẫu và ghi dữ liệu lỗi lên đó
               
                string sourceFile_path = Path.GetFileName(sourceFile);
                // The folder part is taken as the directory of the full path.
                string erro_importFile_path = Path.GetDirectoryName(Path.GetFullPath(sourceFile));
                // Names of at most 235 characters keep their stem, with the minute stamp and
                // "_Error" placed before the extension: "HoSo.xls" becomes "HoSo" + yyyyMMddHHmm +
                // "_Error.xls". Longer names are replaced by the stamp alone.
                if (sourceFile_path.Length <= 235)
                {
                    sourceFile_path = sourceFile_path.Replace(Path.GetExtension(sourceFile), "") + DateTime.Now.ToString("yyyyMMddHHmm") + "_Error" + Path.GetExtension(sourceFile);
                }
                else
                {
                    // The stamp only goes down to the minute, so two runs on the same file in one
                    // minute produce the same name, and the second copy overwrites the first.
                    sourceFile_path = DateTime.Now.ToString("yyyyMMddHHmm") + "_Error" + Path.GetExtension(sourceFile);
                }
                // The result sits in the same folder as the source, since the directory comes from
                // the source's full path.
                string erro_importFileName = erro_importFile_path + "\\" + sourceFile_path;

                // kiểm tra file có tồn tại không
                if (File.Exists(sourceFile))
                {
                    // The third argument allows overwriting an existing error file of the same
                    // name.
                    File.Copy(sourceFile, erro_importFileName, true);
                }
                else
                {
                    // A missing source creates nothing and gives the same empty result as a
                    // failure.
                    return "";
                }
                // kiểm lại lần nữa coi file mẫu đã được tạo chưa
                if (File.Exists(erro_importFileName))
                {
                    // The whole workbook is parsed into memory from this stream before the same
                    // path is opened below with FileMode.Create, which truncates it. All edits are
                    // made in memory and only reach the disk at the final Write.
                    using (FileStream stream = new FileStream(erro_importFileName, FileMode.Open,System.IO.FileAccess.Read))
                    {
                        // HSSFWorkbook reads only the binary .xls format. Any other content throws
                        // and ends in the catch, which returns "".
                        HSSFWorkbook workbook = new HSSFWorkbook(stream);

                        using (FileStream file = new FileStream(erro_importFileName, FileMode.Create, System.IO.FileAccess.Write))
                        {
                            var sheet = workbook.GetSheetAt(0); // HSNS

                            // A workbook with a single sheet makes GetSheetAt(1) throw, which also
                            // ends in the catch.
                            var sheet_tvHSNS = workbook.GetSheetAt(1); // thành viên Hồ sơ

                            // style lỗi
                            HSSFFont font = (HSSFFont)workbook.CreateFont();
                            font.FontName = "Arial";

                            font.FontHeightInPoints = 12;
                            font.Boldweight = (short)FontBoldWeight.Normal;
                            font.Color = HSSFColor.Black.Index;

                            // A single shared style marks every error cell: solid red fill, thin
                            // black borders, wrapped text and the "@" text format. It stays
                            // unlocked so the user can still edit the marked cells.
                            HSSFCellStyle style = (HSSFCellStyle)workbook.CreateCellStyle();
                            style.FillPattern = FillPattern.SolidForeground;
                            style.FillForegroundColor = HSSFColor.Red.Index;
                            style.BorderLeft = BorderStyle.Thin;
                            style.BorderRight = BorderStyle.Thin;
                            style.BorderTop = BorderStyle.Thin;
                            style.BorderBottom = BorderStyle.Thin;
                            style.LeftBorderColor = HSSFColor.Black.Index;
                            style.RightBorderColor = HSSFColor.Black.Index;
                            style.TopBorderColor = HSSFColor.Black.Index;
                            style.BottomBorderColor = HSSFColor.Black.Index;
                            style.WrapText = true;
                            style.SetFont(font);
                            style.IsLocked = false;
                            style.DataFormat
                                = workbook.CreateDataFormat().GetFormat("@");
                            // style xóa lỗi
                            var style_no = (HSSFCellStyle)workbook.CreateCellStyle();
                            style_no.FillPattern = FillPattern.NoFill;
                            style_no.FillForegroundColor = HSSFColor.White.Index;
                            style_no.BorderLeft = BorderStyle.Thin;
                            style_no.BorderRight = BorderStyle.Thin;
                            style_no.BorderTop = BorderStyle.Thin;
                            style_no.BorderBottom = BorderStyle.Thin;
                            style_no.LeftBorderColor = HSSFColor.Black.Index;
                            style_no.RightBorderColor = HSSFColor.Black.Index;
                            style_no.TopBorderColor = HSSFColor.Black.Index;
                            style_no.BottomBorderColor = HSSFColor.Black.Index;
                            style_no.WrapText = true;
                            style_no.SetFont(font);

                            // LastRowNum is the last row index, so the bound is inclusive.
                            // LastCellNum is one past the last cell, so the inner bound is
                            // exclusive. Rows and cells that were never created come back as null
                            // and are skipped.
                            for (int i = headRowPosition; i <= sheet.LastRowNum; i++)
                            {
                                IRow row = sheet.GetRow(i);
                                if (row != null)
                                {
                                    for (int col = row.FirstCellNum; col < row.LastCellNum; col++)
                                    {
                                        var cell = row.GetCell(col);
                                        if (cell != null)//null is when the row only has 0 and 2, not have 1
                                        {
                                            // Only unlocked cells, which are the input cells of
                                            // the template, are considered. Locked headers and
                                            // labels keep their look.
                                            if (cell.CellStyle.IsLocked == false)
                                            {
                                                // Contains compares the pairs by value and scans the
                                                // whole list for every cell. The cost grows as rows
                                                // × columns × errors.
                                                if (errorCells.Contains(new KeyValuePair<int, int>(i, col)))
                                                {
                                                    cell.CellStyle = style;
                                                    cell.SetCellType(CellType.String);
                                                }
                                                else
                                                {
                                                    // This changes the cell's existing style object
                                                    // instead of assigning a new one. Because a style is
                                                    // shared by every cell that uses it, those cells
                                                    // lose their fill too, including any red left in a
                                                    // copied file.
                                                    cell.CellStyle.FillPattern = FillPattern.NoFill;
                                                  
                                                    cell.CellStyle.SetFont(font);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (errorCells.Count > 0)
                            {
                                // The first listed pair becomes the active cell, so the file opens
                                // at an error. The Count check keeps FirstOrDefault from yielding
                                // a default (0, 0) pair.
                                sheet.SetActiveCell(errorCells.FirstOrDefault().Key, errorCells.FirstOrDefault().Value);
                            } 
                            
                            
                            // The second sheet gets the same pass, starting at the same
                            // headRowPosition and checked against its own list.
                            for (int i = headRowPosition; i <= sheet_tvHSNS.LastRowNum; i++)
                            {
                                IRow row = sheet_tvHSNS.GetRow(i);
                                if (row != null)
                                {
                                    for (int col = row.FirstCellNum; col < row.LastCellNum; col++)
                                    {
                                        var cell = row.GetCell(col);
                                        if (cell != null)//null is when the row only has 0 and 2, not have 1
                                        {
                                            if (cell.CellStyle.IsLocked == false)
                                            {
                                                if (errorCells_tv.Contains(new KeyValuePair<int, int>(i, col)))
                                                {
                                                    cell.CellStyle = style;
                                                    cell.SetCellType(CellType.String);
                                                }
                                                else
                                                {
                                                    cell.CellStyle.FillPattern = FillPattern.NoFill;

                                                    cell.CellStyle.SetFont(font);
                                                }
                                            }
                                        }
                                    }
                                }
                            }


                            if (errorCells_tv.Count > 0)
                            {
                                sheet_tvHSNS.SetActiveCell(errorCells_tv.FirstOrDefault().Key, errorCells_tv.FirstOrDefault().Value);
                            } 


                            // Writing the in-memory workbook fills the truncated file, so the
                            // result is the copy with the new styles.
                            workbook.Write(file);
                        }
                        return erro_importFileName;
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and turned into "", so a caller cannot tell a read error
                // from a missing source.
                log2File.LogExceptionToFile(ex);
                return "";
            }

        }

         /// <summary>
         /// The font is loaded from a file in the application's startup folder, and its first
         /// family is used at size 18. The width is 30 pixels per character of Code, not counting
         /// the added asterisks: "AB123" gives a 150 × 100 image. There is no try/catch, so a
         /// missing font file, an empty Code (zero width) or a null Code throws to the caller.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public static string GeneralBarcode(string Code)
        {

            PrivateFontCollection fntCollection = new PrivateFontCollection();
            fntCollection.AddFontFile(Application.StartupPath + "\\gnu-gs-data-matrix.ttf");

            Font font = new Font(fntCollection.Families[0], 18);

            int barcodeWidth = Code.Length * 30;
            
            Bitmap bitmap = new Bitmap(barcodeWidth, 100);
            PointF position = new PointF(2, 2);

            Graphics graphics = Graphics.FromImage(bitmap);

            SolidBrush black = new SolidBrush(Color.Black);
            SolidBrush white = new SolidBrush(Color.White);
            // Draw background
            graphics.FillRectangle(white, 0, 0, barcodeWidth, 100);
            
            // Draw Text over it
            graphics.DrawString("*" + Code + "*", font, black, position);

      
            // A path that starts with a backslash but has no drive letter points to the root of
            // the current drive, not to the application folder. The returned path has the same
            // form.
            string absoluteImageURL = ("\\ImagesHS\\");
            // The date-time plus a new GUID gives every call a different file name.
            string imageURL = string.Format("{0}.gif", (DateTime.Now.ToString("ddMMyyyyHHmmss") + Guid.NewGuid().ToString()));
           
            string savedpath = absoluteImageURL + imageURL;
            
            //kiểm tra xem thư mục ảnh có tồn tại không 
            string path = absoluteImageURL;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            //trả về đường dẫn tên file ảnh mà mình đã tạo
            bitmap.Save(savedpath, ImageFormat.Jpeg);
            // The objects are disposed only after a successful save.
            graphics.Dispose(); black.Dispose(); white.Dispose(); font.Dispose();
            bitmap.Dispose(); fntCollection.Dispose();
            return savedpath ;
        }
         /// <summary>
         /// Works like GeneralBarcode, but uses the font named "Code 128" instead of a font file
         /// and allows 40 pixels per character. The file name is built from the code itself.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public static string GetRelativeImageURL(string Code)
        {
            int barcodeWidth = Code.Length *40;
           
            Bitmap bitmap = new Bitmap(barcodeWidth, 100);
           
            Graphics graphics = Graphics.FromImage(bitmap);
            Font font = new Font("Code 128", 18);

            PointF position = new PointF(2, 2);

            SolidBrush black = new SolidBrush(Color.Black);
            SolidBrush white = new SolidBrush(Color.White);
            // Draw background
            graphics.FillRectangle(white, 0, 0, barcodeWidth, 100);

            // Draw Text over it
            graphics.DrawString("*" + Code + "*", font, black, position);
            string absoluteImageURL = ("\\ImagesHS\\"); // khi test report bằng xml thì phải thêm \ nếu không thì ko Save ra ảnh dc
            // Code appears unchanged in the file name. Characters that a file name cannot hold
            // make Save throw, and the same code drawn twice in one second reuses the name and
            // overwrites the image.
            string imageURL = string.Format("{0}{1}.gif", Code, DateTime.Now.ToString("ddMMyyyyHHmmss"));
            //đường dẫn và tên file 
            string savedpath = absoluteImageURL + imageURL;
            //kiểm tra xem thư mục ảnh có tồn tại không 
            string path = absoluteImageURL;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            bitmap.Save(savedpath, ImageFormat.Jpeg);
            graphics.Dispose(); black.Dispose(); white.Dispose(); font.Dispose();
            bitmap.Dispose();

            return absoluteImageURL + imageURL;//trả về đường dẫn tên file ảnh mà mình đã tạo
        }
         /// <summary>
         /// kicks property and returns its value(Reflection)
         /// </summary>
         /// <param name="source">object to read value from</param>
         /// <param name="property">property name. it can be inner ex:Department.Name</param>
         /// <returns></returns>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public static object ReflectPropertyValue(object source, string property)
        {
            // A single name is read directly. Otherwise the first segment is read and the method
            // calls itself on that value with the remaining segments, so "Department.Name" reads
            // Department and then Name on it.
            try
            {
                string[] splitted = property.Split('.');

                if (splitted.Length == 1)
                {
                    return source.GetType().GetProperty(property).GetValue(source, null);
                }
                else
                {
                    var subObject = source.GetType().GetProperty(splitted[0]).GetValue(source, null);

                    if (subObject != null)
                    {
                        var inner = "";
                        // The loop rejoins the remaining segments with dots, so "A.B.C" leaves
                        // "B.C" for the next call.
                        for (int i = 1; i < splitted.Length; i++)
                        {
                            if (i == (splitted.Length - 1))
                            {
                                inner = inner + splitted[i];
                            }
                            else
                            {
                                inner = inner + splitted[i] + ".";
                            }
                        }

                        // loop through inner properties
                        return ReflectPropertyValue(subObject, inner);
                    }
                    else
                    {
                        // A null value partway along the path gives string.Empty. A null source or
                        // an unknown property throws, is shown through FormatProcess.ShowException
                        // and gives null, so callers can tell these two cases apart.
                        return string.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }


        }

         [MethodImpl(MethodImplOptions.NoInlining)]
         public static string ConvertHeSoMucLuong(double d_value)
         {
             // Zero and negative values give "". Whole numbers below 100 print with no decimals,
             // so 3.0 gives "3". Every other value prints with six decimals, and then trailing
             // zeros and any leftover separator are trimmed: 2.34 gives "2.340000" and then
             // "2.34", and 150 gives "150.000000" and then "150". The format follows the current
             // culture, so the separator may be a comma, which is why both separators are trimmed.
             if (d_value > 0 && d_value < 100
             && d_value * 10000 % 10000 == 0)
                 return d_value > 0 ? string.Format("{0:f0}", d_value) : "";
             else
                 return d_value > 0 ? string.Format("{0:f6}", d_value).TrimEnd(new char[] { '0' }).TrimEnd(new char[] { ',', '.' }) : "";
         }
        
        #endregion
    
    }
}
