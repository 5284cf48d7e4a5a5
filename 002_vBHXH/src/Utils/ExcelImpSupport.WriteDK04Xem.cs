/*
 * Builds a filled DK04_959 report workbook from an embedded Excel template and returns the path of
 * the saved .xlsx, or null on failure. The template is copied into a new timestamped folder,
 * loaded with NPOI, and its first sheet is duplicated so that only the copy is filled and saved.
 * Input rows are grouped into households by five keys. Each group gets a village line, a household
 * header and its numbered participant rows, followed by a totals row and a signature block built
 * by copying template rows.
 */
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
using sdenum;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Returns the written file path when the template file exists and writing succeeds. It
        /// returns null when the template file was not produced, when inputObject is null, or when
        /// any exception is caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_DK04_959_Xem(hs_DK04_959_ms dk04ms959, string fileOutput, TemplateExcel enumTemplate, List<hs_DK04_959_dt> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode)
        {
            try
            {
                // Setting en-US here fixes how double.Parse reads SoTienDong below and how the
                // total amount is grouped with commas in the totals row, whatever the machine's
                // regional settings are.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                string _pathTemplateFileXLSX = EnumHelper.GetDescription(enumTemplate);

                // The ddMMyyyy_HHmmss stamp gives each run its own folder under DaXuLyMoi, down to
                // the second, so two calls within the same second write into the same folder.
                string timePipe = System.DateTime.Now.ToString("ddMMyyyy_HHmmss");
                string folderOutput = Application.StartupPath + @"\DaXuLyMoi\" + timePipe + @"\";
                string filePath = folderOutput + fileOutput + ".xlsx";

                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }

                // Only the File.Exists check that follows decides whether work continues; if
                // nothing is at filePath after this call, the method returns null.
                FormatProcess.SaveFileEmbedded(_pathTemplateFileXLSX, filePath, "", @"vBHXH.DefaultTemplateExcel.DaXuLyMoi.BienBanTTBHXH.");

                if (File.Exists(filePath))
                {
                    using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        // The whole workbook is read into memory here, before the same path is
                        // reopened below with FileMode.Create and overwritten.
                        IWorkbook workbook = new XSSFWorkbook(file);
                        // This font is applied only to the totals-row cell styles further down.
                        XSSFFont fonts = workbook.CreateFont() as XSSFFont;
                        fonts.FontName = "Arial Narrow";
                        fonts.FontHeightInPoints = 13;
                        // Check Folder Output
                        if (!Directory.Exists(folderOutput)) Directory.CreateDirectory(folderOutput);

                        using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                        {
                            if (inputObject == null) return null;
                            // All writing goes to this copy of the template's first sheet, named
                            // DK04_959; the original sheet is removed just before saving, so the
                            // output holds only the filled copy.
                            var sheet = workbook.GetSheetAt(0).CopySheet("DK04_959", true);
                            // The unit header, period line, salary, support rate and barcode are
                            // filled only for the DK04_959Xem template; the data rows and footer
                            // are written for any template.
                            if (enumTemplate == TemplateExcel.DK04_959Xem)
                            {
                                // Fill data static
                                sheet.GetRow(0).GetCell(6).SetCellValue(string.Format(@"Tên đơn vị: {0}", _commonDvi.TenDonVi));
                                sheet.GetRow(1).GetCell(6).SetCellValue(string.Format(@"Tên cơ sở hạch toán phụ thuộc: {0}", _commonDvi.TenDonVi));
                                sheet.GetRow(2).GetCell(6).SetCellValue(string.Format(@"Mã đơn vị: {0}", _commonDvi.MaDonVi));
                                sheet.GetRow(3).GetCell(6).SetCellValue(string.Format(@"Địa chỉ: {0}", _commonDvi.DiaChi));

                                // Table           
                                sheet.GetRow(6).GetCell(11).SetCellValue(string.Format(@"(Dot: {0}, Tháng tính thuế: {1:MM/yyyy}, Từ năm tính thuế: {2})", dk04ms959.Dot, dk04ms959.ThangTinhThue, dk04ms959.NamTinhThue));
                                sheet.GetRow(7).GetCell(6).SetCellValue(string.Format(@"Tham gia hằng tháng: {0}", dk04ms959.DoiTuongThamGia));
                                // When the company's unit salary is null, the label is still
                                // written, with an empty value.
                                if (vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi != null)
                                {
                                    sheet.GetRow(7).GetCell(11).SetCellValue(string.Format(@"Mức lương: {0}", ConvertProcess.ChuanHoaChuoiDangSo(vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString())));
                                }
                                else
                                {
                                    sheet.GetRow(7).GetCell(11).SetCellValue(string.Format(@"Mức lương: {0}", ""));
                                }
                                sheet.GetRow(7).GetCell(16).SetCellValue(string.Format(@"Hỗ trợ: {0}%", dk04ms959.TyLeNSHoTro));

                                // Add picture barcode
                                int row = 16;
                                int subRow = 4;
                                int col = 18;
                                int subCol = 7;
                                if (File.Exists(pathBarcode))
                                {
                                    IDrawing drawing = sheet.CreateDrawingPatriarch();
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 00, 0, row, subRow, col, subCol);
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int pictureIdx = 0;
                                    var bytes = File.ReadAllBytes(pathBarcode);
                                    // The image bytes are registered as JPEG whatever format the
                                    // barcode file actually has.
                                    pictureIdx = workbook.AddPicture(bytes, PictureType.JPEG);
                                    IPicture picture = drawing.CreatePicture(anchor, pictureIdx);
                                }
                            }
                            // Data starts at zero-based row 12, the template's village row. Row 13
                            // is the template household-header row that later header rows are
                            // copied from.
                            int rowIndex = 12;
                            // These five strings hold the keys of the last household written. They
                            // decide whether the next household needs a header row.
                            string Xacount = null;
                            string Thoncount = null;
                            string HGDcount = null;
                            string Tinhcount = null;
                            string Huyencount = null;
                            double TongSoTien = 0;

                            // add temp array: input --> GetListCountHoGiaDinh --> final
                            var GetListCountHoGiaDinh = new List<hs_DK04_959_dt>();
                            var final = new List<hs_DK04_959_dt>();

                            // The trackers are still null during this pass, so the test compares
                            // each item's keys against null. The filtering into unique households
                            // happens in the nested loop that follows.
                            foreach (var item in inputObject)
                            {
                                if (item.MaXa.ToString() != Xacount
                                    || item.MaThon.ToString() != Thoncount
                                    || item.MaHoGiaDinh != HGDcount
                                    || item.TenTinh != Tinhcount
                                    || item.TenHuyen != Huyencount)
                                {
                                    GetListCountHoGiaDinh.Add(item);
                                }
                            }

                            // Keeps the first item for each combination of MaXa, MaThon,
                            // MaHoGiaDinh, TenTinh and TenHuyen, in input order, by checking every
                            // earlier entry. For example, items A(k1), B(k1), C(k2) give final =
                            // A, C.
                            for (int j = 0; j < GetListCountHoGiaDinh.Count(); j++)
                            {
                                bool IsOkForAdd = true;
                                for (int i = j - 1; i >= 0; i--)
                                {
                                    if (GetListCountHoGiaDinh[j].MaXa.ToString() == GetListCountHoGiaDinh[i].MaXa.ToString()
                                        && GetListCountHoGiaDinh[j].MaThon.ToString() == GetListCountHoGiaDinh[i].MaThon.ToString()
                                        && GetListCountHoGiaDinh[j].MaHoGiaDinh.ToString() == GetListCountHoGiaDinh[i].MaHoGiaDinh.ToString()
                                        && GetListCountHoGiaDinh[j].TenTinh.ToString() == GetListCountHoGiaDinh[i].TenTinh.ToString()
                                        && GetListCountHoGiaDinh[j].TenHuyen.ToString() == GetListCountHoGiaDinh[i].TenHuyen.ToString())
                                    {
                                        IsOkForAdd = false;
                                    }
                                }

                                if (IsOkForAdd) final.Add(GetListCountHoGiaDinh[j]);
                            }

                            for (int j = 0; j < final.Count(); j++)
                            {
                                // Village and head-of-household names longer than 255 characters
                                // are cut to their first 255 before being written.
                                if (!string.IsNullOrEmpty(final[j].TenThon) && (final[j].TenThon.Length > 255))
                                {
                                    final[j].TenThon = final[j].TenThon.Substring(0, 255);
                                }
                                if (!string.IsNullOrEmpty(final[j].TenChuHo) && (final[j].TenChuHo.Length > 255))
                                {
                                    final[j].TenChuHo = final[j].TenChuHo.Substring(0, 255);
                                }

                                // Only the first household lands on row 12 and fills the template
                                // row in place. Every later village row is made by copying row
                                // 12's layout to the current position.
                                if (rowIndex == 12)
                                {
                                    if (sheet.GetRow(rowIndex) == null) sheet.CreateRow(rowIndex);
                                    if (sheet.GetRow(rowIndex).GetCell(6) == null) sheet.GetRow(rowIndex).CreateCell(6);
                                    // The height is set twice; only the last value, 600 (in 1/20
                                    // of a point), is what the row keeps.
                                    sheet.GetRow(rowIndex).Height = 300;
                                    // The village cell reads "TenThon-TenXa", for example "Thon
                                    // A-Xa B".
                                    sheet.GetRow(rowIndex).GetCell(6).SetCellValue(string.Format(@"{0}-{1}", final[j].TenThon, final[j].TenXa));
                                    sheet.GetRow(rowIndex).Height = 600;
                                }
                                else
                                {
                                    sheet.CopyRow(12, rowIndex);
                                    sheet.GetRow(rowIndex).Height = 300;
                                    sheet.GetRow(rowIndex).GetCell(6).SetCellValue(string.Format(@"{0}-{1}", final[j].TenThon, final[j].TenXa));
                                    sheet.GetRow(rowIndex).Height = 600;
                                }
                                rowIndex++;

                                // A household header is written when this household's keys differ
                                // from the ones stored by the previous household's participant
                                // loop.
                                if (final[j].MaHoGiaDinh.ToString() != HGDcount || final[j].MaXa.ToString() != Xacount
                                    || final[j].MaThon.ToString() != Thoncount || final[j].TenTinh.ToString() != Tinhcount
                                    || final[j].TenHuyen.ToString() != Huyencount)
                                {
                                    // The two branches differ only in column 8. For this
                                    // ThanhPhoId the head-of-household name is written alone,
                                    // while otherwise it is prefixed with "Chủ hộ: ".
                                    if (vBHXH.Frm.DangNhap.ThongTinCongTy.ThanhPhoId.Equals("130100"))
                                    {
                                        // rowIndex is 13 only for the first household's header,
                                        // right after the first village row. That header fills the
                                        // template row itself, and later headers copy row 13.
                                        if (rowIndex == 13)
                                        {
                                            if (sheet.GetRow(rowIndex) == null) sheet.CreateRow(rowIndex);
                                            if (sheet.GetRow(rowIndex).GetCell(6) == null) sheet.GetRow(rowIndex).CreateCell(6);
                                            sheet.GetRow(rowIndex).Height = 300;
                                            sheet.GetRow(rowIndex).GetCell(6).SetCellValue(final[j].SothutuHGD.ToString());
                                            if (sheet.GetRow(rowIndex).GetCell(8) == null) sheet.GetRow(rowIndex).CreateCell(8);
                                            sheet.GetRow(rowIndex).GetCell(8).SetCellValue(final[j].TenChuHo);
                                            sheet.GetRow(rowIndex).Height = 600;
                                        }
                                        else
                                        {
                                            sheet.CopyRow(13, rowIndex);
                                            sheet.GetRow(rowIndex).Height = 300;
                                            sheet.GetRow(rowIndex).GetCell(6).SetCellValue(final[j].SothutuHGD.ToString());
                                            sheet.GetRow(rowIndex).GetCell(8).SetCellValue(final[j].TenChuHo);
                                            sheet.GetRow(rowIndex).Height = 600;
                                        }
                                    }
                                    else
                                    {
                                        if (rowIndex == 13)
                                        {
                                            if (sheet.GetRow(rowIndex) == null) sheet.CreateRow(rowIndex);
                                            if (sheet.GetRow(rowIndex).GetCell(6) == null) sheet.GetRow(rowIndex).CreateCell(6);
                                            sheet.GetRow(rowIndex).Height = 300;
                                            sheet.GetRow(rowIndex).GetCell(6).SetCellValue(final[j].SothutuHGD.ToString());
                                            if (sheet.GetRow(rowIndex).GetCell(8) == null) sheet.GetRow(rowIndex).CreateCell(8);
                                            sheet.GetRow(rowIndex).GetCell(8).SetCellValue(string.Format(@"Chủ hộ: {0}", final[j].TenChuHo));
                                            sheet.GetRow(rowIndex).Height = 600;
                                        }
                                        else
                                        {
                                            sheet.CopyRow(13, rowIndex);
                                            sheet.GetRow(rowIndex).Height = 300;
                                            sheet.GetRow(rowIndex).GetCell(6).SetCellValue(final[j].SothutuHGD.ToString());
                                            sheet.GetRow(rowIndex).GetCell(8).SetCellValue(string.Format(@"Chủ hộ: {0}", final[j].TenChuHo));
                                            sheet.GetRow(rowIndex).Height = 600;
                                        }
                                    }

                                    rowIndex++;
                                }

                                // Scans the full input again, so a household's participants are
                                // gathered even when they are not adjacent in inputObject. They
                                // are numbered 1, 2, 3… within the household.
                                int index = 1;
                                foreach (var item in inputObject)
                                {
                                    if (final[j].MaXa.ToString() == item.MaXa.ToString() && final[j].MaThon.ToString() == item.MaThon.ToString() && final[j].MaHoGiaDinh.ToString() == item.MaHoGiaDinh.ToString() && final[j].TenTinh.ToString() == item.TenTinh.ToString() && final[j].TenHuyen.ToString() == item.TenHuyen.ToString())
                                    {
                                        // The running number is stored on the item before
                                        // InExcel_DK04_959 writes the item into the row at
                                        // rowIndex, using the column map in input.
                                        item.SothutuNguoiThamGia = index.ToString();
                                        InExcel_DK04_959(rowIndex, input, item, sheet);

                                        // Updating the trackers here makes the next household's
                                        // header check compare against this household.
                                        Thoncount = final[j].MaThon.ToString();
                                        Xacount = final[j].MaXa.ToString();
                                        HGDcount = final[j].MaHoGiaDinh.ToString();
                                        Tinhcount = final[j].TenTinh.ToString();
                                        Huyencount = final[j].TenHuyen.ToString();
                                        // An empty SoTienDong counts as 0. Any other value is
                                        // parsed under the en-US culture set at the top, so
                                        // "1500.5" adds 1500.5 to the total.
                                        TongSoTien += item.SoTienDong != "" ? double.Parse(item.SoTienDong.ToString()) : 0;
                                        rowIndex++;
                                        index++;
                                    }
                                }
                            }

                            // The totals row takes template row 6's layout. Then each column
                            // listed in input gets a fresh cell whose style is set to the Arial
                            // Narrow font, wrapping, thin borders, centred text and border colour
                            // index 8.
                            sheet.CopyRow(6, rowIndex);
                            if (sheet.GetRow(rowIndex) == null) sheet.CreateRow(rowIndex);
                            foreach (var item in input)
                            {
                                int cell = (int)item.cell;
                                if (sheet.GetRow(rowIndex) == null) sheet.CreateRow(rowIndex);
                                // CreateCell replaces any cell copied from row 6 in that column,
                                // so the style change below applies to the new cell.
                                sheet.GetRow(rowIndex).CreateCell(cell);
                                ICellStyle cellStyle = sheet.GetRow(rowIndex).GetCell(cell).CellStyle;

                                cellStyle.SetFont(fonts);
                                cellStyle.WrapText = true;
                                cellStyle.BorderLeft = BorderStyle.Thin;
                                cellStyle.BorderRight = BorderStyle.Thin;
                                cellStyle.BorderTop = BorderStyle.Thin;
                                cellStyle.BorderBottom = BorderStyle.Thin;
                                cellStyle.Alignment = HorizontalAlignment.Center;

                                cellStyle.LeftBorderColor = 8;
                                cellStyle.RightBorderColor = 8;
                                cellStyle.TopBorderColor = 8;
                                cellStyle.BottomBorderColor = 8;
                            }
                            sheet.GetRow(rowIndex).Height = 400;
                            sheet.GetRow(rowIndex).GetCell(6).SetCellValue(@"Tổng số:");
                            // Column 7 shows the number of entries collected in
                            // GetListCountHoGiaDinh, normalized through ChuanHoaChuoiDangSo, or
                            // stays blank when that list is empty.
                            sheet.GetRow(rowIndex).GetCell(7).SetCellValue(GetListCountHoGiaDinh.Count > 0 ? ConvertProcess.ChuanHoaChuoiDangSo(GetListCountHoGiaDinh.Count.ToString()) : "");
                            // The "#" grouping pattern formats the total with thousand separators.
                            // The cell stays blank when the total is zero.
                            sheet.GetRow(rowIndex).GetCell(14).SetCellValue(TongSoTien > 0 ? string.Format(@"{0:###,###,###,#}", TongSoTien) : "");
                            string ngay = _commonDvi.ThanhPho;
                            // Removes a leading prefix from the city name before it is used in the
                            // place-and-date line.
                            if (ngay.Contains("Thành phố"))
                            {
                                // Contains matches the prefix anywhere, but the code then drops
                                // the first 9 characters, the length of "Thành phố". So "Thành phố
                                // ABC" becomes " ABC", with a leading space, before the date line
                                // is built.
                                ngay = ngay.Substring(9, ngay.Length - 9);
                            }
                            else if (ngay.Contains("Thành Phố"))
                            {
                                ngay = ngay.Substring(9, ngay.Length - 9);
                            }

                            // The footer is built by copying template rows: row 8 for a spacer and
                            // for the place-and-date line in column 13, then row 4 for the signer
                            // titles.
                            rowIndex++;
                            sheet.CopyRow(8, rowIndex);
                            sheet.CreateRow(rowIndex);
                            rowIndex++;
                            sheet.CopyRow(8, rowIndex);
                            // The date uses today's day, month and year with no zero padding, in
                            // the form "ABC, ngày 5 tháng 3 năm …".
                            sheet.GetRow(rowIndex).GetCell(13).SetCellValue(string.Format(@"{0}, ngày {1} tháng {2} năm {3}", ngay, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                            rowIndex++;
                            sheet.CopyRow(4, rowIndex);
                            sheet.GetRow(rowIndex).GetCell(8).SetCellValue("Người lập biểu");
                            sheet.GetRow(rowIndex).GetCell(11).SetCellValue(string.Format(@"Đại diện {0}", _commonDvi.TenDonVi));

                            // When "Đại diện …" is 80 characters or more, the titles row is made
                            // 2.5 times the sheet's default height and column 9's style is set to
                            // wrap, so the long unit name fits.
                            if (!(string.Format(@"Đại diện {0}", _commonDvi.TenDonVi).ToString().Length < 80))
                            {
                                sheet.GetRow(rowIndex).Height = Convert.ToInt16(sheet.DefaultRowHeight * 2.5);
                                sheet.GetRow(rowIndex).GetCell(9).CellStyle.WrapText = true;
                            }

                            // The signer names go five rows below the titles row, leaving blank
                            // rows in between for the handwritten signatures.
                            int ib = rowIndex + 5;
                            sheet.CopyRow(4, ib);

                            // A null declarant name from the company info becomes an empty cell,
                            // not an error.
                            string strSign = vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai == null ? "" : vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                            sheet.GetRow(ib).GetCell(8).SetCellValue(strSign);
                            sheet.GetRow(ib).GetCell(11).SetCellValue(_commonDvi.NguoiKy);
                            // This moves only one row below the titles, so the "(Ký…)" hints sit
                            // directly under the titles and above the names written at ib.
                            rowIndex++;
                            sheet.CopyRow(8, rowIndex);
                            sheet.GetRow(rowIndex).GetCell(8).SetCellValue("(Ký, ghi rõ họ tên)");
                            sheet.GetRow(rowIndex).GetCell(13).SetCellValue("(Ký, ghi rõ họ tên, chức vụ và đóng dấu)");

                            // Hides columns 0–5, 15 and 18–21 in the output sheet. These appear to
                            // be helper columns, and column 18 also lies inside the barcode
                            // picture's span.
                            sheet.SetColumnHidden(0, true);
                            sheet.SetColumnHidden(1, true);
                            sheet.SetColumnHidden(2, true);
                            sheet.SetColumnHidden(4, true);
                            sheet.SetColumnHidden(3, true);
                            sheet.SetColumnHidden(5, true);
                            sheet.SetColumnHidden(15, true);
                            sheet.SetColumnHidden(18, true);
                            sheet.SetColumnHidden(19, true);
                            sheet.SetColumnHidden(20, true);
                            sheet.SetColumnHidden(21, true);
                            // The template sheet is removed after filling so that it does not
                            // appear in the saved file. The filled copy then becomes the only
                            // sheet.
                            workbook.RemoveSheetAt(0);
                            // The stream was opened with FileMode.Create, so this write replaces
                            // the template copy on disk with the filled workbook.
                            workbook.Write(stream);
                        }
                    }
                    return filePath;
                }
                return null;
            }
            catch (Exception err)
            {
                // Any failure, including file access, template cell lookups or number parsing, is
                // shown to the user without rethrowing, and the caller receives null.
                FormatProcess.ShowException(err, false, "");
                return null;
            }
        }
    }
}
