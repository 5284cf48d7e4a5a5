/*
 * Builds an .xlsx file from an embedded template and fills it with one worksheet per HSB_13_dt
 * record, using EPPlus. The template is copied to a dated folder under the application's Export
 * directory. That copy is then opened as a package. Its first sheet acts as the master: each
 * record gets a copy of it, filled with labelled values, an optional barcode picture and a
 * place-and-date line. The master is deleted at the end. With an empty list, the master itself
 * gets only the picture and the date line.
 */
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net.Config;
using log4net;
using Microsoft.SqlServer.Management.Smo;
using nhibernateCor.Domain;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using qualaza;
using sdenum;
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Globalization;
namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Returns the path of the written file, or null if the copied template is missing or any
        /// exception is caught. The type parameter T is not used in the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_HSB13<T>(string file_output, TemplateExcel enumTemplate, List<HSB_13_dt> inputObject, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {

                // Switches the calling thread's culture to en-US. The setting stays in place after
                // this method returns.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // The template's name comes from the Description attribute of the enum value.
                var file_template =
                    sdenum.EnumHelper.GetDescription(enumTemplate);

                var dateNow = DateTime.Now.ToString("dd-MM-yyyy");
                // No separator is added between pDir and file_output. With file_output "\\HS", the
                // output is Export\[dd-MM-yyyy]\HS.xlsx. Without a leading separator, the
                // bracketed date becomes part of the file name in Export.
                var pDir = Application.StartupPath + "\\Export\\[" + dateNow + "]";
                var file_out = pDir + file_output + ".xlsx";

                // Creates whatever folder the combined path resolves to, so the template copy
                // below has a place to land.
                if (!Directory.Exists(Path.GetDirectoryName(file_out)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file_out));
                }
                // Writes the embedded template to file_out. The File.Exists check after it guards
                // against this copy not producing a file.
                FormatProcess.SaveFileEmbedded(file_template, file_out);

                if (File.Exists(file_out))
                {
                    //Tao package
                    FileInfo newFile = new FileInfo(file_out);
                    using (ExcelPackage package = new ExcelPackage(newFile))
                    {
                        ExcelWorksheet worksheet;
                        // The barcode picture is anchored at column 9, row 2. EPPlus anchor
                        // indices are zero-based, unlike Cells.
                        var colHinh = 9;
                        var rowHinh = 2;
                        try
                        {
                            // Worksheets[1] is the first sheet in this EPPlus collection, which is
                            // the template master.
                            worksheet = package.Workbook.Worksheets[1];
                        }
                        catch (Exception)
                        {
                            worksheet = package.Workbook.Worksheets[1];
                        }

                        // With no records, the master sheet itself is filled and saved, and no
                        // copies are made.
                        if (inputObject.Count==0)
                        {
                            if (File.Exists(pathBarcode))
                            {
                                Image image = Image.FromFile(pathBarcode);
                                // This picture name has no index, because only one sheet gets a
                                // picture in this branch.
                                ExcelPicture picture = worksheet.Drawings.AddPicture("hinhSB13_" , image);
                                picture.From.Column = colHinh;
                                picture.From.Row = rowHinh;
                                picture.SetSize(220, 80);
                                // add some 'padding' so the picture is not placed on the cell border
                                picture.From.ColumnOff = 2;
                                picture.From.RowOff = 2;
                            }

                            var thanhPho = _commonDvi.ThanhPho;
                            // Contains matches anywhere in the text, but Substring always drops
                            // the first 9 characters, which is the length of that prefix. "Thành
                            // phố X" becomes " X", keeping the space.
                            if (thanhPho.Contains("Thành phố"))
                            {
                                thanhPho = thanhPho.Substring(9, thanhPho.Length - 9);
                            }

                            // Same idea with the 4-character prefix "Tỉnh". This runs after the
                            // first check, so a value can be trimmed twice if it contains both
                            // words.
                            if (thanhPho.Contains("Tỉnh"))
                            {
                                thanhPho = thanhPho.Substring(4, thanhPho.Length - 4);
                            }

                            // The same place-and-date line is written to three signature columns
                            // (1, 5 and 9) on row 27.
                            worksheet.Cells[27, 1].Value =
                                String.Format("{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day,DateTime.Now.Month, DateTime.Now.Year);
                            worksheet.Cells[27, 5].Value =
                                String.Format("{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day,DateTime.Now.Month, DateTime.Now.Year);
                            worksheet.Cells[27, 9].Value =
                                String.Format("{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day,DateTime.Now.Month, DateTime.Now.Year);

                            package.Save();

                            return file_out;
                        }

                        var index_sheet = 1;
                        // Each record becomes a new sheet. Sheets are appended after the master,
                        // so record order is kept.
                        foreach (var val in inputObject)
                        {
                            object value = ReflectPropertyValue(val, "HoTen");
                            if (value == null)
                            {
                                value = "";
                            }

                            // The sheet is named from a running counter and the record's name, for
                            // example "1_" plus HoTen. The counter keeps names distinct when two
                            // records share a name.
                            var worksheetCopy = package.Workbook.Worksheets.Add(index_sheet + "_" + val.HoTen, package.Workbook.Worksheets[1]);

                            var colIndex1 = 2;

                            
                            // The picture file is checked for each sheet. Each picture gets a name
                            // with index_sheet so names don't collide inside one package.
                            if (File.Exists(pathBarcode))
                            {
                                Image image = Image.FromFile(pathBarcode);
                                ExcelPicture picture = worksheetCopy.Drawings.AddPicture("hinhSB13_" + index_sheet, image);
                                picture.From.Column = colHinh;
                                picture.From.Row = rowHinh;
                                picture.SetSize(220, 80);
                                // add some 'padding' so the picture is not placed on the cell border
                                picture.From.ColumnOff = 2;
                                picture.From.RowOff = 2;
                            }

                            // Rows 10–16 take the record's own fields. Each cell holds a label
                            // followed by the value as text, so a null property leaves only the
                            // label.
                            worksheetCopy.Cells[10, colIndex1].Value = "Tôi tên là : " + val.HoTen;
                            worksheetCopy.Cells[10, 10].Value = "Ngày, tháng, năm sinh : " + val.NgaySinh;
                            worksheetCopy.Cells[11, colIndex1].Value ="Số căn cước công dân : " + val.SoDinhDanh;
                            worksheetCopy.Cells[12, colIndex1].Value = "Đề nghị cấp thẻ theo loại : " + val.Loai;
                            worksheetCopy.Cells[13, colIndex1].Value = "Số điện thoại : " + val.SDT;
                            worksheetCopy.Cells[14, colIndex1].Value =
                                "Nơi cấp CMND hoặc Hộ chiếu : " + val.SoCMND + " Ngày cấp : " + val.NgayCap + " Nơi cấp : " + val.NoiCap;
                            worksheetCopy.Cells[15, colIndex1].Value = "Nơi ở hiện nay : " + val.DiaChi;
                            worksheetCopy.Cells[16, colIndex1].Value = "Số sổ BHXH (nếu đã được cấp) : " + val.SoTheBHYT;

                            // Rows 18–21 repeat the layout with the fields carrying the UQ suffix.
                            worksheetCopy.Cells[18, colIndex1].Value = "Tôi tên là : " + val.HoTenUQ;
                            worksheetCopy.Cells[18, 10].Value = "Ngày, tháng, năm sinh : " + val.NgaySinhUQ;
                            worksheetCopy.Cells[19, colIndex1].Value = "Nơi cấp CMND hoặc Hộ chiếu : " + val.SoCMNDUQ + " Ngày cấp : " + val.NgayCapUQ + " Nơi cấp : " + val.NoiCapUQ;
                            worksheetCopy.Cells[20, colIndex1].Value = "Nơi ở hiện nay : " + val.DiaChiUQ;
                            worksheetCopy.Cells[21, colIndex1].Value = "Số điện thoại : " + val.SDTUQ;

                            // These two cells take raw values with no label.
                            worksheetCopy.Cells[23, colIndex1].Value =  val.NoiDungUQ;
                            worksheetCopy.Cells[24, 5].Value = val.ThoiHanUQ;

                            // The place name is recomputed for each record, though it depends only
                            // on _commonDvi.
                            var thanhPho = _commonDvi.ThanhPho;
                            if (thanhPho.Contains("Thành phố"))
                            {
                                thanhPho = thanhPho.Substring(9, thanhPho.Length - 9);
                            }

                            if (thanhPho.Contains("Tỉnh"))
                            {
                                thanhPho = thanhPho.Substring(4, thanhPho.Length - 4);
                            }

                            worksheetCopy.Cells[27, 1].Value =
                                String.Format("{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day,DateTime.Now.Month, DateTime.Now.Year);
                            worksheetCopy.Cells[27, 5].Value =
                                String.Format("{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day,DateTime.Now.Month, DateTime.Now.Year);
                            worksheetCopy.Cells[27, 9].Value =
                                String.Format("{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day,DateTime.Now.Month, DateTime.Now.Year);


                            // Row 35 holds the two names under the signature columns 5 and 9.
                            worksheetCopy.Cells[35, 5].Value =
                                val.HoTen;

                            worksheetCopy.Cells[35, 9].Value =
                                val.HoTenUQ;




                            // The counter advances only after a sheet is fully filled. It feeds
                            // both the next sheet name and the next picture name.
                            index_sheet++;
                        }

                        package.Workbook.Worksheets.Delete(1);
                        package.Save();
                    }

                    // This return runs after the master sheet is deleted and the package is saved,
                    // so the file holds only the per-record sheets.
                    return file_out;
                }

                // Reached only when the template copy did not produce file_out.
                return null;
            }
            catch (OutOfMemoryException ex_out)
            {
                // Out-of-memory errors get a dedicated message, shown with the flag set to true.
                FormatProcess.ShowException(ex_out, true, "Không đủ bộ nhớ để xuất file Excel.");
                return null;
            }
            catch (Exception ex)
            {
                // Any other failure is shown without a custom message. Callers see null in both
                // cases.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }
    }
}
