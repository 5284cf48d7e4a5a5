/*
 * Builds the filled "D02-TS" workbook for the D02_TS_959 template from a list of detail rows and
 * returns the path of the saved .xlsx, or null when something fails. The template is copied into a
 * new timestamped folder and opened with EPPlus. Header cells are filled from the unit info, and
 * the rows are grouped by their STT code, with money totals kept for each group. Each group is
 * then inserted at a fixed template row by InExcel_D02TS_959, working from the bottom up. Borders
 * are drawn and helper columns hidden before the bytes are written back over the copied file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.IO;
using OfficeOpenXml;
using System.Windows.Forms;
using sdenum;
using OfficeOpenXml.Style;
using log4net;
using NPOI.HSSF.UserModel;
using System.Drawing;
using static vBHXH.Frm.DangNhap;
using OfficeOpenXml.Drawing;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Mẫu D02_TS_959 mẫu số D02_TS-959/BHXH
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D02_TS_959<T>(string fileOutput, TemplateExcel enumTemplate, List<hs_D02TS_959_dt> inputList, hs_D02TS_959_ms d02ms959, List<DictonaryWriteExcel> inputListDic, CommonDVi _commonDvi, string pathBarcode)
        {
            // Any exception in the whole export is shown to the user through
            // FormatProcess.ShowException, and the method then returns null, so callers must treat
            // null as "no file".
            try
            {
                // thanhPho switches on the extra layout: the two "Người mắc bệnh" blocks at rows
                // 23–24, the separate 09060 group, and the longer border range. It is set when
                // ThanhPhoId is "25" or QuanHuyenId is "970".
                bool thanhPho = false;
                if (ThongTinCongTy.ThanhPhoId.Equals("25") || ThongTinCongTy.QuanHuyenId.Equals("970"))
                {
                    thanhPho = true;
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                string fileTemplate = EnumHelper.GetDescription(enumTemplate);
                string strDate = DateTime.Now.ToString("ddMMyyyyHHmmss");
                // Each call gets its own folder named by the current time to the second, e.g.
                // TempExcelFolder\05032024143005\, so earlier exports are not overwritten unless
                // two run within the same second.
                string strStartupPath = Application.StartupPath + @"\TempExcelFolder\" + strDate + @"\";
                string strDocNameAndPath = strStartupPath + fileOutput + ".xlsx";
                if (!Directory.Exists(Path.GetDirectoryName(strDocNameAndPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strDocNameAndPath));
                }
                // Copies the embedded template named by the enum description to strDocNameAndPath.
                // The File.Exists check below is what decides whether anything was produced.
                FormatProcess.SaveFileEmbedded(fileTemplate, strDocNameAndPath, "", ExcelImpConsProcess.XLSX);
                string sheetName1 = string.Format("{0}", fileTemplate);
                if (File.Exists(strDocNameAndPath))
                {
                    FileInfo info = new FileInfo(strDocNameAndPath);
                    using (ExcelPackage package = new ExcelPackage(info))
                    {
                        ExcelWorksheet worksheet;
                        try
                        {
                            // Both the try and the catch read the same "Sheet1" name, so the catch
                            // gives no second chance; all later writes go to this worksheet
                            // object.
                            worksheet = package.Workbook.Worksheets["Sheet1"];
                        }
                        catch (Exception)
                        {
                            worksheet = package.Workbook.Worksheets["Sheet1"];
                        }
                        ExcelWorksheet xoaWorksheet;
                        try
                        {
                            // Removes the template's extra "Worksheet1" sheet. Any failure is
                            // rethrown and ends up in the outer catch, which returns null. After
                            // the delete, the sheet at position 1 is renamed "D02-TS".
                            xoaWorksheet = package.Workbook.Worksheets["Worksheet1"];
                            package.Workbook.Worksheets.Delete(xoaWorksheet);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        package.Workbook.Worksheets[1].Name = "D02-TS";
                        // A null list returns null here, after the template copy has already been
                        // written to the temp folder.
                        if (inputList == null)
                        {
                            return null;
                        }
                        if (enumTemplate == TemplateExcel.D02TS959)
                        {
                            // Header cells follow the template layout: unit name in B1 and A2,
                            // unit code in A3, address in A4, and the pay-period title in D5.
                            worksheet.Cells[1, 2].Value = string.Format("{0}", _commonDvi.TenDonVi);
                            worksheet.Cells[2, 1].Value = string.Format("{0}", _commonDvi.TenDonVi);
                            worksheet.Cells[3, 1].Value = string.Format("Mã số: {0}", _commonDvi.MaDonVi);
                            worksheet.Cells[4, 1].Value = string.Format("Địa chỉ người sử dụng lao động: {0}", _commonDvi.DiaChi);
                            // Reads inputList[0], so the list must have at least one row on the
                            // D02TS959 path. A single-digit month is left-padded, e.g.
                            // KyKeKhaiThang "3" with year "2024" gives "tháng 03 <đợt>/2024".
                            worksheet.Cells[5, 4].Value = string.Format("(Dùng cho đơn vị trả lương qua tài khoản) Đợt trả lương tháng {1} {0}/{2}", inputList[0].DotTrongThang, (_commonDvi.KyKeKhaiThang.Length == 1 ? "0" + _commonDvi.KyKeKhaiThang : _commonDvi.KyKeKhaiThang), _commonDvi.KyKeKhaiNam);
                            string text = _commonDvi.ThanhPho;
                            // Drops a leading administrative prefix by length: "Tỉnh" is 4
                            // characters and "Thành phố" is 9. For "Tỉnh X" the result is " X",
                            // with the space kept. Contains is used, so the first 4 or 9
                            // characters are cut wherever the word appears.
                            if (text.Contains("Tỉnh"))
                            {
                                text = text.Substring(4, text.Length - 4);
                            }
                            else if (text.Contains("Thành phố"))
                            {
                                text = text.Substring(9, text.Length - 9);
                            }
                            // Signature place and date in G26, with day and month zero-padded,
                            // e.g. "X, Ngày 05 Tháng 03 Năm 2024". Later row inserts push this
                            // cell down with the rest of the footer.
                            worksheet.Cells[26, 7].Value = string.Format("{0}, Ngày {1} Tháng {2} Năm {3}", text, DateTime.Now.Day.ToString().Length == 1 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString(), DateTime.Now.Month.ToString().Length == 1 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString(), DateTime.Now.Year);
                            worksheet.Cells[32, 7].Value = string.Format(_commonDvi.NguoiKy);
                            // A null NguoiKeKhai becomes an empty string before it is passed to
                            // string.Format. Each name is used as the format string itself, so a
                            // brace in a name would break formatting.
                            string nguoiKecKhai = ThongTinCongTy.NguoiKeKhai == null ? "" : ThongTinCongTy.NguoiKeKhai;
                            worksheet.Cells[32, 2].Value = string.Format(nguoiKecKhai);
                            int numColumnLogo = 12;
                            int numRowLogo = 0;
                            // The barcode image is added only when its file exists. It is anchored
                            // at zero-based column 12 and row 0, offset 3 from that corner, and
                            // sized 200×100 pixels.
                            if (System.IO.File.Exists(pathBarcode))
                            {
                                var barCode = Image.FromFile(pathBarcode);
                                ExcelPicture pic = worksheet.Drawings.AddPicture(@"sth", barCode);
                                pic.From.Column = numColumnLogo;
                                pic.From.Row = numRowLogo;
                                pic.SetSize(200, 100);
                                pic.From.ColumnOff = 3 * 1;
                                pic.From.RowOff = 3 * 1;
                            }
                        }
                        // Five groups, filled by STT: "10A" goes to to10, or to nguoiMacBenh01
                        // when thanhPho is set and PA is "09060". "10B" goes to to11, "12" to
                        // to12, and "11" to nguoiMacBenh02.
                        List<hs_D02TS_959_dt> listD02TS959_to10 = new List<hs_D02TS_959_dt>();
                        List<hs_D02TS_959_dt> listD02TS959_nguoiMacBenh01 = new List<hs_D02TS_959_dt>();
                        List<hs_D02TS_959_dt> listD02TS959_to11 = new List<hs_D02TS_959_dt>();
                        List<hs_D02TS_959_dt> listD02TS959_to12 = new List<hs_D02TS_959_dt>();
                        List<hs_D02TS_959_dt> listD02TS959_nguoiMacBenh02 = new List<hs_D02TS_959_dt>();
                        // Running totals of the CT05, CT06, CT09 and CT40 amounts. "To10" sums the
                        // 10A and 12 rows, "To11" sums the 10B and 11 rows, and "To12" sums only
                        // the 09060 rows under thanhPho.
                        double tongTien5To10 = 0;
                        double tongTien6To10 = 0;
                        double tongTien9To10 = 0;
                        double tongTien40To10 = 0;
                        double tongTien5To11 = 0;
                        double tongTien6To11 = 0;
                        double tongTien9To11 = 0;
                        double tongTien40To11 = 0;
                        double tongTien5To12 = 0;
                        double tongTien6To12 = 0;
                        double tongTien9To12 = 0;
                        double tongTien40To12 = 0;
                        // countCT38 counts rows whose CT38 is "C". slThieu0106Goc counts rows
                        // whose PA is one of the three listed codes. Both only see rows that reach
                        // the code after the switch.
                        int countCT38 = 0;
                        int slThieu0106Goc = 0;
                        foreach (hs_D02TS_959_dt item in inputList)
                        {
                            // Cases that end in break fall through to the counting code below.
                            // Those ending in continue ("10B", "11" and unknown codes) skip it, so
                            // only "10A" and "12" rows are counted.
                            switch (item.STT.ToString())
                            {
                                case "10A":
                                    if (thanhPho)
                                    {
                                        if (item.PA.Equals("09060"))
                                        {
                                            listD02TS959_nguoiMacBenh01.Add(item);
                                            // CT05 is converted without an empty check: a null
                                            // string converts to 0, but an empty or non-numeric
                                            // value throws and aborts the export. CT06, CT09 and
                                            // CT40 are skipped when null or empty.
                                            tongTien5To12 += Convert.ToDouble(item.CT05);
                                            if (!string.IsNullOrEmpty(item.CT06))
                                            {
                                                tongTien6To12 += Convert.ToDouble(item.CT06);
                                            }
                                            if (!string.IsNullOrEmpty(item.CT09))
                                            {
                                                tongTien9To12 += Convert.ToDouble(item.CT09);
                                            }
                                            if (!string.IsNullOrEmpty(item.CT40))
                                            {
                                                tongTien40To12 += Convert.ToDouble(item.CT40);
                                            }
                                        }
                                        else
                                        {
                                            listD02TS959_to10.Add(item);
                                            tongTien5To10 += Convert.ToDouble(item.CT05);
                                            if (!string.IsNullOrEmpty(item.CT06))
                                            {
                                                tongTien6To10 += Convert.ToDouble(item.CT06);
                                            }
                                            if (!string.IsNullOrEmpty(item.CT09))
                                            {
                                                tongTien9To10 += Convert.ToDouble(item.CT09);
                                            }
                                            if (!string.IsNullOrEmpty(item.CT40))
                                            {
                                                tongTien40To10 += Convert.ToDouble(item.CT40);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        listD02TS959_to10.Add(item);
                                        tongTien5To10 += Convert.ToDouble(item.CT05);
                                        if (!string.IsNullOrEmpty(item.CT06))
                                        {
                                            tongTien6To10 += Convert.ToDouble(item.CT06);
                                        }
                                        if (!string.IsNullOrEmpty(item.CT09))
                                        {
                                            tongTien9To10 += Convert.ToDouble(item.CT09);
                                        }
                                        if (!string.IsNullOrEmpty(item.CT40))
                                        {
                                            tongTien40To10 += Convert.ToDouble(item.CT40);
                                        }
                                    }
                                    break;
                                // "10B" rows go to their own list but share the To11 totals with
                                // the "11" rows, and they are not counted below.
                                case "10B":
                                    listD02TS959_to11.Add(item);
                                    tongTien5To11 += Convert.ToDouble(item.CT05);
                                    if (!string.IsNullOrEmpty(item.CT06))
                                    {
                                        tongTien6To11 += Convert.ToDouble(item.CT06);
                                    }
                                    if (!string.IsNullOrEmpty(item.CT09))
                                    {
                                        tongTien9To11 += Convert.ToDouble(item.CT09);
                                    }
                                    if (!string.IsNullOrEmpty(item.CT40))
                                    {
                                        tongTien40To11 += Convert.ToDouble(item.CT40);
                                    }
                                    continue;
                                // "12" rows are kept in to12 for their own block at row 15, yet
                                // their amounts are added to the To10 totals. Row 16 therefore
                                // shows 10A and 12 together.
                                case "12":
                                    listD02TS959_to12.Add(item);
                                    tongTien5To10 += Convert.ToDouble(item.CT05);
                                    if (!string.IsNullOrEmpty(item.CT06))
                                    {
                                        tongTien6To10 += Convert.ToDouble(item.CT06);
                                    }
                                    if (!string.IsNullOrEmpty(item.CT09))
                                    {
                                        tongTien9To10 += Convert.ToDouble(item.CT09);
                                    }
                                    if (!string.IsNullOrEmpty(item.CT40))
                                    {
                                        tongTien40To10 += Convert.ToDouble(item.CT40);
                                    }
                                    break;
                                // "11" rows feed the block at row 21 and the To11 totals, and they
                                // skip the counting.
                                case "11":
                                    listD02TS959_nguoiMacBenh02.Add(item);
                                    tongTien5To11 += Convert.ToDouble(item.CT05);
                                    if (!string.IsNullOrEmpty(item.CT06))
                                    {
                                        tongTien6To11 += Convert.ToDouble(item.CT06);
                                    }
                                    if (!string.IsNullOrEmpty(item.CT09))
                                    {
                                        tongTien9To11 += Convert.ToDouble(item.CT09);
                                    }
                                    if (!string.IsNullOrEmpty(item.CT40))
                                    {
                                        tongTien40To11 += Convert.ToDouble(item.CT40);
                                    }
                                    continue;
                                // Any other STT value is ignored entirely: it is not written, not
                                // totalled and not counted.
                                default:
                                    continue;
                            }
                            //Đếm số người giảm trừ.
                            if (!string.IsNullOrEmpty(item.PA))
                            {
                                // A row counts toward slThieu0106Goc when its PA is 09060, 04320
                                // or 04710. This count is the default for the attached BHYT card
                                // number below.
                                if (item.PA.Equals("09060") || item.PA.Equals("04320") || item.PA.Equals("04710"))
                                {
                                    slThieu0106Goc += 1;
                                }
                            }
                            if (!string.IsNullOrEmpty(item.CT38))
                            {
                                if (item.CT38.Equals("C"))
                                {
                                    countCT38 += 1;
                                }
                            }
                        }
                        // Totals go into the template's total rows 16 and 22 before any group rows
                        // are inserted. Later InsertRow calls at lower rows shift these cells
                        // down, so they stay directly under their groups.
                        worksheet.Cells[16, 5].Value = ConvertHeSoMucLuong(tongTien5To10);
                        worksheet.Cells[16, 6].Value = ConvertHeSoMucLuong(tongTien6To10);
                        worksheet.Cells[16, 9].Value = ConvertHeSoMucLuong(tongTien9To10);
                        worksheet.Cells[16, 10].Value = ConvertHeSoMucLuong(tongTien40To10);
                        worksheet.Cells[22, 5].Value = ConvertHeSoMucLuong(tongTien5To11);
                        worksheet.Cells[22, 6].Value = ConvertHeSoMucLuong(tongTien6To11);
                        worksheet.Cells[22, 9].Value = ConvertHeSoMucLuong(tongTien9To11);
                        worksheet.Cells[22, 10].Value = ConvertHeSoMucLuong(tongTien40To11);
                        // The CT38 count goes into C25, and the row-insert calls later move it
                        // down with the footer.
                        worksheet.Cells[25, 3].Value = string.Format("Số người có quyết định TNLĐ/Bệnh nghề nghiệp: {0}", countCT38);
                        
                        //Neu so the chi dinh trong toolkit = so luong gui giam tru hoac null thi khong can tang thuc thuc.
                        if (d02ms959.SoTheBHYT != null)
                        {
                            // The toolkit's SoTheBHYT is used when it is set and differs from the
                            // counted number. Otherwise, when it is null or equal, the counted
                            // value slThieu0106Goc is printed.
                            if (d02ms959.SoTheBHYT.Equals(slThieu0106Goc.ToString()))
                            {
                                worksheet.Cells[26, 3].Value = string.Format("Số thẻ BHYT đính kèm: {0}", slThieu0106Goc);
                            }
                            else
                            {
                                worksheet.Cells[26, 3].Value = string.Format("Số thẻ BHYT đính kèm: {0}", d02ms959.SoTheBHYT);
                            }
                        }
                        else
                        {
                            worksheet.Cells[26, 3].Value = string.Format("Số thẻ BHYT đính kèm: {0}", slThieu0106Goc);
                        }
                        // Only in the city layout, rows 23 and 24 get the two bold "Người mắc
                        // bệnh" headings with their notes in column B.
                        if (thanhPho)
                        {
                            worksheet.Cells[23, 1].Value = "Người mắc bệnh trước ngày 01/01/2022: ";
                            worksheet.Cells[23, ConvertProcess.CastInt(CellExcelEpplus.A)].Style.Font.Bold = true;
                            worksheet.Cells[23, ConvertProcess.CastInt(CellExcelEpplus.B)].Style.Font.Bold = true;
                            worksheet.Cells[23, 2].Value = "(Do đơn vị BHXH quận huyện gửi file tổng hợp số sổ BHXH trích kèm file này, kèm theo đĩa CD số sổ BHXH được gửi đến các đại lý thanh toán)";

                            worksheet.Cells[24, 1].Value = "Người mắc bệnh tử 01/01/2022: ";
                            worksheet.Cells[24, ConvertProcess.CastInt(CellExcelEpplus.A)].Style.Font.Bold = true;
                            worksheet.Cells[24, ConvertProcess.CastInt(CellExcelEpplus.B)].Style.Font.Bold = true;
                            worksheet.Cells[24, 2].Value = "(Do đơn vị BHXH quận huyện gửi thông tin, tệp tin kèm theo gửi trực tiếp đại lý thanh toán)";

                            // Inserts the 09060 group under row 24. This is the lowest block, so
                            // it is inserted first and does not shift the template rows used by
                            // the later calls.
                            InExcel_D02TS_959(24, inputListDic, listD02TS959_nguoiMacBenh01, worksheet, true);

                            // The total row sits just after the inserted data, with at least one
                            // row reserved when the group is empty. For example, 3 rows give 24 +
                            // 3 + 1 = 28, and 0 rows give 26.
                            int indexTong1 = 24 + (listD02TS959_nguoiMacBenh01.Count > 0 ? listD02TS959_nguoiMacBenh01.Count : 1) + 1;
                            worksheet.Cells[indexTong1, 2].Value = "Tổng cộng";
                            worksheet.Cells[indexTong1, ConvertProcess.CastInt(CellExcelEpplus.B)].Style.Font.Bold = true;
                            // Zero totals are left blank rather than written as 0, and non-zero
                            // totals are written as plain strings, not through
                            // ConvertHeSoMucLuong.
                            worksheet.Cells[indexTong1, 5].Value = tongTien5To12 > 0 ? string.Format("{0}", tongTien5To12) : "";
                            worksheet.Cells[indexTong1, 6].Value = tongTien6To12 > 0 ? string.Format("{0}", tongTien6To12) : "";
                            worksheet.Cells[indexTong1, 9].Value = tongTien9To12 > 0 ? string.Format("{0}", tongTien9To12) : "";
                            worksheet.Cells[indexTong1, 10].Value = tongTien40To12 > 0 ? string.Format("{0}", tongTien40To12) : "";
                        }
                        // endIndexLT is the last row of the bordered table, based on how many rows
                        // each group adds to the template.
                        int endIndexLT = 0;
                        if (thanhPho)
                        {
                            // Each non-empty group adds count − 1 rows beyond its template row,
                            // and the 09060 block adds at least one. For example, to10 with 3
                            // items, nguoiMacBenh01 with 2 and the rest empty gives 2 + 2 + 25 =
                            // 29.
                            endIndexLT = (listD02TS959_nguoiMacBenh02.Count > 0 ? listD02TS959_nguoiMacBenh02.Count - 1 : 0) + (listD02TS959_to11.Count > 0 ? listD02TS959_to11.Count - 1 : 0) + (listD02TS959_to10.Count > 0 ? listD02TS959_to10.Count - 1 : 0) + (listD02TS959_to12.Count > 0 ? listD02TS959_to12.Count - 1 : 0) + (listD02TS959_nguoiMacBenh01.Count > 0 ? listD02TS959_nguoiMacBenh01.Count : 1) + 25;
                        }
                        else
                        {
                            // Without the city block, the count of the four groups minus their
                            // four template rows is added to 23. For example, one item in each
                            // group gives 23, while to10 with 3 and the others with 1 gives 25.
                            endIndexLT = listD02TS959_nguoiMacBenh02.Count + listD02TS959_to11.Count + listD02TS959_to10.Count + listD02TS959_to12.Count - 4 + 23;
                        }
                        // Groups are inserted from the bottom up (21, 19, 15, 13). Inserting at a
                        // lower row first would move the template rows that the higher row numbers
                        // still point to.
                        if (listD02TS959_nguoiMacBenh02.Count > 0)
                        {
                            InExcel_D02TS_959(21, inputListDic, listD02TS959_nguoiMacBenh02, worksheet, false);
                        }
                        if (listD02TS959_to11.Count > 0)
                        {
                            InExcel_D02TS_959(19, inputListDic, listD02TS959_to11, worksheet, false);
                        }
                        if (listD02TS959_to12.Count > 0)
                        {
                            InExcel_D02TS_959(15, inputListDic, listD02TS959_to12, worksheet, false);
                        }
                        if (listD02TS959_to10.Count > 0)
                        {
                            InExcel_D02TS_959(13, inputListDic, listD02TS959_to10, worksheet, false);
                        }
                        // Columns N through W are hidden; columns P, Q and S still receive the "X"
                        // flags written by InExcel_D02TS_959.
                        worksheet.Column(14).Hidden = true;
                        worksheet.Column(15).Hidden = true;
                        worksheet.Column(16).Hidden = true;
                        worksheet.Column(17).Hidden = true;
                        worksheet.Column(18).Hidden = true;
                        worksheet.Column(19).Hidden = true;
                        worksheet.Column(20).Hidden = true;
                        worksheet.Column(21).Hidden = true;
                        worksheet.Column(22).Hidden = true;
                        worksheet.Column(23).Hidden = true;
                        // Thin borders and 13 pt wrapped text are applied to A7:M{endIndexLT}, so
                        // a wrong endIndexLT leaves borders short of, or past, the data.
                        ExcelRange ckk = worksheet.Cells[7, ConvertProcess.CastInt(CellExcelEpplus.A), endIndexLT, ConvertProcess.CastInt(CellExcelEpplus.M)];
                        ckk.Style.Border.BorderAround(ExcelBorderStyle.Thin);
                        ckk.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        ckk.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        ckk.Style.Font.Size = 13;
                        ckk.Style.WrapText = true;
                        // Rows 7–10 hold the table heading and are centred both horizontally and
                        // vertically.
                        worksheet.Cells[7, ConvertProcess.CastInt(CellExcelEpplus.A), 10, ConvertProcess.CastInt(CellExcelEpplus.M)].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        worksheet.Cells[7, ConvertProcess.CastInt(CellExcelEpplus.A), 10, ConvertProcess.CastInt(CellExcelEpplus.M)].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        worksheet.View.ShowGridLines = false;
                        // Saves the package bytes over the copied template. The path returned is
                        // this saved file.
                        System.IO.File.WriteAllBytes(info.FullName, package.GetAsByteArray());
                        package.Dispose();
                    }
                    return strDocNameAndPath;
                }
                // Reached when the template copy did not produce a file.
                return null;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown, so callers only see null.
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InExcel_D02TS_959(int index, List<DictonaryWriteExcel> inputListDic, List<hs_D02TS_959_dt> itemList, ExcelWorksheet wSheet, bool khac)
        {
            try
            {
                // When ThanhPhoId is "25" and khac is set, writing starts one row lower. Count + 2
                // rows are inserted, or 3 when the list is empty, leaving room for the data and
                // the "Tổng cộng" row the caller writes.
                if (ThongTinCongTy.ThanhPhoId.Equals("25") & khac)
                {
                    index += 1;
                    // For example, index 24 with 3 items writes rows 25–27 after inserting 5 rows
                    // at row 25.
                    int coutInsert = itemList.Count > 0 ? itemList.Count + 2 : 3;
                    wSheet.InsertRow(index, coutInsert);
                }
                else
                {
                    if (itemList.Count > 0)
                    {
                        // Otherwise the template already has one row for the group, so only Count
                        // − 1 rows are added and the first item overwrites the template row. For
                        // example, index 13 with 3 items fills rows 13–15.
                        wSheet.InsertRow(index, itemList.Count - 1);
                    }
                }
                // count is the sequence number, and checkit makes the money-conversion warning
                // appear only once per call even if many cells fail.
                int count = 1;
                bool checkit = false;
                foreach (hs_D02TS_959_dt item in itemList)
                {
                    wSheet.Cells[index, 1].Value = count.ToString();
                    count += 1;
                    foreach (DictonaryWriteExcel item1 in inputListDic)
                    {
                        // cellEpplus is cast to an int, which is used directly as the 1-based
                        // EPPlus column number.
                        int cell = (int)item1.cellEpplus;
                        string name = item1.name;
                        var value = ReflectPropertyValue(item, name);
                        System.Globalization.CultureInfo enUS = System.Globalization.CultureInfo.InvariantCulture;
                        //Boolean cell E
                        bool cellE = false;
                        if (cell == ConvertProcess.CastInt(CellExcelEpplus.E) || cell == ConvertProcess.CastInt(CellExcelEpplus.F) || cell == ConvertProcess.CastInt(CellExcelEpplus.I) || cell == ConvertProcess.CastInt(CellExcelEpplus.J))
                        {
                            // A null money value is not written at all, because the write below
                            // sits in the else branch, so the template cell keeps whatever it
                            // held.
                            if (value == null)
                            {
                                value = "";
                            }
                            else
                            {
                                try
                                {
                                    double a;
                                    if (double.TryParse(value.ToString(), out a))
                                    {
                                        value = ConvertHeSoMucLuong(a);
                                    }
                                    else
                                    {
                                        value = "";
                                    }
                                }
                                catch (Exception e)
                                {
                                    // On a conversion failure, the user is warned once per call.
                                    // Each failure is still logged, and the unconverted value is
                                    // written.
                                    if (checkit == false)
                                    {
                                        ZMessageNotify.OkError("Kiểm tra lại file exel mẫu, kiểm tra lại việc Export từ phần mềm, lỗi convert tiền", "Thông báo");
                                        checkit = true;
                                    }
                                    log2File.LogExceptionToFile(e);
                                }
                                wSheet.Cells[index, cell].Value = value;
                            }
                        }
                        else if (cell == ConvertProcess.CastInt(CellExcelEpplus.P) || cell == ConvertProcess.CastInt(CellExcelEpplus.Q) || cell == ConvertProcess.CastInt(CellExcelEpplus.S))
                        {
                            // P, Q and S are flag columns: "X" when the value's text is exactly
                            // "True", as from a true bool, and blank otherwise. This reads
                            // value.ToString() with no null check.
                            wSheet.Cells[index, cell].Value = value.ToString() == "True" ? "X" : "";
                        }
                        else
                            wSheet.Cells[index, cell].Value = value != null ? value.ToString() : "";
                    }
                    // Advances to the next row only after all mapped columns of the current item
                    // are written.
                    index++;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
