/*
 * Builds the D05-TS 959 Excel report from a list of record rows. Write_XLSX_ListToSheet_D05_TS_959
 * copies the embedded template into a timestamped folder and fills the unit header, signatures and
 * an optional barcode image. It then groups rows by their STT code, writes section totals and
 * hands each group to InExcel_D05TS_959 at a fixed start row. Both InExcel methods follow one
 * pattern: extra rows are copied from a template row, column A gets a running number, and each
 * DictonaryWriteExcel entry maps a property name to a column whose value is read by reflection and
 * written as text. Amount columns are parsed and reformatted with a culture chosen from where a
 * dot sits, with one retry in vi-VN before an error message stops the fill; InExcel_D02TS_959
 * applies the same steps to hs_D02TS_959_dt rows, copying from row 5 instead of row 4.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using NPOI.XSSF.UserModel;
using PerpetuumSoft.Reporting.Data;
using sdenum;
using static vBHXH.Frm.DangNhap;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {

        #region TS_959 


        // HS_D02_TS
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InExcel_D02TS_959(int index, List<DictonaryWriteExcel> input, List<hs_D02TS_959_dt> itemlist, ISheet sheet1)
        {
            int stt;
            // Only count - 1 copies are made, because the row at index itself takes the first
            // item. With 3 items, row 5 is copied to index and index + 1, and the items are then
            // written to index through index + 2.
            if (itemlist.Count > 1)
            {
                for (int i = 0; i < itemlist.Count - 1; i++)
                {
                    sheet1.CopyRow(5, index + i);
                }
            }

            stt = 1;

            foreach (var row in itemlist)
            {
                // Row and cell are created on demand so that a missing row or cell does not throw;
                // the running number is stored as text, not as a number.
                if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
                if (sheet1.GetRow(index).GetCell(0) == null) sheet1.GetRow(index).CreateCell(0);

                sheet1.GetRow(index).GetCell(0).SetCellValue(stt.ToString());
                stt++;

                foreach (var item in input)
                {
                    // item.cell is the zero-based target column and item.name the property read
                    // from the current record.
                    var cell = (int)item.cell;
                    var name = item.name;

                    object value = ReflectPropertyValue(row, name);

                    if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
                    // Only a cell created here gets thin black borders, vertical centring and
                    // wrapping on the style returned by CellStyle; cells that already exist in the
                    // copied row keep their template style.
                    if (sheet1.GetRow(index).GetCell(cell) == null)
                    {
                        sheet1.GetRow(index).CreateCell(cell);
                        var cellStyle = sheet1.GetRow(index).GetCell(cell).CellStyle;
                        cellStyle.VerticalAlignment = VerticalAlignment.Center;
                        cellStyle.WrapText = true;
                        cellStyle.BorderLeft = BorderStyle.Thin;
                        cellStyle.BorderRight = BorderStyle.Thin;
                        cellStyle.BorderTop = BorderStyle.Thin;
                        cellStyle.BorderBottom = BorderStyle.Thin;
                        cellStyle.LeftBorderColor = HSSFColor.Black.Index;
                        cellStyle.RightBorderColor = HSSFColor.Black.Index;
                        cellStyle.TopBorderColor = HSSFColor.Black.Index;
                        cellStyle.BottomBorderColor = HSSFColor.Black.Index;
                    }

                    // Invariant culture is the default. It is replaced by vi-VN, where '.' groups
                    // thousands and ',' marks decimals, either when the text looks dot-grouped or
                    // after a first parse failure.
                    var ci = CultureInfo.InvariantCulture;
                    var flagtrycatch = false;
                    if ((cell == ConvertProcess.CastInt(CellExcel.E)) || (cell == ConvertProcess.CastInt(CellExcel.F)) || (cell == ConvertProcess.CastInt(CellExcel.I)) || cell == ConvertProcess.CastInt(CellExcel.J))
                    {
                        if (value == null)
                        {
                            value = "";
                        }
                        else
                        {
                            // A dot followed by two, three or four characters selects vi-VN, so
                            // "1.500" is read as fifteen hundred rather than one and a half.
                            if ((value != null && value.ToString().Length >= 4 && value.ToString().Substring(value.ToString().Length - 3, 1) == ".") || (value.ToString().Length >= 5 && value.ToString().Substring(value.ToString().Length - 4, 1) == ".") ||
                                (value.ToString().Length >= 6 && value.ToString().Substring(value.ToString().Length - 5, 1) == "."))
                                ci = CultureInfo.CreateSpecificCulture("vi-VN");

                            // The loop runs at most twice: a first failure switches to vi-VN and
                            // retries, and a second shows the format error and returns, leaving
                            // the remaining columns and rows of this call unwritten.
                            while (true)
                            {
                                try
                                {
                                    // This first Parse uses the thread's current culture, not ci;
                                    // ci is used only by the Parse in the large-value branch.
                                    // Values below 10,000,000,000 are written as their own text,
                                    // not reformatted.
                                    if (double.Parse(value.ToString()) < 10000000000)
                                    {
                                        var valtempazxcvb = value.ToString();
                                        // Text ending in four zeros is trimmed. A six-character
                                        // value with a leading zero loses it, so "010000" becomes
                                        // "10000". A six-character value with a comma second and a
                                        // zero last loses the two characters before its last one,
                                        // so "1,0000" becomes "1,00".
                                        if (valtempazxcvb[valtempazxcvb.Length - 1] == '0' && valtempazxcvb[valtempazxcvb.Length - 2] == '0' && valtempazxcvb[valtempazxcvb.Length - 3] == '0' && valtempazxcvb[valtempazxcvb.Length - 4] == '0')
                                        {
                                            if (valtempazxcvb.Length == 6 && valtempazxcvb[0] == '0')
                                            {
                                                valtempazxcvb = valtempazxcvb.Remove(0, 1);
                                            }
                                            if (valtempazxcvb.Length == 6 && valtempazxcvb[1] == ',' && valtempazxcvb[5] == '0')
                                                valtempazxcvb = valtempazxcvb.Remove(valtempazxcvb.Length - 3, 2);
                                            // Row and cell are checked again before this write;
                                            // the other writes below rely on the cell created
                                            // earlier in this iteration.
                                            if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);

                                            if (sheet1.GetRow(index).GetCell(cell) == null) sheet1.GetRow(index).CreateCell(cell);
                                            sheet1.GetRow(index).GetCell(cell).SetCellValue(value != null ? valtempazxcvb : "");
                                        }
                                        else sheet1.GetRow(index).GetCell(cell).SetCellValue(value != null ? valtempazxcvb : "");
                                    }
                                    else sheet1.GetRow(index).GetCell(cell).SetCellValue(value != null ? string.Format("{0:#,##0.####}", double.Parse(value.ToString(), ci)) : "");
                                    break;
                                }
                                catch (Exception)
                                {
                                    if (flagtrycatch)
                                    {
                                        ZMessageNotify.OkError(AlertResource.Error_Format, AlertResource.Error_Title);
                                        return;
                                    }
                                    flagtrycatch = true;
                                    // The retry uses vi-VN. Because the Parse that compares
                                    // against the limit ignores ci, text that failed there fails
                                    // again and ends in the error message.
                                    ci = CultureInfo.CreateSpecificCulture("vi-VN");
                                }
                            }
                        }
                    }
                    else if (cell == ConvertProcess.CastInt(CellExcel.P) || cell == ConvertProcess.CastInt(CellExcel.Q) || cell == ConvertProcess.CastInt(CellExcel.S))
                    {
                        // Columns P, Q and S act as tick marks: a value whose text is "0" shows
                        // "x", and any other value leaves the cell blank.
                        sheet1.GetRow(index).GetCell(cell).SetCellValue(value.ToString() == "0" ? "x" : "");
                    }
                    else
                        sheet1.GetRow(index).GetCell(cell).SetCellValue(value != null ? value.ToString() : "");
                }
                // The next item goes to the next row; index is a by-value parameter, so the
                // caller's start row is unchanged.
                index++;
            }
        }
        // Tổng hợp danh sách lao động điều chỉnh giảm lao động đã tham gia BHXH, BHTN đối với người sử dụng lao động xin điều chỉnh giảm
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D05_TS_959(string fileOutput, TemplateExcel enumTemplate, List<hs_D05TS_959_dt> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                var fileInput = sdenum.EnumHelper.GetDescription(enumTemplate);
                // Each run writes into its own folder named from the current day and time to the
                // second, so two runs within the same second share a folder and file name.
                var dir = DateTime.Now.ToString("ddMMyyyyHHmmss");
                var dirTemp = Application.StartupPath + "\\Report\\" + dir + "\\";
                var fileOutputTemp = dirTemp + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(fileOutputTemp)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileOutputTemp));
                }
                // SaveFileEmbedded gets the template name and the target path. The method goes on
                // only if a file then exists at that path and otherwise returns null.
                FormatProcess.SaveFileEmbedded(fileInput, fileOutputTemp, "", @"\Report\");

                if (File.Exists(fileOutputTemp))
                {
                    // The whole workbook is loaded into memory from this read stream before the
                    // same path is reopened with FileMode.Create, which truncates it, so the
                    // written output replaces the template copy.
                    using (var xfile = new FileStream(fileOutputTemp, FileMode.Open, FileAccess.Read))
                    {
                        var xssfwb = new XSSFWorkbook(xfile);

                        //create dir
                        if (!Directory.Exists(dirTemp)) Directory.CreateDirectory(dirTemp);


                        using (var file = new FileStream(fileOutputTemp, FileMode.Create, FileAccess.Write))
                        {
                            // Null input returns null without writing the workbook.
                            if (inputObject == null) return null;
                            // All work is done on a styled copy of the first sheet named "Total".
                            // The original is removed just before writing, so only the filled copy
                            // is saved.
                            var sheet1 = xssfwb.GetSheetAt(0).CopySheet("Total", true);

                            // Header, place-and-date line, signatures and barcode are filled only
                            // for the D05TS959 template, while the grouping and row filling below
                            // run for any template. Fixed cells such as row 22 column 7 must exist
                            // in the template, because unlike row 0 they are not created when
                            // missing.
                            if (enumTemplate == TemplateExcel.D05TS959)
                            {

                                if (sheet1.GetRow(0) == null) sheet1.CreateRow(0);
                                if (sheet1.GetRow(0).GetCell(1) == null) sheet1.GetRow(0).CreateCell(1);
                                sheet1.GetRow(0).GetCell(1).SetCellValue(string.Format("Đơn vị cấp dưới: {0}", _commonDvi.TenDonVi));
                                sheet1.GetRow(1).GetCell(0).SetCellValue(string.Format("ĐƠN VỊ {0} ", _commonDvi.TenDonVi));

                                sheet1.GetRow(2).GetCell(0).SetCellValue(string.Format("Mã đơn vị :                     {0}", _commonDvi.MaDonVi));

                                sheet1.GetRow(3).GetCell(0).SetCellValue(string.Format("Địa chỉ: {0}", _commonDvi.DiaChi));

                                var getTinhThanhPho = _commonDvi.ThanhPho;
                                // The province or city word is cut off by length, dropping the
                                // first 4 or 9 characters, so "Thành phố X" becomes " X" with its
                                // leading space kept.
                                if (getTinhThanhPho.Contains("Tỉnh"))
                                {
                                    getTinhThanhPho = getTinhThanhPho.Substring(4, getTinhThanhPho.Length - 4);
                                }
                                else if (getTinhThanhPho.Contains("Thành phố"))
                                {
                                    getTinhThanhPho = getTinhThanhPho.Substring(9, getTinhThanhPho.Length - 9);
                                }

                                // Day, month and year come from the local clock, giving text in
                                // the form "<place>, ngày d tháng m năm yyyy".
                                sheet1.GetRow(22).GetCell(7).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", (getTinhThanhPho), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                sheet1.GetRow(23).GetCell(7).SetCellValue(string.Format("ĐƠN VỊ {0} ", _commonDvi.TenDonVi));

                                sheet1.GetRow(29).GetCell(7).SetCellValue(string.Format(_commonDvi.NguoiKy));
                                // NguoiKeKhai comes from the static login data and is replaced by
                                // an empty string when it is null.
                                var nguoiKekhai = ThongTinCongTy.NguoiKeKhai == null ? "" : ThongTinCongTy.NguoiKeKhai;
                                sheet1.GetRow(29).GetCell(1).SetCellValue(string.Format(nguoiKekhai));

                                // The barcode spans from column 9 row 2 to column 10 row 4
                                // (zero-based), offset 150 units into its first cell, and
                                // MoveDontResize keeps its size when rows or columns change.
                                int dtbl_col1 = 9;
                                int dtbl_row1 = 2;
                                int dtbl_col2 = 10;
                                int dtbl_row2 = 4;
                                // Without a barcode file no image is added; when the file exists
                                // its bytes are always registered as JPEG.
                                if (File.Exists(pathBarcode))
                                {
                                    IDrawing patriarch = sheet1.CreateDrawingPatriarch();
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0,
                                        dtbl_col1, dtbl_row1, dtbl_col2, dtbl_row2);
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    var idx = 0;
                                    var imageData = System.IO.File.ReadAllBytes(pathBarcode);
                                    idx = xssfwb.AddPicture(imageData, NPOI.SS.UserModel.PictureType.JPEG);
                                    var pic = patriarch.CreatePicture(anchor, idx);
                                }
                            }

                            // Rows are split by their STT code. "DHT" and "DTH" feed the first
                            // pair of totals and the count of rows whose DaCoSo is false, "L" and
                            // "N" feed the second pair, and rows with any other code are not
                            // written. CT04 is always converted, CT07 only when not empty; two
                            // "DHT" rows with CT07 "1.000" and "" give sumtangbh 1000.
                            var itemInserts = new List<hs_D05TS_959_dt>();
                            var itemTang = new List<hs_D05TS_959_dt>();
                            var itemUpdates = new List<hs_D05TS_959_dt>();
                            var itemInserts2 = new List<hs_D05TS_959_dt>();
                            double sumtangsll = 0;
                            double sumtangbh = 0;
                            double sumupdatesll = 0;
                            double sumupdatebh = 0;
                            int countDaSo = 0;
                            foreach (var row in inputObject)
                            {
                                switch ((row.STT.ToString()))
                                {
                                    case "DHT":
                                        itemInserts.Add(row);
                                        sumtangsll += Convert.ToDouble(row.CT04);
                                        if (!string.IsNullOrEmpty(row.CT07))
                                        {
                                            sumtangbh += Convert.ToDouble(row.CT07);
                                        }

                                        if (!row.DaCoSo)
                                        {
                                            countDaSo++;
                                        }
                                        break;
                                    case "DTH":
                                        itemTang.Add(row);
                                        sumtangsll += Convert.ToDouble(row.CT04);
                                        if (!string.IsNullOrEmpty(row.CT07))
                                        {
                                            sumtangbh += Convert.ToDouble(row.CT07);
                                        }

                                        if (!row.DaCoSo)
                                        {
                                            countDaSo++;
                                        }
                                        break;
                                    case "L":
                                        itemUpdates.Add(row);
                                        sumupdatesll += Convert.ToDouble(row.CT04);
                                        if (!string.IsNullOrEmpty(row.CT07))
                                        {
                                            sumupdatebh += Convert.ToDouble(row.CT07);
                                        }
                                        break;
                                    case "N":
                                        itemInserts2.Add(row);
                                        sumupdatesll += Convert.ToDouble(row.CT04);
                                        if (!string.IsNullOrEmpty(row.CT07))
                                        {
                                            sumupdatebh += Convert.ToDouble(row.CT07);
                                        }
                                        break;
                                }
                            }
                            // Totals go to rows 13 and 19, columns 3 and 6. A total of zero or
                            // less leaves the cell blank instead of printing 0.
                            sheet1.GetRow(13).GetCell(3).SetCellValue(sumtangsll > 0 ? string.Format("{0:#,##0.####}", sumtangsll) : "");
                            sheet1.GetRow(13).GetCell(6).SetCellValue(sumtangbh > 0 ? string.Format("{0:#,##0.####}", sumtangbh) : "");
                            sheet1.GetRow(19).GetCell(3).SetCellValue(sumupdatesll > 0 ? string.Format("{0:#,##0.####}", sumupdatesll) : "");
                            sheet1.GetRow(19).GetCell(6).SetCellValue(sumupdatebh > 0 ? string.Format("{0:#,##0.####}", sumupdatebh) : "");
                            // The count line reports the "DHT" and "DTH" rows that do not have
                            // DaCoSo set.
                            sheet1.GetRow(22).GetCell(1).SetCellValue($"- Số người cần đối chiếu với cơ quan BHXH:   {countDaSo}");

                            // Sections are filled from the lowest start row upward (18, 16, 12,
                            // 10). Rows added for one section lie at or below its own start, so
                            // the start rows of the sections filled after it stay where the
                            // template placed them.
                            if (itemInserts2.Count > 0)
                            {
                                InExcel_D05TS_959(18, input, itemInserts2, sheet1);
                            }
                            if (itemUpdates.Count > 0)
                            {
                                InExcel_D05TS_959(16, input, itemUpdates, sheet1);
                            }
                            if (itemTang.Count > 0)
                            {
                                InExcel_D05TS_959(12, input, itemTang, sheet1);
                            }
                            if (itemInserts.Count > 0)
                            {
                                InExcel_D05TS_959(10, input, itemInserts, sheet1);
                            }

                            // Columns 10 to 16, K to Q in letter terms, are hidden in the saved
                            // sheet.
                            sheet1.SetColumnHidden(10, true);
                            sheet1.SetColumnHidden(11, true);
                            sheet1.SetColumnHidden(12, true);
                            sheet1.SetColumnHidden(13, true);
                            sheet1.SetColumnHidden(14, true);
                            sheet1.SetColumnHidden(15, true);
                            sheet1.SetColumnHidden(16, true);

                            // Row 3 holds the address and is made 2.5 times the default height so
                            // wrapped text shows. Row 0 is set to 600 twentieths of a point, which
                            // is 30 points.
                            sheet1.GetRow(3).Height = Convert.ToInt16(sheet1.DefaultRowHeight * 2.5);

                            sheet1.GetRow(0).Height = (short)600;

                            // The template sheet at index 0 is removed only after every section
                            // has copied its row 4 from the "Total" copy, so only "Total" is
                            // written.
                            xssfwb.RemoveSheetAt(0);
                            xssfwb.Write(file);
                        }
                        // Returns the full path of the written file. Any exception is shown to the
                        // user and null is returned.
                        return fileOutputTemp;
                    }

                }
                return null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }

        // HS_D05_TS
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InExcel_D05TS_959(int index, List<DictonaryWriteExcel> input, List<hs_D05TS_959_dt> itemlist, ISheet sheet1)
        {
            // One font is created per call and shared by every value cell style set in it.
            var kieuChu = (XSSFFont)sheet1.Workbook.CreateFont();
            kieuChu.FontName = "Times New Roman";
            kieuChu.FontHeight = 12;

            // As in the D02 variant, count - 1 copies of row 4 are made starting at index, so the
            // items occupy index through index + count - 1.
            if (itemlist.Count > 1)
            {
                for (var i = 0; i < itemlist.Count - 1; i++)
                {
                    sheet1.CopyRow(4, index + i);
                }
            }

            int stt = 1;

            foreach (var row in itemlist)
            {
                if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
                if (sheet1.GetRow(index).GetCell(0) == null) sheet1.GetRow(index).CreateCell(0);

                sheet1.GetRow(index).GetCell(0).SetCellValue(stt.ToString());

                // A new style is created for each row's number cell, centred and bordered. Its
                // font is set twice, and the second call, using the workbook's font at index 2, is
                // the one that remains.
                ICellStyle cellStyle = sheet1.Workbook.CreateCellStyle();
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                cellStyle.WrapText = true;
                cellStyle.SetFont(kieuChu);
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.SetFont(sheet1.Workbook.GetFontAt(2));
                cellStyle.LeftBorderColor = HSSFColor.Black.Index;
                cellStyle.RightBorderColor = HSSFColor.Black.Index;
                cellStyle.TopBorderColor = HSSFColor.Black.Index;
                cellStyle.BottomBorderColor = HSSFColor.Black.Index;

                sheet1.GetRow(index).GetCell(0).CellStyle = cellStyle;

                stt++;

                foreach (var item in input)
                {
                    var cell = (int)item.cell;
                    var name = item.name;

                    // Column A already holds the sequence number. Its value is not read and the
                    // loop skips it here, before the cell would be recreated, so the number and
                    // its style stay.
                    if (cell == ConvertProcess.CastInt(CellExcel.A))
                    {
                        continue;
                    }
                    // The property is read only after column A has been skipped, so the number
                    // written above is never overwritten.
                    object value = ReflectPropertyValue(row, name);
                    if (sheet1.GetRow(index) == null) sheet1.CreateRow(index);
                    // CreateCell replaces whatever cell the copied row had in this column,
                    // discarding its value and template style. The style of the fresh cell is then
                    // set to left-aligned, wrapped, bordered text in this call's font.
                    sheet1.GetRow(index).CreateCell(cell);
                    var cellStyleValue = sheet1.GetRow(index).GetCell(cell).CellStyle;
                    cellStyleValue.VerticalAlignment = VerticalAlignment.Center;
                    cellStyleValue.WrapText = true;
                    cellStyleValue.SetFont(kieuChu);
                    cellStyleValue.Alignment = HorizontalAlignment.Left;
                    cellStyleValue.BorderLeft = BorderStyle.Thin;
                    cellStyleValue.BorderRight = BorderStyle.Thin;
                    cellStyleValue.BorderTop = BorderStyle.Thin;
                    cellStyleValue.BorderBottom = BorderStyle.Thin;
                    cellStyleValue.LeftBorderColor = HSSFColor.Black.Index;
                    cellStyleValue.RightBorderColor = HSSFColor.Black.Index;
                    cellStyleValue.TopBorderColor = HSSFColor.Black.Index;
                    cellStyleValue.BottomBorderColor = HSSFColor.Black.Index;
                    
                    if (
                        (cell == ConvertProcess.CastInt(CellExcel.D)) ||
                        (cell == ConvertProcess.CastInt(CellExcel.G)) ||
                        (cell == ConvertProcess.CastInt(CellExcel.H)) ||
                        (cell == ConvertProcess.CastInt(CellExcel.I))
                        )
                    {
                        System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
                        bool flagtrycatch = false;
                        if (value != null && value.ToString().Length >= 4 && value.ToString().Substring(value.ToString().Length - 3, 1) == ".")
                        {
                            ci = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
                        }
                        else if (value != null && value.ToString().Length >= 5 && value.ToString().Substring(value.ToString().Length - 4, 1) == ".")
                        {
                            ci = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
                        }
                        else if (value != null && value.ToString().Length >= 6 && value.ToString().Substring(value.ToString().Length - 5, 1) == ".")
                        {
                            ci = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
                        }
                        // Here ci is used in the Parse itself, so the vi-VN retry can succeed
                        // where the invariant parse failed: "1.234,5" fails invariantly and then
                        // reads as 1234.5. A second failure shows the error and returns, leaving
                        // this section's remaining cells unwritten while the caller goes on and
                        // saves.
                        while (true)
                        {
                            try
                            {
                                sheet1.GetRow(index).GetCell(cell).SetCellValue(value != null ? string.Format("{0:#,##0.####}", double.Parse(value.ToString(), ci)) : "");
                                break;
                            }
                            catch (Exception)
                            {
                                if (flagtrycatch)
                                {
                                    ZMessageNotify.OkError(AlertResource.Error_Format, AlertResource.Error_Title);
                                    return;
                                }
                                flagtrycatch = true;
                                ci = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
                            }
                        }
                    }
                    else if(cell == ConvertProcess.CastInt(CellExcel.P) || cell == ConvertProcess.CastInt(CellExcel.Q))
                    {
                        // Tick-mark columns P and Q show "x" for a "0" value and stay blank
                        // otherwise.
                        sheet1.GetRow(index).GetCell(cell).SetCellValue(value.ToString() == "0" ? "x" : "");
                    }
                    else
                        sheet1.GetRow(index).GetCell(cell).SetCellValue(value != null ? value.ToString() : "");
                }
                // The next item goes to the next row; the caller's start row is not affected.
                index++;
            }
        }
        #endregion
    }
}
