/*
 * Builds the C70a-HD report as an .xlsx file from an embedded template copied into a per-day
 * folder, filling a duplicate of the template's first sheet. For TemplateExcel.C70A_HD_959, unit
 * details and the last listms entry fill the title rows. listP1 is then split by STT code into
 * groups written from row 17, each with a heading and a subtotal, and listP2 follows under its own
 * three-row header without subtotals. A total row from the STT 500 entry, a signature block and an
 * optional barcode close the sheet. One row counter, only ever increased, carries the write
 * position through every block, and the file path is returned, or null on failure.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using nhibernateCor.Domain;
using sdenum;
using HtmlAgilityPack;

using vBHXH;

using NPOI;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Returns the path of the written file, or null in three cases: the template copy is not
        /// found at the target path, listP1 and listP2 are both null, or any exception is thrown
        /// inside. Under C70A_HD_959, listms must not be null because its Count is read without a
        /// check, and _CommonDvi is dereferenced for each field it supplies. For any other
        /// enumTemplate value nothing is filled in: the template sheet is copied, the original
        /// removed and the file written, so the path is still returned. The NoInlining attribute
        /// only keeps the JIT from inlining this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToSheet_C70A_HD_TS_959(string fileOutput, TemplateExcel enumTemplate, List<hs_C70A_HD_P1_959_dt> listP1,
            List<hs_C70A_HD_P2_959_dt> listP2, IList<hs_C70A_HD_P1_959_ms> listms, List<DictonaryWriteExcel> lst1, List<DictonaryWriteExcel> lst2, CommonDVi _CommonDvi, string pathBarcode)
        {
            // Every step, from building the folder path to saving the workbook, sits inside this
            // one try. A failure anywhere therefore ends in the catch at the bottom and never
            // reaches the caller as an exception.
            try
            {
                // This changes the culture of the whole calling thread, and the change stays after
                // the method returns. The double.Parse calls below rely on it: under vi-VN "."
                // groups digits and "," marks decimals, so "1.500" parses as 1500 and "1,5" as
                // 1.5.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
                // The template path comes from sdenum.EnumHelper.GetDescription for enumTemplate.
                // It is handed to SaveFileEmbedded below together with a resource name that is a
                // fixed literal, so the embedded resource named there is the same on every call,
                // whatever enumTemplate is.
                string templatePath = sdenum.EnumHelper.GetDescription<TemplateExcel>(enumTemplate);
                // Tạo folder con theo ngày xuất file
                string dateFolder = DateTime.Now.ToString("yyyyMMdd");
                // The folder is relative to the executable and has one subfolder per day, for
                // example ...\DuLieu\DuLieu\20240105\. An export with the same fileOutput on the
                // same day replaces the earlier file, because the output stream below opens with
                // FileMode.Create.
                string inFolder = System.Windows.Forms.Application.StartupPath + @"\DuLieu\DuLieu\" + dateFolder + @"\";

                // Tạo đường dẫn đầy đủ
                string path = inFolder + fileOutput + ".xlsx";

                // Tạo thư mục chứa file nếu chưa tồn tại
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    // Directory.CreateDirectory also creates any parent folders that do not exist
                    // yet, so the DuLieu\DuLieu chain and the day folder are all made in one call.
                    // Path.GetDirectoryName(path) is inFolder without its trailing backslash.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                // Copy template embedded to output location
                FormatProcess.SaveFileEmbedded(templatePath, path, "", "vBHXH.HauKy.Files.Template.HK_C70A_HD_P1_959.xlsx");
                // If the template copy did not land at the path, the method falls through and
                // returns null.
                if (File.Exists(path))
                {
                    // The template copy is opened read-only. This outer stream stays open until
                    // the method leaves its using block, which happens through one of the return
                    // statements inside it.
                    using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        // The workbook is read fully into memory here. This must happen before the
                        // FileMode.Create stream below truncates the same file.
                        XSSFWorkbook Template = new XSSFWorkbook(file);
                        if (!Directory.Exists(inFolder))
                            Directory.CreateDirectory(inFolder);
                        // FileMode.Create truncates the file to zero length as soon as it opens.
                        // From here on, the only content the file gets is what Template.Write puts
                        // into it.
                        using (FileStream ms = new FileStream(path, FileMode.Create, FileAccess.Write))
                        {
                            // When both lists are null this returns null. The file at path has
                            // already been truncated by then.
                            if (listP1 == null && listP2 == null)
                                return null;
                            // The sheet at index 0 is both the source of the working copy and the
                            // sheet removed before saving, so index 0 must be the template layout
                            // sheet.
                            var sheetTemplate = Template.GetSheetAt(0);
                            // Fixed name of the sheet that is filled and kept in the output file.
                            var sheetNewName = "C70a-HD";
                            // The output is written into a copy of the first template sheet. The
                            // original is removed before saving. Template rows 0, 7, 9 and 11 of
                            // this copy are reused below as patterns through CopyRow, so their
                            // layout must stay as in the template.
                            var sheet = sheetTemplate.CopySheet(sheetNewName, true);
                            // Only C70A_HD_959 enters the filling block. Every other enumTemplate
                            // value skips straight to removing the template sheet and saving, so
                            // that output holds an unfilled copy of the template sheet.
                            if (enumTemplate == TemplateExcel.C70A_HD_959)
                            {
                                // Holds the header fields for the title lines. If listms is empty
                                // its fields stay at their defaults, and the title and account
                                // lines show blanks.
                                var hs_C70A_HD_ms = new hs_C70A_HD_P1_959_ms();
                                // All styles are created on the workbook itself. Every
                                // CreateCellStyle call adds a new style entry to the file, and
                                // this method adds a fixed set of them on every run.
                                var fontTTNSU = (XSSFFont)Template.CreateFont();
                                // Every font created in this method uses Times New Roman at height
                                // 12; they differ only in bold and italic settings.
                                fontTTNSU.FontName = "Times New Roman";
                                fontTTNSU.FontHeight = 12;
                                // styleTTNSU is centered both ways, has thin black borders and
                                // wraps text. It is passed to every entry-row call in both
                                // sections and is also the second style given to the section 2
                                // sub-headings.
                                var styleTTNSU = (XSSFCellStyle)Template.CreateCellStyle();
                                styleTTNSU.SetFont(fontTTNSU);
                                styleTTNSU.VerticalAlignment = VerticalAlignment.Center;
                                styleTTNSU.Alignment = HorizontalAlignment.Center;
                                styleTTNSU.BorderLeft = BorderStyle.Thin;
                                styleTTNSU.BorderRight = BorderStyle.Thin;
                                styleTTNSU.BorderTop = BorderStyle.Thin;
                                styleTTNSU.BorderBottom = BorderStyle.Thin;
                                styleTTNSU.WrapText = true;
                                styleTTNSU.LeftBorderColor = HSSFColor.Black.Index;
                                styleTTNSU.RightBorderColor = HSSFColor.Black.Index;
                                styleTTNSU.TopBorderColor = HSSFColor.Black.Index;
                                styleTTNSU.BottomBorderColor = HSSFColor.Black.Index;

                                var stylePhai = (XSSFCellStyle)Template.CreateCellStyle();
                                stylePhai.VerticalAlignment = VerticalAlignment.Center;
                                stylePhai.Alignment = HorizontalAlignment.Center;
                                var fontStyleSTT = (XSSFFont)Template.CreateFont();
                                fontStyleSTT.FontName = "Times New Roman";
                                fontStyleSTT.FontHeight = 12;
                                // styleSTT is the left-aligned bordered variant. Both entry
                                // writers receive it right after styleTTNSU, in the same argument
                                // position.
                                var styleSTT = (XSSFCellStyle)Template.CreateCellStyle();
                                styleSTT.SetFont(fontStyleSTT);
                                styleSTT.VerticalAlignment = VerticalAlignment.Center;
                                styleSTT.Alignment = HorizontalAlignment.Left;
                                styleSTT.BorderLeft = BorderStyle.Thin;
                                styleSTT.BorderRight = BorderStyle.Thin;
                                styleSTT.BorderTop = BorderStyle.Thin;
                                styleSTT.BorderBottom = BorderStyle.Thin;
                                styleSTT.WrapText = true;
                                styleSTT.LeftBorderColor = HSSFColor.Black.Index;
                                styleSTT.RightBorderColor = HSSFColor.Black.Index;
                                styleSTT.TopBorderColor = HSSFColor.Black.Index;
                                styleSTT.BottomBorderColor = HSSFColor.Black.Index;

                                var fontStyleNamSinh = (XSSFFont)Template.CreateFont();
                                fontStyleNamSinh.FontName = "Times New Roman";
                                fontStyleNamSinh.FontHeight = 12;
                                // styleNamSinh is right-aligned and bordered, and it goes only to
                                // the section 1 entry writer, as its third style. The section 2
                                // entry writer receives two styles only.
                                var styleNamSinh = (XSSFCellStyle)Template.CreateCellStyle();
                                styleNamSinh.SetFont(fontStyleNamSinh);
                                styleNamSinh.VerticalAlignment = VerticalAlignment.Center;
                                styleNamSinh.Alignment = HorizontalAlignment.Right;
                                styleNamSinh.BorderLeft = BorderStyle.Thin;
                                styleNamSinh.BorderRight = BorderStyle.Thin;
                                styleNamSinh.BorderTop = BorderStyle.Thin;
                                styleNamSinh.BorderBottom = BorderStyle.Thin;
                                styleNamSinh.WrapText = true;
                                styleNamSinh.LeftBorderColor = HSSFColor.Black.Index;
                                styleNamSinh.RightBorderColor = HSSFColor.Black.Index;
                                styleNamSinh.TopBorderColor = HSSFColor.Black.Index;
                                styleNamSinh.BottomBorderColor = HSSFColor.Black.Index;


                                var fontStyleHo = (XSSFFont)Template.CreateFont();
                                fontStyleHo.FontName = "Times New Roman";
                                fontStyleHo.FontHeight = 12;
                                // A Boldweight of 700 is the bold weight. It has the same effect
                                // as the IsBold = true used on fontStyleIsBlod further down.
                                fontStyleHo.Boldweight = 700;
                                // styleHo sets no horizontal alignment and no wrapping, unlike
                                // styleCMND. The two are passed as a pair to every section 2
                                // heading call, with styleCMND first and styleHo second.
                                var styleHo = (XSSFCellStyle)Template.CreateCellStyle();
                                styleHo.SetFont(fontStyleHo);
                                styleHo.VerticalAlignment = VerticalAlignment.Center;
                                styleHo.BorderLeft = BorderStyle.Thin;
                                styleHo.BorderRight = BorderStyle.Thin;
                                styleHo.BorderTop = BorderStyle.Thin;
                                styleHo.BorderBottom = BorderStyle.Thin;
                                styleHo.LeftBorderColor = HSSFColor.Black.Index;
                                styleHo.RightBorderColor = HSSFColor.Black.Index;
                                styleHo.TopBorderColor = HSSFColor.Black.Index;
                                styleHo.BottomBorderColor = HSSFColor.Black.Index;

                                var fontStyleCMND = (XSSFFont)Template.CreateFont();
                                fontStyleCMND.FontName = "Times New Roman";
                                fontStyleCMND.FontHeight = 12;
                                fontStyleCMND.Boldweight = 700;
                                // styleCMND is bold, centered, bordered and wrapping. It is the
                                // first of the two styles each section 2 heading receives.
                                var styleCMND = (XSSFCellStyle)Template.CreateCellStyle();
                                styleCMND.SetFont(fontStyleCMND);
                                styleCMND.VerticalAlignment = VerticalAlignment.Center;
                                styleCMND.Alignment = HorizontalAlignment.Center;
                                styleCMND.BorderLeft = BorderStyle.Thin;
                                styleCMND.BorderRight = BorderStyle.Thin;
                                styleCMND.BorderTop = BorderStyle.Thin;
                                styleCMND.BorderBottom = BorderStyle.Thin;
                                styleCMND.WrapText = true;
                                styleCMND.LeftBorderColor = HSSFColor.Black.Index;
                                styleCMND.RightBorderColor = HSSFColor.Black.Index;
                                styleCMND.TopBorderColor = HSSFColor.Black.Index;
                                styleCMND.BottomBorderColor = HSSFColor.Black.Index;

                                // This italic font is shared by styleIsItalicDocGiua,
                                // styleIsItalicDocGiua1 and styleIsItalicDocPhai. A style
                                // references its font, so a change to this font object changes all
                                // three styles.
                                var fontStyleIsItalic = (XSSFFont)Template.CreateFont();
                                fontStyleIsItalic.FontName = "Times New Roman";
                                fontStyleIsItalic.FontHeight = 12;
                                fontStyleIsItalic.IsItalic = true;
                                // styleIsItalicDocGiua1 is a separate style object with the same
                                // settings. A change to one of the two does not affect cells that
                                // use the other.
                                var styleIsItalicDocGiua = (XSSFCellStyle)Template.CreateCellStyle();
                                styleIsItalicDocGiua.SetFont(fontStyleIsItalic);
                                styleIsItalicDocGiua.VerticalAlignment = VerticalAlignment.Center;
                                styleIsItalicDocGiua.Alignment = HorizontalAlignment.Center;


                                var styleIsItalicDocGiua1 = (XSSFCellStyle)Template.CreateCellStyle();
                                styleIsItalicDocGiua1.SetFont(fontStyleIsItalic);
                                styleIsItalicDocGiua1.VerticalAlignment = VerticalAlignment.Center;
                                styleIsItalicDocGiua1.Alignment = HorizontalAlignment.Center;

                                var fontStyleIsItalicBlod = (XSSFFont)Template.CreateFont();
                                fontStyleIsItalicBlod.FontName = "Times New Roman";
                                fontStyleIsItalicBlod.FontHeight = 12;
                                fontStyleIsItalicBlod.IsItalic = true;
                                fontStyleIsItalicBlod.IsBold = true;
                                // Set through IsBold rather than Boldweight. Only the two subtotal
                                // styles that follow use this font, so their text is bold and not
                                // italic.
                                var fontStyleIsBlod = (XSSFFont)Template.CreateFont();
                                fontStyleIsBlod.FontName = "Times New Roman";
                                fontStyleIsBlod.FontHeight = 12;
                                fontStyleIsBlod.IsBold = true;
                                // Bordered italic style, left to default alignment. It is used for
                                // the sub-headings of group 2.3.
                                var styleIsItalicDocPhai = (XSSFCellStyle)Template.CreateCellStyle();
                                styleIsItalicDocPhai.SetFont(fontStyleIsItalic);
                                styleIsItalicDocPhai.VerticalAlignment = VerticalAlignment.Center;
                                styleIsItalicDocPhai.BorderLeft = BorderStyle.Thin;
                                styleIsItalicDocPhai.BorderRight = BorderStyle.Thin;
                                styleIsItalicDocPhai.BorderTop = BorderStyle.Thin;
                                styleIsItalicDocPhai.BorderBottom = BorderStyle.Thin;
                                styleIsItalicDocPhai.LeftBorderColor = HSSFColor.Black.Index;
                                styleIsItalicDocPhai.RightBorderColor = HSSFColor.Black.Index;
                                styleIsItalicDocPhai.TopBorderColor = HSSFColor.Black.Index;
                                styleIsItalicDocPhai.BottomBorderColor = HSSFColor.Black.Index;
                                // Bold, right-aligned and bordered. It is used for subtotal cells
                                // and for the TỔNG CỘNG row, except for its label column.
                                var styleIsItalicBlodPhai = (XSSFCellStyle)Template.CreateCellStyle();
                                // The font attached here is fontStyleIsBlod, so cells with this
                                // style are bold without italics.
                                styleIsItalicBlodPhai.SetFont(fontStyleIsBlod);
                                styleIsItalicBlodPhai.VerticalAlignment = VerticalAlignment.Center;
                                styleIsItalicBlodPhai.Alignment = HorizontalAlignment.Right;
                                styleIsItalicBlodPhai.BorderLeft = BorderStyle.Thin;
                                styleIsItalicBlodPhai.BorderRight = BorderStyle.Thin;
                                styleIsItalicBlodPhai.BorderTop = BorderStyle.Thin;
                                styleIsItalicBlodPhai.BorderBottom = BorderStyle.Thin;

                                styleIsItalicBlodPhai.LeftBorderColor = HSSFColor.Black.Index;
                                styleIsItalicBlodPhai.RightBorderColor = HSSFColor.Black.Index;
                                styleIsItalicBlodPhai.TopBorderColor = HSSFColor.Black.Index;
                                styleIsItalicBlodPhai.BottomBorderColor = HSSFColor.Black.Index;
                                // Bold, left-aligned and bordered. It is used for the label column
                                // of the subtotal and total rows.
                                var styleIsItalicBlodCan = (XSSFCellStyle)Template.CreateCellStyle();
                                styleIsItalicBlodCan.SetFont(fontStyleIsBlod);
                                styleIsItalicBlodCan.VerticalAlignment = VerticalAlignment.Center;
                                styleIsItalicBlodCan.Alignment = HorizontalAlignment.Left;
                                styleIsItalicBlodCan.BorderLeft = BorderStyle.Thin;
                                styleIsItalicBlodCan.BorderRight = BorderStyle.Thin;
                                styleIsItalicBlodCan.BorderTop = BorderStyle.Thin;
                                styleIsItalicBlodCan.BorderBottom = BorderStyle.Thin;
                                styleIsItalicBlodCan.LeftBorderColor = HSSFColor.Black.Index;
                                styleIsItalicBlodCan.RightBorderColor = HSSFColor.Black.Index;
                                styleIsItalicBlodCan.TopBorderColor = HSSFColor.Black.Index;
                                styleIsItalicBlodCan.BottomBorderColor = HSSFColor.Black.Index;


                                // A separate bold font for the adjustment header style. It matches
                                // fontStyleIsBlod in name, size and weight but is added to the
                                // workbook as its own font entry.
                                var fontStyleIsBlodBorder = (XSSFFont)Template.CreateFont();
                                fontStyleIsBlodBorder.FontName = "Times New Roman";
                                fontStyleIsBlodBorder.FontHeight = 12;
                                fontStyleIsBlodBorder.Boldweight = 700;
                                // Bold, centered, bordered, wrapping style for the two-row header
                                // of the adjustment section. It is applied to every cell inside
                                // each merged block so that the borders show on the whole block.
                                var styleXuongDongThanhCong = (XSSFCellStyle)Template.CreateCellStyle();
                                styleXuongDongThanhCong.SetFont(fontStyleIsBlodBorder);
                                styleXuongDongThanhCong.VerticalAlignment = VerticalAlignment.Center;
                                styleXuongDongThanhCong.BorderLeft = BorderStyle.Thin;
                                styleXuongDongThanhCong.BorderRight = BorderStyle.Thin;
                                styleXuongDongThanhCong.BorderTop = BorderStyle.Thin;
                                styleXuongDongThanhCong.BorderBottom = BorderStyle.Thin;
                                styleXuongDongThanhCong.WrapText = true;
                                styleXuongDongThanhCong.LeftBorderColor = HSSFColor.Black.Index;
                                styleXuongDongThanhCong.RightBorderColor = HSSFColor.Black.Index;
                                styleXuongDongThanhCong.TopBorderColor = HSSFColor.Black.Index;
                                styleXuongDongThanhCong.BottomBorderColor = HSSFColor.Black.Index;
                                styleXuongDongThanhCong.Alignment = HorizontalAlignment.Center;


                                //thong tin chung
                                if (listms.Count > 0)
                                {
                                    // Only the last item of listms counts, because each pass
                                    // overwrites the same fields.
                                    foreach (var item in listms)
                                    {
                                        // Each field is copied by assignment into the separate
                                        // header object, so the title lines below read only from
                                        // hs_C70A_HD_ms and never from the listms items
                                        // themselves.
                                        hs_C70A_HD_ms.Dot = item.Dot;
                                        hs_C70A_HD_ms.Thang = item.Thang;
                                        hs_C70A_HD_ms.Quy = item.Quy;
                                        hs_C70A_HD_ms.Nam = item.Nam;
                                        hs_C70A_HD_ms.SoHieuTK = item.SoHieuTK;
                                        hs_C70A_HD_ms.MoTai = item.MoTai;
                                        hs_C70A_HD_ms.ChiNhanh = item.ChiNhanh;
                                    }
                                }
                                // Rows 1 to 3 of the template, and cell 0 in each, must exist
                                // because GetRow and GetCell are used without null checks. A
                                // missing one throws and ends the export with null. A null
                                // TenDonVi, MaDonVi or DienThoai prints as empty text after its
                                // label, because string.Format renders null arguments as empty.
                                sheet.GetRow(1).GetCell(0).SetCellValue(string.Format("Đơn vị chi trả: {0}", _CommonDvi.TenDonVi));
                                sheet.GetRow(2).GetCell(0).SetCellValue(string.Format("Mã đơn vị chi trả: {0}", _CommonDvi.MaDonVi));
                                sheet.GetRow(3).GetCell(0).SetCellValue(string.Format("Điện thoại: {0}", _CommonDvi.DienThoai));
                                // A one-digit month is padded to two characters, for example "3"
                                // becomes "03". A null month stays null and prints as empty.
                                sheet.GetRow(7).GetCell(3).SetCellValue(string.Format("Danh sách trợ cấp cho người bị ốm đau dài ngày chi trả qua tài khoản hoặc qua bưu điện quý {0}/{1}/{2}", hs_C70A_HD_ms.Dot, hs_C70A_HD_ms.Thang != null && hs_C70A_HD_ms.Thang.Length == 1 ? "0" + hs_C70A_HD_ms.Thang : hs_C70A_HD_ms.Thang, hs_C70A_HD_ms.Nam));
                                // This account line reads SoHieuTK, MoTai and ChiNhanh from the
                                // header object filled above. With an empty listms all three
                                // placeholders are blank and only the fixed words remain.
                                sheet.GetRow(8).GetCell(0).SetCellValue(string.Format("Tại tài khoản số {0} Mở tại {1} Chi nhánh {2}", hs_C70A_HD_ms.SoHieuTK, hs_C70A_HD_ms.MoTai, hs_C70A_HD_ms.ChiNhanh));

                                // The first data row is row index 17 (zero-based). Template rows
                                // above it hold the fixed heading. From here, row always points at
                                // the next free row and only moves forward.
                                int row = 17;
                                // One running total is reused for every group of section 1. It is
                                // a double so that the int parse of the first group and the double
                                // parses of the others can all be added to it. Each subtotal call
                                // receives it, and it is set back to 0 right after, except inside
                                // group 2.3.
                                double sumtomHopCot11 = 0;
                                // With listP1 null, the whole of section 1 is skipped, headings
                                // and subtotals included, and the section 2 blocks start at row
                                // 17.
                                if (listP1 != null)
                                {
                                    // One list per STT code. They are filled in a single pass and
                                    // written in a fixed order below, so the order in which codes
                                    // occur in listP1 does not affect where a group appears on the
                                    // sheet.
                                    var p11HieuL = new List<hs_C70A_HD_P1_959_dt>();
                                    var p11HieuTS = new List<hs_C70A_HD_P1_959_dt>();
                                    var p11CDHSCBVa = new List<hs_C70A_HD_P1_959_dt>();
                                    var p21HieuTS = new List<hs_C70A_HD_P1_959_dt>();
                                    var p22HUAd = new List<hs_C70A_HD_P1_959_dt>();
                                    var p23DongBH232 = new List<hs_C70A_HD_P1_959_dt>();
                                    var p23SoBH234 = new List<hs_C70A_HD_P1_959_dt>();
                                    var p23KhongBH236 = new List<hs_C70A_HD_P1_959_dt>();
                                    var p23DongBHDu238 = new List<hs_C70A_HD_P1_959_dt>();

                                    var p24MoiVaoLV = new List<hs_C70A_HD_P1_959_dt>();
                                    var p25ChamDutHD = new List<hs_C70A_HD_P1_959_dt>();
                                    var p26ChayChua = new List<hs_C70A_HD_P1_959_dt>();
                                    var p27ChetLD = new List<hs_C70A_HD_P1_959_dt>();
                                    var p28VT = new List<hs_C70A_HD_P1_959_dt>();

                                    var p31CDDang = new List<hs_C70A_HD_P1_959_dt>();
                                    var p32HUAd = new List<hs_C70A_HD_P1_959_dt>();
                                    var p33KetHD = new List<hs_C70A_HD_P1_959_dt>();
                                    foreach (var item in listP1)
                                    {
                                        // Entries are grouped by their STT code. Any code not
                                        // listed here, 0 included, falls into the last group
                                        // (section 3.3). Within a group the order of listP1 is
                                        // kept.
                                        if (item.STT == 111)
                                            p11HieuL.Add(item);
                                        else if (item.STT == 121)
                                            p11HieuTS.Add(item);
                                        else if (item.STT == 131)
                                            p11CDHSCBVa.Add(item);
                                        else if (item.STT == 211)
                                            p21HieuTS.Add(item);
                                        else if (item.STT == 221)
                                            p22HUAd.Add(item);
                                        else if (item.STT == 232)
                                            p23DongBH232.Add(item);
                                        else if (item.STT == 234)
                                            p23SoBH234.Add(item);
                                        else if (item.STT == 236)
                                            p23KhongBH236.Add(item);
                                        else if (item.STT == 238)
                                            p23DongBHDu238.Add(item);
                                        else if (item.STT == 241)
                                            p24MoiVaoLV.Add(item);
                                        else if (item.STT == 251)
                                            p25ChamDutHD.Add(item);
                                        else if (item.STT == 261)
                                            p26ChayChua.Add(item);
                                        else if (item.STT == 271)
                                            p27ChetLD.Add(item);
                                        else if (item.STT == 281)
                                            p28VT.Add(item);
                                        else if (item.STT == 311)
                                            p31CDDang.Add(item);
                                        else if (item.STT == 321)
                                            p32HUAd.Add(item);

                                        else
                                            p33KetHD.Add(item);
                                    }
                                    //STT 111
                                    if (p11HieuL.Count > 0)
                                    {

                                        // Sequence numbers restart at 1 in every group.
                                        int stt = 1;

                                        // The 111 group has no heading row of its own. Its first
                                        // entry lands directly on row 17, just below the fixed
                                        // template heading.
                                        foreach (var item in p11HieuL)
                                        {
                                            // row is passed by value, so the helper cannot advance
                                            // it, and the loop moves it forward itself after each
                                            // entry. The same lst1 and the same three style
                                            // objects are passed for every entry of every group.
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);

                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                // This group parses TongSo as an int. A value with a
                                                // decimal part or with thousands separators throws
                                                // FormatException here, and the whole export ends in
                                                // the catch block with a null result. The groups
                                                // below use double.Parse under vi-VN rules instead.
                                                sumtomHopCot11 += int.Parse(item.TongSo);
                                            }
                                            // stt counts within the group and row counts across
                                            // the whole sheet. Both move once per entry, so after
                                            // n entries row has moved n rows on and stt equals n +
                                            // 1.
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // A subtotal row is written for every group even when the
                                    // group is empty, in which case it shows 0. The sum is reset
                                    // afterwards so each subtotal covers only its own group.
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    // Worked example: two 111 entries fill rows 17 and 18, the
                                    // subtotal goes to row 19 and the "11" heading below goes to
                                    // row 20. With no 111 entries at all, the subtotal is row 17
                                    // and the heading row 18.
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 121
                                    InExcel_C70AHD_P1_Header("Trợ cấp ốm đau dài ngày:", "11", sheet, row);
                                    row++;
                                    // STT 121 entries sit under the "11" heading just written, and
                                    // their own subtotal closes them.
                                    if (p11HieuTS.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p11HieuTS)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                // Empty or null TongSo is skipped. For any other
                                                // text that is not a number, Parse throws and the
                                                // export aborts.
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // Subtotal of the 121 group only, because the sum was reset
                                    // after the 111 subtotal.
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 131
                                    InExcel_C70AHD_P1_Header("1.2", "Điều chỉnh thời gian hưởng ốm đau dài ngày CDDH/lành nghề, ...", sheet, row);
                                    row++;
                                    if (p11CDHSCBVa.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p11CDHSCBVa)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 211
                                    InExcel_C70AHD_P1_Header("II", "Chi trả qua tài khoản ngân hàng hoặc qua bưu điện", sheet, row);
                                    row++;
                                    InExcel_C70AHD_P1_Header("Hưởng bảo hiểm xã hội một lần khi nghỉ việc", "21", sheet, row);
                                    row++;
                                    if (p21HieuTS.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p21HieuTS)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 221
                                    InExcel_C70AHD_P1_Header("2.2", "Hưởng trợ cấp ốm đau dài ngày:", sheet, row);
                                    row++;
                                    if (p22HUAd.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p22HUAd)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 232, 234, 236, 238
                                    InExcel_C70AHD_P1_Header("2.3", "Không hưởng Trợ cấp ốm đau dài ngày", sheet, row);
                                    row++;

                                    // Group 2.3 has four sub-headed lists, for codes 232, 234, 236
                                    // and 238. The sum is not reset between them, so the single
                                    // subtotal at the end covers all four. For example, 100 + 200
                                    // + 0 + 50 gives 350.
                                    InExcel_C70AHD_P1_Header2("Người lao động đang đóng BHXH:", sheet, row, styleIsItalicDocPhai);
                                    row++;
                                    if (p23DongBH232.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p23DongBH232)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // Second sub-heading of 2.3, for the STT 234 entries. At this
                                    // point sumtomHopCot11 still holds the total of the 232
                                    // entries, and the 234 amounts are added to it.
                                    InExcel_C70AHD_P1_Header2("Số người có mặt lao động:", sheet, row, styleIsItalicDocPhai);
                                    row++;
                                    if (p23SoBH234.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p23SoBH234)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // Third sub-heading of 2.3, for the STT 236 entries, which
                                    // keep adding to the same running sum.
                                    InExcel_C70AHD_P1_Header2("Đã tham gia BHXH:", sheet, row, styleIsItalicDocPhai);
                                    row++;
                                    if (p23KhongBH236.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p23KhongBH236)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // Fourth sub-heading of 2.3, for the STT 238 entries. After
                                    // them the combined subtotal of the whole group is written
                                    // once.
                                    InExcel_C70AHD_P1_Header2("Không tham gia BHXH:", sheet, row, styleIsItalicDocPhai);
                                    row++;
                                    if (p23DongBHDu238.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p23DongBHDu238)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // One subtotal for all four parts of group 2.3.
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 241
                                    InExcel_C70AHD_P1_Header("2.4", "Mới vào làm việc lại tham gia BHXH nhưng chưa ghi tăng đối tượng", sheet, row);
                                    row++;
                                    if (p24MoiVaoLV.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p24MoiVaoLV)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 251
                                    InExcel_C70AHD_P1_Header("2.5", "Chấm dứt hợp đồng lao động (NLĐ)", sheet, row);
                                    row++;
                                    if (p25ChamDutHD.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p25ChamDutHD)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 261
                                    InExcel_C70AHD_P1_Header("2.6", "Cháu ốm", sheet, row);
                                    row++;
                                    if (p26ChayChua.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p26ChayChua)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 271
                                    InExcel_C70AHD_P1_Header("2.7", "Chết", sheet, row);
                                    row++;
                                    if (p27ChetLD.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p27ChetLD)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 281
                                    InExcel_C70AHD_P1_Header("2.8", "Thai sản", sheet, row);
                                    row++;
                                    if (p28VT.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p28VT)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;

                                    #region Phần3
                                    //STT 311
                                    InExcel_C70AHD_P1_Header("3.1", "Chi trả chậm chi trả truy lĩnh:", sheet, row);
                                    row++;
                                    InExcel_C70AHD_P1_Header("3.2", "Hưởng TC ốm đau dài ngày:", sheet, row);
                                    row++;
                                    if (p31CDDang.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p31CDDang)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //STT 321
                                    InExcel_C70AHD_P1_Header("Chi trả qua tài khoản ngân hàng hoặc qua bưu điện:", "32", sheet, row);
                                    row++;
                                    if (p32HUAd.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p32HUAd)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    sumtomHopCot11 = 0;
                                    //các STT còn lại
                                    InExcel_C70AHD_P1_Header("3.3", "Kết thúc hợp đồng", sheet, row);
                                    row++;
                                    if (p33KetHD.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p33KetHD)
                                        {
                                            InExcel_C70AHD_P1_959(item, lst1, sheet, row, stt, styleTTNSU, styleSTT, styleNamSinh);
                                            //sum tong cot 11
                                            if (!string.IsNullOrEmpty(item.TongSo))
                                            {
                                                sumtomHopCot11 += double.Parse(item.TongSo);
                                            }
                                            stt++;
                                            row++;
                                        }
                                    }
                                    InExcel_C70AHD_P1_Header3(sumtomHopCot11, sheet, row, styleIsItalicBlodPhai, styleIsItalicBlodCan);
                                    row++;
                                    // After the 3.3 subtotal, row points at the first row below
                                    // section 1, where section 2 or the total row starts.
                                    sumtomHopCot11 = 0;

                                    #endregion Phần3
                                }

                                // This holds the entry with STT 500 from listP2, which supplies
                                // the text of the TỔNG CỘNG row. If there is no such entry, or
                                // listP2 is null, the total row shows empty cells apart from its
                                // label.
                                hs_C70A_HD_P2_959_dt hs_C70A_HD_lastRow = new hs_C70A_HD_P2_959_dt();
                                // With listP2 null, no spacer rows, adjustment header or
                                // adjustment entries are written, and the total row follows
                                // section 1 directly.
                                if (listP2 != null)
                                {
                                    // Row 0 is copied to get spacer rows with the template's
                                    // formatting. CopyRow may leave no row at the target when the
                                    // source row is empty, so the row is created if it is still
                                    // missing.
                                    sheet.CopyRow(0, row);
                                    // Two spacer rows in a row, both copied from row 0. For
                                    // example, if section 1 ended at row 60, rows 60 and 61 become
                                    // spacers and the section title goes to row 62.
                                    if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                    row++;
                                    // trắng
                                    sheet.CopyRow(0, row);
                                    if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                    row++;
                                    // Template row 11 provides the format of the section title.
                                    // Its column 8 gets its own style so that it does not keep the
                                    // style copied from the template.
                                    sheet.CopyRow(11, row);
                                    sheet.GetRow(row).GetCell(0).SetCellValue("23 Các trường hợp hưởng Trợ cấp ốm đau dài ngày đúng chế độ");
                                    sheet.GetRow(row).GetCell(8).CellStyle = styleIsItalicDocGiua1;
                                    row++;
                                    // trắng
                                    sheet.CopyRow(9, row);
                                    // Template row 9 becomes the top row of the three-row header.
                                    // Its cells 0 to 9 are later reached with GetCell without
                                    // being created, so row 9 of the template must contain all ten
                                    // cells.
                                    if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                    //tach header nlv nlc
                                    sheet.CreateRow(row + 1);
                                    for (int c = 0; c < 10; c++)
                                    {
                                        if (sheet.GetRow(row + 1).GetCell(c) == null)
                                        {
                                            sheet.GetRow(row + 1).CreateCell(c);
                                        }
                                    }
                                    //add region merge

                                    var rang = new NPOI.SS.Util.CellRangeAddress(row, row + 1, 0, 0);
                                    // Header layout over two rows. Columns 0–3, 8 and 9 each span
                                    // both rows. Columns 4–7 are one block in the top row, and in
                                    // the second row they are split into 4–5 and 6–7. Merges are
                                    // added once per run, so these rows must not be merged again
                                    // later.
                                    sheet.AddMergedRegion(rang);
                                    // Worked example: with row at 63, the first merge covers
                                    // A64:A65 in Excel's one-based notation, and the block for
                                    // columns 4 to 7 spans E64:H64 with E65:F65 and G65:H65 below
                                    // it.
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row + 1, 1, 1);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row + 1, 2, 2);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row + 1, 3, 3);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row, 4, 7);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row + 1, 8, 8);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row + 1, 9, 9);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row + 1, row + 1, 4, 5);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row + 1, row + 1, 6, 7);
                                    sheet.AddMergedRegion(rang);

                                    //format header đơn 959
                                    //chữ đâm
                                    sheet.GetRow(row).GetCell(0).CellStyle = styleXuongDongThanhCong;
                                    // Text goes into the top-left cell of each merged block only.
                                    // Excel shows only that cell's value for the block.
                                    sheet.GetRow(row + 1).GetCell(0).CellStyle = styleXuongDongThanhCong;
                                    // Label of the first header block, placed in its top cell.
                                    // Columns 1 to 3 below follow the same pattern: style both
                                    // rows, then text in the top row only.
                                    sheet.GetRow(row).GetCell(0).SetCellValue("Lao động tham gia BHXH bắt buộc");
                                    //border header
                                    sheet.GetRow(row).GetCell(1).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(1).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(1).SetCellValue("Số BHXH");
                                    //border header

                                    sheet.GetRow(row).GetCell(2).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(2).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(2).SetCellValue("Lần/Đợt trợ cấp");
                                    //border header

                                    sheet.GetRow(row).GetCell(3).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(3).CellStyle = styleXuongDongThanhCong;

                                    sheet.GetRow(row).GetCell(3).SetCellValue("Trợ cấp đã hưởng/đã giải quyết");
                                    //border header
                                    sheet.GetRow(row).GetCell(4).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(5).CellStyle = styleXuongDongThanhCong;

                                    // Top-row label of the block over columns 4 to 7. Its two
                                    // halves in the second row get "Số tiền BHXH trả" in column 4
                                    // and "Lý do điều chỉnh" in column 6, each in the first cell
                                    // of its merge.
                                    sheet.GetRow(row).GetCell(4).SetCellValue("Nội dung điều chỉnh");
                                    //border header(Nội  dung điều chỉnh)
                                    sheet.GetRow(row + 1).GetCell(4).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(4).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(5).CellStyle = styleXuongDongThanhCong;

                                    //số tiền bhxh trả
                                    sheet.GetRow(row + 1).GetCell(4).SetCellValue("Số tiền BHXH trả");

                                    //Lý do điều chỉnh
                                    //border merge
                                    sheet.GetRow(row).GetCell(6).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(7).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(6).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(7).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(6).SetCellValue("Lý do điều chỉnh");

                                    //Hình thức trả:
                                    //border merge
                                    sheet.GetRow(row).GetCell(8).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(9).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(8).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row + 1).GetCell(9).CellStyle = styleXuongDongThanhCong;
                                    // Columns 8 and 9 span both header rows, so their labels go
                                    // into the top row only.
                                    sheet.GetRow(row).GetCell(8).SetCellValue("Hình thức trả");
                                    sheet.GetRow(row).GetCell(9).SetCellValue("Ghi chú");
                                    // The two header rows are done, so row moves past both.
                                    row += 2;

                                    //header
                                    sheet.CopyRow(9, row);
                                    if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                    //header điều chỉnh
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row, 4, 5);
                                    sheet.AddMergedRegion(rang);
                                    rang = new NPOI.SS.Util.CellRangeAddress(row, row, 6, 7);
                                    sheet.AddMergedRegion(rang);
                                    //format border
                                    sheet.GetRow(row).GetCell(0).CellStyle = styleXuongDongThanhCong;
                                    // Third-row labels for columns 0 to 3, each in its own
                                    // unmerged cell with the bold bordered header style.
                                    sheet.GetRow(row).GetCell(0).SetCellValue("Số sổ BHXH");

                                    //format border
                                    sheet.GetRow(row).GetCell(1).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(1).SetCellValue("Họ");

                                    //format border
                                    sheet.GetRow(row).GetCell(2).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(2).SetCellValue("Tên");

                                    //format border
                                    sheet.GetRow(row).GetCell(3).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(3).SetCellValue("NS");

                                    // Cell 5 is not restyled in this row. It keeps the style
                                    // copied from template row 9 and sits inside the 4–5 merge.
                                    sheet.GetRow(row).GetCell(4).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(4).SetCellValue("Điều chỉnh giảm");

                                    sheet.GetRow(row).GetCell(6).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(6).SetCellValue("Điều chỉnh tăng");

                                    //format border
                                    sheet.GetRow(row).GetCell(7).CellStyle = styleXuongDongThanhCong;
                                    // Column 7 only gets the border style. It is the right half of
                                    // the 6–7 merge whose text sits in column 6.
                                    sheet.GetRow(row).GetCell(8).CellStyle = styleXuongDongThanhCong;
                                    sheet.GetRow(row).GetCell(8).SetCellValue("Mã TK");


                                    //format border
                                    sheet.GetRow(row).GetCell(9).CellStyle = styleXuongDongThanhCong;

                                    // row now points just below the three header rows, at the
                                    // first row of the adjustment headings and entries.
                                    row++;
                                    // Same grouping as for listP1, with one difference: code 500
                                    // is taken out as the total row and is not listed. If there
                                    // are several entries with code 500, the last one wins.
                                    // Unmatched codes go to pConLai.
                                    var p111 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p121 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p131 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p211 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p221 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p232 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p234 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p236 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p238 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p241 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p251 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p261 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p271 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p281 = new List<hs_C70A_HD_P2_959_dt>();

                                    var p311 = new List<hs_C70A_HD_P2_959_dt>();
                                    var p321 = new List<hs_C70A_HD_P2_959_dt>();
                                    var pConLai = new List<hs_C70A_HD_P2_959_dt>();
                                    // A single pass over listP2. As for listP1, each group keeps
                                    // the input order of its entries.
                                    foreach (var item in listP2)
                                    {
                                        if (item.STT == 111)
                                            p111.Add(item);
                                        else if (item.STT == 121)
                                            p121.Add(item);
                                        else if (item.STT == 131)
                                            p131.Add(item);
                                        else if (item.STT == 211)
                                            p211.Add(item);
                                        else if (item.STT == 221)
                                            p221.Add(item);
                                        else if (item.STT == 232)
                                            p232.Add(item);
                                        else if (item.STT == 234)
                                            p234.Add(item);
                                        else if (item.STT == 236)
                                            p236.Add(item);
                                        else if (item.STT == 238)
                                            p238.Add(item);
                                        else if (item.STT == 241)
                                            p241.Add(item);
                                        else if (item.STT == 251)
                                            p251.Add(item);
                                        else if (item.STT == 261)
                                            p261.Add(item);
                                        else if (item.STT == 271)
                                            p271.Add(item);
                                        else if (item.STT == 281)
                                            p281.Add(item);
                                        else if (item.STT == 311)
                                            p311.Add(item);
                                        else if (item.STT == 321)
                                            p321.Add(item);
                                        else if (item.STT == 500)
                                            hs_C70A_HD_lastRow = item;
                                        else
                                            pConLai.Add(item);
                                    }
                                    // Section 2 writes only headings and entry rows. It has no
                                    // subtotals.
                                    InExcel_C70AHD_P2_Header("I", "Lao động tham gia BHXH bắt buộc", sheet, row, styleCMND, styleHo);
                                    // The "I" and "1.1" headings come first, one row each, and the
                                    // STT 111 entries follow "1.1".
                                    row++;
                                    InExcel_C70AHD_P2_Header("1.1", "Hiệu lực trả sổ BHXH", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p111.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p111)
                                        {
                                            // Sequence numbers restart at 1 in each group, as in
                                            // section 1.
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            // The section 2 entry writer receives lst2 and only
                                            // two styles, styleTTNSU and styleSTT, where the
                                            // section 1 writer also received styleNamSinh.
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The text-first argument order is used here as well, as in
                                    // section 1. The STT 121 entries follow this heading.
                                    InExcel_C70AHD_P2_Header("Trợ cấp ốm đau dài ngày:", "11", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p121.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p121)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }

                                    InExcel_C70AHD_P2_Header("1.2", "Điều chỉnh thời gian hưởng ốm đau dài ngày CDDH/lành nghề, ...", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p131.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p131)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The "1.3" heading is followed straight away by the "21"
                                    // heading, so no group is written under "1.3".
                                    InExcel_C70AHD_P2_Header("1.3", "Điều chỉnh số tiền trợ cấp ốm đau dài ngày", sheet, row, styleCMND, styleHo);
                                    row++;
                                    InExcel_C70AHD_P2_Header("Hưởng bảo hiểm xã hội một lần khi nghỉ việc", "21", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p211.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p211)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The STT 221 entries sit under the "22" heading.
                                    InExcel_C70AHD_P2_Header("Trợ cấp ố đau dài ngày", "22", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p221.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p221)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The "23" heading opens four sub-headings for codes 232, 234,
                                    // 236 and 238. Unlike in section 1, InExcel_C70AHD_P2_Header2
                                    // also receives styleTTNSU as a second style.
                                    InExcel_C70AHD_P2_Header("Không hưởng trợ cấp ốm đau", "23", sheet, row, styleCMND, styleHo);
                                    row++;
                                    InExcel_C70AHD_P2_Header2("Người lao động đang đóng BHXH:", sheet, row, styleIsItalicDocPhai, styleTTNSU);
                                    row++;
                                    if (p232.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p232)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // Sub-heading for the STT 234 entries.
                                    InExcel_C70AHD_P2_Header2("Số người có mặt lao động", sheet, row, styleIsItalicDocPhai, styleTTNSU);
                                    row++;
                                    if (p234.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p234)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // Sub-heading for the STT 236 entries.
                                    InExcel_C70AHD_P2_Header2("Đã tham gia BHXH:", sheet, row, styleIsItalicDocPhai, styleTTNSU);
                                    row++;
                                    if (p236.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p236)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // Sub-heading for the STT 238 entries. After them the heading
                                    // order shifts, as described below.
                                    InExcel_C70AHD_P2_Header2("Không tham gia BHXH:", sheet, row, styleIsItalicDocPhai, styleTTNSU);
                                    row++;
                                    if (p238.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p238)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;

                                        }

                                    }
                                    // The headings from here on are written after the entries they
                                    // precede. For example, p241 entries come right after the
                                    // "238" heading, and the "241" heading follows them.
                                    InExcel_C70AHD_P2_Header("Đóng BHXH đủ (trừ biến động giảm)", "238", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p241.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p241)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;

                                        }

                                    }
                                    // Following the same shift, the STT 251 entries come after the
                                    // "241" heading.
                                    InExcel_C70AHD_P2_Header("Mới vào làm việc lại tham gia BHXH nhưng chưa ghi tăng đối tượng", "241", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p251.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p251)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The STT 261 entries come after the "251" heading.
                                    InExcel_C70AHD_P2_Header("Chấm dứt hợp đồng lao động (NLĐ)", "251", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p261.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p261)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The STT 271 entries come after the "261" heading.
                                    InExcel_C70AHD_P2_Header("Cháu ốm", "261", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p271.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p271)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The STT 281 entries come after the "271" heading.
                                    InExcel_C70AHD_P2_Header("Chết", "271", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p281.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p281)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    // The "281" heading closes the shifted run. "31" follows it
                                    // directly, and from "31" on each heading again comes before
                                    // its own entries: 311 under "31" and 321 under "321".
                                    InExcel_C70AHD_P2_Header("Thai sản", "281", sheet, row, styleCMND, styleHo);
                                    row++;
                                    InExcel_C70AHD_P2_Header("Chi trả chậm ,chi trả truy lĩnh:", "31", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p311.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p311)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }

                                    }
                                    InExcel_C70AHD_P2_Header("Hưởng bảo hiểm xã hội một lần khi nghỉ việc", "321", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (p321.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in p321)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }
                                    }
                                    // All unmatched codes of listP2 end up here, under "3.3". The
                                    // STT 500 entry is the only one kept out of every list.
                                    InExcel_C70AHD_P2_Header("3.3", "Kết thúc hợp đồng", sheet, row, styleCMND, styleHo);
                                    row++;
                                    if (pConLai.Count > 0)
                                    {
                                        int stt = 1;
                                        foreach (var item in pConLai)
                                        {
                                            InExcel_C70AHD_P2_959(item, lst2, sheet, row, stt, styleTTNSU, styleSTT);
                                            stt++;
                                            row++;
                                        }
                                    }
                                }
                                //copy header dòng cuoi

                                sheet.CopyRow(0, row);
                                if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                for (int c = 0; c <= 9; c++)
                                {
                                    // Cells are created only when absent, so cells that CopyRow
                                    // already brought over from row 0 keep their values unless a
                                    // branch below overwrites them.
                                    if (sheet.GetRow(row).GetCell(c) == null)
                                        sheet.GetRow(row).CreateCell(c);
                                    // Column 1 holds the label and is left-aligned. All other
                                    // columns are right-aligned.
                                    if (c != 1)
                                        sheet.GetRow(row).GetCell(c).CellStyle = styleIsItalicBlodPhai;
                                    else
                                        sheet.GetRow(row).GetCell(c).CellStyle = styleIsItalicBlodCan;

                                    // Columns 0, 5 and 7 get only the bold style from this loop
                                    // and no value, and column 1 gets the fixed label.
                                    if (c == 1)
                                        sheet.GetRow(row).GetCell(c).SetCellValue("TỔNG CỘNG");
                                    if (c == 2)
                                    {
                                        // If the cell text is a number in Vietnamese format, it is
                                        // normalized by ChuanHoaChuoiDangSo before writing.
                                        // Otherwise the text is written as it is, and null stays
                                        // null. The cell always gets a string value, never a
                                        // numeric one.
                                        var soSoBHXH = !string.IsNullOrEmpty(hs_C70A_HD_lastRow.SoSoBHXH)
                                        && FormatProcess.IsNumberFormatVN(hs_C70A_HD_lastRow.SoSoBHXH) ?
                                        ConvertProcess.ChuanHoaChuoiDangSo(hs_C70A_HD_lastRow.SoSoBHXH.ToString(), "")
                                        : hs_C70A_HD_lastRow.SoSoBHXH;
                                        sheet.GetRow(row).GetCell(c).SetCellValue(soSoBHXH);
                                    }
                                    else if (c == 3)
                                    {
                                        // Columns 3, 4, 6, 8 and 9 follow the same rule as column
                                        // 2, each for its own field of the STT 500 entry.
                                        var dotGiaiQuyet = !string.IsNullOrEmpty(hs_C70A_HD_lastRow.DotGiaiQuyet)
                                         && FormatProcess.IsNumberFormatVN(hs_C70A_HD_lastRow.DotGiaiQuyet) ?
                                         ConvertProcess.ChuanHoaChuoiDangSo(hs_C70A_HD_lastRow.DotGiaiQuyet.ToString(), "")
                                         : hs_C70A_HD_lastRow.DotGiaiQuyet;
                                        sheet.GetRow(row).GetCell(c).SetCellValue(dotGiaiQuyet);
                                    }
                                    else if (c == 4)
                                    {
                                        var NoiDungDieuChinh = !string.IsNullOrEmpty(hs_C70A_HD_lastRow.NoiDungDieuChinh)
                                         && FormatProcess.IsNumberFormatVN(hs_C70A_HD_lastRow.NoiDungDieuChinh) ?
                                         ConvertProcess.ChuanHoaChuoiDangSo(hs_C70A_HD_lastRow.NoiDungDieuChinh.ToString(), "")
                                         : hs_C70A_HD_lastRow.NoiDungDieuChinh;
                                        sheet.GetRow(row).GetCell(c).SetCellValue(NoiDungDieuChinh);
                                    }
                                    else if (c == 6)
                                    {
                                        var LyDoDieuChinh = !string.IsNullOrEmpty(hs_C70A_HD_lastRow.LyDoDieuChinh)
                                         && FormatProcess.IsNumberFormatVN(hs_C70A_HD_lastRow.LyDoDieuChinh) ?
                                         ConvertProcess.ChuanHoaChuoiDangSo(hs_C70A_HD_lastRow.LyDoDieuChinh.ToString(), "")
                                         : hs_C70A_HD_lastRow.LyDoDieuChinh;
                                        sheet.GetRow(row).GetCell(c).SetCellValue(LyDoDieuChinh);
                                    }
                                    else if (c == 8)
                                    {
                                        var HinhThucTroCap = !string.IsNullOrEmpty(hs_C70A_HD_lastRow.HinhThucTroCap)
                                         && FormatProcess.IsNumberFormatVN(hs_C70A_HD_lastRow.HinhThucTroCap) ?
                                         ConvertProcess.ChuanHoaChuoiDangSo(hs_C70A_HD_lastRow.HinhThucTroCap.ToString(), "")
                                         : hs_C70A_HD_lastRow.HinhThucTroCap;
                                        sheet.GetRow(row).GetCell(c).SetCellValue(HinhThucTroCap);
                                    }
                                    else if (c == 9)
                                    {
                                        var GhiChu = !string.IsNullOrEmpty(hs_C70A_HD_lastRow.GhiChu)
                                         && FormatProcess.IsNumberFormatVN(hs_C70A_HD_lastRow.GhiChu) ?
                                         ConvertProcess.ChuanHoaChuoiDangSo(hs_C70A_HD_lastRow.GhiChu.ToString(), "")
                                         : hs_C70A_HD_lastRow.GhiChu;
                                        sheet.GetRow(row).GetCell(c).SetCellValue(GhiChu);
                                    }

                                }
                                // row moves past the total row.
                                row++;
                                // A spacer row built from template row 9.
                                sheet.CopyRow(9, row);
                                if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                row++;
                                //ngày lập
                                sheet.CopyRow(7, row);
                                if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                // Row 7 of the sheet still holds the title written at the start,
                                // so each CopyRow(7, …) brings that title text into column 3 until
                                // it is overwritten, and here "Ngày lập" replaces it. Cells 1, 3
                                // and 6 of template row 7 must exist, since GetCell is used on
                                // them without null checks.
                                sheet.GetRow(row).GetCell(3).SetCellValue("Ngày lập");
                                // styleIsItalicDocGiua1 is also used on cell 8 of the section 2
                                // title row. This italic, centered style has no borders.
                                sheet.GetRow(row).GetCell(6).CellStyle = styleIsItalicDocGiua1;
                                // Day and month are padded to two digits, for example 5 March
                                // gives "05/03/yyyy". The date is taken from the local clock when
                                // the row is written.
                                sheet.GetRow(row).GetCell(6).SetCellValue(string.Format("Lập ngày {0}/{1}/{2}",
                                    DateTime.Now.Day.ToString().Length == 1 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString(),
                                    DateTime.Now.Month.ToString().Length == 1 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString(), DateTime.Now.Year));
                                row++;
                                //người thụ hưởng
                                sheet.CopyRow(7, row);
                                if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                // The labels row names three roles in columns 1, 3 and 6, lined up
                                // with the captions and names in the rows below.
                                sheet.GetRow(row).GetCell(1).SetCellValue("Người  thụ hưởng");
                                // Column 3 is overwritten here as well, which also removes the
                                // title text copied from row 7.
                                sheet.GetRow(row).GetCell(3).SetCellValue("Người kiểm tra nhập liệu");
                                // "Người lập" sits in column 6, above the name built from NguoiKy
                                // in the last row.
                                sheet.GetRow(row).GetCell(6).SetCellValue("Người lập");
                                row++;
                                //ký tên
                                sheet.CopyRow(7, row);
                                if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                // Each caption is italic and centered and sits under its label in
                                // the same column.
                                sheet.GetRow(row).GetCell(1).CellStyle = styleIsItalicDocGiua1;
                                sheet.GetRow(row).GetCell(1).SetCellValue("(Ký và ghi họ tên)");
                                sheet.GetRow(row).GetCell(3).CellStyle = styleIsItalicDocGiua1;
                                sheet.GetRow(row).GetCell(3).SetCellValue("(Ký và ghi họ tên)");
                                sheet.GetRow(row).GetCell(6).CellStyle = styleIsItalicDocGiua1;
                                sheet.GetRow(row).GetCell(6).SetCellValue("(Ký và ghi họ tên)");

                                // These four steps leave three blank rows for signatures between
                                // the caption row and the names row.
                                row++;
                                row++;
                                row++;
                                row++;
                                // The names row comes four rows after the caption row; for
                                // example, captions at row 90 put the names at row 94.
                                sheet.CopyRow(7, row);
                                if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                                // The declarant name comes from the login state held in
                                // DangNhap.ThongTinCongTy. It must be set before this export runs.
                                sheet.GetRow(row).GetCell(1).SetCellValue(vBHXH.Frm.DangNhap.ThongTinCongTy.NguoiKeKhai);
                                // Column 3 gets a fixed label here rather than a person's name.
                                sheet.GetRow(row).GetCell(3).SetCellValue("Người kiểm  tra nhập liệu");
                                // NguoiKy must not be null. A null value throws here and the
                                // export returns null.
                                sheet.GetRow(row).GetCell(6).SetCellValue(string.Format("Người lập ({0})", _CommonDvi.NguoiKy.ToString()));

                                //insert barcode

                                int rowIndexFrom = 8;
                                int colIndexFrom = 5;
                                int rowIndexTo = 10;
                                int colIndexTo = 8;
                                // The barcode is optional. If the path is null or the file does
                                // not exist, no image is added. The anchor uses fixed coordinates
                                // near the top of the sheet, so it does not follow the length of
                                // the list.
                                if (System.IO.File.Exists(pathBarcode))
                                {
                                    // The picture is attached through the sheet's drawing
                                    // patriarch, which holds the drawings of this sheet.
                                    var drawings = sheet.CreateDrawingPatriarch();
                                    // XSSFClientAnchor takes dx1, dy1, dx2 and dy2 first, then
                                    // col1, row1, col2 and row2. In that order 8 is the first
                                    // column and 5 the first row, and the box ends at column 10,
                                    // row 8, all zero-based. The 150 is an offset inside the first
                                    // cell, in the EMU units XSSF anchors use.
                                    var anchor = new NPOI.XSSF.UserModel.XSSFClientAnchor(150, 0, 0, 0, rowIndexFrom, colIndexFrom, rowIndexTo, colIndexTo);
                                    // MoveDontResize lets the picture move with the cells under it
                                    // without stretching when those rows or columns change size.
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    // The starting value is replaced by the index that AddPicture
                                    // returns.
                                    int pictureIndex = 0;
                                    // The whole image file is read into memory and stored in the
                                    // workbook, so the saved output does not depend on the barcode
                                    // file afterward.
                                    byte[] imageBytes = System.IO.File.ReadAllBytes(pathBarcode);
                                    // The image bytes are registered as JPEG whatever the file
                                    // actually contains.
                                    pictureIndex = Template.AddPicture(imageBytes, NPOI.SS.UserModel.PictureType.JPEG);
                                    // No Resize call follows, so the size of the picture is set by
                                    // the anchor box alone.
                                    NPOI.SS.UserModel.IPicture picture = drawings.CreatePicture(anchor, pictureIndex);
                                }
                            }
                            //xóa template
                            Template.RemoveSheetAt(0);
                            // Write serializes the whole workbook into the stream opened with
                            // FileMode.Create, so the file on disk is fully replaced. That stream
                            // is closed at the end of its using block before the path is returned.
                            Template.Write(ms);
                        }
                        // Returning from inside the outer using block closes the read stream as
                        // well.
                        return path;
                    }
                }
                // Reached only when the template copy was not found at path after
                // SaveFileEmbedded.
                return null;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, and the caller gets null instead of an exception.
                // A file already truncated above may be left on disk.
                FormatProcess.ShowException(ex, false, "");
                // Every exception type ends here, including parse errors from the sums, template
                // rows or cells that do not exist, a null listms and a null NguoiKy.
                return null;
            }
        }
    }
}
