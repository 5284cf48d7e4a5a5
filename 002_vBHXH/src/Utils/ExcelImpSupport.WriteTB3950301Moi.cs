/*
 * Fills a per-record Excel receipt form from an embedded .xlsx template using NPOI and saves it in
 * a dated folder beside the executable. Both methods follow the same path. They unpack the
 * template to the output path and load it into memory. For each record they copy the first sheet
 * and write the unit details shared by every record, plus that record's address, type values and
 * check marks. They then stamp a place-and-date line and the declarant's name, optionally anchor a
 * barcode image, drop the original template sheet and overwrite the file. The result is the saved
 * path, or null if the template is not unpacked, the record list is null, or anything throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using nhibernateCor.Domain;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using sdenum;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
       {
        #region TB3950301-959

        /// <summary>
        /// Builds one workbook with a filled copy of the template sheet for each record in
        /// inputObject and returns the full path of the saved file. Unit fields from _commonDvi
        /// repeat on every sheet, while the address, type values and marks come from each record.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_TB3950301_959_Moi(string fileOutput, TemplateExcel enumTemplate,
            List<hs_PhieuGiaoNhan_959_moi> inputObject, List<DictonaryWriteExcel> input,
            CommonDVi _commonDvi, string pathBarcode)
        {
            try
            { 
                // Sets Vietnamese culture on the calling thread before any formatting. It is not
                // restored, so it stays in effect for later code on this thread.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                // The embedded template's resource name is the description of the enum value.
                var resource = EnumHelper.GetDescription(enumTemplate);
                var timestr = System.DateTime.Now.ToString("yyyyMMdd");
                // Output goes to a per-day subfolder named by today's date as eight digits (year,
                // month, day).
                var clientDir = System.Windows.Forms.Application.StartupPath + "\\clientDir\\" + timestr + "\\";
                // A second call on the same day with the same fileOutput overwrites the earlier
                // file.
                String fileOutPut = clientDir + fileOutput + ".xlsx";

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileOutPut)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileOutPut));
                }
                // Unpacks the template straight to the final output path. That same file is read
                // as the template below and then overwritten with the result.
                FormatProcess.SaveFileEmbedded(resource, fileOutPut);


                // If unpacking produced no file, the method falls through to return null.
                if (System.IO.File.Exists(fileOutPut))
                {
                    using (FileStream fileTemplate = new FileStream(fileOutPut, FileMode.Open, FileAccess.Read))
                    {
                        // The whole template is loaded into memory here, so the file can be
                        // rewritten below from the workbook object.
                        XSSFWorkbook ffTr = new XSSFWorkbook(fileTemplate);

                        // Matches when a string contains at least one digit anywhere. For example
                        // "1,5" and "x2" pass, "abc" does not. It only gates the type values
                        // before they are formatted.
                        var regk = new Regex( @"(\d+)");

                            if (!Directory.Exists(clientDir))
                            Directory.CreateDirectory(clientDir);

                        // FileMode.Create truncates the file; the workbook is written into it only
                        // after every sheet is filled.
                        using (FileStream fileOut = new FileStream(fileOutPut, FileMode.Create, FileAccess.Write))
                        {


                            // A null record list returns null before the workbook is written. An
                            // empty list skips the loop and goes straight to removing the template
                            // sheet.
                            if (inputObject == null) return null;

                            foreach (var item in inputObject)
                            {
                              
                                // Each record gets a fresh copy of the untouched template sheet,
                                // with styles copied, so values never carry over between records.
                                // The template stays at index 0 until it is removed after the
                                // loop.
                                var sht = ffTr.GetSheetAt(0).CopySheet("ts1", true);

                                // Indices are zero-based, so row 2, cell 1 is Excel cell B3. The
                                // template must already have the row; only a missing cell is
                                // created.
                                if (sht.GetRow(2).GetCell(1) == null) sht.GetRow(2).CreateCell(1);
                                sht.GetRow(2).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.SoHS));

                                if (sht.GetRow(11).GetCell(1) == null) sht.GetRow(11).CreateCell(1);
                                sht.GetRow(11).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.TenDonVi));

                                if (sht.GetRow(11).GetCell(7) == null) sht.GetRow(11).CreateCell(7);
                                sht.GetRow(11).GetCell(7).SetCellValue(string.Format("{0}", _commonDvi.MaDonVi));

                                if (sht.GetRow(12).GetCell(1) == null) sht.GetRow(12).CreateCell(1);
                                sht.GetRow(12).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.DienThoai));

                                if (sht.GetRow(12).GetCell(7) == null) sht.GetRow(12).CreateCell(7);
                                sht.GetRow(12).GetCell(7).SetCellValue(string.Format("{0}", _commonDvi.Email));

                                if (sht.GetRow(13).GetCell(1) == null) sht.GetRow(13).CreateCell(1);
                                // The address is the only header field taken from the record
                                // rather than from the unit.
                                sht.GetRow(13).GetCell(1).SetCellValue(string.Format("{0}", item.DiaChi));

                                // Column 12 (M) of rows 17, 19, 20 and 21 holds the four type
                                // values. Each cell is created first but stays blank unless the
                                // value is non-empty and contains a digit.
                                if (sht.GetRow(17).GetCell(12) == null) sht.GetRow(17).CreateCell(12);
                                if (item.Loai1 != null && item.Loai1.Length > 0 && regk.IsMatch(item.Loai1))
                                {
                                    // The text passes through ChuanHoaChuoiDangSo with the "G0.0"
                                    // pattern, and the result is written as the cell value.
                                    sht.GetRow(17).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai1, "G0.0"));
                                }
                                // The mark x is written only when the flag is true; null or false
                                // leaves the template cell as it is. Neither this cell nor the one
                                // on row 18 is created if missing.
                                if (item.MauSoBHXHCu != null && item.MauSoBHXHCu == true)
                                {
                                    sht.GetRow(17).GetCell(5).SetCellValue(@"x");
                                }
                                if (item.MauSoBHXHMoi != null && item.MauSoBHXHMoi == true)
                                {
                                    sht.GetRow(18).GetCell(6).SetCellValue(@"x");
                                }
                                if (sht.GetRow(19).GetCell(12) == null) sht.GetRow(19).CreateCell(12);
                                if (item.Loai2 != null && item.Loai2.Length > 0 && regk.IsMatch(item.Loai2))
                                {
                                    sht.GetRow(19).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai2, "G0.0"));
                                }
                                if (sht.GetRow(20).GetCell(12) == null) sht.GetRow(20).CreateCell(12);
                                if (item.Loai3 != null && item.Loai3.Length > 0 && regk.IsMatch(item.Loai3))
                                {
                                    sht.GetRow(20).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai3, "G0.0"));
                                }
                                if (sht.GetRow(21).GetCell(12) == null) sht.GetRow(21).CreateCell(12);
                                if (item.Loai4 != null && item.Loai4.Length > 0 && regk.IsMatch(item.Loai4))
                                {
                                    sht.GetRow(21).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai4, "G0.0"));
                                }

                                // Strips a province or city prefix from the unit's city name by
                                // position. Substring(4) assumes "TỈNH" starts the string and
                                // Substring(9) assumes "THÀNH PHỐ" does. The following space is
                                // kept, so "TỈNH ABC" becomes " ABC". A null city name throws and
                                // ends in the catch, returning null.
                                string getProvinceCode = _commonDvi.ThanhPho;
                                if (getProvinceCode.Contains("TỈNH"))
                                {
                                    getProvinceCode = getProvinceCode.Substring(4, getProvinceCode.Length - 4);
                                }
                                if (getProvinceCode.Contains("THÀNH PHỐ"))
                                {
                                    getProvinceCode = getProvinceCode.Substring(9, getProvinceCode.Length - 9);
                                }

                                // Writes the place-and-date line with day and month zero-padded by
                                // hand, so day 5 and month 3 give "05" and "03"; the year is
                                // written in full. DateTime.Now is read separately for each part.
                                sht.GetRow(33).GetCell(1).SetCellValue(
                                    string.Format("{0}" + ". Ngày {1} tháng {2} năm {3}",
                                    new object[] { getProvinceCode,
                                       DateTime.Now.Day.ToString().Length == 1 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString(), DateTime.Now.Month.ToString().Length == 1 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString(),DateTime.Now.Year
                                    }));


                                // The declarant's name comes from the static company info held by
                                // the login form. Null becomes an empty string, so the cell still
                                // reads "Họ và tên: ".
                                string getNguoiKeKhai = vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai == null ? "" : vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                                if (sht.GetRow(39).GetCell(8) == null) sht.GetRow(39).CreateCell(8);
                                sht.GetRow(39).GetCell(8).SetCellValue(
                                   String.Format("Họ và tên: {0}", getNguoiKeKhai));


                                //thiet lap vi tri
                                int dx1 = 7;
                                // These four values are cell positions, not offsets. Zero-based
                                // columns 7 to 13 (H to N) and rows 4 to 7 bound the barcode
                                // picture.
                                int dy1 = 4;
                                int dx2 = 13;
                                int dy2 = 7;


                                // If the barcode file is missing, the sheet is saved without it
                                // and no error is raised.
                                if (System.IO.File.Exists(pathBarcode))
                                {
                                    var patriarch = sht.CreateDrawingPatriarch();
                                    // The first four arguments are offsets inside the start and
                                    // end cells. Only the start column gets an offset of 150; the
                                    // other corners sit on cell edges.
                                    IClientAnchor anchorA = new XSSFClientAnchor(150, 0, 0, 0, dx1, dy1, dx2, dy2);
                                    // MoveDontResize moves the picture with its cells when rows or
                                    // columns shift but keeps its size fixed.
                                    anchorA.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;
                                    // The file is read and added to the workbook on every
                                    // iteration, so each sheet refers to its own picture entry.
                                    byte[] pictureData = System.IO.File.ReadAllBytes(pathBarcode);

                                    // The bytes are registered as JPEG whatever the file's real
                                    // format.
                                    pictureIdx = ffTr.AddPicture(pictureData, PictureType.JPEG);

                                    IPicture picture = patriarch.CreatePicture(anchorA, pictureIdx);
                                }

                            }

                            // Removing the blank template leaves only the filled copies, in record
                            // order, in the saved workbook.
                            ffTr.RemoveSheetAt(0);
                            ffTr.Write(fileOut);

                        }
                    }

                    // Returns the full path under clientDir, not just the name passed in.
                    return fileOutPut;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any failure, such as I/O, a missing template row or a null field, is shown
                // through ShowException and reported to the caller as null.
                FormatProcess.ShowException(ex);
                return null;
            }
        }
 
     
        /// <summary>
        /// Same flow, cell layout and return rules as the method above. The only difference is that
        /// cell M18 is not created before the first type value is written. The template must
        /// therefore already contain that cell.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_TB3950301_959_Moi_Xuat(string fileOutput, TemplateExcel enumTemplate,
            List<hs_PhieuGiaoNhan_959_moi> inputObject, List<DictonaryWriteExcel> input,
            CommonDVi _commonDvi,string pathBarcode)
        {
            try
            {
                // Same culture switch as above, and it likewise persists on the thread after
                // return.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                var resource = EnumHelper.GetDescription(enumTemplate);
                var timestr = System.DateTime.Now.ToString("yyyyMMdd");
                var clientDir = System.Windows.Forms.Application.StartupPath + "\\clientDir\\" + timestr + "\\";
                String fileOutPut = clientDir + fileOutput + ".xlsx";

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileOutPut)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileOutPut));
                }
                // The template is unpacked over any file already at this path, then reopened for
                // reading.
                FormatProcess.SaveFileEmbedded(resource, fileOutPut);


                if (System.IO.File.Exists(fileOutPut))
                {
                    using (FileStream fileTemplate = new FileStream(fileOutPut, FileMode.Open, FileAccess.Read))
                    {
                        XSSFWorkbook ffTr = new XSSFWorkbook(fileTemplate);

                        var regk = new Regex(@"(\d+)");

                        if (!Directory.Exists(clientDir))
                            Directory.CreateDirectory(clientDir);

                        using (FileStream fileOut = new FileStream(fileOutPut, FileMode.Create, FileAccess.Write))
                        {


                            if (inputObject == null) return null;

                            foreach (var item in inputObject)
                            {

                                // One independent template copy per record, as in the first
                                // method.
                                var sht = ffTr.GetSheetAt(0).CopySheet("ts1", true);

                                if (sht.GetRow(2).GetCell(1) == null) sht.GetRow(2).CreateCell(1);
                                sht.GetRow(2).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.SoHS));

                                if (sht.GetRow(11).GetCell(1) == null) sht.GetRow(11).CreateCell(1);
                                sht.GetRow(11).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.TenDonVi));

                                if (sht.GetRow(11).GetCell(7) == null) sht.GetRow(11).CreateCell(7);
                                sht.GetRow(11).GetCell(7).SetCellValue(string.Format("{0}", _commonDvi.MaDonVi));

                                if (sht.GetRow(12).GetCell(1) == null) sht.GetRow(12).CreateCell(1);
                                sht.GetRow(12).GetCell(1).SetCellValue(string.Format("{0}", _commonDvi.DienThoai));

                                if (sht.GetRow(12).GetCell(7) == null) sht.GetRow(12).CreateCell(7);
                                sht.GetRow(12).GetCell(7).SetCellValue(string.Format("{0}", _commonDvi.Email));

                                if (sht.GetRow(13).GetCell(1) == null) sht.GetRow(13).CreateCell(1);
                                sht.GetRow(13).GetCell(1).SetCellValue(string.Format("{0}", item.DiaChi));


                                // Relies on the template already having cell M18, since this
                                // method does not create it before writing.
                                if (item.Loai1 != null && item.Loai1.Length > 0 && regk.IsMatch(item.Loai1))
                                {
                                    sht.GetRow(17).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai1, "G0.0"));
                                }
                                if (item.MauSoBHXHCu != null && item.MauSoBHXHCu == true)
                                {
                                    sht.GetRow(17).GetCell(5).SetCellValue(@"x");
                                }
                                if (item.MauSoBHXHMoi != null && item.MauSoBHXHMoi == true)
                                {
                                    sht.GetRow(18).GetCell(6).SetCellValue(@"x");
                                }
                                if (sht.GetRow(19).GetCell(12) == null) sht.GetRow(19).CreateCell(12);
                                if (item.Loai2 != null && item.Loai2.Length > 0 && regk.IsMatch(item.Loai2))
                                {
                                    sht.GetRow(19).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai2, "G0.0"));
                                }
                                if (sht.GetRow(20).GetCell(12) == null) sht.GetRow(20).CreateCell(12);
                                if (item.Loai3 != null && item.Loai3.Length > 0 && regk.IsMatch(item.Loai3))
                                {
                                    sht.GetRow(20).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai3, "G0.0"));
                                }
                                if (sht.GetRow(21).GetCell(12) == null) sht.GetRow(21).CreateCell(12);
                                if (item.Loai4 != null && item.Loai4.Length > 0 && regk.IsMatch(item.Loai4))
                                {
                                    sht.GetRow(21).GetCell(12).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(item.Loai4, "G0.0"));
                                }

                                // Prefix stripping by fixed length, as above; "THÀNH PHỐ XYZ"
                                // becomes " XYZ".
                                string getProvinceCode = _commonDvi.ThanhPho;
                                if (getProvinceCode.Contains("TỈNH"))
                                {
                                    getProvinceCode = getProvinceCode.Substring(4, getProvinceCode.Length - 4);
                                }
                                if (getProvinceCode.Contains("THÀNH PHỐ"))
                                {
                                    getProvinceCode = getProvinceCode.Substring(9, getProvinceCode.Length - 9);
                                }

                                sht.GetRow(33).GetCell(1).SetCellValue(
                                    string.Format("{0}" + ". Ngày {1} tháng {2} năm {3}",
                                    new object[] { getProvinceCode,
                                       DateTime.Now.Day.ToString().Length == 1 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString(), DateTime.Now.Month.ToString().Length == 1 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString(),DateTime.Now.Year
                                    }));


                                string getNguoiKeKhai = vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai == null ? "" : vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                                if (sht.GetRow(39).GetCell(8) == null) sht.GetRow(39).CreateCell(8);
                                sht.GetRow(39).GetCell(8).SetCellValue(
                                   String.Format("Họ và tên: {0}", getNguoiKeKhai));


                                //thiet lap vi tri
                                int dx1 = 7;
                                int dy1 = 4;
                                int dx2 = 13;
                                int dy2 = 7;


                                // Same barcode placement as the first method: columns H to N, rows
                                // 5 to 8 in Excel numbering.
                                if (System.IO.File.Exists(pathBarcode))
                                {
                                    var patriarch = sht.CreateDrawingPatriarch();
                                    IClientAnchor anchorA = new XSSFClientAnchor(150, 0, 0, 0, dx1, dy1, dx2, dy2);
                                    anchorA.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;
                                    byte[] pictureData = System.IO.File.ReadAllBytes(pathBarcode);
                                    pictureIdx = ffTr.AddPicture(pictureData, PictureType.JPEG);

                                    IPicture picture = patriarch.CreatePicture(anchorA, pictureIdx);
                                }

                            }
                            // Drops the template sheet so only the per-record copies are written.
                            ffTr.RemoveSheetAt(0);

                            ffTr.Write(fileOut);

                        }
                    }

                    return fileOutPut;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and the caller receives null instead of a path.
                FormatProcess.ShowException(ex);
                return null;
            }
        }
        #endregion 
     
        }

}
