/*
 * Fills a D02 workbook from an embedded template with two lists of hs_D02TS_dt rows and returns
 * the saved path, or null. The template is copied into a dated folder under the application
 * start-up path and loaded with NPOI, and its first sheet is copied. Header, signer, count, footer
 * and barcode cells are then set, and for agency codes starting with "170" a detail sheet gets one
 * row per person. Each list is totalled into a fixed row and split by STT band, and each band goes
 * to InExcel_D02TS with the shared column map. The template sheet is removed and the workbook is
 * written over the copy, with the vi-VN culture on the calling thread governing all parsing and
 * number formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;

using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Utils;

using NHibernate;
using System.Threading;
using System.Globalization;
using sdenum;
using static vBHXH.Frm.DangNhap;
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using vBHXH.Frm;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Builds the D02 report from a template: both lists are written into fixed bands of the
        /// copied sheet. For agency codes starting with "170" it also adds a detail sheet with one
        /// row per participant. Returns the saved path, or null on any exception or when either
        /// list is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid(hs_D02TS_ms inputd02ms, String fileOutput, TemplateExcel enumTemplate
            , List<hs_D02TS_dt> inputObject, List<hs_D02TS_dt> inputObject2, List<DictonaryWriteExcel> input, int startRow,int startRow2, CommonDVi _commonDvi, string pathBarcode = "")
        {
            // Both using blocks sit inside this try. An exception inside them still disposes both
            // streams before the catch runs, and the output file is left truncated or only partly
            // written.
            try
            {
                // Fixes the culture on the calling thread for the rest of its life. Every later
                // float.Parse and "{0:0,0}" format uses vi-VN separators, so stored numbers must
                // be written that way.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                // The enum value is turned into the embedded resource name through
                // EnumHelper.GetDescription. That name is used only as the source argument of
                // SaveFileEmbedded, never as part of the output path.
                string fileTemplate = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);
                // Exports are grouped into one folder per run date (yyyyMMdd), so a second export
                // with the same name on the same day overwrites the first.
                String folderDateJob = DateTime.Now.ToString("yyyyMMdd");
                // The path is built with hard-coded backslashes beside the running executable, for
                // example StartupPath\Export_Excel\yyyyMMdd\ with the current date's digits. The
                // trailing backslash lets the file name be appended directly.
                String folder = Application.StartupPath + "\\Export_Excel\\" + folderDateJob + "\\";
                // Any ".xls" already in the name is stripped before it is appended again, so
                // "a.xls" and "a" both give "a.xls". The workbook is still opened as XSSF below,
                // whatever the extension.
                String fullpath = folder + fileOutput.Replace(".xls", "") + ".xls";
                // GetDirectoryName strips the file name and leaves the dated folder.
                // Directory.CreateDirectory also creates Export_Excel itself when that is missing,
                // so both levels appear on the first export.
                if (!Directory.Exists(Path.GetDirectoryName(fullpath))) {
                    Directory.CreateDirectory(Path.GetDirectoryName(fullpath));
                }
                // Copies the embedded template to the target path first. Everything after works on
                // that copy, and the File.Exists check guards the case where the copy did not
                // happen.
                FormatProcess.SaveFileEmbedded(fileTemplate, fullpath, "", "A");
                // If the copy is not found, both using blocks are skipped and control falls
                // through to the final return of fullpath. The caller then gets the same path
                // whether or not a workbook was written.
                if (File.Exists(fullpath))
                {
                    // The read stream is left open while the output stream below opens the same
                    // path with FileMode.Create. This only works because the XSSFWorkbook
                    // constructor has already loaded the whole package into memory.
                    using (FileStream file = new FileStream(fullpath, FileMode.Open, FileAccess.Read))
                    {
                        // XSSFWorkbook reads only OOXML packages, so the embedded template must be
                        // in the .xlsx format even though the output name ends in .xls. A binary
                        // .xls template would throw here and end the export through the catch.
                        XSSFWorkbook hssfworkbook = new XSSFWorkbook(file);
                        // FileMode.Create truncates the file at once. From here the path holds no
                        // valid workbook until Write at the end succeeds.
                        using (FileStream fileOut = new FileStream(fullpath, FileMode.Create, FileAccess.Write))
                        {
                            // titleHcm is used only as the name given to the copied sheet, which
                            // becomes the first sheet of the saved file.
                            string titleHcm = "";
                            // The name of the working sheet depends on the company's city id: ids
                            // starting with "2" get one city name, all others get the other.
                            if (Frm.DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("2"))
                            {
                                titleHcm = "Hà Nội";
                            }
                            else {
                                titleHcm = "TP. Hồ Chí Minh";
                            }
                            // The template sheet is copied, not filled in place. Sheet 0 is
                            // removed only just before writing, so every row and cell index below
                            // refers to the copy's layout, which matches the template.
                            ISheet sheet = hssfworkbook.GetSheetAt(0).CopySheet(titleHcm, true);
                           
                            if (enumTemplate == TemplateExcel.D02)
                            {
                                // Adds an STT entry to the shared column map. The caller's list is
                                // changed, and InExcel_D02TS later receives this same list.
                                input.Add(new DictonaryWriteExcel("STT", CellExcel.A, 12, "STT"));
                                // GetRow and GetCell take zero-based indexes, so row 0, cell 2 is
                                // C1 in Excel terms. GetRow returns null for a row the template
                                // does not contain, so every row and cell addressed on this sheet
                                // must exist in the template, or a NullReferenceException aborts
                                // the whole export.
                                sheet.GetRow(0).GetCell(2).SetCellValue(_commonDvi.TenDonVi);
                                // The style object returned here may be shared with other template
                                // cells, so WrapText can change those cells too.
                                sheet.GetRow(0).GetCell(2).CellStyle.WrapText = true;
                                // The unit code goes into C2 and the address into C3, directly
                                // under the unit name in C1.
                                sheet.GetRow(1).GetCell(2).SetCellValue(_commonDvi.MaDonVi);
                                sheet.GetRow(2).GetCell(2).SetCellValue(_commonDvi.DiaChi);
                                // Like WrapText above, Alignment is set on the style object rather
                                // than on the cell, so any other template cell using that style is
                                // also left-aligned.
                                sheet.GetRow(2).GetCell(2).CellStyle.Alignment = HorizontalAlignment.Left;

                                // The label goes into C41 (row 40), one row above the increase
                                // heading that is written into C42 further down.
                                sheet.GetRow(40).GetCell(2).SetCellValue("Số người tham gia BHXH, BHYT tại nơi khác tỉnh hoặc người nước ngoài:");
                                // For agency codes starting with "170" the signer cells are filled
                                // here, but lines 85 and 87 then overwrite the same two cells for
                                // every agency.
                                if (_commonDvi.MaCQQL.StartsWith("170"))
                                {
                                    // ThongTinCongTy is reached here through the static import of
                                    // DangNhap. It is the same object that supplied the city id
                                    // for the sheet name.
                                    sheet.GetRow(46).GetCell(23).SetCellValue(ThongTinCongTy.NguoiKyToKhai);
                                    sheet.GetRow(46).GetCell(2).SetCellValue(ThongTinCongTy.NguoiKeKhai);
                                }
                                // Null names become empty strings so the signer cells are always
                                // overwritten, never left with template text.
                                string textKeKhai = ThongTinCongTy.NguoiKeKhai == null ? "" : ThongTinCongTy.NguoiKeKhai;
                                // string.Format with a single argument treats the signer name as a
                                // format string. A name containing a brace character would
                                // therefore throw FormatException and end the export with null.
                                sheet.GetRow(46).GetCell(2).SetCellValue(string.Format(textKeKhai));
                                string textKyKeKhai = ThongTinCongTy.NguoiKyToKhai == null ? "" : ThongTinCongTy.NguoiKyToKhai;
                                // The second signer goes into column 23 (X) of the same row 46, so
                                // both signer names share one row of the footer block.
                                sheet.GetRow(46).GetCell(23).SetCellValue(string.Format(textKyKeKhai));

                                // def counts rows whose isTang is false; def2 counts rows whose
                                // PLTangC is "01", "03" or "04". Both are looked up by reflection,
                                // so a type without that property adds nothing to the count.
                                int def = 0;
                                // Both counters are taken from inputObject only, and inputObject2
                                // never contributes to them. A null inputObject throws on the
                                // foreach below, which ends the export through the catch.
                                int def2 = 0;
                                foreach (hs_D02TS_dt data in inputObject)
                                {
                                    // GetProperty searches the runtime type of each row by exact,
                                    // case-sensitive name and finds public instance properties
                                    // only. A subclass of hs_D02TS_dt is therefore searched as
                                    // well.
                                    var isTangProperty = data.GetType().GetProperty("isTang");
                                    
                                    if (isTangProperty != null)
                                    {
                                        // The cast assumes isTang is a non-nullable bool. A
                                        // nullable or other type would throw here and end the
                                        // whole export through the catch block.
                                        var value = (bool)isTangProperty.GetValue(data, null);
                                        if (!value) def++;
                                    }

                                    var PLTangCProperty = data.GetType().GetProperty("PLTangC");
                                    if (PLTangCProperty != null)
                                    {
                                        // A null PLTangC value, or one whose text is empty, is
                                        // skipped without counting.
                                        var plTangC = PLTangCProperty.GetValue(data, null);
                                        if (plTangC != null && !string.IsNullOrEmpty(plTangC.ToString()))
                                        {
                                            // Equals on the boxed value only matches if PLTangC is
                                            // a string. A numeric property would never match.
                                            if (plTangC.Equals("01") || plTangC.Equals("03") || plTangC.Equals("04")) def2++;
                                        }
                                    }
                                }
                                // Example: three rows with isTang false give the heading text
                                // ending in ": 3" in C42. A list with no such rows writes ": 0",
                                // so the heading is always present.
                                sheet.GetRow(41).GetCell(2).SetCellValue("II: BIẾN ĐỘNG TĂNG: " + def.ToString());
                                // def2 is written into S41 (row 40, column 18) after a fixed
                                // prefix, on the same row as the label set in C41.
                                sheet.GetRow(40).GetCell(18).SetCellValue("mã số: " + def2.ToString());

                           
                                // Same city-id rule as the sheet name: ids starting with "2" get a
                                // right footer with the unit name, all others get an emptied
                                // centre footer.
                                if (ThongTinCongTy.ThanhPhoId.StartsWith("2"))
                                {
                                    IFooter footer = sheet.Footer;
                                    // Only the right-hand footer section is assigned in this
                                    // branch. The left and centre sections keep whatever the
                                    // template defined.
                                    footer.Right = "Người kê khai: " + _commonDvi.TenDonVi;
                                }
                                else {
                                    IFooter footer2 = sheet.Footer;
                                    // Only the centre section is emptied here, and the left and
                                    // right sections keep the template's footer text.
                                    footer2.Center = "";
                                }
                                // The barcode anchor spans zero-based columns 17 to 23 and rows 1
                                // to 4. The picture is scaled to that box, not to its own size.
                                int col1_1 = 17;
                                // In Excel letters the box runs from column R, row 2, to column X,
                                // row 5. No offsets are set, so the picture ends at the top-left
                                // corner of X5 and fills R2 to W4.
                                int row1_1 = 1;
                                int col2_1 = 23;
                                int row2_1 = 4;
                                // With an empty or missing path the barcode is simply skipped. The
                                // bytes are always registered as JPEG, whatever the file really
                                // holds.
                                if (File.Exists(pathBarcode))
                                {
                                    int pictureIndex = 0;
                                    // The whole file is read into memory. AddPicture stores these
                                    // bytes in the package and returns the index that
                                    // CreatePicture needs to refer to them.
                                    byte[] pictureData = File.ReadAllBytes(pathBarcode);
                                    pictureIndex = hssfworkbook.AddPicture(pictureData, PictureType.JPEG);
                                    // The creation helper supplies an anchor of the XSSF kind,
                                    // which the cast below and the XSSF drawing layer expect.
                                    XSSFCreationHelper helper = hssfworkbook.GetCreationHelper() as XSSFCreationHelper;
                                    // CreateDrawingPatriarch returns the sheet's drawing layer,
                                    // creating it if the copied sheet has none. The picture is
                                    // added to this layer.
                                    XSSFDrawing patriarch = (XSSFDrawing)sheet.CreateDrawingPatriarch();
                                    XSSFClientAnchor anchor = (XSSFClientAnchor)helper.CreateClientAnchor();
                                    anchor.Col1 = col1_1;
                                    anchor.Row1 = row1_1;
                                    anchor.Col2 = col2_1;
                                    anchor.Row2 = row2_1;
                                    // With MoveDontResize the picture moves with its anchor cells
                                    // when rows or columns are inserted above or left of it, but
                                    // keeps its size when those cells are resized.
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    // The returned picture is not used further. Placing the image
                                    // happens inside CreatePicture itself.
                                    IPicture picture = patriarch.CreatePicture(anchor, pictureIndex);
                                }

                                // The detail sheet exists only for agency codes starting with
                                // "170". It is filled from inputObject first, then from
                                // inputObject2.
                                if (_commonDvi.MaCQQL.StartsWith("170"))
                                {
                                    // CreateSheet throws if a sheet with this name already exists
                                    // in the template.
                                    ISheet sheet2 = hssfworkbook.CreateSheet("THYT022TS");

                                    XSSFFont fontNew = (XSSFFont)hssfworkbook.CreateFont();
                                    // Only the font name is changed, so size, weight and colour
                                    // keep the workbook's default font settings.
                                    fontNew.FontName = "Segoe UI";

                                    // One style object is shared by every detail cell. Setting
                                    // WrapText on it anywhere changes all cells that use it, so
                                    // the repeated WrapText lines have the same effect as setting
                                    // it once.
                                    XSSFCellStyle cellStyle = (XSSFCellStyle)hssfworkbook.CreateCellStyle();
                                    // The style starts as a fresh workbook style, so the detail
                                    // cells get none of the template formatting, only this font,
                                    // vertical centring and the black borders set below.
                                    cellStyle.SetFont(fontNew);
                                    cellStyle.VerticalAlignment = VerticalAlignment.Center;
                                    cellStyle.BorderLeft = BorderStyle.Thin;
                                    cellStyle.BorderRight = BorderStyle.Thin;
                                    cellStyle.BorderTop = BorderStyle.Thin;
                                    cellStyle.BorderBottom = BorderStyle.Thin;
                                    cellStyle.LeftBorderColor = IndexedColors.Black.Index;
                                    cellStyle.RightBorderColor = IndexedColors.Black.Index;
                                    cellStyle.TopBorderColor = IndexedColors.Black.Index;
                                    cellStyle.BottomBorderColor = IndexedColors.Black.Index;

                                    // A null or empty first list skips this block completely,
                                    // including the header row. The second list's block below
                                    // writes its own header, so the detail sheet still gets one
                                    // when only that list has rows.
                                    if (inputObject != null && inputObject.Count > 0)
                                    {

                                        // Column map for the detail sheet. name null means the
                                        // value is worked out case by case below; string.Empty
                                        // means the cell is blanked; any other name is read by
                                        // reflection from hs_D02TS_dt_hanoi. Column C and column
                                        // AJ both read PLTangC.
                                        List<DictonaryWriteExcel> _listhead = new List<DictonaryWriteExcel>(){new DictonaryWriteExcel("STT", CellExcel.A, 0, "STT")
                                        ,new DictonaryWriteExcel(null, CellExcel.B, 0, "Họ và tên người tham gia")
                                        ,new DictonaryWriteExcel("PLTangC", CellExcel.C, 0, "Mã số BHXH")
                                        ,new DictonaryWriteExcel("hstime", CellExcel.D, 0, "Mã số hồ sơ")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.E, 0, "Mã số hộ gia đình")
                                        ,new DictonaryWriteExcel(null, CellExcel.F, 0, "Giới tính")
                                        ,new DictonaryWriteExcel("NgaySinhS", CellExcel.G, 0, "Ngày/tháng/năm sinh")
                                        ,new DictonaryWriteExcel("sonhki06", CellExcel.H, 0, "Mã số hồ sơ gốc")
                                        ,new DictonaryWriteExcel(null, CellExcel.I, 0, "Quốc tịch")
                                        , new DictonaryWriteExcel(null, CellExcel.J, 0, "Nơi cấp số CCCD/CMND")
                                        ,new DictonaryWriteExcel("NgayCNHSTS", CellExcel.K, 0, "Ngày cấp CCCD/CMND")
                                        ,new DictonaryWriteExcel(null, CellExcel.L, 0, "Dân tộc")
                                        ,new DictonaryWriteExcel("SoNo", CellExcel.M, 0, "Số điện thoại liên hệ")
                                        ,new DictonaryWriteExcel(null, CellExcel.N, 0, "Email")
                                        ,new DictonaryWriteExcel(null, CellExcel.O, 0, "Nơi đăng ký HKTT")
                                        ,new DictonaryWriteExcel(null, CellExcel.P, 0, "Nơi đăng ký tạm trú")
                                        ,new DictonaryWriteExcel("CIT13", CellExcel.Q, 0, "Nơi cư trú hiện tại")
                                        ,new DictonaryWriteExcel("CIT20", CellExcel.R, 0, "Địa chỉ nhận kết quả")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.S, 0, "Mã tỉnh")
                                        ,new DictonaryWriteExcel(null, CellExcel.T, 0, "Mã phòng ban của đơn vị")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.U, 0, "Mã chức danh nghề nghiệp")

                                        ,new DictonaryWriteExcel(null, CellExcel.V, 0, "Mức lương đóng BHXH")
                                        ,new DictonaryWriteExcel(null, CellExcel.W, 0, "Hệ số chức vụ lãnh đạo")
                                        ,new DictonaryWriteExcel(null, CellExcel.X, 0, "Hệ số vượt khung")
                                        ,new DictonaryWriteExcel(null, CellExcel.Y, 0, "Hệ số thâm niên N")
                                        ,new DictonaryWriteExcel(null, CellExcel.Z, 0, "Hệ số đặc biệt")
                                        ,new DictonaryWriteExcel(null, CellExcel.AA, 0, "Hệ số bảo lưu")
                                        
                                        ,new DictonaryWriteExcel(null, CellExcel.AB, 0, "Phụ cấp lương")
                                        ,new DictonaryWriteExcel(null, CellExcel.AC, 0, "Tiền lương tháng")
                                        ,new DictonaryWriteExcel(null, CellExcel.AD, 0, "Thâm niên vượt khung")
                                        ,new DictonaryWriteExcel(null, CellExcel.AE, 0, "Thâm niên nhà giáo")
                                        ,new DictonaryWriteExcel(null, CellExcel.AF, 0, "Trợ cấp thu hút nghề")
                                        ,new DictonaryWriteExcel(null, CellExcel.AG, 0, "Tiền lương đóng BHXH")

                                        ,new DictonaryWriteExcel("fromquater", CellExcel.AH, 0, "Tháng/Năm đóng BHXH bắt đầu")
                                        ,new DictonaryWriteExcel("toquater", CellExcel.AI, 0, "Tháng/Năm đóng BHXH kết thúc")
                                        ,new DictonaryWriteExcel("PLTangC", CellExcel.AJ, 0, "PLTangC")
                                        ,new DictonaryWriteExcel("from_cmn", CellExcel.AK, 0, "Thời hạn thẻ BHYT từ ngày")
                                        ,new DictonaryWriteExcel(null, CellExcel.AL, 0, "Mức lương tối thiểu vùng")
                                        ,new DictonaryWriteExcel("to_cmn", CellExcel.AM, 0, "Thời hạn thẻ BHYT đến ngày")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AN, 0, "Mã bệnh viện đăng ký khám chửa bệnh ban đầu")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AO, 0, "Số sổ BHXH")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AP, 0, "Mã cơ quan BHXH")
                                        ,new DictonaryWriteExcel("REASON", CellExcel.AQ, 0, "Lý do")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AR, 0, "Lý do chi tiết")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AS, 0, "Ngày phát sinh")
                                        ,new DictonaryWriteExcel("MainEntity", CellExcel.AT, 0, "Đối tượng tham gia")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AU, 0, "Mã số hợp đồng")
                                        ,new DictonaryWriteExcel("fromquaterHD", CellExcel.AV, 0, "Thời hạn HĐ từ ngày")
                                        ,new DictonaryWriteExcel("toquaterHD", CellExcel.AW, 0, "Thời hạn HĐ đến ngày")
                                        };
                                        // Writes the header row (row 0). GetRow and CreateRow keep
                                        // this safe whether the sheet is new or already has a row
                                        // 0.
                                        foreach (DictonaryWriteExcel cell in _listhead)
                                        {
                                            // The CellExcel value is cast straight to the
                                            // zero-based column index. The enum's numeric values
                                            // must therefore follow the column letters, with A at
                                            // 0 and each letter one higher.
                                            int coli = (int)cell.cell;
                                            var row = sheet2.GetRow(0);
                                            if (row == null) row = sheet2.CreateRow(0);
                                            ICell cel = sheet2.GetRow(0).GetCell(coli);
                                            if (cel == null) cel = sheet2.GetRow(0).CreateCell(coli);
                                            // The header text comes from displayValue. The name
                                            // field is used only for the data rows, where it
                                            // chooses how each column is filled.
                                            cel.SetCellValue(cell.displayValue);
                                            // Every header cell is given the shared bordered
                                            // style. Setting WrapText on that same object
                                            // afterwards also wraps all data cells that use it.
                                            cel.CellStyle = cellStyle;
                                            cellStyle.WrapText = true;
                                        }
                                        // Data rows start at row 1, directly under the header. i
                                        // is also the STT number written in column A.
                                        int i = 1;
                                        // Source rows are written in list order, not sorted by
                                        // their STT, so the detail sheet follows the order in
                                        // which the caller built inputObject.
                                        foreach (hs_D02TS_dt item in inputObject)
                                        {
                                            var row = sheet2.GetRow(i);
                                            // On a new sheet, row i does not exist yet and is
                                            // created here. For the first list this happens for
                                            // every data row.
                                            if (row == null) row = sheet2.CreateRow(i);

                                            // Each source row is wrapped for the lookups used
                                            // below (HSNS, HSL, location names). Column values
                                            // come from the wrapper, not from item.
                                            hs_D02TS_dt_hanoi obj = new hs_D02TS_dt_hanoi(item);
                                            // Every column of _listhead is visited for every
                                            // source row. Each cell is created and bordered even
                                            // when nothing is written into it, so the detail table
                                            // has a full grid.
                                            foreach (DictonaryWriteExcel itemD in _listhead)
                                            {
                                                int col = (int)itemD.cell;
                                                // A cell that already exists keeps its current
                                                // style, and only newly created cells get the shared
                                                // style here. On this new sheet every data cell is
                                                // new on this first pass.
                                                ICell cell = row.GetCell(col);
                                                if (cell == null)
                                                {
                                                    cell = row.CreateCell(col);
                                                    cell.CellStyle = cellStyle;
                                                    cellStyle.WrapText = true;
                                                }

                                               

                                                // Column B holds the full name. With HSNS it is "Ho
                                                // Ten", or only Ten when Ho is null. Without HSNS,
                                                // CT02 is used. Text is converted from Unicode to
                                                // TCVN3.
                                                if (itemD.cell == CellExcel.B)
                                                {

                                                    if (obj.HSNS != null)
                                                    {
                                                        if (obj.HSNS.Ho != null)
                                                        {
                                                            // Ho and Ten are converted to TCVN3 separately and
                                                            // joined with exactly one space between them.
                                                            cell.SetCellValue(string.Format("{0} {1}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.Ho), ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.Ten)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                        else
                                                        {
                                                            cell.SetCellValue(string.Format("{0}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.Ten)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                        
                                                    }
                                                    else {
                                                        // CT02 is used only when HSNS is null, and it is
                                                        // converted to TCVN3 the same way as the name parts.
                                                        cell.SetCellValue(ConverterTCVN3.UnicodeToTCVN3(obj.CT02));
                                                        cell.CellStyle = cellStyle;
                                                    }
                                                }
                                                // Only null-named columns reach this block. Each
                                                // check below fires only for its own column, so
                                                // their order does not matter.
                                                if (itemD.name == null)
                                                {
                                                    if (itemD.cell == CellExcel.I)
                                                    {


                                                        if (!string.IsNullOrEmpty(obj.NOICAP))
                                                            cell.SetCellValue(ConverterTCVN3.UnicodeToTCVN3(obj.NOICAP));
                                                    }

                                                  
                                                    if (itemD.cell == CellExcel.L)
                                                    {
                                                        if (obj.HSNS != null && obj.HSNS.DanToc != null)
                                                        {
                                                            // Ethnicity codes of one character get a leading
                                                            // zero, so 5 becomes "05" while 12 stays "12".
                                                            if (obj.HSNS.DanToc.ToString().Count() < 2)
                                                            {
                                                                // The "0{0}" pattern prefixes a literal zero and
                                                                // produces text. The cell therefore keeps the
                                                                // leading zero instead of showing a number.
                                                                cell.SetCellValue(string.Format("0{0}", obj.HSNS.DanToc));
                                                            }
                                                            else
                                                                cell.SetCellValue(string.Format("{0}", obj.HSNS.DanToc));
                                                        }
                                                    }
                                                    if (itemD.cell == CellExcel.J)
                                                    {
                                                        if (obj.HSNS != null && !string.IsNullOrEmpty(obj.HSNS.NoiCap))
                                                        {
                                                            // The cell type is forced to string before the value
                                                            // is set, so the result is stored as text.
                                                            cell.SetCellType(CellType.String);
                                                            // The value written is whatever
                                                            // CaseClass.ConvertStringToInt returns for the
                                                            // NoiCap text, and the forced string type decides
                                                            // how Excel stores it.
                                                            cell.SetCellValue(CaseClass.ConvertStringToInt(obj.HSNS.NoiCap));
                                                        }
                                                    }

                                                    if (itemD.cell == CellExcel.O)
                                                    {
                                                        // The registered address is written only when the
                                                        // person and all three place names (commune,
                                                        // district, province) are present. Otherwise the
                                                        // cell stays empty.
                                                        if (obj.HSNS != null && obj.dmxa != null && obj.dmhuyen != null && obj.dmtinh != null)
                                                        {
                                                            // Example: an address with commune, district and
                                                            // province gives the four parts joined in that order
                                                            // by a comma and a space, each converted to TCVN3 on
                                                            // its own.
                                                            cell.SetCellValue(string.Format("{0}, {1}, {2}, {3}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.DiaChi), ConverterTCVN3.UnicodeToTCVN3(obj.dmxa.ten_xa), ConverterTCVN3.UnicodeToTCVN3(obj.dmhuyen.ten_huyen), ConverterTCVN3.UnicodeToTCVN3(obj.dmtinh.ten_tinh)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }



                                                    if (itemD.cell == CellExcel.T)
                                                    {
                                                        // With CT04 null the department cell stays empty.
                                                        if (obj.CT04 != null)
                                                        {
                                                            cell.SetCellValue(ConverterTCVN3.UnicodeToTCVN3(obj.CT04));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }

                                                    if (itemD.cell == CellExcel.P)
                                                    {
                                                        if (obj.HSNS != null && obj.dmhkxa != null && obj.dmhkhuyen != null && obj.dmhktinh != null)
                                                        {
                                                            // Column P mirrors column O but uses HoKhau and the
                                                            // dmhkxa, dmhkhuyen and dmhktinh lookups in place of
                                                            // DiaChi and the dmxa, dmhuyen and dmtinh lookups.
                                                            cell.SetCellValue(string.Format("{0}, {1}, {2}, {3}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.HoKhau), ConverterTCVN3.UnicodeToTCVN3(obj.dmhkxa.ten_xa), ConverterTCVN3.UnicodeToTCVN3(obj.dmhkhuyen.ten_huyen), ConverterTCVN3.UnicodeToTCVN3(obj.dmhktinh.ten_tinh)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }
                                                    
                                                    // The region code is written when MVLuongToiThieu is
                                                    // set, but it is read from vungltt, so vungltt must
                                                    // be non-null whenever MVLuongToiThieu is.
                                                    if (itemD.cell == CellExcel.AL)
                                                    {
                                                        if (obj.MVLuongToiThieu != null)
                                                        {
                                                            // Only ma_vung is written. MVLuongToiThieu serves as
                                                            // the condition and its own value never reaches the
                                                            // cell.
                                                            cell.SetCellValue(string.Format("{0}", obj.vungltt.ma_vung));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }

                                                    
                                                    if (itemD.cell == CellExcel.F)
                                                    {
                                                        if (obj.HSNS != null)
                                                        {
                                                            var GioiTinh = obj.HSNS.GioiTinh;
                                                            // isLive only selects between the mapped branch for
                                                            // "0" and "1" and the raw-text branch. It is not
                                                            // used after this block.
                                                            bool isLive = true;
                                                            // Gender "0" is written as "Nam" and "1" as an empty
                                                            // cell. Any other value is written as its own text.
                                                            if (GioiTinh.ToString().Equals("0") || GioiTinh.ToString().Equals("1")) isLive = false;
                                                            if (!isLive)
                                                            {
                                                                if (GioiTinh.ToString().Equals("0"))
                                                                {
                                                                    cell.SetCellValue("Nam");
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                                else
                                                                {
                                                                    cell.SetCellValue(string.Empty);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Example: a gender value of 2 is written as the
                                                                // text "2", unchanged.
                                                                cell.SetCellValue(GioiTinh.ToString());
                                                                cell.CellStyle = cellStyle;
                                                            }

                                                        }
                                                        else {
                                                            // With no HSNS the gender cell is explicitly blanked
                                                            // on this list. The second list's block has no such
                                                            // branch.
                                                            cell.SetCellValue(string.Empty);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                    }

                                                    // The startRow and startRow2 pair picks how the
                                                    // coefficient columns V to AA are filled. With (12,
                                                    // 0) they are all zero. With (12, 23) they come from
                                                    // HSL. Any other pair leaves them empty.
                                                    if (startRow == 12 && startRow2 == 0)
                                                    {
                                                        // Columns outside V to AA pass through this test
                                                        // untouched, so only the six coefficient columns are
                                                        // zeroed for the (12, 0) pair.
                                                        if (itemD.cell == CellExcel.V || itemD.cell == CellExcel.W || itemD.cell == CellExcel.X || itemD.cell == CellExcel.Y || itemD.cell == CellExcel.Z || itemD.cell == CellExcel.AA)
                                                        {
                                                            // SetCellValue(0) stores a numeric zero, not text,
                                                            // unlike the "1" written further down when HSL is
                                                            // missing.
                                                            cell.SetCellValue(0);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                    }
                                                    else if (startRow == 12 && startRow2 == 23)
                                                    {

                                                        if (itemD.cell == CellExcel.V || itemD.cell == CellExcel.W || itemD.cell == CellExcel.X || itemD.cell == CellExcel.Y || itemD.cell == CellExcel.Z || itemD.cell == CellExcel.AA)
                                                        {
                                                            if (obj.HSL != null && !string.IsNullOrEmpty(obj.HSL.ToString()))
                                                            { 
                                                                // These are parsed with the vi-VN culture set above,
                                                                // so a value like "2.34" is not read as 2.34. A
                                                                // string that is not a number throws and aborts the
                                                                // export.
                                                                float v1 = obj.HSL.HSL_CB == null ? 0 : float.Parse(obj.HSL.HSL_CB);
                                                                // A null field counts as 0, but an empty string is
                                                                // not null. float.Parse throws FormatException on
                                                                // it, and the export ends with null.
                                                                float v2 = obj.HSL.MucLuong == null ? 0 : float.Parse(obj.HSL.MucLuong);
                                                                float v3 = obj.HSL.PC_CV == null ? 0 : float.Parse(obj.HSL.PC_CV);
                                                                float v4 = obj.HSL.PC_TNVK == null ? 0 : float.Parse(obj.HSL.PC_TNVK);
                                                                float v5 = obj.HSL.PC_TNN == null ? 0 : float.Parse(obj.HSL.PC_TNN);
                                                                // The five values are parsed again for each of the
                                                                // six coefficient columns of the row. Each column
                                                                // uses only the values it needs.
                                                                if (itemD.cell == CellExcel.V)
                                                                {
                                                                    // Column V shows HSL_CB when it is positive,
                                                                    // otherwise MucLuong when it is positive, otherwise
                                                                    // stays blank.
                                                                    if (v1 > 0)
                                                                    {
                                                                        cell.SetCellValue(v1);
                                                                        cell.CellStyle = cellStyle;
                                                                    }
                                                                    else if (v2 > 0)
                                                                    {
                                                                        cell.SetCellValue(v2);
                                                                        cell.CellStyle = cellStyle;
                                                                    }
                                                                }
                                                                if (itemD.cell == CellExcel.W)
                                                                {
                                                                    // W always receives PC_CV, so a null PC_CV shows as
                                                                    // 0 rather than an empty cell.
                                                                    cell.SetCellValue(v3);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                                if (itemD.cell == CellExcel.X)
                                                                {
                                                                    // Computed only when HSL_CB is between 0 and 1000,
                                                                    // exclusive. Example: HSL_CB 2.34, PC_CV 0.2,
                                                                    // PC_TNVK 5 gives (2.54 * 5) / 100 = 0.127.
                                                                    if (v1 > 0 && v1 < 1000)
                                                                    {
                                                                        // The arithmetic is done in float and widened to
                                                                        // double for the cell, so the stored value carries
                                                                        // small binary rounding, for example slightly off
                                                                        // 0.127 rather than exactly 0.127.
                                                                        cell.SetCellValue(((v1 + v3) * v4) / 100);
                                                                        cell.CellStyle = cellStyle;
                                                                    }
                                                                }
                                                                if (itemD.cell == CellExcel.Y)
                                                                {
                                                                    // Y uses the same range test on HSL_CB as X. Here
                                                                    // PC_TNVK is divided by 100 and added, whereas in X
                                                                    // it is the multiplier.
                                                                    if (v1 < 1000 && v1 > 0)
                                                                    {
                                                                        // Example: with the values above and PC_TNN 10, this
                                                                        // gives (2.34 + 0.2 + 5 / 100) * 10 / 100 = 0.259.
                                                                        cell.SetCellValue(((v1 + v3 + v4 / 100) * v5) / 100);
                                                                        cell.CellStyle = cellStyle;
                                                                    }
                                                                }
                                                                // Column Z is never written in this branch, so with
                                                                // HSL present it stays empty. AA gets PC_Khac only
                                                                // when PC_Khac is not null.
                                                                if (itemD.cell == CellExcel.AA)
                                                                {
                                                                    if (obj.HSL.PC_Khac != null)
                                                                    {
                                                                        cell.SetCellValue(obj.HSL.PC_Khac);
                                                                        cell.CellStyle = cellStyle;
                                                                    }
                                                                }
                                                            }
                                                            else {
                                                                // When HSL is missing, or its ToString is empty,
                                                                // every coefficient column gets the text "1".
                                                                cell.SetCellValue("1");
                                                                // The text "1" goes into every coefficient column V
                                                                // to AA, Z included, when HSL is missing.
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                    }

                                                   
                                                    // The money columns AB to AG are filled from CT05 to
                                                    // CT09 only when CT05 is set. AF is never written
                                                    // here.
                                                    if (obj.CT05 != null)
                                                    {
                                                        // The CT05 null test in this line never takes its
                                                        // zero branch because of the enclosing check, while
                                                        // CT06 to CT09 still default to 0. Parsing runs for
                                                        // every null-named column, starting with B, so a
                                                        // non-numeric CT value aborts the export at the
                                                        // row's first such column.
                                                        float v1 = obj.CT05 == null ? 0 : float.Parse(obj.CT05);
                                                        float v2 = obj.CT06 == null ? 0 : float.Parse(obj.CT06);
                                                        float v3 = obj.CT07 == null ? 0 : float.Parse(obj.CT07);
                                                        float v4 = obj.CT08 == null ? 0 : float.Parse(obj.CT08);
                                                        float v5 = obj.CT09 == null ? 0 : float.Parse(obj.CT09);
                                                        if (itemD.cell == CellExcel.AB)
                                                        {
                                                            // AB shows CT05, AC CT06 and AG CT09 as parsed. CT08
                                                            // is used only as the multiplier for AE.
                                                            cell.SetCellValue(v1);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                        if (itemD.cell == CellExcel.AC)
                                                        {
                                                            cell.SetCellValue(v2);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                        if (itemD.cell == CellExcel.AD)
                                                        {
                                                            // Unlike X and Y, AD and AE have only an upper bound
                                                            // on CT05, so a zero or negative CT05 still produces
                                                            // a value here.
                                                            if (v1 < 1000)
                                                            {
                                                                // Example: CT05 2, CT06 0.5, CT07 5 gives (2.5 * 5)
                                                                // / 100 = 0.125. Skipped when CT05 is 1000 or more.
                                                                cell.SetCellValue(((v1 + v2) * v3) / 100);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                        if (itemD.cell == CellExcel.AE)
                                                        {
                                                            if (v1 < 1000)
                                                            {
                                                                // Example: CT05 2, CT06 0.5, CT07 5, CT08 10 gives
                                                                // (2 + 0.5 + 0.05) * 10 / 100 = 0.255.
                                                                cell.SetCellValue(((v1 + v2 + v3 / 100) * v4) / 100);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                        if (itemD.cell == CellExcel.AG)
                                                        {
                                                            // AG receives CT09 directly, so a null CT09 shows as
                                                            // 0 while CT05 is set.
                                                            cell.SetCellValue(v5);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                       

                                                    }
                                                }
                                                else if (itemD.name.Equals(string.Empty))
                                                {
                                                    // The cell is given an empty string and the shared
                                                    // style, so string.Empty columns always show as
                                                    // empty bordered cells.
                                                    cell.SetCellValue(string.Empty);
                                                    cell.CellStyle = cellStyle;
                                                }
                                                else {
                                                    // STT is matched by display text, not by column, so
                                                    // the row number i fills whichever column carries
                                                    // that header.
                                                    if (itemD.displayValue.Equals("STT"))
                                                    {
                                                        // i starts at 1 and rises once per source row, so
                                                        // the STT column reads 1, 2, 3 and so on in list
                                                        // order, whatever the row's own STT value is.
                                                        cell.SetCellValue(i);
                                                        cell.CellStyle = cellStyle;
                                                    }
                                                    else {
                                                        // ReflectPropertyValue reads the named property from
                                                        // the wrapper, not from item. A null result leaves
                                                        // the cell as created.
                                                        object propValue = ReflectPropertyValue(obj, itemD.name);
                                                        if (propValue != null)
                                                        {
                                                            // Any reflected value equal to "0" or "1" is mapped
                                                            // like gender: "0" becomes "Nam", "1" becomes empty.
                                                            // This applies to every named column, PLTangC
                                                            // included.
                                                            if (propValue.ToString().Equals("0") || propValue.ToString().Equals("1"))
                                                            {
                                                                if (propValue.ToString().Equals("0"))
                                                                {
                                                                    cell.SetCellValue("Nam");
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                                else
                                                                {
                                                                    cell.SetCellValue(string.Empty);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // The ToString text is written, so dates and numbers
                                                                // coming back from reflection become strings
                                                                // formatted with the vi-VN culture set on this
                                                                // thread.
                                                                cell.SetCellValue(propValue.ToString());
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The counter rises after all columns of the row are
                                            // done, so it is both the next sheet row and the next
                                            // STT number.
                                            i++;
                                        }
                                    }

                                    // This block runs whether or not the first block ran, so the
                                    // detail sheet can hold rows from the second list only.
                                    if (inputObject2 != null && inputObject2.Count > 0)
                                    {

                                        // Same column map as the first list. This sheet gets a
                                        // fresh header row, but no style is set on the header
                                        // cells.
                                        List<DictonaryWriteExcel> _listhead2 = new List<DictonaryWriteExcel>(){
                                        new DictonaryWriteExcel("STT", CellExcel.A, 0, "STT")
                                        ,new DictonaryWriteExcel(null, CellExcel.B, 0, "Họ và tên người tham gia")
                                        ,new DictonaryWriteExcel("PLTangC", CellExcel.C, 0, "Mã số BHXH")
                                        ,new DictonaryWriteExcel("hstime", CellExcel.D, 0, "Mã số hồ sơ")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.E, 0, "Mã số hộ gia đình")
                                        ,new DictonaryWriteExcel(null, CellExcel.F, 0, "Giới tính")
                                        ,new DictonaryWriteExcel("NgaySinhS", CellExcel.G, 0, "Ngày/tháng/năm sinh")
                                        ,new DictonaryWriteExcel("sonhki06", CellExcel.H, 0, "Mã số hồ sơ gốc")
                                        ,new DictonaryWriteExcel(null, CellExcel.I, 0, "Quốc tịch")
                                        , new DictonaryWriteExcel(null, CellExcel.J, 0, "Nơi cấp số CCCD/CMND")
                                        ,new DictonaryWriteExcel("NgayCNHSTS", CellExcel.K, 0, "Ngày cấp CCCD/CMND")
                                        ,new DictonaryWriteExcel(null, CellExcel.L, 0, "Dân tộc")
                                        ,new DictonaryWriteExcel("SoNo", CellExcel.M, 0, "Số điện thoại liên hệ")
                                        ,new DictonaryWriteExcel(null, CellExcel.N, 0, "Email")
                                        ,new DictonaryWriteExcel(null, CellExcel.O, 0, "Nơi đăng ký HKTT")
                                        ,new DictonaryWriteExcel(null, CellExcel.P, 0, "Nơi đăng ký tạm trú")
                                        ,new DictonaryWriteExcel("CIT13", CellExcel.Q, 0, "Nơi cư trú hiện tại")
                                        ,new DictonaryWriteExcel("CIT20", CellExcel.R, 0, "Địa chỉ nhận kết quả")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.S, 0, "Mã tỉnh")
                                        ,new DictonaryWriteExcel(null, CellExcel.T, 0, "Mã phòng ban của đơn vị")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.U, 0, "Mã chức danh nghề nghiệp")

                                        ,new DictonaryWriteExcel(null, CellExcel.V, 0, "Mức lương đóng BHXH")
                                        ,new DictonaryWriteExcel(null, CellExcel.W, 0, "Hệ số chức vụ lãnh đạo")
                                        ,new DictonaryWriteExcel(null, CellExcel.X, 0, "Hệ số vượt khung")
                                        ,new DictonaryWriteExcel(null, CellExcel.Y, 0, "Hệ số thâm niên N")
                                        ,new DictonaryWriteExcel(null, CellExcel.Z, 0, "Hệ số đặc biệt")
                                        ,new DictonaryWriteExcel(null, CellExcel.AA, 0, "Hệ số bảo lưu")
                                        
                                        ,new DictonaryWriteExcel(null, CellExcel.AB, 0, "Phụ cấp lương")
                                        ,new DictonaryWriteExcel(null, CellExcel.AC, 0, "Tiền lương tháng")
                                        ,new DictonaryWriteExcel(null, CellExcel.AD, 0, "Thâm niên vượt khung")
                                        ,new DictonaryWriteExcel(null, CellExcel.AE, 0, "Thâm niên nhà giáo")
                                        ,new DictonaryWriteExcel(null, CellExcel.AF, 0, "Trợ cấp thu hút nghề")
                                        ,new DictonaryWriteExcel(null, CellExcel.AG, 0, "Tiền lương đóng BHXH")
                                        ,new DictonaryWriteExcel("fromquater", CellExcel.AH, 0, "Tháng/Năm đóng BHXH bắt đầu")
                                        ,new DictonaryWriteExcel("toquater", CellExcel.AI, 0, "Tháng/Năm đóng BHXH kết thúc")
                                        ,new DictonaryWriteExcel("PLTangC", CellExcel.AJ, 0, "PLTangC")
                                        ,new DictonaryWriteExcel("from_cmn", CellExcel.AK, 0, "Thời hạn thẻ BHYT từ ngày")
                                        ,new DictonaryWriteExcel(null, CellExcel.AL, 0, "Mức lương tối thiểu vùng")
                                        ,new DictonaryWriteExcel("to_cmn", CellExcel.AM, 0, "Thời hạn thẻ BHYT đến ngày")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AN, 0, "Mã bệnh viện đăng ký khám chửa bệnh ban đầu")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AO, 0, "Số sổ BHXH")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AP, 0, "Mã cơ quan BHXH")
                                        ,new DictonaryWriteExcel("REASON", CellExcel.AQ, 0, "Lý do")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AR, 0, "Lý do chi tiết")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AS, 0, "Ngày phát sinh")
                                        ,new DictonaryWriteExcel("MainEntity", CellExcel.AT, 0, "Đối tượng tham gia")
                                        ,new DictonaryWriteExcel(string.Empty, CellExcel.AU, 0, "Mã số hợp đồng")
                                        ,new DictonaryWriteExcel("fromquaterHD", CellExcel.AV, 0, "Thời hạn HĐ từ ngày")
                                        ,new DictonaryWriteExcel("toquaterHD", CellExcel.AW, 0, "Thời hạn HĐ đến ngày")
                                        };
                                        foreach (DictonaryWriteExcel cell in _listhead2)
                                        {
                                            int coli = (int)cell.cell;
                                            var row = sheet2.GetRow(0);
                                            if (row == null) row = sheet2.CreateRow(0);
                                            ICell cel = sheet2.GetRow(0).GetCell(coli);
                                            if (cel == null) cel = sheet2.GetRow(0).CreateCell(coli);
                                            // Only text is set here. A header cell created by this
                                            // loop keeps the default style, while one already
                                            // created by the first list keeps its bordered style.
                                            cel.SetCellValue(cell.displayValue);
                                        }
                                        // Restarts at row 1, so rows from inputObject2 overwrite
                                        // the cells already written for inputObject on this sheet.
                                        int i = 1;
                                        foreach (hs_D02TS_dt item in inputObject2)
                                        {
                                            // Rows already built for the first list are reused,
                                            // and their cells keep their earlier values unless
                                            // written again. Any column this list leaves unwritten
                                            // for a row can still show the first list's value.
                                            var row = sheet2.GetRow(i);
                                            if (row == null) row = sheet2.CreateRow(i);

                                            hs_D02TS_dt_hanoi obj = new hs_D02TS_dt_hanoi(item);
                                            foreach (DictonaryWriteExcel itemD in _listhead2)
                                            {
                                                int col = (int)itemD.cell;
                                                ICell cell = row.GetCell(col);
                                                if (cell == null)
                                                {
                                                    // Newly created cells get the shared bordered style
                                                    // only when the second list runs past the number of
                                                    // rows the first list produced.
                                                    cell = row.CreateCell(col);
                                                    cell.CellStyle = cellStyle;
                                                    cellStyle.WrapText = true;
                                                }



                                                if (itemD.cell == CellExcel.B)
                                                {

                                                    if (obj.HSNS != null)
                                                    {
                                                        if (obj.HSNS.Ho != null)
                                                        {
                                                            cell.SetCellValue(string.Format("{0} {1}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.Ho), ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.Ten)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                        else
                                                        {
                                                            cell.SetCellValue(string.Format("{0}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.Ten)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }
                                                    else {
                                                        // Unlike the same fallback for the first list,
                                                        // WrapText is set here, with the same effect on the
                                                        // shared style.
                                                        cell.SetCellValue(ConverterTCVN3.UnicodeToTCVN3(obj.CT02));
                                                        cell.CellStyle = cellStyle;
                                                        cellStyle.WrapText = true;
                                                    }
                                                }

                                                // Unlike the first list, columns I, L, J and T are
                                                // filled here for every column entry before the name
                                                // check, not only for null-named ones.
                                                if (itemD.cell == CellExcel.I)
                                                {


                                                    // Columns I, L, J and T are filled by this list even
                                                    // when the name-based branches below also run for
                                                    // them.
                                                    if (!string.IsNullOrEmpty(obj.NOICAP))
                                                        cell.SetCellValue(ConverterTCVN3.UnicodeToTCVN3(obj.NOICAP));
                                                }                                     

                                                if (itemD.cell == CellExcel.L)
                                                {
                                                    if (obj.HSNS != null && obj.HSNS.DanToc != null)
                                                    {
                                                        if (obj.HSNS.DanToc.ToString().Count() < 2)
                                                        {
                                                            // As for the first list, one-character ethnicity
                                                            // codes get a leading zero and are stored as text.
                                                            cell.SetCellValue(string.Format("0{0}", obj.HSNS.DanToc));
                                                        }
                                                        else
                                                            cell.SetCellValue(string.Format("{0}", obj.HSNS.DanToc));
                                                    }
                                                }

                                                if (itemD.cell == CellExcel.J)
                                                {
                                                    if (obj.HSNS != null && !string.IsNullOrEmpty(obj.HSNS.NoiCap))
                                                    {
                                                        cell.SetCellType(CellType.String);
                                                        // The value is converted by
                                                        // CaseClass.ConvertStringToInt after the cell type
                                                        // is forced to string, matching the first list's
                                                        // column J.
                                                        cell.SetCellValue(CaseClass.ConvertStringToInt(obj.HSNS.NoiCap));
                                                    }
                                                }

                                                if (itemD.cell == CellExcel.T)
                                                {
                                                    if (obj.CT04 != null)
                                                    {
                                                        // CT04 null leaves the department cell with any
                                                        // value the first list put there for the same row.
                                                        cell.SetCellValue(ConverterTCVN3.UnicodeToTCVN3(obj.CT04));
                                                        cell.CellStyle = cellStyle;
                                                        cellStyle.WrapText = true;
                                                    }
                                                }

                                                // Only the money columns depend on the startRow pair
                                                // here. Columns O, P, AL, F and the HSL coefficients
                                                // below are filled whatever the pair is.
                                                if (itemD.name == null)
                                                {
                                                    // Here the (startRow, startRow2) pair chooses how
                                                    // the money columns are filled: (0, 23) gives zeros,
                                                    // (12, 23) gives values computed from CT05 to CT09.
                                                    if (startRow == 0 && startRow2 == 23)
                                                    {
                                                        // AF is in this test, so with the (0, 23) pair it is
                                                        // zeroed along with the other money columns.
                                                        if (itemD.cell == CellExcel.AB || itemD.cell == CellExcel.AC || itemD.cell == CellExcel.AD || itemD.cell == CellExcel.AE || itemD.cell == CellExcel.AF || itemD.cell == CellExcel.AG)
                                                        {
                                                            // This stores a numeric zero, matching the zeros
                                                            // used for the coefficient columns of the first
                                                            // list.
                                                            cell.SetCellValue(0);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                    }
                                                    else if (startRow == 12 && startRow2 == 23)
                                                    {
                                                        // AF is in this test but receives no value in this
                                                        // branch, so with the (12, 23) pair it keeps any
                                                        // earlier value.
                                                        if (itemD.cell == CellExcel.AB || itemD.cell == CellExcel.AC || itemD.cell == CellExcel.AD || itemD.cell == CellExcel.AE || itemD.cell == CellExcel.AF || itemD.cell == CellExcel.AG)
                                                        {

                                                            // The values are parsed once per money column of the
                                                            // row. A null field counts as 0, and a non-numeric
                                                            // one throws and aborts the export.
                                                            float v1 = obj.CT05 == null ? 0 : float.Parse(obj.CT05);
                                                            float v2 = obj.CT06 == null ? 0 : float.Parse(obj.CT06);
                                                            float v3 = obj.CT07 == null ? 0 : float.Parse(obj.CT07);
                                                            float v4 = obj.CT08 == null ? 0 : float.Parse(obj.CT08);
                                                            float v5 = obj.CT09 == null ? 0 : float.Parse(obj.CT09);
                                                        
                                                            if (itemD.cell == CellExcel.AB)
                                                            {
                                                                cell.SetCellValue(v1);
                                                                cell.CellStyle = cellStyle;

                                                            }
                                                            if (itemD.cell == CellExcel.AC)
                                                            {
                                                                cell.SetCellValue(v2);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                            if (itemD.cell == CellExcel.AD)
                                                            {
                                                                if (v1 < 1000)
                                                                {
                                                                    // Same formula as column AD for the first list:
                                                                    // (CT05 + CT06) * CT07 / 100, skipped when CT05 is
                                                                    // 1000 or more.
                                                                    cell.SetCellValue(((v1 + v2) * v3) / 100);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                            }
                                                            if (itemD.cell == CellExcel.AE)
                                                            {
                                                                if (v1 < 1000)
                                                                {
                                                                    // Same formula as column AE for the first list, with
                                                                    // CT07 divided by 100 before it is added.
                                                                    cell.SetCellValue(((v1 + v2 + v3 / 100) * v4) / 100);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                            }
                                                            if (itemD.cell == CellExcel.AG)
                                                            {
                                                                cell.SetCellValue(v5);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                    }

                                                    if (itemD.cell == CellExcel.O)
                                                    {
                                                        if (obj.HSNS != null && obj.dmxa != null && obj.dmhuyen != null && obj.dmtinh != null)
                                                        {
                                                            // The address in column O is built exactly as for
                                                            // the first list and needs the same four values to
                                                            // be present.
                                                            cell.SetCellValue(string.Format("{0}, {1}, {2}, {3}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.DiaChi), ConverterTCVN3.UnicodeToTCVN3(obj.dmxa.ten_xa), ConverterTCVN3.UnicodeToTCVN3(obj.dmhuyen.ten_huyen), ConverterTCVN3.UnicodeToTCVN3(obj.dmtinh.ten_tinh)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }
                                                    if (itemD.cell == CellExcel.P)
                                                    {
                                                        if (obj.HSNS != null && obj.dmhkxa != null && obj.dmhkhuyen != null && obj.dmhktinh != null)
                                                        {
                                                            cell.SetCellValue(string.Format("{0}, {1}, {2}, {3}", ConverterTCVN3.UnicodeToTCVN3(obj.HSNS.HoKhau), ConverterTCVN3.UnicodeToTCVN3(obj.dmhkxa.ten_xa), ConverterTCVN3.UnicodeToTCVN3(obj.dmhkhuyen.ten_huyen), ConverterTCVN3.UnicodeToTCVN3(obj.dmhktinh.ten_tinh)));
                                                            cell.CellStyle = cellStyle;
                                                            cellStyle.WrapText = true;
                                                        }
                                                    }
                                                    if (itemD.cell == CellExcel.AL)
                                                    {
                                                        if (obj.MVLuongToiThieu != null)
                                                        {
                                                            // As for the first list, vungltt is read whenever
                                                            // MVLuongToiThieu is non-null. WrapText is not
                                                            // touched in this branch.
                                                            cell.SetCellValue(string.Format("{0}", obj.vungltt.ma_vung));
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                    }

                                                    
                                                    if (itemD.cell == CellExcel.F)
                                                    {
                                                        // With no HSNS the gender cell is not blanked here,
                                                        // so it keeps any value the first list wrote for
                                                        // that row.
                                                        if (obj.HSNS != null)
                                                        {
                                                            var GioiTinh = obj.HSNS.GioiTinh;
                                                            bool isLive = true;
                                                            if (GioiTinh.ToString().Equals("0") || GioiTinh.ToString().Equals("1")) isLive = false;
                                                            if (!isLive)
                                                            {
                                                                if (GioiTinh.ToString().Equals("0"))
                                                                {
                                                                    cell.SetCellValue("Nam");
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                                else
                                                                {
                                                                    cell.SetCellValue(string.Empty);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                cell.SetCellValue(GioiTinh.ToString());
                                                                cell.CellStyle = cellStyle;
                                                            }

                                                        }
                                                    }



                                                    
                                                    // For this list the HSL coefficients are filled
                                                    // whenever HSL is present, whatever the startRow
                                                    // pair is.
                                                    if (obj.HSL != null && !string.IsNullOrEmpty(obj.HSL.ToString()))
                                                    {
                                                        
                                                        // These fields are parsed for every null-named
                                                        // column while HSL is present, so a non-numeric HSL
                                                        // field throws at the row's first such column, which
                                                        // is B.
                                                        float v1 = obj.HSL.HSL_CB == null ? 0 : float.Parse(obj.HSL.HSL_CB);
                                                        float v2 = obj.HSL.MucLuong == null ? 0 : float.Parse(obj.HSL.MucLuong);
                                                        float v3 = obj.HSL.PC_CV == null ? 0 : float.Parse(obj.HSL.PC_CV);
                                                        float v4 = obj.HSL.PC_TNVK == null ? 0 : float.Parse(obj.HSL.PC_TNVK);
                                                        float v5 = obj.HSL.PC_TNN == null ? 0 : float.Parse(obj.HSL.PC_TNN);
                                                        // Unlike the first list, there is no fallback to "1"
                                                        // when HSL is missing. The coefficient cells then
                                                        // keep whatever they already held.
                                                        if (itemD.cell == CellExcel.V)
                                                        {
                                                            if (v1 > 0)
                                                            {
                                                                cell.SetCellValue(v1);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                            else if (v2 > 0)
                                                            {
                                                                cell.SetCellValue(v2);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                        if (itemD.cell == CellExcel.W)
                                                        {
                                                            cell.SetCellValue(v3);
                                                            cell.CellStyle = cellStyle;
                                                        }
                                                        if (itemD.cell == CellExcel.X)
                                                        {
                                                            if (v1 > 0 && v1 < 1000)
                                                            {
                                                                cell.SetCellValue(((v1 + v3) * v4) / 100);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                        if (itemD.cell == CellExcel.Y)
                                                        {
                                                            if (v1 < 1000 && v1 > 0)
                                                            {
                                                                cell.SetCellValue(((v1 + v3 + v4 / 100) * v5) / 100);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                        if (itemD.cell == CellExcel.AA)
                                                        {
                                                            if (obj.HSL.PC_Khac != null)
                                                            {
                                                                cell.SetCellValue(obj.HSL.PC_Khac);
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (itemD.name.Equals(string.Empty))
                                                {
                                                    // Empty-named columns are cleared, which also
                                                    // removes any value the first list left in those
                                                    // cells.
                                                    cell.SetCellValue(string.Empty);
                                                    cell.CellStyle = cellStyle;
                                                }
                                                else
                                                {
                                                    if (itemD.displayValue.Equals("STT"))
                                                    {
                                                        // i counts from 1 again for this list, so its STT
                                                        // numbers repeat those of the first list on the same
                                                        // rows.
                                                        cell.SetCellValue(i);
                                                        cell.CellStyle = cellStyle;
                                                    }
                                                    else
                                                    {
                                                        object propValue = ReflectPropertyValue(obj, itemD.name);
                                                        if (propValue != null)
                                                        {
                                                            if (propValue.ToString().Equals("0") || propValue.ToString().Equals("1"))
                                                            {
                                                                if (propValue.ToString().Equals("0"))
                                                                {
                                                                    cell.SetCellValue("Nam");
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                                else
                                                                {
                                                                    cell.SetCellValue(string.Empty);
                                                                    cell.CellStyle = cellStyle;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // As for the first list, other values are written as
                                                                // culture-formatted text, with "0" and "1" mapped
                                                                // the same way.
                                                                cell.SetCellValue(propValue.ToString());
                                                                cell.CellStyle = cellStyle;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            // The counter rises once per source row of the second
                                            // list, independent of the first list's counter.
                                            i++;
                                        }
                                    }

                                }

                            }

                            // A null second list ends the method with null, and the workbook is
                            // never written to the already truncated file.
                            if (inputObject2 == null)
                            {
                                return null;
                            }
                            double values = 0; double values2 = 0; double values3 = 0;
                            foreach (hs_D02TS_dt item in inputObject2)
                            {
                                // Totals are taken over every row of the second list, whatever
                                // their STT band, including rows that fall into no band.
                                values += Convert.ToDouble(item.CT05);
                                values2 += Convert.ToDouble(item.PhuCapCV);
                                values3 += Convert.ToDouble(item.PhuCapKhac);
                            }
                            // The totals go to row 29 (zero-based) only when positive; zero or
                            // less leaves the cell blank.
                            sheet.GetRow(29).GetCell(14).SetCellValue(values > 0 ? string.Format("{0:0,0}", values) : "");
                            // The "0,0" format groups thousands and has two zero placeholders. In
                            // vi-VN, 1234567 gives "1.234.567", 1234.6 rounds to "1.235" and 5
                            // gives "05".
                            sheet.GetRow(29).GetCell(15).SetCellValue(values2 > 0 ? string.Format("{0:0,0}", values2) : "");
                            // The third total skips to column 18, leaving columns 16 and 17 of row
                            // 29 as the template has them.
                            sheet.GetRow(29).GetCell(18).SetCellValue(values3 > 0 ? string.Format("{0:0,0}", values3) : "");

                            // The place name has "Thành phố" and "tỉnh" removed before it goes
                            // into the date line. The day is always two digits, the month is not
                            // padded.
                            sheet.GetRow(43).GetCell(18).SetCellValue(string.Format("{0}, Ngày {1}, Tháng {2} Năm {3}", _commonDvi.ThanhPho.Replace("Thành phố","").Replace("tỉnh","").TrimStart(' '), DateTime.Now.Day.ToString("D2"), DateTime.Now.Month, DateTime.Now.Year));
                            // The form number is written as "B" followed by the number and the
                            // declaration month/year.
                            sheet.GetRow(2).GetCell(3).SetCellValue(string.Format("B{0} {1}/{2}", inputd02ms.So, _commonDvi.KyKeKhaiThang, _commonDvi.KyKeKhaiNam));
                            #region Copy đoạn số 1
                            // This style comes from a template cell and may be shared, so changing
                            // it also restyles every cell that uses it.
                            var DataCell_New = sheet.GetRow(28).GetCell(14).CellStyle;
                            // Lime is set as the style's fill background colour. Whether it shows
                            // depends on the fill pattern the template cell's style already has.
                            DataCell_New.FillBackgroundColor = IndexedColors.Lime.Index;
                            DataCell_New.VerticalAlignment = VerticalAlignment.Center;
                            DataCell_New.WrapText = true;
                            DataCell_New.Alignment = HorizontalAlignment.Left;

                            bool isPost = true;
                            bool isPost2 = true;
                            bool isPost3 = true;
                            // number is passed to InExcel_D02TS with the band's start row. It is
                            // 8, 7, 6 or 5 for rows 28, 26, 24 and 22, and it starts at 5.
                            int number = 5;
                            // Default start row when no STT band matches. For startRow 12 this
                            // gives 11.
                            int index1 = startRow > 0 ? startRow - 1 : 0;
                            // The holder collects the rows of the band currently being walked. It
                            // is replaced, not cleared, after each flush, so the list given to
                            // InExcel_D02TS is not touched again.
                            List<hs_D02TS_dt> ListHolder1 = new List<hs_D02TS_dt>();
                            // The list is walked backwards and rows are collected by STT band:
                            // 241–299 to row 28, 231–239 to row 26, 221–229 to row 24, 211–219 to
                            // row 22. Values on a band edge (such as 240 or 230) match no band and
                            // are dropped.
                            int k = inputObject2.Count - 1;
                            // Example: STT 211, 212, 231, 241 walked backwards. 241 goes into row
                            // 28, 231 flushes it and starts row 26, 212 flushes 231 and starts row
                            // 22, 211 joins 212, and the final flush writes 211, 212 at row 22.
                            // The list must be sorted by STT, or rows of different bands end up in
                            // one holder.
                            for (; k >= 0; k--)
                            {
                                hs_D02TS_dt data = inputObject2.ElementAt(k);

                                // A row of the top band never flushes. It only joins the holder
                                // and sets row 28 and number 8.
                                if (data.STT > 240 && data.STT < 300)
                                {
                                    ListHolder1.Add(data);
                                    index1 = 28;
                                    number = 8;
                                }
                                if (data.STT > 230 && data.STT < 240)
                                {
                                    // When a lower band's first row appears, the rows collected so
                                    // far are flushed to their band's start row. Each isPost flag
                                    // allows one flush per band, and the index check stops a flush
                                    // into a lower row.
                                    if (ListHolder1.Count > 0 & isPost3 && index1 > 26)
                                    {
                                        // Reversing restores ascending order, because rows were
                                        // collected while walking backwards.
                                        ListHolder1.Reverse(0, ListHolder1.Count);
                                        // InExcel_D02TS receives the band's start row, the shared
                                        // column map with the STT entry added earlier, the band's
                                        // rows in ascending STT, the sheet by ref and the band
                                        // number.
                                        InExcel_D02TS(index1, input, ListHolder1, ref sheet ,number);
                                        // A fresh list is created instead of calling Clear, so the
                                        // rows just handed to InExcel_D02TS stay in the list it
                                        // received.
                                        ListHolder1 = new List<hs_D02TS_dt>();
                                        isPost3 = false;
                                    }
                                    ListHolder1.Add(data);
                                    index1 = 26;
                                    number = 7;
                                }
                                if (data.STT > 220 && data.STT < 230)
                                {
                                    if (ListHolder1.Count > 0 & isPost2 && index1 > 24)
                                    {
                                        ListHolder1.Reverse(0, ListHolder1.Count);
                                        // Same flush as for the 231–239 band, guarded by its own
                                        // flag and the index check against row 24.
                                        InExcel_D02TS(index1, input, ListHolder1, ref sheet,number);
                                        ListHolder1 = new List<hs_D02TS_dt>();
                                        isPost2 = false;
                                    }
                                    ListHolder1.Add(data);
                                    index1 = 24;
                                    number = 6;
                                }
                                if (data.STT > 210 && data.STT < 220)
                                {
                                    if (ListHolder1.Count > 0 & isPost && index1 > 22)
                                    {
                                        ListHolder1.Reverse(0, ListHolder1.Count);
                                        // Same flush for the lowest band's entry point. It writes
                                        // whatever band was collected before the first 211–219 row
                                        // appears.
                                        InExcel_D02TS(index1, input, ListHolder1, ref sheet,number);
                                        ListHolder1 = new List<hs_D02TS_dt>();
                                        isPost = false;
                                    }
                                    ListHolder1.Add(data);
                                    index1 = 22;
                                    number = 5;
                                }
                            }
                            // Flushes the last band collected, which is the lowest STT band
                            // present.
                            if (ListHolder1.Count > 0)
                            {
                                ListHolder1.Reverse(0, ListHolder1.Count);
                                // index1 and number still hold the start row and number of the
                                // last band matched in the loop, which is the band of these rows.
                                InExcel_D02TS(index1, input, ListHolder1, ref sheet, number);
                            }
                            #endregion
                            // j becomes the first list's band start row. Its value of 1 is never
                            // passed on, since every flush happens only after a band has set j.
                            int j = 1;

                            #region Copy đoạn số 2
                            // A null first list returns null here. The first list's bands have
                            // then already been written into memory, but nothing is saved.
                            if (inputObject == null)
                            {
                                // With a null first list the export stops here. For the D02
                                // template a null first list has already thrown earlier, at the
                                // counting loop.
                                return null;
                            }
                            double values4 = 0; double values5 = 0; double values6 = 0;
                            // As for the second list, totals are taken over every row of the first
                            // list, including rows that fall into no STT band.
                            foreach (hs_D02TS_dt item in inputObject)
                            {
                                values4 += Convert.ToDouble(item.CT05);
                                values5 += Convert.ToDouble(item.PhuCapCV);
                                values6 += Convert.ToDouble(item.PhuCapKhac);
                            }
                            // The first list's totals go into row 19, using the same columns 14,
                            // 15 and 18 and the same "0,0" grouping as the second list's totals in
                            // row 29.
                            sheet.GetRow(19).GetCell(14).SetCellValue(values4 > 0 ? string.Format("{0:0,0}", values4) : "");
                            sheet.GetRow(19).GetCell(15).SetCellValue(values5 > 0 ? string.Format("{0:0,0}", values5) : "");
                            sheet.GetRow(19).GetCell(18).SetCellValue(values6 > 0 ? string.Format("{0:0,0}", values6) : "");

                            // The style of row 18, column 14 is changed in the same way as row
                            // 28's. If both template cells share one style object, the second set
                            // of changes repeats the first.
                            var DataCell_New1 = sheet.GetRow(18).GetCell(14).CellStyle;
                            DataCell_New1.FillBackgroundColor = IndexedColors.Lime.Index;
                            DataCell_New1.VerticalAlignment = VerticalAlignment.Center;
                            DataCell_New1.WrapText = true;
                            DataCell_New1.Alignment = HorizontalAlignment.Left;


                            bool isPost11 = true;
                            bool isPost22 = true;
                            bool isPost33 = true;
                            // number2 is 4, 3, 2 or 1 for rows 17, 15, 13 and 11, four less than
                            // the numbers used for the second list's bands.
                            int number2 = 1;
                            List<hs_D02TS_dt> ListHolder2 = new List<hs_D02TS_dt>();
                            
                            // Same backward band grouping for the first list: STT 141–199 to row
                            // 17, 131–139 to row 15, 121–129 to row 13, 111–119 to row 11.
                            for (int ii = inputObject.Count - 1; ii >= 0; ii = ii - 1)
                            {
                                // Bands of the first list are walked from the end of the list, the
                                // same way as the second list, and need the same ascending STT
                                // order.
                                hs_D02TS_dt data = inputObject.ElementAt(ii);
                                // A top band row only joins the holder and sets row 17, in the
                                // same way as the 241–299 band of the second list.
                                if (data.STT > 140 && data.STT < 200)
                                {
                                    ListHolder2.Add(data);
                                    j = 17;
                                    number2 = 4;
                                }

                                if (data.STT > 130 && data.STT < 140)
                                {
                                    // The flush into row 17's band happens once, when the first
                                    // 131–139 row is met after top band rows.
                                    if (ListHolder2.Count > 0 & isPost33 && j > 15)
                                    {
                                        ListHolder2.Reverse(0, ListHolder2.Count);
                                        InExcel_D02TS(j, input, ListHolder2, ref sheet,number2);
                                        ListHolder2 = new List<hs_D02TS_dt>();
                                        isPost33 = false;
                                    }
                                    ListHolder2.Add(data);
                                    j = 15;
                                    number2 = 3;
                                }


                                if (data.STT > 120 && data.STT < 130)
                                {
                                    // Same flush pattern, guarded by its own flag and the check
                                    // that j is above row 13.
                                    if (ListHolder2.Count > 0 & isPost22 && j > 13)
                                    {
                                        ListHolder2.Reverse(0, ListHolder2.Count);
                                        InExcel_D02TS(j, input, ListHolder2, ref sheet, number2);
                                        ListHolder2 = new List<hs_D02TS_dt>();
                                        isPost22 = false;
                                    }
                                    ListHolder2.Add(data);
                                    j = 13;
                                    number2 = 2;
                                }

                                if (data.STT > 110 && data.STT < 120)
                                {
                                    // Same flush pattern for the lowest band's entry point,
                                    // guarded by the check that j is above row 11.
                                    if (ListHolder2.Count > 0 & isPost11 && j > 11)
                                    {
                                        ListHolder2.Reverse(0, ListHolder2.Count);
                                        InExcel_D02TS(j, input, ListHolder2, ref sheet, number2);
                                        ListHolder2 = new List<hs_D02TS_dt>();
                                        isPost11 = false;
                                    }
                                    ListHolder2.Add(data);
                                    j = 11;
                                    number2 = 1;
                                }


                            }
                            // Zero-based columns 24 to 33 of the main sheet are hidden in the
                            // output.
                            sheet.SetColumnHidden(24, true);
                            // Columns 24 to 33 are Y to AH in Excel letters. Hiding them only
                            // affects display, and their cell contents are still saved.
                            sheet.SetColumnHidden(25, true);
                            sheet.SetColumnHidden(26, true);
                            sheet.SetColumnHidden(27, true);
                            sheet.SetColumnHidden(28, true);
                            sheet.SetColumnHidden(29, true);
                            sheet.SetColumnHidden(30, true);
                            sheet.SetColumnHidden(31, true);
                            sheet.SetColumnHidden(32, true);
                            // After this line, Y to AH are all hidden. InExcel_D02TS can still
                            // write into those columns, and the values stay in the file.
                            sheet.SetColumnHidden(33, true);
                            // Flushes the last collected band of the first list after the columns
                            // are hidden. The order does not affect the cell values.
                            if (ListHolder2.Count > 0)
                            {
                                ListHolder2.Reverse(0, ListHolder2.Count);
                                // Here j and number2 still hold the start row and number of the
                                // last band matched, that is the lowest band present in the first
                                // list.
                                InExcel_D02TS(j, input, ListHolder2, ref sheet, number2);
                            }
                            #endregion

                            // Removes the original template sheet, so the copied sheet becomes
                            // index 0 in the saved file.
                            hssfworkbook.RemoveSheetAt(0);
                            // Write serialises the whole in-memory workbook into fileOut. Leaving
                            // the using blocks then closes both streams, the output first and then
                            // the already consumed input.
                            hssfworkbook.Write(fileOut);
                        }
                    }
                    // The output stream has been closed by its using block before this return, so
                    // the file is complete when the caller gets the path.
                    return fullpath;
                }
                // This return is reached only when the template copy was not found at fullpath.
                return fullpath;
            }
            catch (Exception ex) {
                // Every failure, including parse errors in the data, is shown to the user and
                // turned into a null result.
                FormatProcess.ShowException(ex);
                // A null result covers both a caught exception and a null list. In either case the
                // output file may already have been truncated by FileMode.Create.
                return null;
            }
        }

    }
}
