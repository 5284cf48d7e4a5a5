/*
 * Exports a list of D02-TS benefit records to an .xlsx file built from an embedded template, and
 * returns the saved path or null. The method copies the template into a dated folder, opens it
 * with EPPlus, names the first sheet, writes a header row and one row per record across 62 columns
 * from A to BJ, then styles the used range. A switch on the column letter fills most cells, and a
 * second block chosen by the record's PA code fills AE to AT. The EPPlus bytes must reach disk
 * before NPOI reopens the same file, removes its first sheet and writes it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using nhibernateHlp;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using sdenum;
using vBHXH.Models;
using Exception = System.Exception;
using se = nhibernateCor.Domain;

namespace vBHXH.Utils
{
    /// <summary>
    /// Static helper that fills an embedded Excel template with D02-TS benefit records and saves it
    /// under the application's ExportExcel folder.
    /// </summary>
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Copies the template for enumTemplate to
        /// ExportExcel\&lt;yyyyMMdd&gt;\&lt;fileOutput&gt;.xlsx, writes a header row and one row
        /// per record in inputList, formats the range, removes the first sheet and returns the
        /// saved path. It returns null when the template file is not present after copying, when
        /// inputList is null, or when any exception is caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_D02_TS_959_Xuat<T>(string fileOutput, TemplateExcel enumTemplate,
            List<se.hs_D02TS_959_dt> inputList, se.hs_D02TS_959_ms d02ms959, List<DictonaryWriteExcel> inputListDic,
            CommonDVi _commonDvi, string pathBarcode)
        {
            // Every step from here down, from building the folder path to the last NPOI write,
            // sits inside this one try. An exception at any point skips all remaining steps and
            // goes to the single catch at the end of the method, which turns it into a null
            // return.
            try
            {
                // This culture stays set on the calling thread after the method returns. Under
                // vi-VN the decimal separator is a comma and the group separator is a dot, and the
                // float.Parse calls below depend on that. For example, "1,5" parses to 1.5 and
                // "1.5" parses to 15.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
                // The description attribute of the template enum gives the embedded resource name.
                // That name is passed to SaveFileEmbedded and used in logFilename.
                var FileFullName = EnumHelper.GetDescription(enumTemplate); // tên file mặc định của mẫu biểu
                // The date folder keeps one day's exports together. The "yyyyMMdd" pattern always
                // gives eight digits, whatever the culture.
                var saveDateTime = DateTime.Now.ToString("yyyyMMdd");
                // start (build file path;folder)
                var pathFolder = Application.StartupPath + @"\ExportExcel\" + saveDateTime + @"\";
                // Files with the same fileOutput on the same day go to the same path.
                var fileOutputSaveAB = pathFolder + fileOutput + @".xlsx";

                // Path.GetDirectoryName drops the file name and the trailing separator, so
                // folderName is the dated folder itself, ExportExcel\<yyyyMMdd> under the startup
                // directory. CreateDirectory also creates ExportExcel when it does not exist yet.
                var folderName = Path.GetDirectoryName(fileOutputSaveAB);
                // The date folder must exist before the template is copied into it.
                if (!Directory.Exists(folderName))
                    Directory.CreateDirectory(folderName);
                // The template must be on disk at the output path before EPPlus opens it. The
                // File.Exists check below only continues when this copy has produced the file.
                FormatProcess.SaveFileEmbedded(FileFullName, fileOutputSaveAB);

                // The text is built from the template's resource name and not from fileOutput. It
                // therefore names the template, not the file that is actually written.
                var logFilename = string.Format(@"Writing File {0}.xlsx", FileFullName);
                // If the file was not produced, nothing is written and the method returns null at
                // the end.
                if (File.Exists(fileOutputSaveAB))
                {
                    // newFi is handed to EPPlus and later supplies FullName for writing the
                    // package bytes. Both therefore refer to the same file as fileOutputSaveAB,
                    // which is also the path NPOI reopens.
                    var newFi = new FileInfo(fileOutputSaveAB);
                    // Opening an existing file loads the copied template into memory. Nothing
                    // reaches disk until GetAsByteArray is written out further down. An exception
                    // before that point leaves the copied template on disk just as
                    // SaveFileEmbedded produced it.
                    using (var xlPackage = new ExcelPackage(newFi))

                    {
                        // worksheet is set in the try and set again by the same lookup in the
                        // catch. If both lookups throw, the second exception leaves through the
                        // outer catch. Either way the variable is reassigned after the rename
                        // below, so this value is never the one rows are written to.
                        ExcelWorksheet worksheet;
                        try
                        {
                            worksheet = xlPackage.Workbook.Worksheets["D02-TS"];
                        }
                        catch (Exception e)
                        {
                            worksheet = xlPackage.Workbook.Worksheets["D02-TS"];
                        }

                        // EPPlus numbers worksheets from 1 here, so this renames the template's
                        // first sheet. Row data is written to the sheet fetched by this new name,
                        // so the name on line 64 must match this string exactly.
                        xlPackage.Workbook.Worksheets[1].Name = "BẢNG KÊ D02-TS";
                        // A null list returns before anything is saved. The template copy is left
                        // on disk unchanged. An empty list still goes on to format and save a
                        // sheet that has only the header row.
                        if (inputList == null)
                            return null;
                        // From here on, every header cell, column width and data cell goes through
                        // this reference. So do both styling ranges after the record loop.
                        worksheet = xlPackage.Workbook.Worksheets["BẢNG KÊ D02-TS"];
                        // inputList is already known to be non-null at this point, so only the
                        // count decides. With an empty list this whole block is skipped, including
                        // the header labels and column widths. The styling below still runs, and
                        // with inputList.Count + 1 equal to 1 its outer range covers row 1 only.
                        if (inputList != null && inputList.Count > 0)
                        {
                            #region Data sheet TT234

                            // Each entry pairs a column letter with its header text. The enum
                            // value, cast to int, is used directly as the EPPlus 1-based column
                            // number, so CellExcelEpplus.A must equal 1 and so on through BJ. The
                            // order of this list is also the order in which the cells of each row
                            // are filled.
                            var inputListTableDic = new List<DictonaryWriteExcel>
                            {
                                new DictonaryWriteExcel(null, CellExcelEpplus.A, header: "STT"), //STT
                                new DictonaryWriteExcel(null, CellExcelEpplus.B, header: "Ho_ten"), //Ho_ten
                                new DictonaryWriteExcel(null, CellExcelEpplus.C, header: "Ma_sinh_vien"), //Ma_sinh_vien
                                new DictonaryWriteExcel(null, CellExcelEpplus.D, header: "Ngay_sinh"), //Ngay_sinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.E, header: "Dua_vao_CS_duoi_15_tuoi"), //Dua_vao_CS_duoi_15_tuoi
                                new DictonaryWriteExcel(null, CellExcelEpplus.F, header: "Gioi_tinh"), //Gioi_tinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.G, header: "CCCD_Ngay_cap"), //CCCD_Ngay_cap
                                new DictonaryWriteExcel(null, CellExcelEpplus.H, header: "CCCD_Noi_cap"), //CCCD_Noi_cap
                                new DictonaryWriteExcel(null, CellExcelEpplus.I, header: "Noi_phat_hanh"), //Noi_phat_hanh
                                new DictonaryWriteExcel(null, CellExcelEpplus.J, header: "So_CMT"), //So_CMT
                                new DictonaryWriteExcel(null, CellExcelEpplus.K, header: "So_CCCD"), //So_CCCD
                                new DictonaryWriteExcel(null, CellExcelEpplus.L, header: "Ma_tinh_khai_sinh"), //Ma_tinh_khai_sinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.M, header: "Ma_quan_huyen_khai_sinh"), //Ma_quan_huyen_khai_sinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.N, header: "Ma_xa_khai_sinh"), //Ma_xa_khai_sinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.O, header: "Dan_toc"), //Dan_toc
                                new DictonaryWriteExcel(null, CellExcelEpplus.P, header: "Quoc_tich"), //Quoc_tich
                                new DictonaryWriteExcel(null, CellExcelEpplus.Q, header: "Nguyen_quan"), //Nguyen_quan
                                new DictonaryWriteExcel(null, CellExcelEpplus.R, header: "ms_dia_chi_nguyen_quan"), //ms_dia_chi_nguyen_quan
                                new DictonaryWriteExcel(null, CellExcelEpplus.S, header: "Ma_nghe_nghiep"), //Ma_nghe_nghiep
                                new DictonaryWriteExcel(null, CellExcelEpplus.T, header: "Ma_tinh"), //Ma_tinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.U, header: "Ma_huyen"), //Ma_huyen
                                new DictonaryWriteExcel(null, CellExcelEpplus.V, header: "Ma_xa"), //Ma_xa
                                new DictonaryWriteExcel(null, CellExcelEpplus.W, header: "Ma_nhom_luong"), //Ma_nhom_luong
                                new DictonaryWriteExcel(null, CellExcelEpplus.X, header: "Ma_chuc_vu"), //Ma_chuc_vu
                                new DictonaryWriteExcel(null, CellExcelEpplus.Y, header: "Ma_chuyen_mon"), //Ma_chuyen_mon
                                new DictonaryWriteExcel(null, CellExcelEpplus.Z, header: "Ma_HD_LD"), //Ma_HD_LD
                                new DictonaryWriteExcel(null, CellExcelEpplus.AA, header: "Tien_luong"), //Tien_luong
                                new DictonaryWriteExcel(null, CellExcelEpplus.AB, header: "So_the"), //So_the
                                new DictonaryWriteExcel(null, CellExcelEpplus.AC, header: "so_bhxh"), //so_bhxh
                                new DictonaryWriteExcel(header: "Ngay_cap_phat_hanh", cellEpplus: CellExcelEpplus.AD), //Ngay_cap_phat_hanh;
                                new DictonaryWriteExcel(null, CellExcelEpplus.AE, header: "Nam_nghi_huu"), //Nam_nghi_huu
                                new DictonaryWriteExcel(null, CellExcelEpplus.AF, header: "Muc_huong"), //Muc_huong
                                new DictonaryWriteExcel(null, CellExcelEpplus.AG, header: "Muc_huong_ky_truoc"), //Muc_huong_ky_truoc
                                new DictonaryWriteExcel(null, CellExcelEpplus.AH, header: "Ngay_thay_doi_muc_huong"), //Ngay_thay_doi_muc_huong
                                new DictonaryWriteExcel(null, CellExcelEpplus.AI, header: "So_thang_TSLD"), //So_thang_TSLD
                                new DictonaryWriteExcel(null, CellExcelEpplus.AJ, header: "So_thang_TNN_ccb"), //So_thang_TNN_ccb
                                new DictonaryWriteExcel(null, CellExcelEpplus.AK, header: "Ghi_chu_quyet_dinh"), //Ghi_chu_quyet_dinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.AL, header: "So_quyet_dinh"), //So_quyet_dinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.AM, header: "Ngay_quyet_dinh"), //Ngay_quyet_dinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.AN, header: "Thoi_diem_huong"), //Thoi_diem_huong
                                new DictonaryWriteExcel(null, CellExcelEpplus.AO, header: "Noi_cap_co_quan_BHXH"), //Noi_cap_co_quan_BHXH
                                new DictonaryWriteExcel(null, CellExcelEpplus.AP, header: "Ngay_thang_nam_ban_hanh"), //Ngay_thang_nam_ban_hanh
                                new DictonaryWriteExcel(null, CellExcelEpplus.AQ, header: "Ngay_hieu_luc_TT"), //Ngay_hieu_luc_TT
                                new DictonaryWriteExcel(null, CellExcelEpplus.AR, header: "Tien_ltt"), //Tien_ltt
                                new DictonaryWriteExcel(null, CellExcelEpplus.AS, header: "Tien_luyKLTT"), //Tien_luyKLTT
                                new DictonaryWriteExcel(null, CellExcelEpplus.AT, header: "Tien_luyNTHT"), //Tien_luyNTHT
                                new DictonaryWriteExcel(null, CellExcelEpplus.AU, header: "So_nam_dong_BHXH"), //So_nam_dong_BHXH
                                new DictonaryWriteExcel(null, CellExcelEpplus.AV, header: "Ma_don_vi"), //Ma_don_vi
                                new DictonaryWriteExcel(null, CellExcelEpplus.AW, header: "Ty_le_dong_BHTN"), //Ty_le_dong_BHTN;
                                new DictonaryWriteExcel(null, CellExcelEpplus.AX, header: "Ty_le_dong_bhyt_hang_thang"), //Ty_le_dong_bhyt_hang_thang
                                new DictonaryWriteExcel(null, CellExcelEpplus.AY, header: "Tinh_lai"), //Tinh_lai
                                new DictonaryWriteExcel(null, CellExcelEpplus.AZ, header: "Hinh_thuc"), //Hinh_thuc
                                new DictonaryWriteExcel(header: "Tra_soc", cellEpplus: CellExcelEpplus.BA), //Tra_soc
                                new DictonaryWriteExcel(null, CellExcelEpplus.BB, header: "Tong_tien_sinh"), //Tong_tien_sinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.BC, header: "Tra_the"), //Tra_the
                                new DictonaryWriteExcel(null, CellExcelEpplus.BD, header: "Che_do_huong"), //Che_do_huong
                                new DictonaryWriteExcel(header: "Ho_gia_dinh", cellEpplus: CellExcelEpplus.BE), //Ho_gia_dinh
                                new DictonaryWriteExcel(null, CellExcelEpplus.BF, header: "To_chuc_cu"), //To_chuc_cu
                                new DictonaryWriteExcel(null, CellExcelEpplus.BG, header: "Loai_to_chuc"), //Loai_to_chuc
                                new DictonaryWriteExcel(null, CellExcelEpplus.BH, header: "Muc_luong_toi_thieu"), //Muc_luong_toi_thieu
                                new DictonaryWriteExcel(null, CellExcelEpplus.BI, header: "Muc_song"), //Muc_song
                                new DictonaryWriteExcel(null, CellExcelEpplus.BJ, header: "Ghi_chu") //Ghi_chu
                            };
                            #endregion

                            var listIntMaxLength = new List<int>();
                            // This first pass over the column list writes only row 1 and the
                            // widths. The data pass below walks the same list again for every
                            // record. A new column therefore needs an entry in the list and a case
                            // in the switches that fill it; without the case its cells stay empty.
                            foreach (var itfl in inputListTableDic)
                            {
                                var col = (int)itfl.cell;
                                // Row 1 holds the header labels. Data rows start at row 2.
                                worksheet.Cells[1, (int)itfl.cellEpplus].Value = itfl.displayValue;
                                // Column B appears in this test and in the next one. Because this
                                // branch is checked first, B always gets width 20, never 30.
                                if (itfl.cellEpplus == CellExcelEpplus.B || itfl.cellEpplus == CellExcelEpplus.G
                                    || itfl.cellEpplus == CellExcelEpplus.AM || itfl.cellEpplus == CellExcelEpplus.AO
                                    || itfl.cellEpplus == CellExcelEpplus.AN)
                                {
                                    // Widths are in Excel character units. Every column not listed
                                    // in these branches gets 15.
                                    worksheet.Column((int)itfl.cellEpplus).Width = 20;
                                }
                                else
                                    if (itfl.cellEpplus == CellExcelEpplus.I || itfl.cellEpplus == CellExcelEpplus.B
                                        || itfl.cellEpplus == CellExcelEpplus.AC || itfl.cellEpplus == CellExcelEpplus.V
                                        || itfl.cellEpplus == CellExcelEpplus.R)
                                {
                                    // Five columns are named in this test, but only I, R, V and AC
                                    // ever get here. B is caught by the earlier test and gets 20.
                                    worksheet.Column((int)itfl.cellEpplus).Width = 30;
                                }
                                else if (itfl.cellEpplus == CellExcelEpplus.BJ)
                                {
                                    // BJ is the last column in the list. It takes the converted
                                    // note text, so it gets the widest setting.
                                    worksheet.Column((int)itfl.cellEpplus).Width = 40;
                                }
                                else
                                    if (itfl.cellEpplus == CellExcelEpplus.A)
                                {
                                    // Column A only holds the running sequence number, so it gets
                                    // the narrowest width.
                                    worksheet.Column((int)itfl.cellEpplus).Width = 10;
                                }
                                else
                                    worksheet.Column((int)itfl.cellEpplus).Width = 15;

                            }
                            // rowI is the sheet row and stt is the sequence number shown in column
                            // A. They start at 2 and 1 and both grow by one per record, so stt is
                            // always rowI - 1.
                            int rowI = 2;
                            int stt = 1;
                            // Records are written in list order. The record at index i goes to
                            // sheet row i + 2 with sequence number i + 1; for example, the third
                            // record (index 2) lands in row 4 with STT 3.
                            foreach (var item in inputList)
                            {

                                // Each record is wrapped in the view model that exposes the CTxx
                                // string fields read below.
                                var HSHuong = new vBHXH.Models.hs_D02TS_959_dt_VN(item);
                                // CT06, CT09 and CT40 are parsed for every record, whatever its
                                // PA. A non-empty value that is not numeric under vi-VN
                                // throws FormatException. The outer catch then shows the error and
                                // the whole export returns null, so no partial file path is
                                // returned. A null or empty value becomes 0.
                                float t1 = String.IsNullOrEmpty(HSHuong.CT06) ? 0 : float.Parse(HSHuong.CT06.Replace(".", ","));
                                // Dots are turned into commas before parsing under vi-VN, so
                                // "2.75" becomes "2,75" and parses to 2.75. A value with several
                                // dots, such as "1.234.567", becomes "1,234,567". That string has
                                // more than one decimal comma, so it throws FormatException and
                                // ends the whole export.
                                float t2 = String.IsNullOrEmpty(HSHuong.CT09) ? 0 : float.Parse(HSHuong.CT09.Replace(".", ","));
                                // All three values are parsed before the PA code is looked at. A
                                // bad CT09 or CT40 therefore aborts the export even for a record
                                // whose PA, for example "10", leaves AM and AN empty and never
                                // uses t2 or t3.
                                float t3 = String.IsNullOrEmpty(HSHuong.CT40) ? 0 : float.Parse(HSHuong.CT40.Replace(".", ","));
                                // For each record, this walks every column once. The first switch
                                // handles the columns that do not depend on PA. The PA block after
                                // it handles AE through AT.
                                foreach (var itfl in inputListTableDic)
                                {

                                    // Each column letter has at most one case here. AE through AT
                                    // have none and fall through to default, which leaves those
                                    // cells to the PA block after this switch.
                                    switch (itfl.cellEpplus)
                                    {
                                        case CellExcelEpplus.A:

                                            // stt is stored as an int, so column A holds numbers
                                            // rather than text.
                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = stt;
                                            break;
                                        // B is the only column that takes its value from a second
                                        // field when the first is unusable. Every other column
                                        // reads a single source or, like AX, falls back to a
                                        // constant.
                                        case CellExcelEpplus.B:

                                            // A name containing "CMND" is treated as unusable, and
                                            // the name from HSNS.HovaTen is written instead. If
                                            // the name is null, the same HSNS.HovaTen fallback
                                            // applies. If both are null, the cell stays empty.
                                            if (HSHuong.CT02 != null && !HSHuong.CT02.Contains("CMND"))
                                            {
                                                // Text columns go through UnicodeToTCVN3 so the
                                                // sheet carries TCVN3-encoded text rather than
                                                // Unicode.
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT02);
                                            }
                                            else
                                            {
                                                // The "CMND" test uses Contains, which is
                                                // case-sensitive. A name holding "cmnd" in lower
                                                // case is written as it stands, and only the exact
                                                // upper-case form switches to HSNS.HovaTen.
                                                if (HSHuong.HSNS != null)
                                                {
                                                    if (HSHuong.HSNS.HovaTen != null)
                                                    {
                                                        worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                        ConverterTCVN3.UnicodeToTCVN3(HSHuong.HSNS.HovaTen);
                                                    }
                                                }

                                            }
                                            break;
                                        // C, like G, H, L to P, S to U, W to AA, AU, AV, AW, BH
                                        // and BI, is written with no TCVN3 conversion. Only B, I,
                                        // R, V, AC, AD, BD and BJ change encoding, so a Vietnamese
                                        // value in one of the raw columns stays Unicode.
                                        case CellExcelEpplus.C:
                                            if (HSHuong.CT03 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT03;
                                            }
                                            break;
                                        // When CT52 is not "X", a value laid out as dd/MM/yyyy
                                        // followed by a time is cut to its first ten characters,
                                        // which is the dd/MM/yyyy part. In both branches the cell
                                        // receives a string, not an Excel date.
                                        case CellExcelEpplus.D:

                                            // CT52 is read with Equals and no null check, so every
                                            // record must have a non-null CT52. With CT52 = "X"
                                            // only the year is written: "15/03/1990" gives "1990"
                                            // through Substring(6, 4). Otherwise the first ten
                                            // characters are written. Both Substring calls need
                                            // CT14 to have at least 10 characters.
                                            if (HSHuong.CT14 != null && HSHuong.CT52.Equals("X"))
                                            {
                                                // CT14 is already known to be non-null here. The
                                                // empty-string check stops Substring(6, 4) from
                                                // running on "", which would throw and end the
                                                // export.
                                                if (!String.IsNullOrEmpty(HSHuong.CT14))
                                                    worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT14.Substring(6, 4);
                                            }
                                            else
                                            {
                                                // This branch is also taken when CT14 is null,
                                                // because the && condition above fails before CT52
                                                // is read. In that case nothing is written to D.
                                                if (!String.IsNullOrEmpty(HSHuong.CT14))
                                                    worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT14.Substring(0, 10);

                                            }
                                            break;
                                        // Column D skips reading CT52 when CT14 is null, but this
                                        // test reads CT52 for every record. The two columns share
                                        // the same flag, so "X" gives a year-only D together with
                                        // an "X" in E.
                                        case CellExcelEpplus.E:
                                            // Column E is marked "X" only when CT52 is exactly
                                            // "X". It is the same flag that switches column D to
                                            // show the year only.
                                            if (HSHuong.CT52.Equals("X"))
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = "X";
                                            }
                                            break;
                                        // Column F writes String.Empty when CT15 is null or "1",
                                        // instead of leaving the cell untouched. Both cases show
                                        // as blank in the sheet.
                                        case CellExcelEpplus.F:
                                            if (HSHuong.CT15 != null)
                                            {
                                                var timeValueF = HSHuong.CT15;
                                                if (timeValueF != null)
                                                {
                                                    // CT15 "True" becomes "X" and "1" becomes an empty
                                                    // cell. Any other value, such as "False" or "0", is
                                                    // written as it is. A null CT15 also gives an empty
                                                    // cell.
                                                    if (timeValueF.ToString().Equals("True") ||
                                                        timeValueF.ToString().Equals("1"))
                                                    {
                                                        // The outer test lets only "True" and "1" through.
                                                        // This inner test then splits them into "X" and
                                                        // blank.
                                                        if (timeValueF.ToString().Equals("True"))
                                                        {
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = "X";
                                                        }
                                                        else
                                                        {
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                String.Empty;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The comparisons are exact and case-sensitive, so
                                                        // "true" or "TRUE" lands here and is written as it
                                                        // stands rather than as "X".
                                                        worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = timeValueF;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = String.Empty;
                                            }

                                            break;
                                        case CellExcelEpplus.G:
                                            if (HSHuong.CT16 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT16;
                                            }
                                            break;
                                        case CellExcelEpplus.H:
                                            if (HSHuong.CT17 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT17;
                                            }
                                            break;
                                        case CellExcelEpplus.I:
                                            if (HSHuong.CT18 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT18);
                                            }
                                            break;
                                        // Columns J, K, Q, AB, AZ, BA, BB, BE and BG get a header
                                        // but no data in this export.
                                        case CellExcelEpplus.J:
                                            break;
                                        case CellExcelEpplus.K:
                                            break;
                                        // L, M and N read TinhKS, HuyenKS and XaKS from the view
                                        // model rather than CTxx fields. They are written
                                        // unconverted and only when non-null.
                                        case CellExcelEpplus.L:
                                            if (HSHuong.TinhKS != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.TinhKS;
                                            }
                                            break;
                                        case CellExcelEpplus.M:
                                            if (HSHuong.HuyenKS != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.HuyenKS;
                                            }
                                            break;
                                        case CellExcelEpplus.N:
                                            if (HSHuong.XaKS != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.XaKS;
                                            }
                                            break;
                                        // O writes CT21 as given, while P below takes QuocTich
                                        // from the view model. Neither is converted.
                                        case CellExcelEpplus.O:
                                            if (HSHuong.CT21 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT21;
                                            }
                                            break;
                                        case CellExcelEpplus.P:
                                            if (HSHuong.QuocTich != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.QuocTich;
                                            }
                                            break;
                                        case CellExcelEpplus.Q:
                                            break;
                                        case CellExcelEpplus.R:
                                            if (HSHuong.CT22 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT22);
                                            }
                                            break;
                                        // S, T and U take CT42, CT43 and CT44 in that order. Each
                                        // is written unchanged and only when non-null.
                                        case CellExcelEpplus.S:
                                            if (HSHuong.CT42 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT42;
                                            }
                                            break;
                                        case CellExcelEpplus.T:
                                            if (HSHuong.CT43 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT43;
                                            }
                                            break;
                                        case CellExcelEpplus.U:
                                            if (HSHuong.CT44 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT44;
                                            }
                                            break;
                                        // V holds CT23 converted to TCVN3. CT23 sits between CT22
                                        // in R and CT24 in Z, even though W, X and Y in between
                                        // read CT45 to CT47.
                                        case CellExcelEpplus.V:
                                            if (HSHuong.CT23 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT23);
                                            }
                                            break;
                                        // W, X and Y take CT45, CT46 and CT47 as plain values.
                                        // None of them goes through the dot-to-comma change used
                                        // by the PA-dependent columns.
                                        case CellExcelEpplus.W:
                                            if (HSHuong.CT45 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT45;
                                            }
                                            break;
                                        case CellExcelEpplus.X:
                                            if (HSHuong.CT46 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT46;
                                            }
                                            break;
                                        case CellExcelEpplus.Y:
                                            if (HSHuong.CT47 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT47;
                                            }
                                            break;
                                        case CellExcelEpplus.Z:
                                            if (HSHuong.CT24 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT24;
                                            }
                                            break;
                                        // CT25 is written as the string it is, with no
                                        // dot-to-comma change and no number parsing, unlike the
                                        // money columns AE to AQ.
                                        case CellExcelEpplus.AA:
                                            if (HSHuong.CT25 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT25;
                                            }
                                            break;
                                        case CellExcelEpplus.AB:
                                            break;
                                        // When CT04 is null nothing is written to AC, even when
                                        // CV_PBBool is set and CT53 has a value. In that case CT53
                                        // still appears in AD and BD.
                                        case CellExcelEpplus.AC:
                                            if (HSHuong.CT04 != null)
                                            {
                                                // When CV_PBBool is set and CT53 is present, the
                                                // cell shows CT04 and CT53 joined by " - ". Each
                                                // part is converted to TCVN3 separately.
                                                if (HSHuong.CV_PBBool)
                                                {
                                                    worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                        HSHuong.CT53 != null
                                                            ? ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT04) + " - "
                                                              + ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT53)
                                                            : ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT04);
                                                }
                                                else
                                                {
                                                    worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                        ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT04);
                                                }
                                            }
                                            break;
                                        // CT53 is written to both AD and BD, and also to AC when
                                        // CV_PBBool is set.
                                        case CellExcelEpplus.AD:
                                            // AD takes the same converted CT53 as BD, so the two
                                            // columns always hold the same text for a record.
                                            if (HSHuong.CT53 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT53);
                                            }
                                            break;

                                        // AU and AV come after the PA-dependent columns in the
                                        // sheet. They are filled in this first switch because they
                                        // do not depend on PA.
                                        case CellExcelEpplus.AU:
                                            if (HSHuong.CT10 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT10;
                                            }
                                            break;
                                        case CellExcelEpplus.AV:
                                            if (HSHuong.CT13 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.CT13;
                                            }
                                            break;
                                        // PA is written raw here. The same value chooses which of
                                        // AE through AT are filled further down.
                                        case CellExcelEpplus.AW:
                                            if (HSHuong.PA != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.PA;
                                            }
                                            break;
                                        // The rate string is only edited, never parsed. A rate
                                        // holding a letter is therefore written unchanged instead
                                        // of raising an error, and the result is text rather than
                                        // a number.
                                        case CellExcelEpplus.AX:
                                            {
                                                // A dot in the rate becomes a comma, for example
                                                // "4.5" becomes "4,5". A null or empty rate defaults
                                                // to the string "4,5", so this column is never left
                                                // blank.
                                                if (HSHuong.TyleDong != null && !string.IsNullOrEmpty(HSHuong.TyleDong))
                                                {
                                                    worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                        HSHuong.TyleDong.Replace(".", ",");
                                                }
                                                else
                                                {
                                                    worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = "4,5";

                                                }
                                            }
                                            break;
                                        case CellExcelEpplus.AY:
                                            // Flag columns AY, BC and BF get "X" only when the
                                            // source is exactly "X". Any other value leaves the
                                            // cell empty.
                                            if (HSHuong.TinhLai != null && HSHuong.TinhLai.Equals("X"))
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = "X";
                                            }
                                            break;
                                        case CellExcelEpplus.AZ:
                                            break;
                                        case CellExcelEpplus.BA:
                                            break;
                                        case CellExcelEpplus.BB:
                                            break;
                                        case CellExcelEpplus.BC:
                                            // TraThe fills BC. A lower-case "x" leaves the cell
                                            // empty, because Equals compares exactly.
                                            if (HSHuong.TraThe != null && HSHuong.TraThe.Equals("X"))
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = "X";
                                            }
                                            break;
                                        case CellExcelEpplus.BD:
                                            if (HSHuong.CT53 != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.CT53);
                                            }
                                            break;

                                        case CellExcelEpplus.BE:
                                            break;
                                        case CellExcelEpplus.BF:
                                            // BF reads the CT38 field, while AY and BC read the
                                            // named view-model fields TinhLai and TraThe. All
                                            // three use the same exact "X" rule.
                                            if (HSHuong.CT38 != null && HSHuong.CT38.Equals("X"))
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = "X";
                                            }

                                            break;
                                        case CellExcelEpplus.BG:
                                            break;
                                        case CellExcelEpplus.BH:
                                            // MVLuongToiThieu and MVSinhSong are written as they
                                            // come, with no TCVN3 conversion or separator change.
                                            if (HSHuong.MVLuongToiThieu != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    HSHuong.MVLuongToiThieu;
                                            }
                                            break;
                                        // BI takes MVSinhSong, written unchanged and only when
                                        // non-null, in the same way as BH.
                                        case CellExcelEpplus.BI:
                                            if (HSHuong.MVSinhSong != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value = HSHuong.MVSinhSong;
                                            }
                                            break;
                                        // GhiChu is converted to TCVN3 and placed in BJ, the last
                                        // column of each row.
                                        case CellExcelEpplus.BJ:
                                            if (HSHuong.GhiChu != null)
                                            {
                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                    ConverterTCVN3.UnicodeToTCVN3(HSHuong.GhiChu);
                                            }
                                            break;
                                        // AE through AT reach this default, since none of them has
                                        // a case in this switch.
                                        default:
                                            break;
                                    }

                                    // This block runs after the first switch for every column. It
                                    // only acts on AE through AT, which the first switch skips
                                    // entirely. A record with a null or empty PA leaves all of AE
                                    // through AT empty.
                                    if (HSHuong.PA != null && !String.IsNullOrEmpty(HSHuong.PA))
                                    {
                                        // The inner switches have cases only for AE to AT, and
                                        // their defaults do nothing. This test therefore changes
                                        // no output for other columns; it only skips the PA string
                                        // comparisons for the 46 columns outside that range.
                                        if (itfl.cellEpplus == CellExcelEpplus.AE ||
                                            itfl.cellEpplus == CellExcelEpplus.AF
                                            || itfl.cellEpplus == CellExcelEpplus.AG ||
                                            itfl.cellEpplus == CellExcelEpplus.AH
                                            || itfl.cellEpplus == CellExcelEpplus.AI ||
                                            itfl.cellEpplus == CellExcelEpplus.AJ
                                            || itfl.cellEpplus == CellExcelEpplus.AK ||
                                            itfl.cellEpplus == CellExcelEpplus.AL
                                            || itfl.cellEpplus == CellExcelEpplus.AM ||
                                            itfl.cellEpplus == CellExcelEpplus.AN
                                            || itfl.cellEpplus == CellExcelEpplus.AO ||
                                            itfl.cellEpplus == CellExcelEpplus.AP
                                            || itfl.cellEpplus == CellExcelEpplus.AQ ||
                                            itfl.cellEpplus == CellExcelEpplus.AR
                                            || itfl.cellEpplus == CellExcelEpplus.AS ||
                                            itfl.cellEpplus == CellExcelEpplus.AT)
                                        {
                                            // PA "05" through "08" fill only AL through AQ and
                                            // leave AE through AK empty. PA "02", and any PA not
                                            // named in these tests, fill AE through AH and AL
                                            // through AQ. PA "10", "11", "13", "14" and "15" fill
                                            // only AE through AH. AI, AJ, AK, AR, AS and AT are
                                            // never filled for any PA.
                                            if (HSHuong.PA.Equals("06") || HSHuong.PA.Equals("07") ||
                                                HSHuong.PA.Equals("08") || HSHuong.PA.Equals("05"))
                                            {
                                                // PA is matched by exact, case-sensitive equality.
                                                // "5" or " 05" does not match "05" and falls through
                                                // to the final else branch, which fills AE to AH as
                                                // well as AL to AQ.
                                                switch (itfl.cellEpplus)
                                                {
                                                    case CellExcelEpplus.AE:
                                                        break;
                                                    case CellExcelEpplus.AF:
                                                        break;
                                                    case CellExcelEpplus.AG:
                                                        break;
                                                    case CellExcelEpplus.AH:
                                                        break;
                                                    case CellExcelEpplus.AI:
                                                        break;
                                                    case CellExcelEpplus.AJ:
                                                        break;
                                                    case CellExcelEpplus.AK:
                                                        break;
                                                    case CellExcelEpplus.AL:
                                                        // AL never uses a parsed float. Both of its paths
                                                        // write a string, either the ChuanHoaChuoiDangSo
                                                        // result with commas turned into dots, or CT05 with
                                                        // dots turned into commas.
                                                        if (HSHuong.CT05 != null && !String.IsNullOrEmpty(HSHuong.CT05))
                                                        {
                                                            // Values longer than 3 characters with no dot are
                                                            // passed through ChuanHoaChuoiDangSo for vi-VN, and
                                                            // the commas it returns are turned into dots. Any
                                                            // other value only has its dots turned into commas.
                                                            // For example, "12.5" becomes "12,5", and a short
                                                            // value such as "100" is written unchanged. The
                                                            // result is written as text, not as a number.
                                                            if (HSHuong.CT05.Length > 3 &&
                                                                !HSHuong.CT05.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT05.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT05.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AM:
                                                        // When CT09 is 3 characters or shorter, or contains
                                                        // a dot, the number parsed earlier into t2 is
                                                        // written, rounded to 4 places. A dot in CT09 is read
                                                        // as the decimal separator:
                                                        // "1.5" is written as the number 1.5.
                                                        if (HSHuong.CT09 != null && !String.IsNullOrEmpty(HSHuong.CT09))
                                                        {
                                                            // Worked through: CT09 "1234567.89" contains a dot,
                                                            // so t2 is used. As a float it holds 1234567.875, so
                                                            // the cell shows 1234567.875. For small values the
                                                            // rounding matters: "0.1" becomes a float that
                                                            // widens to about 0.100000001490116 as a double, and
                                                            // rounding to 4 places brings it back to 0.1.
                                                            if (HSHuong.CT09.Length > 3 &&
                                                                !HSHuong.CT09.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT09.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t2, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AN:
                                                        // The same rule applies with CT40 and t3. The
                                                        // fallback writes a number, while the long-value
                                                        // branch writes text.
                                                        if (HSHuong.CT40 != null && !String.IsNullOrEmpty(HSHuong.CT40))
                                                        {
                                                            // CT40 "2.5" contains a dot and is written as the
                                                            // number 2.5 from t3. "2500" has four characters and
                                                            // no dot, so it goes through ChuanHoaChuoiDangSo and
                                                            // is written as text.
                                                            if (HSHuong.CT40.Length > 3 &&
                                                                !HSHuong.CT40.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT40.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t3, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AO:
                                                        // The same rule applies with CT06 and t1. All three
                                                        // parsed values come from the same fields that are
                                                        // checked here.
                                                        if (HSHuong.CT06 != null && !String.IsNullOrEmpty(HSHuong.CT06))
                                                        {
                                                            // CT06 "3" is short, so it is written as the number
                                                            // 3 from t1. A four-character value without a dot
                                                            // takes the text path instead.
                                                            if (HSHuong.CT06.Length > 3 &&
                                                                !HSHuong.CT06.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT06.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t1, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AP:
                                                        // CT07 and CT08 only have their dots changed to
                                                        // commas and are written as text.
                                                        if (HSHuong.CT07 != null && !String.IsNullOrEmpty(HSHuong.CT07))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT07.Replace(".", ",");
                                                        break;
                                                    // CT08 is handled like CT07. A value such as "3.25"
                                                    // is written as the text "3,25".
                                                    case CellExcelEpplus.AQ:
                                                        if (HSHuong.CT08 != null && !String.IsNullOrEmpty(HSHuong.CT08))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT08.Replace(".", ",");
                                                        break;
                                                    // AR, AS and AT have empty cases in every PA branch,
                                                    // so they only ever carry their header label.
                                                    case CellExcelEpplus.AR:
                                                        break;
                                                    case CellExcelEpplus.AS:
                                                        break;
                                                    case CellExcelEpplus.AT:
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else if (HSHuong.PA.Equals("02"))
                                            {
                                                switch (itfl.cellEpplus)
                                                {
                                                    case CellExcelEpplus.AE:
                                                        // For PA "02", AE through AH and AL through AQ
                                                        // follow the same rules as the last branch below.
                                                        // Changing one of these branches without the other
                                                        // will make the two groups differ.
                                                        if (HSHuong.CT26 != null && !String.IsNullOrEmpty(HSHuong.CT26))
                                                        {
                                                            // CT26 "1.25" is written as the text "1,25", not as
                                                            // a number. AE to AH never use a parsed float,
                                                            // unlike AM to AO.
                                                            if (HSHuong.CT26.Length > 3 &&
                                                                !HSHuong.CT26.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT26.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT26.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AF:
                                                        if (HSHuong.CT28 != null && !String.IsNullOrEmpty(HSHuong.CT28))
                                                        {
                                                            // CT28 in AF follows the same two paths as CT26 in
                                                            // AE. A value longer than three characters with no
                                                            // dot is normalised by ChuanHoaChuoiDangSo; any
                                                            // other value only has its dots changed to commas.
                                                            if (HSHuong.CT28.Length > 3 &&
                                                                !HSHuong.CT28.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT28.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT28.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AG:
                                                        // AG and AH never go through ChuanHoaChuoiDangSo.
                                                        // Only their dots are changed to commas.
                                                        if (HSHuong.CT29 != null && !String.IsNullOrEmpty(HSHuong.CT29))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT29.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AH:
                                                        if (HSHuong.CT30 != null && !String.IsNullOrEmpty(HSHuong.CT30))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT30.Replace(".", ",");
                                                        break;
                                                    // AI, AJ and AK stay empty for PA "02" as well,
                                                    // exactly as in the other branches.
                                                    case CellExcelEpplus.AI:
                                                        break;
                                                    case CellExcelEpplus.AJ:
                                                        break;
                                                    case CellExcelEpplus.AK:
                                                        break;
                                                    // From AL to AQ this branch repeats the rules of the
                                                    // PA "05" to "08" branch. The same CT05, CT09, CT40,
                                                    // CT06, CT07 and CT08 go to the same columns.
                                                    case CellExcelEpplus.AL:
                                                        if (HSHuong.CT05 != null && !String.IsNullOrEmpty(HSHuong.CT05))
                                                        {
                                                            if (HSHuong.CT05.Length > 3 &&
                                                                !HSHuong.CT05.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT05.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                   HSHuong.CT05.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AM:
                                                        if (HSHuong.CT09 != null && !String.IsNullOrEmpty(HSHuong.CT09))
                                                        {
                                                            // As in the other branches, this test decides
                                                            // between a text result from ChuanHoaChuoiDangSo and
                                                            // the rounded number t2. So for the same record, AM
                                                            // can be text while AL holds a comma string.
                                                            if (HSHuong.CT09.Length > 3 &&
                                                                !HSHuong.CT09.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT09.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t2, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AN:
                                                        if (HSHuong.CT40 != null && !String.IsNullOrEmpty(HSHuong.CT40))
                                                        {
                                                            if (HSHuong.CT40.Length > 3 &&
                                                                !HSHuong.CT40.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT40.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t3, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AO:
                                                        if (HSHuong.CT06 != null && !String.IsNullOrEmpty(HSHuong.CT06))
                                                        {
                                                            if (HSHuong.CT06.Length > 3 &&
                                                                !HSHuong.CT06.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT06.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t1, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AP:
                                                        if (HSHuong.CT07 != null && !String.IsNullOrEmpty(HSHuong.CT07))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT07.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AQ:
                                                        if (HSHuong.CT08 != null && !String.IsNullOrEmpty(HSHuong.CT08))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT08.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AR:
                                                        break;
                                                    case CellExcelEpplus.AS:
                                                        break;
                                                    case CellExcelEpplus.AT:
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else if (HSHuong.PA.Equals("10") || HSHuong.PA.Equals("13") ||
                                                     HSHuong.PA.Equals("14") || HSHuong.PA.Equals("15") ||
                                                     HSHuong.PA.Equals("11"))
                                            {
                                                // For these PA values, AL through AQ are left empty
                                                // even when CT05 through CT09 and CT40 hold data.
                                                switch (itfl.cellEpplus)
                                                {
                                                    // For these five PA codes only AE to AH are written.
                                                    // Every later case in this switch is empty.
                                                    case CellExcelEpplus.AE:
                                                        if (HSHuong.CT26 != null && !String.IsNullOrEmpty(HSHuong.CT26))
                                                        {
                                                            // CT26 goes through the same length and dot test as
                                                            // in the other branches. A four-character value
                                                            // without a dot is normalised, and a shorter or
                                                            // dotted value has its dots changed to commas.
                                                            if (HSHuong.CT26.Length > 3 &&
                                                                !HSHuong.CT26.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT26.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT26.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AF:
                                                        if (HSHuong.CT28 != null && !String.IsNullOrEmpty(HSHuong.CT28))
                                                        {
                                                            if (HSHuong.CT28.Length > 3 &&
                                                                !HSHuong.CT28.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT28.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT28.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AG:
                                                        if (HSHuong.CT29 != null && !String.IsNullOrEmpty(HSHuong.CT29))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT29.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AH:
                                                        if (HSHuong.CT30 != null && !String.IsNullOrEmpty(HSHuong.CT30))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT30.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AI:
                                                        break;
                                                    case CellExcelEpplus.AJ:
                                                        break;
                                                    case CellExcelEpplus.AK:
                                                        break;
                                                    case CellExcelEpplus.AL:
                                                        break;
                                                    case CellExcelEpplus.AM:
                                                        break;
                                                    case CellExcelEpplus.AN:
                                                        break;
                                                    case CellExcelEpplus.AO:
                                                        break;
                                                    case CellExcelEpplus.AP:
                                                        break;
                                                    case CellExcelEpplus.AQ:
                                                        break;
                                                    case CellExcelEpplus.AR:
                                                        break;
                                                    case CellExcelEpplus.AS:
                                                        break;
                                                    case CellExcelEpplus.AT:
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Every PA not matched above falls here and gets the
                                                // same columns as PA "02".
                                                switch (itfl.cellEpplus)
                                                {
                                                    // PA codes not named in any test, for example "01",
                                                    // "09" or "12", run this switch. Their rows
                                                    // therefore look like PA "02" rows.
                                                    case CellExcelEpplus.AE:
                                                        if (HSHuong.CT26 != null && !String.IsNullOrEmpty(HSHuong.CT26))
                                                        {
                                                            if (HSHuong.CT26.Length > 3 &&
                                                                !HSHuong.CT26.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT26.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT26.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AF:
                                                        if (HSHuong.CT28 != null && !String.IsNullOrEmpty(HSHuong.CT28))
                                                        {
                                                            if (HSHuong.CT28.Length > 3 &&
                                                                !HSHuong.CT28.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT28.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    HSHuong.CT28.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AG:
                                                        if (HSHuong.CT29 != null && !String.IsNullOrEmpty(HSHuong.CT29))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT29.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AH:
                                                        if (HSHuong.CT30 != null && !String.IsNullOrEmpty(HSHuong.CT30))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT30.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AI:
                                                        break;
                                                    case CellExcelEpplus.AJ:
                                                        break;
                                                    case CellExcelEpplus.AK:
                                                        break;
                                                    case CellExcelEpplus.AL:
                                                        if (HSHuong.CT05 != null && !String.IsNullOrEmpty(HSHuong.CT05))
                                                        {
                                                            // With PA "09", CT05 "1.5" is written to AL as the
                                                            // text "1,5", the same result PA "02" or "06" would
                                                            // give.
                                                            if (HSHuong.CT05.Length > 3 &&
                                                                !HSHuong.CT05.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT05.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                   HSHuong.CT05.Replace(".", ",");
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AM:
                                                        if (HSHuong.CT09 != null && !String.IsNullOrEmpty(HSHuong.CT09))
                                                        {
                                                            // The same CT09 rule holds here. A dotted or short
                                                            // value writes the rounded t2, and a longer undotted
                                                            // value writes ChuanHoaChuoiDangSo text.
                                                            if (HSHuong.CT09.Length > 3 &&
                                                                !HSHuong.CT09.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT09.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t2, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AN:
                                                        if (HSHuong.CT40 != null && !String.IsNullOrEmpty(HSHuong.CT40))
                                                        {
                                                            if (HSHuong.CT40.Length > 3 &&
                                                                !HSHuong.CT40.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT40.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t3, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AO:
                                                        if (HSHuong.CT06 != null && !String.IsNullOrEmpty(HSHuong.CT06))
                                                        {
                                                            if (HSHuong.CT06.Length > 3 &&
                                                                !HSHuong.CT06.Contains("."))
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    ConvertProcess
                                                                        .ChuanHoaChuoiDangSo(HSHuong.CT06.ToString(),
                                                                            "vi-VN")
                                                                        .Replace(",", ".");
                                                            else
                                                                worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                    Math.Round(t1, 4);
                                                        }

                                                        break;
                                                    case CellExcelEpplus.AP:
                                                        if (HSHuong.CT07 != null && !String.IsNullOrEmpty(HSHuong.CT07))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT07.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AQ:
                                                        if (HSHuong.CT08 != null && !String.IsNullOrEmpty(HSHuong.CT08))
                                                            worksheet.Cells[rowI, (int)itfl.cellEpplus].Value =
                                                                HSHuong.CT08.Replace(".", ",");
                                                        break;
                                                    case CellExcelEpplus.AR:
                                                        break;
                                                    case CellExcelEpplus.AS:
                                                        break;
                                                    case CellExcelEpplus.AT:
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }


                                    }


                                }
                                // These counters move once per record, even when all the record's
                                // cells stayed empty, so blank rows keep their numbering.
                                stt = stt + 1;
                                rowI = rowI + 1;
                            }

                        }

                        // format style stt du lieu 
                        var worksheetExcelPackageOptionOfficeRange = worksheet.Cells[1, ConvertProcess.CastInt(CellExcelEpplus.A), inputList.Count + 1, ConvertProcess.CastInt(CellExcelEpplus.BJ)];
                        // The outer frame plus a bottom and left border on every cell gives a full
                        // grid. Each cell's right edge is the next cell's left edge, and the last
                        // column gets its right edge from the frame.
                        worksheetExcelPackageOptionOfficeRange.Style.Border.BorderAround(ExcelBorderStyle
                            .Thin);
                        // The range styled here spans row 1 to row inputList.Count + 1 across A to
                        // BJ. With 3 records that is A1:BJ4, which covers the header and rows 2 to
                        // 4.
                        worksheetExcelPackageOptionOfficeRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        worksheetExcelPackageOptionOfficeRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        // Wrapping and centring apply to the header row too, so long header labels
                        // wrap inside their set widths.
                        worksheetExcelPackageOptionOfficeRange.Style.WrapText = true;
                        // Horizontal centring also applies to the long text columns such as BJ.
                        // Wrapped notes are therefore centred line by line.
                        worksheetExcelPackageOptionOfficeRange.Style.HorizontalAlignment =
                            ExcelHorizontalAlignment.Center;
                        worksheetExcelPackageOptionOfficeRange.Style.VerticalAlignment =
                            ExcelVerticalAlignment.Center;

                        // The text format "@" covers data rows only, not the header. It is set
                        // after the values are written and does not turn the numbers written from
                        // t1, t2 and t3 back into text.
                        var worksheetExcelPackageOptionOfficerangeFormat =
                            worksheet.Cells[2, ConvertProcess.CastInt(CellExcelEpplus.A), inputList.Count + 1,
                                ConvertProcess.CastInt(CellExcelEpplus.BJ)];
                        // With 3 records this text format covers A2:BJ4. Anything typed into these
                        // cells later in Excel is kept as text rather than converted to a number
                        // or date.
                        worksheetExcelPackageOptionOfficerangeFormat.Style.Numberformat.Format = "@";

                        // The package is saved to disk before NPOI reopens the same file. NPOI
                        // must read the finished content, not the untouched template.
                        File.WriteAllBytes(newFi.FullName, xlPackage.GetAsByteArray());
                        // The package is disposed here so its hold on the file ends before the
                        // file is opened again. The enclosing using disposes it once more on exit.
                        xlPackage.Dispose();
                        // This reopens the file that was just filled with the package bytes. The
                        // read stream stays open until the outer using ends, after the rewrite
                        // below.
                        using (var stream = new FileStream(fileOutputSaveAB, FileMode.Open, FileAccess.Read))
                        {
                            // The whole workbook is loaded from the read stream before the same
                            // path is opened again with FileMode.Create, which empties the file.
                            var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);

                            // Xóa sheet thứ 1 trong tập tin Excel
                            using (var outputStream =
                                   new FileStream(fileOutputSaveAB, FileMode.Create, FileAccess.Write))
                            {
                                // NPOI counts sheets from 0, so this removes the workbook's first
                                // sheet, the one renamed on line 61. All remaining sheets are
                                // written back over the same path.
                                workbook.RemoveSheetAt(0); // Xóa sheet ở vị trí index 0 (sheet thứ 1)
                                // Write serialises every sheet still in the workbook into the
                                // stream. That stream was opened with FileMode.Create, which
                                // emptied the file when it was opened, so the file ends up holding
                                // what NPOI loaded minus the removed sheet.
                                workbook.Write(outputStream);
                            }
                        }

                    }
                    // The returned path is the file on disk after NPOI has rewritten it.
                    return fileOutputSaveAB;
                }

                // This return is reached only when SaveFileEmbedded left no file at the output
                // path. The dated folder created above stays on disk.
                return null;
            }
            catch (Exception ex)
            {
                // Every failure, including parse errors and file access errors, is shown to the
                // user and becomes a null return. Callers must treat null as "no file produced",
                // although a partly written file may remain at the path.
                FormatProcess.ShowException(ex);
                // The catch does not delete the output file or the dated folder. Whatever the
                // failed step left at fileOutputSaveAB stays there.
                return null;
            }
        }
    }
}
