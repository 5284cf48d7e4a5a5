/*
 * Copies an embedded xlsx template into a dated export folder, fills one working copy of its first
 * sheet with NPOI, and returns the saved path or null. When the template is C70BHD_959, the
 * header, the caller-supplied totals, the payment counts, the place-and-date line, the signer and
 * an optional barcode picture are written first. Then five entry lists are each sorted into
 * fourteen row kinds through C70BHD_Stt. Three of the lists also get group subtotals and a section
 * total, and each category's entries go to a per-section writer together with a fixed template
 * start row and a column map. Sections are handled from the bottom of the sheet (PC) to the top
 * (PA1), and categories inside a section from the highest row to the lowest. The sheet copy
 * `sheetM`, the workbook and the open output stream are shared by every step until the final
 * write.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using sdenum;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        #region Support C70B-HD-TS-959
        /// <summary>
        /// The writer's row kind ("17"-"30") of a row kind the C70B-HD screens save (their C70Enum entry kinds 111, 121,
        /// 131 / 211 … 281 / 311, 321, 331, in the same order); any other kind gets one no part lists.
        /// </summary>
        private static string C70BHD_Stt(int kind)
        {
            // Array.IndexOf gives the kind's position in the fourteen-entry table, and adding 17
            // turns positions 0 to 13 into "17" to "30". For example, 111 sits at position 0 and
            // gives "17", 241 at position 6 gives "23", and 331 at position 13 gives "30". A kind
            // not in the table gives -1, so the result is "16". No switch below has a "16" case.
            // The table array is built again on every call.
            return (Array.IndexOf(new[] { 111, 121, 131, 211, 221, 231, 241, 251, 261, 271, 281, 311, 321, 331 }, kind) + 17).ToString();
        }

        /// <summary>
        /// Fills the C70B-HD/TS-959 template and returns the saved path. It returns null when all
        /// five section lists are null, when the template copy is not found on disk, or when any
        /// exception is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_C70B_HD_TS_959<T>(string fileOutput, TemplateExcel enumTemplate, List<hs_C70B_HD_PA_Muc1_959_dt> listPA1, List<hs_C70B_HD_PA_Muc2_959_dt> listPA2, List<hs_C70B_HD_PB_Muc1_959_dt> listPB1, List<hs_C70B_HD_PB_Muc2_959_dt> listPB2, List<hs_C70B_HD_PC_959_dt> listPC, List<hs_C70B_HD_PE_959_dt> listPE, hs_C70B_HD_PA_959_ms listC70B_PA_ms, hs_C70B_HD_PB_959_ms listC70B_PB_ms, hs_C70B_HD_PC_959_ms listC70B_PC_ms, List<DictonaryWriteExcel> lstPA1, List<DictonaryWriteExcel> lstPA2, List<DictonaryWriteExcel> lstPB1, List<DictonaryWriteExcel> lstPB2, List<DictonaryWriteExcel> lstPC, double TinhTongPA1, double TinhTongPB1, double TinhTongPC, double TotalResult, string SoNguoiNhantrucTiep, string SoTienNhanTrucTiep, string SoNguoiThongQuaTK, string SoTienThongQuaTK, string SoNguoiThongQuaNguoiSD, string SoTienThongQuaNguoiSD, string DocSoThanhChu, CommonDVi _CommonDvi, string pathBarcode)
        {
            // Everything from the culture change to the final write sits inside this try. Any
            // exception, including one thrown inside the per-section writers, therefore ends in
            // the single catch at the bottom.
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
                // The enum value's description is the template name passed to SaveFileEmbedded.
                // Each TemplateExcel value used here needs a description that names an existing
                // template.
                string templateName = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);
                // The day, month and year are joined with underscores, so the folder name holds no
                // path separators.
                string dateFolder = DateTime.Now.ToString("dd_MM_yyyy");
                // Output is grouped by the current day, so a second export with the same
                // fileOutput on the same day replaces the earlier file.
                string exportFolder = Application.StartupPath + "\\excel_template\\exp\\" + dateFolder + "\\";
                // fileOutput is used as a bare name, and ".xlsx" is always appended here.
                string filePath = exportFolder + fileOutput + ".xlsx";

                // Directory.CreateDirectory also creates any missing excel_template and exp
                // parents. The first export on a new machine or a new day therefore builds the
                // whole chain.
                var directoryName = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                // The embedded template is written to the target path first. The workbook is then
                // read from that file and written back over it.
                FormatProcess.SaveFileEmbedded(templateName, filePath);
                // This existence check is the only test of what SaveFileEmbedded produced. When no
                // file is there, the else branch returns null without reading or writing anything.
                if (File.Exists(filePath))
                {

                    // The workbook is built from this read stream, and its using block also
                    // encloses the write to the output stream below.
                    using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        // From here on, every read and change works on the workbook object. The
                        // file on disk only changes when the workbook is written at the end.
                        XSSFWorkbook workbook = new XSSFWorkbook(fs);
                        if (!Directory.Exists(exportFolder))
                            Directory.CreateDirectory(exportFolder);

                        // FileMode.Create truncates the template copy that was just opened for
                        // reading. The workbook object must already be built from fs at this
                        // point.
                        using (var outStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                        {

                            // The check sits after the output stream is open. A null return here
                            // leaves the file at filePath truncated.
                            if (listPA1 == null && listPA2 == null && listPB1 == null && listPB2 == null && listPC == null)
                            {
                                // Returning here leaves through both using blocks, so outStream
                                // and fs are disposed and no workbook is written.
                                return null;
                            }

                            // Works on a copy of the first template sheet, and the original is
                            // removed before writing. If the copy is dropped, the row-based writes
                            // go to the template sheet and the removal at the end deletes the
                            // result.
                            ISheet sheetM = workbook.GetSheetAt(0).CopySheet("sheetM", true);

                            XSSFFont CELL_BODER = (XSSFFont)workbook.CreateFont();
                            CELL_BODER.FontName = "Tahoma";




                            // Only the header, totals, signer and barcode depend on this template
                            // value. The section fills below run for any template passed in.
                            if (enumTemplate == TemplateExcel.C70BHD_959)
                            {

                                // These header rows and cells are read without null checks, so the
                                // template must already contain them or a NullReferenceException
                                // ends in the catch and a null return.
                                sheetM.GetRow(1).GetCell(1).SetCellValue(string.Format("Đơn vị: {0}", _CommonDvi.TenDonVi));
                                // The form code is a fixed label. It does not depend on
                                // enumTemplate beyond the branch test above.
                                sheetM.GetRow(2).GetCell(1).SetCellValue("Mẫu số: C70B-HD/TS-959");
                                // The period line reads Dot, Thang and Nam from the PA header
                                // object. A null listC70B_PA_ms throws here, and the catch returns
                                // null.
                                sheetM.GetRow(5).GetCell(2).SetCellValue(string.Format("(Ngày {0} tháng {1} năm {2})", listC70B_PA_ms.Dot, listC70B_PA_ms.Thang, listC70B_PA_ms.Nam));
                                // CellStyle is the cell's shared style object, so setting WrapText
                                // here applies to every cell that uses the same style.
                                sheetM.GetRow(6).GetCell(2).CellStyle.WrapText = true;
                                sheetM.GetRow(6).GetCell(3).CellStyle.WrapText = true;
                                sheetM.GetRow(6).GetCell(4).CellStyle.WrapText = true;
                                sheetM.GetRow(6).GetCell(5).CellStyle.WrapText = true;
                                // Row 6 holds the unit name in column 2 and the unit code in
                                // column 9. Each value is prefixed with its Vietnamese label and
                                // taken from _CommonDvi.
                                sheetM.GetRow(6).GetCell(2).SetCellValue(string.Format("Đơn vị quyết toán: {0}", _CommonDvi.TenDonVi));
                                sheetM.GetRow(6).GetCell(9).SetCellValue(string.Format("Mã đơn vị: {0}", _CommonDvi.MaDonVi));
                                // The account number and the text after "Tại:" both come from the
                                // same PA header object as the period in row 5.
                                sheetM.GetRow(7).GetCell(2).SetCellValue(string.Format("Tài khoản số: {0}", listC70B_PA_ms.SoHieuTK));
                                sheetM.GetRow(7).GetCell(9).SetCellValue(string.Format("Tại: {0}", listC70B_PA_ms.MoTai));
                                // Zero or negative totals are written as an empty cell rather than
                                // "0". The single-argument string.Format treats the built string
                                // as a format string; it holds only digits and separators, so no
                                // braces reach it.
                                sheetM.GetRow(215).GetCell(3).SetCellValue(string.Format(TinhTongPA1 > 0 ? string.Format("{0:#,0.#################}", TinhTongPA1) : ""));
                                // Rows 215 to 218 take the caller's TinhTongPA1, TinhTongPB1,
                                // TinhTongPC and TotalResult. They do not use sumPA1, sumPB1 or
                                // sumPC computed further down, so these cells show what the caller
                                // passed even when the section totals differ. For example, 1500
                                // prints with a group mark and no decimal part, and 1500.25 keeps
                                // its .25, because the trailing "#" digits are optional.
                                sheetM.GetRow(216).GetCell(3).SetCellValue(string.Format(TinhTongPB1 > 0 ? string.Format("{0:#,0.#################}", TinhTongPB1) : ""));
                                sheetM.GetRow(217).GetCell(3).SetCellValue(string.Format(TinhTongPC > 0 ? string.Format("{0:#,0.#################}", TinhTongPC) : ""));
                                sheetM.GetRow(218).GetCell(3).SetCellValue(string.Format(TotalResult > 0 ? string.Format("{0:#,0.#################}", TotalResult) : ""));
                                // The amount in words is only written when there is a positive
                                // total, matching the blank totals above.
                                if (TotalResult > 0)
                                {
                                    // DocSoThanhChu is written as given. Nothing here compares the
                                    // words with TotalResult.
                                    sheetM.GetRow(219).GetCell(1).SetCellValue(string.Format("Tổng số viết bằng chữ: {0}", DocSoThanhChu));
                                }


                                // Each count or amount string is passed through string.Format as a
                                // format string, so a value containing "{" or "}" throws. The
                                // exception ends in the catch and the method returns null.
                                sheetM.GetRow(223).GetCell(3).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(string.Format(SoNguoiNhantrucTiep), "n0"));
                                sheetM.GetRow(224).GetCell(3).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(string.Format(SoTienNhanTrucTiep), "n0"));
                                sheetM.GetRow(226).GetCell(3).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(string.Format(SoNguoiThongQuaTK), "n0"));
                                sheetM.GetRow(227).GetCell(3).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(string.Format(SoTienThongQuaTK), "n0"));
                                sheetM.GetRow(229).GetCell(3).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(string.Format(SoNguoiThongQuaNguoiSD), "n0"));
                                sheetM.GetRow(230).GetCell(3).SetCellValue(ConvertProcess.ChuanHoaChuoiDangSo(string.Format(SoTienThongQuaNguoiSD), "n0"));


                                // ThanhPho is dereferenced directly, so a null city name throws
                                // and the method returns null.
                                string temp0 = _CommonDvi.ThanhPho;
                                // Contains matches the word anywhere, but the cut is always taken
                                // from the start of the string. This assumes the administrative
                                // word opens the name. What remains can start with a space.
                                if (temp0.Contains("Tỉnh"))
                                {
                                    // For a name "Tỉnh X", this drops the first four characters
                                    // and leaves " X". "Tỉnh" is tested first, so a name that
                                    // contains both words takes the four-character cut.
                                    temp0 = temp0.Substring(4, temp0.Length - 4);
                                }
                                else if (temp0.Contains("Thành phố"))
                                {
                                    // For "Thành phố X", the first nine characters are dropped:
                                    // the whole two-word prefix with its inner space. That leaves
                                    // " X". A name containing neither word is written unchanged.
                                    temp0 = temp0.Substring(9, temp0.Length - 9);
                                }

                                // Row 232 and its cell are created when absent, so the
                                // place-and-date line is written even if the template leaves them
                                // empty.
                                if (sheetM.GetRow(232) == null) sheetM.CreateRow(232);
                                if (sheetM.GetRow(232).GetCell(8) == null) sheetM.GetRow(232).CreateCell(8);
                                // The signing date is the export date, not the settlement period
                                // shown in row 5.
                                sheetM.GetRow(232).GetCell(8).SetCellValue(string.Format("{0}, ngày: {1}/tháng: {2}/năm: {3}", temp0, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                                // NguoiKy also goes through string.Format as a format string, so
                                // braces in the signer's name throw.
                                sheetM.GetRow(239).GetCell(8).SetCellValue(string.Format(_CommonDvi.NguoiKy));


                                //LƯU BAR-CODE

                                int RowIndex = 10;

                                // The barcode spans column 10 to column 12 and row 11 to row 13.
                                // The 150 is an x offset inside the first cell, in the anchor's
                                // own units.
                                int R1 = 11;
                                // In the anchor below, RowIndex and R2 are used as the start and
                                // end columns, and only R1 and R3 are rows.
                                int R2 = 12;
                                int R3 = 13;


                                // The barcode is optional, and a missing or empty path simply
                                // skips it.
                                if (File.Exists(pathBarcode))
                                {
                                    // The drawing is taken from sheetM, so the picture belongs to
                                    // the copy that is kept, not to the template sheet that is
                                    // removed later.
                                    IDrawing drawing = sheetM.CreateDrawingPatriarch();
                                    // The arguments run dx1, dy1, dx2, dy2, then start column,
                                    // start row, end column and end row. With dx2 and dy2 at zero,
                                    // the picture's far corner sits exactly at the top-left corner
                                    // of the cell in column 12, row 13. It covers columns 10 and
                                    // 11 of rows 11 and 12, starting 150 units into column 10.
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, RowIndex, R1, R2, R3);
                                    // MoveDontResize lets the picture move with its anchor cells
                                    // while its size stays fixed when rows or columns are resized.
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    var pictureIdx = 0;
                                    // The whole barcode file is read into memory and stored inside
                                    // the workbook. The saved xlsx does not depend on pathBarcode
                                    // afterwards.
                                    byte[] bytes = File.ReadAllBytes(pathBarcode);
                                    // The picture is registered as JPEG whatever the file holds.
                                    pictureIdx = workbook.AddPicture(bytes, PictureType.JPEG);
                                    IPicture pic = drawing.CreatePicture(anchor, pictureIdx);
                                }
                                //LƯU BAR-CODE

                            }




                            #region Totals



                            // The PA1 sums are declared outside the PA1 block, but they are only
                            // filled and used inside it.
                            double sumPA1 = 0d;
                            double sumPA1Group1 = 0d;
                            double sumPA1Group2 = 0d;
                            double sumPA1Group3 = 0d;

                            #endregion


                            #region Sections


                            #region PC



                            // sumPC is the section total. Group1 covers STT 17–19, group2 covers
                            // 20–27, and group3 covers 28–30. For example, STT 17 = 100, 21 = 50
                            // and 29 = 30 give 100 / 50 / 30 and a total of 180.
                            double sumPC = 0d;
                            // Each group sum starts at zero for every call. A PC list without
                            // amounts leaves all four sums at zero, so nothing is written into the
                            // total cells.
                            double sumPCGroup1 = 0d;
                            double sumPCGroup2 = 0d;
                            double sumPCGroup3 = 0d;



                            // A null or empty listPC skips the whole PC block, including creation
                            // of the total cells. Rows 185, 203, 211 and 212 then keep their
                            // template content.
                            if (listPC != null && listPC.Any())
                            {
                                // There is one list per row kind. Each list keeps its category's
                                // entries in input order until they are handed to the writer.
                                var pcStt17 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt18 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt19 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt20 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt21 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt22 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt23 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt24 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt25 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt26 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt27 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt28 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt29 = new List<hs_C70B_HD_PC_959_dt>();
                                var pcStt30 = new List<hs_C70B_HD_PC_959_dt>();

                                // Each entry is classified once through C70BHD_Stt. The switch
                                // both collects the entry for its category and adds its amount to
                                // that category's group.
                                foreach (hs_C70B_HD_PC_959_dt item in listPC)
                                {
                                    // The saved kind is matched by its writer's row kind "17" to
                                    // "30". Other entries are not listed but still count toward
                                    // sumPC below.
                                    switch (C70BHD_Stt(item.STT))
                                    {
                                        // Saved kind 111 lands here. It is the first kind counted
                                        // into group1.
                                        case "17":
                                            pcStt17.Add(item);
                                            // Empty or null amounts are skipped. Non-numeric text
                                            // throws and ends in the catch with a null return.
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 121 lands here, at index 1 in the C70BHD_Stt
                                        // table.
                                        case "18":
                                            pcStt18.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 131 lands here. It is the last kind counted
                                        // into group1.
                                        case "19":
                                            pcStt19.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 211 opens group2, which runs through kind 281
                                        // ("27").
                                        case "20":
                                            pcStt20.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 221.
                                        case "21":
                                            pcStt21.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 231.
                                        case "22":
                                            pcStt22.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 241.
                                        case "23":
                                            pcStt23.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 251.
                                        case "24":
                                            pcStt24.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 261.
                                        case "25":
                                            pcStt25.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 271.
                                        case "26":
                                            pcStt26.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 281 is the last kind counted into group2.
                                        case "27":
                                            pcStt27.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 311 opens group3.
                                        case "28":
                                            pcStt28.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            { sumPCGroup3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 321.
                                        case "29":
                                            pcStt29.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            {
                                                // Negative amounts are added as they are. They lower
                                                // the group sum and can bring it to zero or below,
                                                // and such a sum prints as an empty cell.
                                                sumPCGroup3 += Convert.ToDouble(item.SoTien);
                                            }
                                            break;
                                        // Saved kind 331 is the last table entry and the last kind
                                        // counted into group3.
                                        case "30":
                                            pcStt30.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien))
                                            {
                                                sumPCGroup3 += Convert.ToDouble(item.SoTien);
                                            }
                                            break;
                                    }

                                    // This is added for every entry, including STT outside 17–30.
                                    // sumPC can therefore exceed the sum of the three groups.
                                    if (!string.IsNullOrEmpty(item.SoTien))
                                    {
                                        // The same amount text is parsed a second time here.
                                        // Example: an entry of kind 111 with 100 and an entry of a
                                        // kind outside the table with 40 give group1 = 100, group2
                                        // = group3 = 0 and sumPC = 140. Row 212 then shows 140
                                        // while the subtotals add up to 100.
                                        sumPC += Convert.ToDouble(item.SoTien);
                                    }
                                }



                                // The total and subtotal cells are created when absent, so the
                                // writes below never hit a null row or cell.
                                if (sheetM.GetRow(212) == null) sheetM.CreateRow(212);
                                // Column 5 is the amount column for the PC and PB1 totals and
                                // subtotals.
                                if (sheetM.GetRow(212).GetCell(5) == null) sheetM.GetRow(212).CreateCell(5);
                                // Subtotals are only written when the section total is positive.
                                // Inside that branch, a group whose own sum is zero gets an empty
                                // cell.
                                if (sumPC > 0)
                                {
                                    // Row 212 holds the PC total. Rows 185, 203 and 211 hold the
                                    // group subtotals, each placed just after the last category
                                    // row of its group.
                                    sheetM.GetRow(212).GetCell(5).SetCellValue(sumPC > 0 ? string.Format("{0:#,0.#################}", sumPC) : "");
                                }



                                // Each subtotal cell is created before the sumPC test, so the cell
                                // exists even when nothing is written into it.
                                if (sheetM.GetRow(185) == null) sheetM.CreateRow(185);
                                if (sheetM.GetRow(185).GetCell(5) == null) sheetM.GetRow(185).CreateCell(5);
                                // When sumPC is zero or below, the template value in this cell is
                                // left as it is. A positive sumPC overwrites it, possibly with an
                                // empty string.
                                if (sumPC > 0)
                                {
                                    // Example: only kind-221 entries totalling 50 give sumPC = 50.
                                    // Row 185 gets an empty string, row 203 gets the 50, and row
                                    // 211 gets an empty string.
                                    sheetM.GetRow(185).GetCell(5).SetCellValue(sumPCGroup1 > 0 ? string.Format("{0:#,0.#################}", sumPCGroup1) : "");
                                }



                                if (sheetM.GetRow(203) == null) sheetM.CreateRow(203);
                                if (sheetM.GetRow(203).GetCell(5) == null) sheetM.GetRow(203).CreateCell(5);
                                if (sumPC > 0)
                                {
                                    // Group2 covers the eight kinds 211 to 281, so this subtotal
                                    // gathers the most categories of the three.
                                    sheetM.GetRow(203).GetCell(5).SetCellValue(sumPCGroup2 > 0 ? string.Format("{0:#,0.#################}", sumPCGroup2) : "");
                                }



                                if (sheetM.GetRow(211) == null) sheetM.CreateRow(211);
                                if (sheetM.GetRow(211).GetCell(5) == null) sheetM.GetRow(211).CreateCell(5);
                                if (sumPC > 0)
                                {
                                    // Group3 sums the kinds 311, 321 and 331, whose rows 206, 208
                                    // and 210 sit directly above this subtotal row.
                                    sheetM.GetRow(211).GetCell(5).SetCellValue(sumPCGroup3 > 0 ? string.Format("{0:#,0.#################}", sumPCGroup3) : "");
                                }

                                // Categories are written from the highest template row (210 for
                                // STT 30) down to the lowest (180 for STT 17). Sections are
                                // written from the bottom of the sheet (PC) up to the top (PA1).
                                // Anything written at a given row therefore leaves every fixed row
                                // index still to be used above it unchanged. Reordering these
                                // calls or sections breaks that.
                                if (pcStt30.Count > 0)
                                {
                                    // The row numbers are the template's fixed start rows for each
                                    // category. Gaps such as 184→188 and 202→206 are where the
                                    // group subtotal rows sit.
                                    InExcel_C70BHD_PC_959(210, lstPC, pcStt30, sheetM);
                                }

                                // Each call gets the category's start row, the shared lstPC column
                                // map and that category's entries. The same lstPC object is passed
                                // to every PC call.
                                if (pcStt29.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(208, lstPC, pcStt29, sheetM);
                                }


                                // Group3's first start row is 206. The rows between 203, the
                                // group2 subtotal, and 206 are not addressed by this method.
                                if (pcStt28.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(206, lstPC, pcStt28, sheetM);
                                }

                                // STT 27 at row 202 is the last group2 start. Its subtotal cell,
                                // row 203, was filled above before any category was written.
                                if (pcStt27.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(202, lstPC, pcStt27, sheetM);
                                }

                                // Group2 categories start two rows apart, stepping down from 202
                                // to 188.
                                if (pcStt26.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(200, lstPC, pcStt26, sheetM);
                                }

                                if (pcStt25.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(198, lstPC, pcStt25, sheetM);
                                }

                                if (pcStt24.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(196, lstPC, pcStt24, sheetM);
                                }

                                if (pcStt23.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(194, lstPC, pcStt23, sheetM);
                                }

                                if (pcStt22.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(192, lstPC, pcStt22, sheetM);
                                }

                                if (pcStt21.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(190, lstPC, pcStt21, sheetM);
                                }

                                if (pcStt20.Count > 0)
                                {
                                    // Row 188 is the lowest group2 start. Rows 186 and 187 between
                                    // it and the group1 subtotal at 185 are not addressed here.
                                    InExcel_C70BHD_PC_959(188, lstPC, pcStt20, sheetM);
                                }

                                // Group1 starts at 184, 182 and 180, again two rows apart, with
                                // its subtotal in row 185.
                                if (pcStt19.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(184, lstPC, pcStt19, sheetM);
                                }

                                if (pcStt18.Count > 0)
                                {
                                    InExcel_C70BHD_PC_959(182, lstPC, pcStt18, sheetM);
                                }

                                if (pcStt17.Count > 0)
                                {
                                    // STT 17 at row 180 is the lowest PC row, so it is written
                                    // after every higher PC row.
                                    InExcel_C70BHD_PC_959(180, lstPC, pcStt17, sheetM);
                                }
                            }
                            #endregion

                            #region PB2


                            // PB2 has no totals; its entries are only listed by category.
                            if (listPB2 != null && listPB2.Any())
                            {
                                // PB2 uses its own fourteen lists of its entry type, filled the
                                // same way as PC but without any amounts being read.
                                var pb2Stt17 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt18 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt19 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt20 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt21 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt22 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt23 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt24 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt25 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt26 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt27 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt28 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt29 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                                var pb2Stt30 = new List<hs_C70B_HD_PB_Muc2_959_dt>();


                                // SoTien is never read in this loop, so PB2 entries with bad
                                // amount text do not throw here.
                                foreach (hs_C70B_HD_PB_Muc2_959_dt item in listPB2)
                                {
                                    // As in PC, entries with STT outside "17"–"30" are ignored.
                                    switch (C70BHD_Stt(item.STT))
                                    {
                                        // Saved kind 111 goes to the first PB2 category.
                                        case "17":
                                            pb2Stt17.Add(item);
                                            break;
                                        case "18":
                                            pb2Stt18.Add(item);
                                            break;
                                        case "19":
                                            pb2Stt19.Add(item);
                                            break;
                                        // Saved kind 211 opens the PB2 categories that start at
                                        // rows 149 to 163.
                                        case "20":
                                            pb2Stt20.Add(item);
                                            break;
                                        case "21":
                                            pb2Stt21.Add(item);
                                            break;
                                        case "22":
                                            pb2Stt22.Add(item);
                                            break;
                                        case "23":
                                            pb2Stt23.Add(item);
                                            break;
                                        case "24":
                                            pb2Stt24.Add(item);
                                            break;
                                        case "25":
                                            pb2Stt25.Add(item);
                                            break;
                                        case "26":
                                            pb2Stt26.Add(item);
                                            break;
                                        case "27":
                                            pb2Stt27.Add(item);
                                            break;
                                        // Saved kind 311 opens the last three PB2 categories,
                                        // starting at rows 167 to 171.
                                        case "28":
                                            pb2Stt28.Add(item);
                                            break;
                                        case "29":
                                            pb2Stt29.Add(item);
                                            break;
                                        case "30":
                                            pb2Stt30.Add(item);
                                            break;
                                    }
                                }
                                // The same bottom-up order is used, starting at row 171 for STT 30
                                // and ending at row 141 for STT 17.
                                if (pb2Stt30.Count > 0)
                                {
                                    // PB2 rows mirror PC's layout 39 rows higher: 171 against 210,
                                    // 163 against 202, 149 against 188 and 141 against 180.
                                    InExcel_C70BHD_PB2_959(171, lstPB2, pb2Stt30, sheetM);
                                }
                                if (pb2Stt29.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(169, lstPB2, pb2Stt29, sheetM);
                                }
                                if (pb2Stt28.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(167, lstPB2, pb2Stt28, sheetM);
                                }


                                // Rows 164 to 166 between the STT 27 start and the STT 28 start
                                // are left to the template. PB2 writes no subtotal into them.
                                if (pb2Stt27.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(163, lstPB2, pb2Stt27, sheetM);
                                }
                                if (pb2Stt26.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(161, lstPB2, pb2Stt26, sheetM);
                                }
                                if (pb2Stt25.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(159, lstPB2, pb2Stt25, sheetM);
                                }
                                if (pb2Stt24.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(157, lstPB2, pb2Stt24, sheetM);
                                }
                                if (pb2Stt23.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(155, lstPB2, pb2Stt23, sheetM);
                                }
                                if (pb2Stt22.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(153, lstPB2, pb2Stt22, sheetM);
                                }
                                if (pb2Stt21.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(151, lstPB2, pb2Stt21, sheetM);
                                }
                                if (pb2Stt20.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(149, lstPB2, pb2Stt20, sheetM);
                                }
                                // Row 145 for STT 19 sits four rows below row 149 for STT 20, the
                                // same gap as in PC.
                                if (pb2Stt19.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(145, lstPB2, pb2Stt19, sheetM);
                                }
                                if (pb2Stt18.Count > 0)
                                {
                                    InExcel_C70BHD_PB2_959(143, lstPB2, pb2Stt18, sheetM);
                                }
                                if (pb2Stt17.Count > 0)
                                {
                                    // Row 141 is the lowest PB2 row and is written after every
                                    // higher PB2 row, but before anything in PB1 or the PA
                                    // sections above.
                                    InExcel_C70BHD_PB2_959(141, lstPB2, pb2Stt17, sheetM);
                                }
                            }
                            #endregion

                            #region PB1


                            // The PB1 totals follow the same grouping as PC: STT 17–19, 20–27 and
                            // 28–30.
                            double sumPB1 = 0d;
                            // The PB1 sums are used only inside the PB1 block below and are not
                            // shared with the PC or PA1 sums.
                            double sumPB1Group1 = 0d;
                            double sumPB1Group2 = 0d;
                            double sumPB1Group3 = 0d;


                            // A null or empty listPB1 skips the whole block, so rows 106, 124, 132
                            // and 133 keep their template content.
                            if (listPB1 != null && listPB1.Any())
                            {
                                var pb1Stt17 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt18 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt19 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt20 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt21 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt22 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt23 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt24 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt25 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt26 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt27 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt28 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt29 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
                                var pb1Stt30 = new List<hs_C70B_HD_PB_Muc1_959_dt>();

                                // As in PC, each entry is matched once and its amount is parsed
                                // once for its group and once for sumPB1.
                                foreach (var item in listPB1)
                                {
                                    switch (C70BHD_Stt(item.STT))
                                    {
                                        case "17":
                                            pb1Stt17.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "18":
                                            pb1Stt18.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "19":
                                            pb1Stt19.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 211 opens group2 for PB1.
                                        case "20":
                                            pb1Stt20.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "21":
                                            pb1Stt21.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "22":
                                            pb1Stt22.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "23":
                                            pb1Stt23.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "24":
                                            pb1Stt24.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "25":
                                            pb1Stt25.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "26":
                                            pb1Stt26.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "27":
                                            pb1Stt27.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 311 opens group3 for PB1.
                                        case "28":
                                            pb1Stt28.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "29":
                                            pb1Stt29.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "30":
                                            pb1Stt30.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPB1Group3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                    }

                                    // This counts every entry with an amount, including STT
                                    // outside 17–30.
                                    if (!string.IsNullOrEmpty(item.SoTien))
                                    {
                                        // Example: kind 121 at 20, kind 261 at 30 and kind 321 at
                                        // 10 give groups 20, 30 and 10 and sumPB1 = 60.
                                        sumPB1 += Convert.ToDouble(item.SoTien);
                                    }
                                }

                                // Row 133 holds the PB1 total. Rows 106, 124 and 132 hold the
                                // group subtotals.
                                if (sheetM.GetRow(133) == null) sheetM.CreateRow(133);
                                // PB1 total and subtotal rows sit 79 rows above PC's: 133 against
                                // 212, 106 against 185, 124 against 203 and 132 against 211.
                                if (sheetM.GetRow(133).GetCell(5) == null) sheetM.GetRow(133).CreateCell(5);
                                // Nothing is written when the PB1 total is not positive. Inside
                                // the branch, a group at zero gets an empty cell.
                                if (sumPB1 > 0)
                                {
                                    // The cell holds formatted text, not a number, so the sheet
                                    // cannot sum it without converting it.
                                    sheetM.GetRow(133).GetCell(5).SetCellValue(sumPB1 > 0 ? string.Format("{0:#,0.#################}", sumPB1) : "");
                                }

                                if (sheetM.GetRow(106) == null) sheetM.CreateRow(106);
                                if (sheetM.GetRow(106).GetCell(5) == null) sheetM.GetRow(106).CreateCell(5);
                                if (sumPB1 > 0)
                                {
                                    // With the example above, row 106 gets 20, row 124 gets 30 and
                                    // row 132 gets 10.
                                    sheetM.GetRow(106).GetCell(5).SetCellValue(sumPB1Group1 > 0 ? string.Format("{0:#,0.#################}", sumPB1Group1) : "");
                                }

                                if (sheetM.GetRow(124) == null) sheetM.CreateRow(124);
                                if (sheetM.GetRow(124).GetCell(5) == null) sheetM.GetRow(124).CreateCell(5);
                                if (sumPB1 > 0)
                                {
                                    sheetM.GetRow(124).GetCell(5).SetCellValue(sumPB1Group2 > 0 ? string.Format("{0:#,0.#################}", sumPB1Group2) : "");
                                }

                                if (sheetM.GetRow(132) == null) sheetM.CreateRow(132);
                                if (sheetM.GetRow(132).GetCell(5) == null) sheetM.GetRow(132).CreateCell(5);
                                if (sumPB1 > 0)
                                {
                                    sheetM.GetRow(132).GetCell(5).SetCellValue(sumPB1Group3 > 0 ? string.Format("{0:#,0.#################}", sumPB1Group3) : "");
                                }

                                // The same bottom-up order is used, from row 131 (STT 30) to row
                                // 101 (STT 17).
                                if (pb1Stt30.Count > 0)
                                {
                                    // PB1 category rows sit 40 rows above PB2's: 131 against 171,
                                    // 123 against 163 and 101 against 141.
                                    InExcel_C70BHD_PB1_959(131, lstPB1, pb1Stt30, sheetM);
                                }

                                if (pb1Stt29.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(129, lstPB1, pb1Stt29, sheetM);
                                }

                                if (pb1Stt28.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(127, lstPB1, pb1Stt28, sheetM);
                                }

                                if (pb1Stt27.Count > 0)
                                {
                                    // Row 123 is the last group2 start, directly above the group2
                                    // subtotal in row 124.
                                    InExcel_C70BHD_PB1_959(123, lstPB1, pb1Stt27, sheetM);
                                }

                                if (pb1Stt26.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(121, lstPB1, pb1Stt26, sheetM);
                                }

                                if (pb1Stt25.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(119, lstPB1, pb1Stt25, sheetM);
                                }

                                if (pb1Stt24.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(117, lstPB1, pb1Stt24, sheetM);
                                }

                                if (pb1Stt23.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(115, lstPB1, pb1Stt23, sheetM);
                                }

                                if (pb1Stt22.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(113, lstPB1, pb1Stt22, sheetM);
                                }

                                if (pb1Stt21.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(111, lstPB1, pb1Stt21, sheetM);
                                }

                                if (pb1Stt20.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(109, lstPB1, pb1Stt20, sheetM);
                                }

                                if (pb1Stt19.Count > 0)
                                {
                                    // Row 105 for STT 19 sits directly above the group1 subtotal
                                    // in row 106.
                                    InExcel_C70BHD_PB1_959(105, lstPB1, pb1Stt19, sheetM);
                                }


                                if (pb1Stt18.Count > 0)
                                {
                                    InExcel_C70BHD_PB1_959(103, lstPB1, pb1Stt18, sheetM);
                                }
                                if (pb1Stt17.Count > 0)
                                {
                                    // Row 101 is the lowest PB1 row and is written last in PB1,
                                    // before the two PA sections above it.
                                    InExcel_C70BHD_PB1_959(101, lstPB1, pb1Stt17, sheetM);
                                }
                            }
                            #endregion




                            #region PA2
                            // PA2 has no totals, like PB2. Only category listing is done here.
                            if (listPA2 != null && listPA2.Any())
                            {
                                // PA2 keeps its fourteen category lists without any sums, like
                                // PB2.
                                var pa2Stt17 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt18 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt19 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt20 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt21 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt22 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt23 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt24 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt25 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt26 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt27 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt28 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt29 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                                var pa2Stt30 = new List<hs_C70B_HD_PA_Muc2_959_dt>();


                                // SoTien is not read for PA2, so only the row kind decides what
                                // happens to each entry.
                                foreach (var item in listPA2)
                                {
                                    switch (C70BHD_Stt(item.STT))
                                    {
                                        // Saved kind 111 is the first PA2 category, starting at
                                        // row 61.
                                        case "17":
                                            pa2Stt17.Add(item);
                                            break;
                                        case "18":
                                            pa2Stt18.Add(item);
                                            break;
                                        case "19":
                                            pa2Stt19.Add(item);
                                            break;
                                        // Saved kind 211 opens the PA2 categories at rows 69 to
                                        // 83.
                                        case "20":
                                            pa2Stt20.Add(item);
                                            break;
                                        case "21":
                                            pa2Stt21.Add(item);
                                            break;
                                        case "22":
                                            pa2Stt22.Add(item);
                                            break;
                                        case "23":
                                            pa2Stt23.Add(item);
                                            break;
                                        case "24":
                                            pa2Stt24.Add(item);
                                            break;
                                        case "25":
                                            pa2Stt25.Add(item);
                                            break;
                                        case "26":
                                            pa2Stt26.Add(item);
                                            break;
                                        case "27":
                                            pa2Stt27.Add(item);
                                            break;
                                        // Saved kind 311 opens the PA2 categories at rows 87 to
                                        // 91.
                                        case "28":
                                            pa2Stt28.Add(item);
                                            break;
                                        case "29":
                                            pa2Stt29.Add(item);
                                            break;
                                        case "30":
                                            pa2Stt30.Add(item);
                                            break;
                                    }
                                }


                                // The same bottom-up order is used, from row 91 (STT 30) to row 61
                                // (STT 17).
                                if (pa2Stt30.Count > 0)
                                {
                                    // PA2 rows sit 40 rows above PB1's: 91 against 131, 83 against
                                    // 123 and 61 against 101.
                                    InExcel_C70BHD_PA2_959(91, lstPA2, pa2Stt30, sheetM);
                                }
                                if (pa2Stt29.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(89, lstPA2, pa2Stt29, sheetM);
                                }
                                if (pa2Stt28.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(87, lstPA2, pa2Stt28, sheetM);
                                }
                                // Rows 84 to 86 between the STT 27 start and the STT 28 start are
                                // not addressed by this method.
                                if (pa2Stt27.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(83, lstPA2, pa2Stt27, sheetM);
                                }
                                if (pa2Stt26.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(81, lstPA2, pa2Stt26, sheetM);
                                }
                                if (pa2Stt25.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(79, lstPA2, pa2Stt25, sheetM);
                                }
                                if (pa2Stt24.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(77, lstPA2, pa2Stt24, sheetM);
                                }
                                if (pa2Stt23.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(75, lstPA2, pa2Stt23, sheetM);
                                }
                                if (pa2Stt22.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(73, lstPA2, pa2Stt22, sheetM);
                                }
                                if (pa2Stt21.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(71, lstPA2, pa2Stt21, sheetM);
                                }
                                if (pa2Stt20.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(69, lstPA2, pa2Stt20, sheetM);
                                }
                                if (pa2Stt19.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(65, lstPA2, pa2Stt19, sheetM);
                                }
                                if (pa2Stt18.Count > 0)
                                {
                                    InExcel_C70BHD_PA2_959(63, lstPA2, pa2Stt18, sheetM);
                                }
                                if (pa2Stt17.Count > 0)
                                {
                                    // Row 61 is the lowest PA2 row. Only PA1, above it, is written
                                    // after this call.
                                    InExcel_C70BHD_PA2_959(61, lstPA2, pa2Stt17, sheetM);
                                }
                            }
                            #endregion

                            #region PA1


                            // A null or empty listPA1 skips the block, and the PA1 sums declared
                            // earlier stay at zero.
                            if (listPA1 != null && listPA1.Any())
                            {
                                // PA1's lists are filled in the same way as PC's and PB1's, with
                                // its own entry type.
                                var pa1Stt17 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt18 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt19 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt20 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt21 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt22 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt23 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt24 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt25 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt26 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt27 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt28 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt29 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
                                var pa1Stt30 = new List<hs_C70B_HD_PA_Muc1_959_dt>();

                                // PA1 sums use the same group split as PC and PB1.
                                foreach (var item in listPA1)
                                {
                                    // The switch fills the three PA1 group sums declared before
                                    // the PC block. The total follows the switch.
                                    switch (C70BHD_Stt(item.STT))
                                    {
                                        // Saved kind 111 adds to sumPA1Group1.
                                        case "17":
                                            pa1Stt17.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "18":
                                            pa1Stt18.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "19":
                                            pa1Stt19.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group1 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 211 adds to sumPA1Group2.
                                        case "20":
                                            pa1Stt20.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "21":
                                            pa1Stt21.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "22":
                                            pa1Stt22.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "23":
                                            pa1Stt23.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "24":
                                            pa1Stt24.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "25":
                                            pa1Stt25.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "26":
                                            pa1Stt26.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "27":
                                            pa1Stt27.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group2 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        // Saved kind 311 adds to sumPA1Group3.
                                        case "28":
                                            pa1Stt28.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "29":
                                            pa1Stt29.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                        case "30":
                                            pa1Stt30.Add(item);
                                            if (!string.IsNullOrEmpty(item.SoTien)) { sumPA1Group3 += Convert.ToDouble(item.SoTien); }
                                            break;
                                    }
                                    // This counts every entry with an amount, including STT
                                    // outside 17–30.
                                    if (!string.IsNullOrEmpty(item.SoTien))
                                    {
                                        // As in PC, an entry whose kind is outside the table adds
                                        // to sumPA1 but to no group.
                                        sumPA1 += Convert.ToDouble(item.SoTien);
                                    }
                                }

                                // PA1 totals go in column 11, not column 5 as in PB1 and PC. Row
                                // 53 holds the total, and rows 26, 44 and 52 hold the group
                                // subtotals.
                                if (sheetM.GetRow(53) == null) sheetM.CreateRow(53);
                                // PA1 total and subtotal rows sit 80 rows above PB1's: 53 against
                                // 133, 26 against 106, 44 against 124 and 52 against 132.
                                if (sheetM.GetRow(53).GetCell(11) == null) sheetM.GetRow(53).CreateCell(11);
                                // Nothing is written when the PA1 total is not positive. Inside
                                // the branch, a group at zero gets an empty cell.
                                if (sumPA1 > 0)
                                {
                                    // A PA1 list whose amounts are all empty, or sum to zero or
                                    // less, leaves these four cells with their template content.
                                    sheetM.GetRow(53).GetCell(11).SetCellValue(sumPA1 > 0 ? string.Format("{0:#,0.#################}", sumPA1) : "");
                                }

                                if (sheetM.GetRow(26) == null) sheetM.CreateRow(26);
                                if (sheetM.GetRow(26).GetCell(11) == null) sheetM.GetRow(26).CreateCell(11);
                                if (sumPA1 > 0)
                                {
                                    // Example: kind 111 at 5 and kind 331 at 7 give row 26 the
                                    // value 5, row 44 an empty string, row 52 the value 7 and row
                                    // 53 the value 12.
                                    sheetM.GetRow(26).GetCell(11).SetCellValue(sumPA1Group1 > 0 ? string.Format("{0:#,0.#################}", sumPA1Group1) : "");
                                }

                                if (sheetM.GetRow(44) == null) sheetM.CreateRow(44);
                                if (sheetM.GetRow(44).GetCell(11) == null) sheetM.GetRow(44).CreateCell(11);
                                if (sumPA1 > 0)
                                {
                                    sheetM.GetRow(44).GetCell(11).SetCellValue(sumPA1Group2 > 0 ? string.Format("{0:#,0.#################}", sumPA1Group2) : "");
                                }

                                if (sheetM.GetRow(52) == null) sheetM.CreateRow(52);
                                if (sheetM.GetRow(52).GetCell(11) == null) sheetM.GetRow(52).CreateCell(11);
                                if (sumPA1 > 0)
                                {
                                    sheetM.GetRow(52).GetCell(11).SetCellValue(sumPA1Group3 > 0 ? string.Format("{0:#,0.#################}", sumPA1Group3) : "");
                                }
                                // PA1 is written last because it is the topmost section. It uses
                                // the same bottom-up order, from row 51 (STT 30) to row 21 (STT
                                // 17).
                                if (pa1Stt30.Count > 0)
                                {
                                    // PA1 category rows sit 40 rows above PA2's: 51 against 91, 43
                                    // against 83 and 21 against 61.
                                    InExcel_C70BHD_PA1_959(51, lstPA1, pa1Stt30, sheetM);
                                }

                                if (pa1Stt29.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(49, lstPA1, pa1Stt29, sheetM);
                                }




                                if (pa1Stt28.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(47, lstPA1, pa1Stt28, sheetM);
                                }
                                if (pa1Stt27.Count > 0)
                                {
                                    // Row 43 for STT 27 sits directly above the group2 subtotal in
                                    // row 44.
                                    InExcel_C70BHD_PA1_959(43, lstPA1, pa1Stt27, sheetM);
                                }
                                if (pa1Stt26.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(41, lstPA1, pa1Stt26, sheetM);
                                }
                                if (pa1Stt25.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(39, lstPA1, pa1Stt25, sheetM);
                                }
                                if (pa1Stt24.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(37, lstPA1, pa1Stt24, sheetM);
                                }
                                if (pa1Stt23.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(35, lstPA1, pa1Stt23, sheetM);
                                }
                                if (pa1Stt22.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(33, lstPA1, pa1Stt22, sheetM);
                                }
                                if (pa1Stt21.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(31, lstPA1, pa1Stt21, sheetM);
                                }



                                if (pa1Stt20.Count > 0)
                                {
                                    // Row 29 for STT 20 is the lowest group2 start. Row 25 for STT
                                    // 19 sits just above the group1 subtotal in row 26.
                                    InExcel_C70BHD_PA1_959(29, lstPA1, pa1Stt20, sheetM);
                                }
                                if (pa1Stt19.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(25, lstPA1, pa1Stt19, sheetM);
                                }
                                if (pa1Stt18.Count > 0)
                                {
                                    InExcel_C70BHD_PA1_959(23, lstPA1, pa1Stt18, sheetM);
                                }
                                if (pa1Stt17.Count > 0)
                                {
                                    // Row 21 for STT 17 is the highest data row this method
                                    // addresses in any section, and it is written last.
                                    InExcel_C70BHD_PA1_959(21, lstPA1, pa1Stt17, sheetM);
                                }
                            }
                            #endregion



                            // Only the filled copy remains, so the saved workbook contains just
                            // "sheetM".
                            workbook.RemoveSheetAt(0);
                            // The workbook is written into the truncated template copy at
                            // filePath.
                            workbook.Write(outStream);
                            #endregion
                        }

                    }

                    // The path is returned after both streams are disposed, so the file is
                    // complete when the caller opens it.
                    return filePath;
                }
                else
                {
                    // This path is reached when SaveFileEmbedded left no file at filePath. Unlike
                    // the catch, nothing is shown to the user here.
                    return null;
                }
            }
            catch (Exception ex)
            {

                // Every failure is shown to the user and reported to the caller only as null. This
                // includes I/O errors, a missing template row, bad amount text and format braces.
                FormatProcess.ShowException(ex);
                // The earlier exits also return null, so from the return value alone the caller
                // cannot tell a missing template, all-null input and an exception apart.
                return null;
            }

        }
        #endregion
    }
}
