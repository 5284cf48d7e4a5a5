/*
 * Fills a copy of an embedded Excel template with a grouped declaration list and a flat data
 * sheet, and saves the workbook under a folder named for the current day. The template is copied
 * to disk, read into an XSSFWorkbook, and its first sheet is duplicated; the unit header and an
 * optional barcode image go into that copy. Input rows are reduced to one entry per
 * village-and-household key, and each entry produces a village row, a household header row and one
 * row per matching member through InExcel_DK04_959, all placed by a single advancing position
 * counter. A total row, a place-and-date line and a signature block follow, and a second sheet
 * "DanhSach" gets one row per input item across 47 fixed columns. The template sheet is removed
 * last and the workbook is written back over the copied file.
 */
using System;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using NPOI.XSSF.UserModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Windows.Forms;
using OfficeOpenXml;
using System.Globalization;
using sdenum;
using qualaza;
using System.Threading;
using nhibernateCor.Domain;
using vBHXH.Models;

using CellExcel = vBHXH.Utils.CellExportExcel;

namespace vBHXH.Utils
{
    public static partial class ExcelImpSupport
    {
        /// <summary>
        /// Builds the declaration workbook from the embedded template and returns the written file
        /// path. It returns null when inputObject is null, when the template copy is missing, or
        /// when any exception is caught, which is shown to the user. Grouping only works when
        /// inputObject is already sorted so that rows of one household are adjacent, because a
        /// group starts whenever the key changes from the previous written row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_XLSX_ListToGrid_DK04_959_Xuat(hs_DK04_959_ms dk04ms959, string fileOutput, TemplateExcel enumTemplate, List<hs_DK04_959_dt> inputObject, List<DictonaryWriteExcel> input, CommonDVi _commonDvi, string pathBarcode)
        {
            // The catch below also covers both FileStream using blocks. An exception thrown inside
            // them still disposes the streams before the handler runs, so the handler never sees
            // an open file handle.
            try
            {
                // laTP switches the household header row between the bare head-of-household name
                // and the "Người đại diện HGĐ:" prefixed form.
                bool laTP = false; //false = TINH, true = THANH PHO
                // ThanhPhoId is compared through an instance Equals call, so a null ThanhPhoId
                // throws here and the export ends in the catch with null. Only the exact,
                // case-sensitive text "SSYT" switches laTP on; any other value, including a
                // different casing, keeps the prefixed household header.
                if (vBHXH.Frm.DangNhap.ThongTinCongTy.ThanhPhoId.Equals("SSYT")) { laTP = true; }
                // The vi-VN culture is set on the calling thread and left in place after return.
                // It also governs double.Parse of SoTienDong and the thousands separator in the
                // total, so amounts must use Vietnamese separators.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                // The text returned for enumTemplate is used only as the source argument of
                // SaveFileEmbedded below; it is never opened as a path by this method.
                string templatePath = EnumHelper.GetDescription(enumTemplate);
                // Output goes into a per-day folder under the startup path, so exporting the same
                // fileOutput twice on one day overwrites the earlier file.
                string tempName = DateTime.Now.ToString("ddMMyyyy");
                // The folder name is eight digits: two for the day, two for the month and four for
                // the year. The path is joined with hard-coded backslashes under
                // Application.StartupPath.
                var folderTemp = Application.StartupPath + "\\Excel\\" + tempName + "\\";
                // fileOutput is used as a bare name: the XLSX description is appended to it, and
                // any extension or folder part already inside fileOutput stays in the final path.
                var fileName = folderTemp + fileOutput + EnumHelper.GetDescription(ExcelFileType.XLSX);
                // The directory part of fileName is folderTemp without its trailing backslash.
                // Directory.CreateDirectory builds every missing level, so the Excel folder and
                // the dated folder are both created when absent.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileName)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                }
                // The template is first copied to the output path, then read back and overwritten
                // in place. Reading into memory must finish before the FileMode.Create stream
                // truncates the same file.
                FormatProcess.SaveFileEmbedded(templatePath, fileName);
                // When the embedded copy left no file at fileName, control skips the whole
                // workbook block and reaches the final return null without showing any message.
                if (File.Exists(fileName))
                {
                    // The read stream is only needed while the XSSFWorkbook constructor below
                    // parses the template; from then on every edit is made to the in-memory
                    // workbook.
                    using (FileStream fileInputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        // All later reads and writes, including row copies from template rows 4,
                        // 6, 8, 12 and 13, act on this in-memory object until Write serializes it
                        // at the end.
                        var xssfWorkbook = new XSSFWorkbook(fileInputStream);
                        // The same folder was already created through the directory of fileName
                        // above, so this check normally finds it in place.
                        if (!Directory.Exists(folderTemp))
                            Directory.CreateDirectory(folderTemp);

                        // Opening this stream truncates the file on disk immediately. Any return
                        // inside this block, including the null check below, leaves an empty file
                        // behind.
                        using (FileStream output = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        {
                            // This font is attached later only to the cell styles of the total
                            // row; the DanhSach sheet builds its own font and style.
                            XSSFFont font = (XSSFFont)xssfWorkbook.CreateFont();
                            font.FontName = "Times New Roman";
                            // The size is in points, so the total row text is 13-point Times New
                            // Roman wherever its style is used.
                            font.FontHeightInPoints = 13;

                            if (inputObject == null) return null;
                            ISheet writeSheet;
                            // The template sheet is copied to the end of the workbook and the
                            // original is removed just before writing. Template row indexes used
                            // later (4, 6, 8, 12, 13) therefore still refer to the untouched
                            // layout.
                            writeSheet = xssfWorkbook.GetSheetAt(0).CopySheet("DKT04_STBH-THV", true); //khi xuất ra sẽ được nằm ở vị trí cuối của sheet
                            // Only the DK04_959 template gets the unit header, the batch line and
                            // the barcode. For any other enumTemplate these header cells keep
                            // whatever text the template holds, while the grouping, totals,
                            // signatures and DanhSach sheet are still written.
                            if (enumTemplate == TemplateExcel.DK04_959)
                            {
                                // Rows 0 to 3 all write column 6 with GetCell, which returns null
                                // for a cell the template row does not contain; these cells are
                                // therefore expected to exist in the template, since SetCellValue
                                // on null would throw and end the export.
                                writeSheet.GetRow(0).GetCell(6).SetCellValue(string.Format("ĐƠN VỊ SỬ DỤNG LAO ĐỘNG: {0}", _commonDvi.TenDonVi));
                                // Rows 0 and 1 both show _commonDvi.TenDonVi, once after "ĐƠN VỊ
                                // SỬ DỤNG LAO ĐỘNG:" and once after "Tập thể:".
                                writeSheet.GetRow(1).GetCell(6).SetCellValue(string.Format("Tập thể: {0}", _commonDvi.TenDonVi));
                                // The "Đại diện:" line is filled from _commonDvi.MaDonVi, not from
                                // TenDonVi or a person's name field.
                                writeSheet.GetRow(2).GetCell(6).SetCellValue(string.Format("Đại diện: {0}", _commonDvi.MaDonVi));
                                writeSheet.GetRow(3).GetCell(6).SetCellValue(string.Format("Địa chỉ: {0}", _commonDvi.DiaChi));
                                // The three header values are joined into one string; for example
                                // Dot 1 and ThangTinhThue 7 give "Đợt 1 Tháng 7 Năm " followed by
                                // NamTinhThue. A null part formats as empty text under
                                // string.Format.
                                writeSheet.GetRow(6).GetCell(11).SetCellValue(string.Format("Đợt {0} Tháng {1} Năm {2}", dk04ms959.Dot, dk04ms959.ThangTinhThue, dk04ms959.NamTinhThue));
                                // DoiTuongThamGia is inserted as it stands after "Nhóm người tham
                                // gia:".
                                writeSheet.GetRow(7).GetCell(6).SetCellValue(string.Format("Nhóm người tham gia: {0}", dk04ms959.DoiTuongThamGia));
                                // When the company record holds a minimum wage, its ToString text
                                // is passed through ChuanHoaChuoiDangSo before display; otherwise
                                // a dotted placeholder line is written in the same cell, row 7
                                // column 11.
                                if (Frm.DangNhap.ThongTinCongTy.MucLuongDonVi != null)
                                    writeSheet.GetRow(7).GetCell(11).SetCellValue(string.Format("Mức lương tối thiểu vùng: {0}", Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString().ChuanHoaChuoiDangSo()));
                                else writeSheet.GetRow(7).GetCell(11).SetCellValue("Mức lương tối thiểu vùng: ....................");
                                // TyLeNSHoTro is inserted without formatting; a null value leaves
                                // only the "Tỷ lệ NSNN hỗ trợ: " prefix in row 7 column 16.
                                writeSheet.GetRow(7).GetCell(16).SetCellValue(string.Format("Tỷ lệ NSNN hỗ trợ: {0}", dk04ms959.TyLeNSHoTro));
                                // A null NguoiKeKhai is turned into an empty string here.
                                string nguoiKeKhaiDonVi = Frm.DangNhap.ThongTinCongTy.NguoiKeKhai == null ? "" : Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                                //create barcode
                                var col = 16;
                                // col and row give the top-left anchor cell, col2 and row2 the
                                // bottom-right one; the same four numbers are passed in that order
                                // to XSSFClientAnchor below.
                                var row = 4;
                                var col2 = 18;
                                var row2 = 7;
                                // File.Exists returns false for a missing file and for a null or
                                // empty path, so the header is written without an image in those
                                // cases rather than throwing.
                                if (System.IO.File.Exists(pathBarcode))
                                {
                                    // The picture is attached to the sheet's drawing layer
                                    // obtained here; the copied sheet gets its own drawing,
                                    // separate from the template sheet that is removed later.
                                    XSSFDrawing patriarch = (XSSFDrawing)writeSheet.CreateDrawingPatriarch();
                                    // The barcode spans columns 16 to 18 and rows 4 to 7 of the
                                    // header, with a 150 EMU left offset. The image is always
                                    // registered as JPEG whatever the file's real format.
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(150, 0, 0, 0, col, row, col2, row2);
                                    // MoveDontResize makes the picture follow its anchor cells
                                    // when rows or columns before it change, while keeping its own
                                    // size.
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    int index = 0;
                                    // The whole image file is read into memory and embedded into
                                    // the workbook package by AddPicture, which returns the index
                                    // that CreatePicture uses to link the anchor to the embedded
                                    // bytes.
                                    Byte[] bytes = File.ReadAllBytes(pathBarcode);
                                    index = xssfWorkbook.AddPicture(bytes, PictureType.JPEG);
                                    // No Resize call follows, so the picture's extent is set by
                                    // the anchor cells and offset alone.
                                    XSSFPicture picture = (XSSFPicture)patriarch.CreatePicture(anchor, index);
                                }
                            }


                            // Row 12 is the template's village header row and row 13 the household
                            // header row. Data starts here and every later block is appended below
                            // position.
                            var position = 12;

                            // These five strings hold the key of the most recently written group.
                            // They start null and are set inside the member loop, so when the next
                            // group is reached they still hold the previous group's key.
                            string thonHienTai = null;
                            string xaHienTai = null;
                            string maGiaDinh = null;
                            string tinh = null;
                            string huyen = null;
                            // sumSoTien accumulates SoTienDong over every member written on the
                            // declaration sheet and is shown in column 14 of the total row.
                            double sumSoTien = 0;

                            //1, danh sánh thôn
                            List<hs_DK04_959_dt> dsThon = new List<hs_DK04_959_dt>();
                            // dsThon2 ends up holding the first row of each distinct five-part
                            // key, in input order, and it drives the whole grouped output: one
                            // village row, one household row and the matching members per entry.
                            List<hs_DK04_959_dt> dsThon2 = new List<hs_DK04_959_dt>();
                            // The comparison variables are all still null here, so every row
                            // passes the test and dsThon receives the whole input. The
                            // de-duplication below does the real work.
                            foreach (var its in inputObject)
                            {
                                // ToString is called on MaXa and MaThon, so a null reference in
                                // either throws here and the export ends in the catch.
                                if (its.MaXa.ToString() != xaHienTai || its.MaThon.ToString() != thonHienTai || its.MaHoGiaDinh != maGiaDinh || its.TenTinh != tinh || its.TenHuyen != huyen)
                                {
                                    dsThon.Add(its);
                                }
                            }//end foreach
                             //lọc ra thôn không trùng
                            for (var i = 0; i < dsThon.Count(); i++)
                            {
                                // themMoi starts true and is cleared when any earlier row j has
                                // the same five-part key. For example, rows with keys A, B, A, C
                                // give dsThon2 = A, B, C, and the second A is written only as a
                                // member of the first A group.
                                var themMoi = true;
                                // This keeps only the first row of each (MaXa, MaThon,
                                // MaHoGiaDinh, TenTinh, TenHuyen) key. The check is O(n²) in the
                                // input size.
                                for (var j = i - 1; j >= 0; j--)
                                {
                                    // Every part of the key is compared as text after ToString, so
                                    // MaHoGiaDinh, TenTinh and TenHuyen must be non-null here as
                                    // well.
                                    if (dsThon[i].MaXa.ToString() == dsThon[j].MaXa.ToString()
                                        && dsThon[i].MaThon.ToString() == dsThon[j].MaThon.ToString()
                                        && dsThon[i].MaHoGiaDinh.ToString() == dsThon[j].MaHoGiaDinh.ToString()
                                        && dsThon[i].TenTinh.ToString() == dsThon[j].TenTinh.ToString()
                                        && dsThon[i].TenHuyen.ToString() == dsThon[j].TenHuyen.ToString())
                                        themMoi = false;
                                }//end foreach
                                // Only rows whose key was not seen earlier in dsThon are appended,
                                // which keeps dsThon2 in first-seen order.
                                if (themMoi)
                                    dsThon2.Add(dsThon[i]);
                            }//end for
                             //2, Lọc chi tiết danh sách thôn
                            for (var i = 0; i < dsThon2.Count(); i++)
                            {
                                // Texts are cut to 255 characters because an Excel cell text is
                                // limited in length here. This mutates the caller's objects.
                                if (!string.IsNullOrEmpty(dsThon2[i].TenThon) && dsThon2[i].TenThon.Length > 255)
                                {
                                    // Substring(0, 255) keeps exactly the first 255 characters, so
                                    // a 300-character village name is stored and written as its
                                    // first 255 characters.
                                    dsThon2[i].TenThon = dsThon2[i].TenThon.Substring(0, 255);
                                }
                                if (!string.IsNullOrEmpty(dsThon2[i].TenChuHo) && dsThon2[i].TenChuHo.Length > 255)
                                {
                                    // The head-of-household name is cut the same way before it
                                    // reaches column 8 of the household header row.
                                    dsThon2[i].TenChuHo = dsThon2[i].TenChuHo.Substring(0, 255);
                                }
                                // The first group reuses template row 12 itself; later groups copy
                                // its formatting from row 12. Height is set twice, and only the
                                // final value of 600 takes effect.
                                if (position == 12)
                                {
                                    // When the template lacks row 12 or its cell 6, both are
                                    // created here, and they then carry no template style.
                                    if (writeSheet.GetRow(position) == null) writeSheet.CreateRow(position);
                                    if (writeSheet.GetRow(position).GetCell(6) == null) writeSheet.GetRow(position).CreateCell(6);

                                    writeSheet.GetRow(position).Height = (short)300;
                                    // The village label joins TenThon and TenXa; for example
                                    // TenThon "Thôn 1" and TenXa "Xã A" give "Tên thôn/ tổ/ khóm:
                                    // Thôn 1 - Phường, xã: Xã A".
                                    writeSheet.GetRow(position).GetCell(6).SetCellValue(string.Format("Tên thôn/ tổ/ khóm: {0} - Phường, xã: {1}", dsThon2[i].TenThon, dsThon2[i].TenXa));
                                    writeSheet.GetRow(position).Height = (short)600;
                                }
                                else
                                {
                                    // For the second and later groups, row 12's cells and styles
                                    // are copied to position before the label is set, so every
                                    // village row takes its look from the same template row.
                                    writeSheet.CopyRow(12, position);
                                    writeSheet.GetRow(position).Height = (short)300;
                                    // Only cell 6 of the copied row is rewritten; any other cells
                                    // copied from row 12 keep the template's content.
                                    writeSheet.GetRow(position).GetCell(6).SetCellValue(string.Format("Tên thôn/ tổ/ khóm: {0} - Phường, xã: {1}", dsThon2[i].TenThon, dsThon2[i].TenXa));
                                    writeSheet.GetRow(position).Height = (short)600;
                                }
                                // position now points at the row that takes the household header.
                                position++;

                                #region thông tin chủ hộ gia đình
                                // The tracked key still holds the previous group's values, and
                                // dsThon2 keys are unique, so this header is written once per
                                // group.
                                if (dsThon2[i].MaHoGiaDinh.ToString() != maGiaDinh || dsThon2[i].MaXa.ToString() != xaHienTai || dsThon2[i].MaThon.ToString() != thonHienTai || dsThon2[i].TenTinh.ToString() != tinh || dsThon2[i].TenHuyen.ToString() != huyen)
                                {
                                    // Both branches below produce the same layout, SothutuHGD in
                                    // column 6 and the name in column 8; they differ only in
                                    // whether the name carries the "Người đại diện HGĐ:" prefix.
                                    if (laTP)
                                    {
                                        // position equals 13 only for the first group, because the
                                        // village row just took row 12. That first household
                                        // header fills template row 13 itself.
                                        if (position == 13)
                                        {
                                            // Row 13 and its cells 6 and 8 are created when the
                                            // template lacks them, which lets the first household
                                            // header be written into the template row itself.
                                            if (writeSheet.GetRow(position) == null) writeSheet.CreateRow(position);
                                            if (writeSheet.GetRow(position).GetCell(6) == null) writeSheet.GetRow(position).CreateCell(6);

                                            writeSheet.GetRow(position).Height = (short)300;
                                            // SothutuHGD is written as text through ToString, so
                                            // the column shows the household number as a string
                                            // cell rather than a number.
                                            writeSheet.GetRow(position).GetCell(6).SetCellValue(dsThon2[i].SothutuHGD.ToString());
                                            if (writeSheet.GetRow(position).GetCell(8) == null) writeSheet.GetRow(position).CreateCell(8);
                                            writeSheet.GetRow(position).GetCell(8).SetCellValue(dsThon2[i].TenChuHo);
                                            writeSheet.GetRow(position).Height = (short)600;
                                        }
                                        else
                                        {
                                            // Template row 13 was already filled by the first
                                            // group's header, so the copy brings that group's
                                            // values along, and cells 6 and 8 are overwritten at
                                            // once; other cells of row 13 keep their template
                                            // content.
                                            writeSheet.CopyRow(13, position);
                                            writeSheet.GetRow(position).Height = (short)300;
                                            writeSheet.GetRow(position).GetCell(6).SetCellValue(dsThon2[i].SothutuHGD.ToString());
                                            // This branch relies on copied row 13 having a cell 8;
                                            // only the first-group branch creates it when missing.
                                            writeSheet.GetRow(position).GetCell(8).SetCellValue(dsThon2[i].TenChuHo);
                                            writeSheet.GetRow(position).Height = (short)600;
                                        }
                                    }
                                    else
                                    {
                                        if (position == 13)
                                        {
                                            // This branch mirrors the one above for the non-SSYT
                                            // case, including creating missing row 13 cells for
                                            // the first group.
                                            if (writeSheet.GetRow(position) == null) writeSheet.CreateRow(position);
                                            if (writeSheet.GetRow(position).GetCell(6) == null) writeSheet.GetRow(position).CreateCell(6);

                                            writeSheet.GetRow(position).Height = (short)300;
                                            writeSheet.GetRow(position).GetCell(6).SetCellValue(dsThon2[i].SothutuHGD.ToString());
                                            if (writeSheet.GetRow(position).GetCell(8) == null) writeSheet.GetRow(position).CreateCell(8);
                                            // The name is prefixed here, for example TenChuHo "X"
                                            // becomes "Người đại diện HGĐ: X".
                                            writeSheet.GetRow(position).GetCell(8).SetCellValue(string.Format("Người đại diện HGĐ: {0}", dsThon2[i].TenChuHo));
                                            writeSheet.GetRow(position).Height = (short)600;
                                        }
                                        else
                                        {
                                            // Later household headers again copy row 13 and
                                            // overwrite cells 6 and 8 with this group's number and
                                            // prefixed name.
                                            writeSheet.CopyRow(13, position);
                                            writeSheet.GetRow(position).Height = (short)300;
                                            writeSheet.GetRow(position).GetCell(6).SetCellValue(dsThon2[i].SothutuHGD.ToString());
                                            writeSheet.GetRow(position).GetCell(8).SetCellValue(string.Format("Người đại diện HGĐ: {0}", dsThon2[i].TenChuHo));
                                            writeSheet.GetRow(position).Height = (short)600;
                                        }
                                    }
                                    // position now points at the first member row of this group.
                                    position++;
                                }//end if
                                #endregion thông tin chủ hộ gia đình

                                //2, Ghi chi tiết nhân khẩu
                                int index = 1;
                                // The whole input is scanned once per group, O(groups × rows).
                                // Matching rows are numbered from 1 inside each household and
                                // written by InExcel_DK04_959 at consecutive rows.
                                foreach (var dt in inputObject)
                                {
                                    // Members are matched by the same five-part text key used for
                                    // grouping, so a household with three members writes them in
                                    // input order with SothutuNguoiThamGia 1, 2 and 3, each one
                                    // row lower.
                                    if (dsThon2[i].MaXa.ToString() == dt.MaXa.ToString()
                                        && dsThon2[i].MaThon.ToString() == dt.MaThon.ToString()
                                        && dsThon2[i].MaHoGiaDinh.ToString() == dt.MaHoGiaDinh.ToString()
                                        && dsThon2[i].TenTinh.ToString() == dt.TenTinh.ToString()
                                        && dsThon2[i].TenHuyen.ToString() == dt.TenHuyen.ToString())
                                    {
                                        // The sequence number is stored on the caller's object,
                                        // overwriting any earlier value, before the member row is
                                        // written.
                                        dt.SothutuNguoiThamGia = index.ToString();
                                        // position is passed as the target row and is advanced
                                        // here after the call, one row per member, so the next
                                        // member, village row or total row follows directly below.
                                        InExcel_DK04_959(position, input, dt, writeSheet);

                                        //Xac gioi danh sach thôn và các thông tin khác để write không duplicate thôn
                                        thonHienTai = dsThon2[i].MaThon.ToString();
                                        // The representative row is itself in inputObject, so at
                                        // least one member matches and the tracked key always
                                        // equals this group's key when the loop ends.
                                        xaHienTai = dsThon2[i].MaXa.ToString();
                                        maGiaDinh = dsThon2[i].MaHoGiaDinh.ToString();
                                        tinh = dsThon2[i].TenTinh.ToString();
                                        huyen = dsThon2[i].TenHuyen.ToString();

                                        // An empty SoTienDong counts as 0. A null value would
                                        // throw, and a non-numeric one throws FormatException,
                                        // which ends the export with null.
                                        sumSoTien = sumSoTien + (dt.SoTienDong != "" ? double.Parse(dt.SoTienDong.ToString()) : 0);

                                        // position is advanced once per matched member, so after
                                        // the loop it points at the row for the next village row
                                        // or the total row.
                                        position++;
                                        // index is local to this group and restarts at 1 for the
                                        // next one.
                                        index++;
                                    } //end if
                                }//end foreach
                            }//end foreach

                            //xử lý phần tổng cộng
                            //ghi đè vào xóa cách dịnh dạng, sao chép
                            writeSheet.CopyRow(6, position);
                            // Template row 6 supplies the total row's base content; this existence
                            // check matters only if the copy produced no row.
                            if (writeSheet.GetRow(position) == null) writeSheet.CreateRow(position);
                            //để xóa định dạng
                            foreach (var its in input)
                            {
                                // Only the columns listed in input get a cell created here, and
                                // CreateCell at an index already filled by the copy from row 6
                                // puts a new cell in its place.
                                int cellIndex = (int)its.cell;
                                if (writeSheet.GetRow(position) == null) writeSheet.CreateRow(position);
                                writeSheet.GetRow(position).CreateCell(cellIndex);
                                // style is the object returned by the new cell's CellStyle; the
                                // font, wrapping, thin black borders and centring below are set on
                                // that object, so they apply to every cell that shares it.
                                ICellStyle style = writeSheet.GetRow(position).GetCell(cellIndex).CellStyle;

                                // The 13-point Times New Roman font created at the start is
                                // attached here, its only use in this method.
                                style.SetFont(font);
                                style.WrapText = true;
                                style.BorderLeft = BorderStyle.Thin;
                                style.BorderRight = BorderStyle.Thin;
                                style.BorderTop = BorderStyle.Thin;
                                style.BorderBottom = BorderStyle.Thin;
                                style.Alignment = HorizontalAlignment.Center;
                                style.LeftBorderColor = IndexedColors.Black.Index;
                                style.RightBorderColor = IndexedColors.Black.Index;
                                style.TopBorderColor = IndexedColors.Black.Index;
                                style.BottomBorderColor = IndexedColors.Black.Index;
                            }

                            //dánh lại
                            writeSheet.GetRow(position).Height = (short)400;
                            // Columns 6, 7 and 14 of the total row are expected to exist after the
                            // copy and the loop above. A zero total leaves column 14 empty, and an
                            // empty dsThon leaves column 7 empty.
                            writeSheet.GetRow(position).GetCell(6).SetCellValue("Tổng cộng");
                            // The count is of dsThon, which holds every input row, not of distinct
                            // groups. For example, 3 households with 7 people total show 7.
                            writeSheet.GetRow(position).GetCell(7).SetCellValue(dsThon.Count > 0 ? (dsThon.Count.ToString().ChuanHoaChuoiDangSo()) : "");
                            // The value is formatted like "1.234.567,5" under vi-VN.
                            writeSheet.GetRow(position).GetCell(14).SetCellValue(sumSoTien > 0 ? string.Format("{0:#,##0.####}", sumSoTien) : "");


                            // position moves past the total row to the first of the two spacer
                            // rows.
                            position++;
                            //chữ ký :2 dòng trống dành cho Đại diện ...(số định danh ..) 
                            writeSheet.CopyRow(8, position);
                            // The row just copied from template row 8 is created again at the same
                            // index, so this spacer is a fresh row.
                            writeSheet.CreateRow(position);

                            // position now points at the row that carries the place-and-date line.
                            position++;
                            // This row is copied from template row 8 again and receives the
                            // place-and-date text in column 13, which must exist in that template
                            // row.
                            writeSheet.CopyRow(8, position);
                            //Cột 13 bí đánh dấu thuộc thành phố nào
                            string tenTinh = _commonDvi.ThanhPho;//"Hà Nội", ... nếu có thêm tỉnh sẽ update tiếp vào đây dùng để gắn vào ngày 
                            // Both branches test the same condition, so only the first
                            // branch can run.
                            // This line throws if ThanhPho is null.
                            if (tenTinh.Contains("Thành phố"))
                            {
                                // Substring(9, ...) drops the first nine characters, the length of
                                // "Thành phố", and assumes the text starts with it; for example
                                // "Thành phố X" becomes " X", keeping the leading space.
                                tenTinh = tenTinh.Substring(9, tenTinh.Length - 9);
                            }
                            else if (tenTinh.Contains("Thành phố"))
                            {
                                tenTinh = tenTinh.Substring(9, tenTinh.Length - 9);
                            }
                            // Day and month are written without zero padding, for example day 5 of
                            // month 3 gives "ngày 5 tháng 3 năm" followed by the year, after the
                            // place name from tenTinh.
                            writeSheet.GetRow(position).GetCell(13).SetCellValue(string.Format("{0}, ngày {1} tháng {2} năm {3}", tenTinh, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));

                            // The next row becomes the signer title row, copied from template row
                            // 4.
                            position++;
                            writeSheet.CopyRow(4, position);
                            // Column 8 holds the social insurance representative's title and
                            // column 11 the unit's representative, with TenDonVi inserted.
                            writeSheet.GetRow(position).GetCell(8).SetCellValue("Người đại diện cơ quan BHXH");
                            writeSheet.GetRow(position).GetCell(11).SetCellValue(string.Format("Đại diện {0}", _commonDvi.TenDonVi));
                            // Long unit names, 80 characters or more including the prefix, get a
                            // row 2.5 times the default height. Wrapping is turned on via the
                            // style of cell 9, which may be shared.
                            if (string.Format("Đại diện {0}", _commonDvi.TenDonVi).ToString().Length >= 80)
                            {
                                // Convert.ToInt16 rounds the product of DefaultRowHeight and 2.5;
                                // for example a default of 300 gives 750.
                                writeSheet.GetRow(position).Height = Convert.ToInt16(writeSheet.DefaultRowHeight * (2.5));
                                writeSheet.GetRow(position).GetCell(9).CellStyle.WrapText = true;
                            }

                            // The signer names go five rows below the title row, leaving space to
                            // sign. The "(Ký và ghi rõ họ, tên)" row written next sits between
                            // them.
                            int ln = position + 5;
                            // ln is five rows below the title row, but position only advances by
                            // one before the next write, so rows position + 2 to position + 4 stay
                            // empty as signing space.
                            writeSheet.CopyRow(4, ln);
                            // A null NguoiKeKhai is written as an empty string under the social
                            // insurance title; NguoiKy from _commonDvi is written as given under
                            // the unit's title.
                            string NguoiKeKhai = Frm.DangNhap.ThongTinCongTy.NguoiKeKhai == null ? "" : Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                            writeSheet.GetRow(ln).GetCell(8).SetCellValue(NguoiKeKhai);
                            writeSheet.GetRow(ln).GetCell(11).SetCellValue(_commonDvi.NguoiKy);

                            // position now points at the row right under the titles, which takes
                            // the sign hint.
                            position++;

                            // Template row 8 supplies this row too; the hint is placed in columns
                            // 8 and 13 of it.
                            writeSheet.CopyRow(8, position);
                            writeSheet.GetRow(position).GetCell(8).SetCellValue("(Ký và ghi rõ họ, tên)");
                            writeSheet.GetRow(position).GetCell(13).SetCellValue("(Ký và ghi rõ họ, tên)");


                            //ẩn các cột phụ
                            writeSheet.SetColumnHidden(0, true);
                            // Columns 0 to 5, 15 and 18 to 21 of the declaration sheet are hidden;
                            // the data in them stays in the file.
                            writeSheet.SetColumnHidden(1, true);
                            writeSheet.SetColumnHidden(2, true);
                            writeSheet.SetColumnHidden(4, true);
                            writeSheet.SetColumnHidden(3, true);
                            writeSheet.SetColumnHidden(5, true);
                            writeSheet.SetColumnHidden(15, true);
                            writeSheet.SetColumnHidden(18, true);
                            writeSheet.SetColumnHidden(19, true);
                            writeSheet.SetColumnHidden(20, true);
                            writeSheet.SetColumnHidden(21, true);

                            // DanhSach is added after the copied declaration sheet, so once the
                            // template sheet is removed the workbook holds the filled declaration
                            // first and this list second.
                            var sheet1 = xssfWorkbook.CreateSheet("DanhSach");
                            //Ghi thêm 1 sheet dữ liệu
                            XSSFFont font1 = (XSSFFont)xssfWorkbook.CreateFont();
                            // This second font has no size set, so DanhSach text uses the font's
                            // default size, unlike the 13-point font above.
                            font1.FontName = "Times New Roman";
                            // style1 is one workbook-level style used by the header row and by
                            // every data cell created on DanhSach.
                            ICellStyle style1 = (XSSFCellStyle)xssfWorkbook.CreateCellStyle();
                            style1.SetFont(font1);
                            // Text is centred vertically, and the four thin black borders below
                            // draw a grid around every cell that uses style1.
                            style1.VerticalAlignment = VerticalAlignment.Center;
                            style1.BorderLeft = BorderStyle.Thin;
                            style1.BorderRight = BorderStyle.Thin;
                            style1.BorderTop = BorderStyle.Thin;
                            style1.BorderBottom = BorderStyle.Thin;
                            style1.LeftBorderColor = IndexedColors.Black.Index;
                            style1.RightBorderColor = IndexedColors.Black.Index;
                            style1.TopBorderColor = IndexedColors.Black.Index;
                            style1.BottomBorderColor = IndexedColors.Black.Index;

                            // inputObject is already known to be non-null at this point, so only
                            // an empty list skips this block and leaves DanhSach without any rows.
                            if (inputObject != null && inputObject.Count > 0)
                            {
                                // Each entry maps a CellExportExcel column to its header text; the
                                // order of this list is also the order in which each data row's
                                // cells are visited below.
                                List<DictonaryWriteExcel> inputHeader = new List<DictonaryWriteExcel>()
                                {
                                    new DictonaryWriteExcel(null, CellExportExcel.A, 0, "Số thứ tự"),
                                    new DictonaryWriteExcel(null, CellExportExcel.B, 0, "Số định danh"),
                                    new DictonaryWriteExcel(null, CellExportExcel.C, 0, "Số KCB"),
                                    new DictonaryWriteExcel(null, CellExportExcel.D, 0, "Họ tên"),
                                    new DictonaryWriteExcel(null, CellExportExcel.E, 0, "Ngày trên 15t"),
                                    new DictonaryWriteExcel(null, CellExportExcel.F, 0, "Ngày dưới 15t"),
                                    new DictonaryWriteExcel(null, CellExportExcel.G, 0, "Giới tính"),
                                    new DictonaryWriteExcel(null, CellExportExcel.H, 0, "Số thẻ BHYT"),
                                    new DictonaryWriteExcel(null, CellExportExcel.I, 0, "Mã tỉnh"),
                                    new DictonaryWriteExcel(null, CellExportExcel.J, 0, "Mã huyện"),
                                    new DictonaryWriteExcel(null, CellExportExcel.K, 0, "Mã xã"),
                                    new DictonaryWriteExcel(null, CellExportExcel.L, 0, "Số CMND"),
                                    new DictonaryWriteExcel(null, CellExportExcel.M, 0, "Số hộ chiếu"),
                                    new DictonaryWriteExcel(null, CellExportExcel.N, 0, "Số giấy KS"),
                                    new DictonaryWriteExcel(null, CellExportExcel.O, 0, "Mã QG"),
                                    new DictonaryWriteExcel(null, CellExportExcel.P, 0, "Mã dân tộc"),
                                    new DictonaryWriteExcel(null, CellExportExcel.Q, 0, "Quốc tịch"),
                                    new DictonaryWriteExcel(null, CellExportExcel.R, 0, "Đ/c chi tiết"),
                                    new DictonaryWriteExcel(null, CellExportExcel.S, 0, "Mã tỉnh"),
                                    new DictonaryWriteExcel(null, CellExportExcel.T, 0, "Mã huyện"),
                                    new DictonaryWriteExcel(null, CellExportExcel.U, 0, "Mã xã"),
                                    new DictonaryWriteExcel(null, CellExportExcel.V, 0, "Đ/c chi tiết"),
                                    new DictonaryWriteExcel(null, CellExportExcel.W, 0, "Mã tỉnh"),
                                    new DictonaryWriteExcel(null, CellExportExcel.X, 0, "Mã huyện"),
                                    new DictonaryWriteExcel(null, CellExportExcel.Y, 0, "Mã xã"),
                                    new DictonaryWriteExcel(null, CellExportExcel.Z, 0, "CCCD chủ hộ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AA, 0, "Họ tên chủ hộ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AB, 0, "Ngày BĐ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AC, 0, "Số tháng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AD, 0, "Từ tháng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AE, 0, "Đến tháng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AF, 0, "Loại hỗ trợ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AG, 0, "Tỉ lệ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AH, 0, "Số tiền hỗ trợ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AI, 0, "Số tiền ĐV đóng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AJ, 0, "Stt đơn vị"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AK, 0, "Lương tối thiểu vùng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AL, 0, "Diện hưởng hỗ trợ"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AM, 0, "Phương án đóng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AN, 0, "Tỉnh KCB"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AO, 0, "Bệnh viện KCB"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AP, 0, "Ghi chu"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AQ, 0, "Mã vùng"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AR, 0, "Mã vùng BHYT"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AS, 0, "Mã loại BHYT"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AT, 0, "Hộ nghèo"),
                                    new DictonaryWriteExcel(null, CellExportExcel.AU, 0, "Đối tượng BHXH")
                                };
                                var maxLengths1 = new List<int>();
                                foreach (var its in inputHeader)
                                {

                                    int cellIndex = (int)its.cell;
                                    // Row 0 is looked up on every pass and is created only on the
                                    // first one.
                                    IRow row = sheet1.GetRow(0);
                                    if (row == null)
                                    {
                                        row = sheet1.CreateRow(0);
                                    }

                                    // A header cell is created when missing and then gets the
                                    // header text and style1.
                                    ICell cell = sheet1.GetRow(0).GetCell(cellIndex);
                                    if (cell == null)
                                    {
                                        cell = sheet1.GetRow(0).CreateCell(cellIndex);
                                    }

                                    //Đặt giá trị cho ô trên trang tính
                                    cell.SetCellValue(its.displayValue);
                                    // maxLengths1 is filled but not read afterwards. Column width
                                    // is the header length plus one, times 500, in 1/256-character
                                    // units.
                                    maxLengths1.Add(its.displayValue.Length + 1);
                                    // For example "Số KCB" has 6 characters, giving (6 + 1) × 500
                                    // = 3500 width units for column C.
                                    sheet1.SetColumnWidth((int)its.cell, (its.displayValue.Length + 1) * 500);
                                    cell.CellStyle = style1;
                                    style1.WrapText = true;
                                }

                                //Dữ liệu
                                var rowIndex = 1;
                                // stt numbers DanhSach rows from 1 across the whole list,
                                // independent of the per-household numbers written on the
                                // declaration sheet.
                                var stt = 1;

                                // Rows follow inputObject order, one per item, and are not grouped
                                // by village or household as on the declaration sheet.
                                foreach (var dssave in inputObject)
                                {

                                    IRow row = sheet1.GetRow(rowIndex);
                                    if (row == null)
                                    {
                                        // Rows are created one by one from index 1, directly under
                                        // the header row.
                                        row = sheet1.CreateRow(rowIndex);
                                    }
                                    // Each row is wrapped in hs_DK04TS_959_dt_HUE. Where fields
                                    // are mutated, such as DanToc padding and PhuongAn mapping,
                                    // the change lands on this wrapper, not on dssave.
                                    var dtModelWrite = new vBHXH.Models.hs_DK04TS_959_dt_HUE(dssave);
                                    // Columns whose branch ends in continue still receive a
                                    // created cell with style1, so they show an empty bordered
                                    // cell.
                                    foreach (var its in inputHeader)
                                    {

                                        int cellIndex = (int)its.cell;
                                        // A cell created here gets style1, while a cell already
                                        // present keeps its own style.
                                        ICell cell = row.GetCell(cellIndex);
                                        if (cell == null)
                                        {
                                            cell = row.CreateCell(cellIndex);
                                            // style1 is a single workbook style shared by every
                                            // data cell. Setting WrapText here changes it for all
                                            // cells.
                                            cell.CellStyle = style1;
                                            style1.WrapText = true;
                                        }

                                        if (its.cell == CellExportExcel.A)//Số thứ tự
                                        {
                                            // stt is written as a number, not as text.
                                            cell.SetCellValue(stt);
                                        }
                                        else if (its.cell == CellExportExcel.B)//Số định danh
                                        {
                                            if (dtModelWrite.SoDinhDanh != null)
                                            {
                                                cell.SetCellValue(dtModelWrite.SoDinhDanh);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.C)//Số KCB
                                        {
                                            if (dtModelWrite.SoKCB != null)
                                            {
                                                cell.SetCellValue(dtModelWrite.SoKCB);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.D)//Họ tên
                                        {
                                            if (dtModelWrite.HoTen != null)
                                            {
                                                // Only the full name in column D and the address
                                                // texts in columns R and V pass through
                                                // UnicodeToTCVN3; every other text column is written
                                                // unchanged.
                                                cell.SetCellValue(dtModelWrite.HoTen.UnicodeToTCVN3());
                                                cell.CellStyle = style1;
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.E)//Ngày trên 15t
                                        {
                                            // CCNS decides which of columns E and F gets NgaySinh:
                                            // false fills E and true fills F, so at most one of
                                            // the two is set for a row.
                                            if (dtModelWrite.NgaySinh != null && !dtModelWrite.CCNS)
                                            {
                                                cell.SetCellValue(dtModelWrite.NgaySinh);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.F)//Ngày dưới 15t
                                        {
                                            if (dtModelWrite.NgaySinh != null && dtModelWrite.CCNS)
                                            {
                                                cell.SetCellValue(dtModelWrite.NgaySinh);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.G)//Giới tính
                                        {
                                            if (dtModelWrite.GioiTinh != null)
                                            {
                                                // Gender is written only when GioiTinh is non-null;
                                                // a null value writes an empty string.
                                                var giotoinData = dtModelWrite.GioiTinh;
                                                // "F" prints as "Nữ", "M" prints empty, and any
                                                // other value is written as-is.
                                                if (giotoinData != null && (giotoinData.ToString().Equals("M") || giotoinData.ToString().Equals("F")))
                                                {
                                                    if (giotoinData.ToString().Equals("F")) cell.SetCellValue("Nữ");
                                                    else cell.SetCellValue(string.Empty);
                                                }
                                                else cell.SetCellValue(giotoinData.ToString());
                                            }
                                            else cell.SetCellValue(string.Empty);
                                        }
                                        else if (its.cell == CellExportExcel.H)//Số thẻ BHYT
                                        {
                                            // Columns H, M, N, O, AA, AH, AI, AJ, AL, AR, AS, AT
                                            // and AU all end in continue, so these thirteen
                                            // columns get no value on any row.
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.I)
                                        {
                                            // Columns I, J and K prefer the TK01 codes; when TK01
                                            // exists but a code is empty, the cell stays blank
                                            // rather than falling back to TenTinh, TenHuyen or
                                            // MaXa.
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaTinh_KS != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaTinh_KS))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaTinh_KS);
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenTinh != null) cell.SetCellValue(dtModelWrite.TenTinh);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.J)
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaHuyen_KS != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaHuyen_KS))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaHuyen_KS);
                                                }
                                            }
                                            else
                                            {
                                                // Without TK01, column J likewise receives TenHuyen.
                                                if (dtModelWrite.TenHuyen != null) cell.SetCellValue(dtModelWrite.TenHuyen);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.K)
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaXa_KS != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaXa_KS))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaXa_KS);
                                                }
                                            }
                                            else
                                            {
                                                // Without TK01, column K receives MaXa from the row
                                                // itself.
                                                if (dtModelWrite.MaXa != null) cell.SetCellValue(dtModelWrite.MaXa);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.L)
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                // CMND is read only from TK01, so without TK01
                                                // column L stays empty.
                                                if (dtModelWrite.TK01.CMND != null) cell.SetCellValue(dtModelWrite.TK01.CMND);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.M)//Số hộ chiếu
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.N)//Số giấy KS
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.O)//Mã QG
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.P)//Mã dân tộc
                                        {
                                            if (dtModelWrite.DanToc != null)
                                            {
                                                // One-digit ethnic codes are left-padded to two
                                                // digits, for example "5" becomes "05".
                                                if (dtModelWrite.DanToc.Length == 1)
                                                    dtModelWrite.DanToc = "0" + dtModelWrite.DanToc;
                                                cell.SetCellValue(dtModelWrite.DanToc);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.Q)//Quốc tịch
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.QuocTich != null)
                                                {
                                                    // Nationality is read only from TK01 as well;
                                                    // without it column Q stays empty.
                                                    cell.SetCellValue(dtModelWrite.TK01.QuocTich);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.R)//Đ/c chi tiết
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.DiaChi_LH != null)
                                                {
                                                    // Without TK01 both address columns, R and V, fall
                                                    // back to TenThon after the same UnicodeToTCVN3
                                                    // conversion.
                                                    cell.SetCellValue(dtModelWrite.TK01.DiaChi_LH.UnicodeToTCVN3());
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenThon != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.TenThon.UnicodeToTCVN3());
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.S)//Mã tỉnh LH
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaTinh_LH != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaTinh_LH))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaTinh_LH);
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenTinh != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.TenTinh);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.T)//Mã huyện LH
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaHuyen_LH != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaHuyen_LH))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaHuyen_LH);
                                                }

                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenHuyen != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.TenHuyen);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.U)//Mã xã LH
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaXa_LH != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaXa_LH))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaXa_LH);
                                                }

                                            }
                                            else
                                            {
                                                if (dtModelWrite.MaXa != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.MaXa);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.V)//Đ/c chi tiết
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.DiaChi_HK != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.DiaChi_HK.UnicodeToTCVN3());
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenThon != null) cell.SetCellValue(dtModelWrite.TenThon.UnicodeToTCVN3());
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.W)//Mã tỉnh HK
                                        {
                                            // Columns W to Y repeat the same pattern with the
                                            // permanent-address codes, falling back to TenTinh,
                                            // TenHuyen and MaXa.
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaTinh_HK != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaTinh_HK))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaTinh_HK);
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenTinh != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.TenTinh);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.X)//Mã huyện HK
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaHuyen_HK != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaHuyen_HK))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaHuyen_HK);
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.TenHuyen != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.TenHuyen);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.Y)//Mã xã HK
                                        {
                                            if (dtModelWrite.TK01 != null)
                                            {
                                                if (dtModelWrite.TK01.MaXa_HK != null && !string.IsNullOrEmpty(dtModelWrite.TK01.MaXa_HK))
                                                {
                                                    cell.SetCellValue(dtModelWrite.TK01.MaXa_HK);
                                                }
                                            }
                                            else
                                            {
                                                if (dtModelWrite.MaXa != null)
                                                {
                                                    cell.SetCellValue(dtModelWrite.MaXa);
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.Z)//Số định danh CH
                                        {
                                            // Column Z takes MaPB when it is non-empty and
                                            // otherwise TenChuHo, so the column can hold either an
                                            // identifier or a name.
                                            if (dtModelWrite.MaPB != null && !string.IsNullOrEmpty(dtModelWrite.MaPB))
                                            {
                                                cell.SetCellValue(dtModelWrite.MaPB);
                                            }
                                            else if (dtModelWrite.TenChuHo != null) //hiển thị tên ...
                                            {
                                                cell.SetCellValue(dtModelWrite.TenChuHo);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AA)//Họ tên CH
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AB)//Ngày BĐ
                                        {
                                            if (dtModelWrite.NgayThuTien != null && !string.IsNullOrEmpty(dtModelWrite.NgayThuTien))
                                            {
                                                // These substrings assume NgayThuTien is a
                                                // "dd/MM/yyyy..." string. The first 10 characters
                                                // are the date and characters 3 to 9 give "MM/yyyy".
                                                // A shorter string throws and aborts the whole
                                                // export.
                                                cell.SetCellValue(dtModelWrite.NgayThuTien.Substring(0, 10));
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AC)//Số tháng
                                        {
                                            if (dtModelWrite.SoThangDong != null)
                                            {
                                                // SoThangDong is written whenever it is non-null,
                                                // with the SetCellValue overload its type selects.
                                                cell.SetCellValue(dtModelWrite.SoThangDong);
                                            }

                                        }
                                        else if (its.cell == CellExportExcel.AD)//Từ tháng
                                        {
                                            // The text written comes from dssave directly; for a
                                            // value starting "15/07/" the result is "07/" followed
                                            // by the four year digits.
                                            if (dtModelWrite.NgayThuTien != null && !string.IsNullOrEmpty(dssave.NgayThuTien))
                                            {
                                                cell.SetCellValue(dssave.NgayThuTien.Substring(3, 7));
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AE)//Đến tháng
                                        {
                                            // The "Đến tháng" column shows the same start month as
                                            // "Từ tháng", not an end month computed from
                                            // SoThangDong.
                                            if (dtModelWrite.NgayThuTien != null && !string.IsNullOrEmpty(dssave.NgayThuTien))
                                            {
                                                cell.SetCellValue(dssave.NgayThuTien.Substring(3, 7));
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AF)//Loại hỗ trợ
                                        {
                                            // Every row gets the same fixed support-type text.
                                            cell.SetCellValue("NSNN hỗ trợ người lao động");
                                        }
                                        else if (its.cell == CellExportExcel.AG)//Tỉ lệ
                                        {
                                            // TyLeNSHoTro and LuongToiThieu come from the
                                            // declaration header dk04ms959, so every row repeats
                                            // the same values.
                                            if (dk04ms959.TyLeNSHoTro != null) cell.SetCellValue(dk04ms959.TyLeNSHoTro);
                                        }
                                        else if (its.cell == CellExportExcel.AH)//Số tiền hỗ trợ
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AI)//Số tiền đơn vị đóng
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AJ)//Stt đơn vị
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AK)//Lương tối thiểu P/xã
                                        {
                                            // A null LuongToiThieu writes a dotted placeholder
                                            // instead of leaving the cell empty.
                                            if (dk04ms959.LuongToiThieu != null) cell.SetCellValue(dk04ms959.LuongToiThieu);
                                            else cell.SetCellValue("...........");
                                        }
                                        else if (its.cell == CellExportExcel.AL)//Diện hưởng hỗ trợ
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AM)//Phương án đóng
                                        {
                                            // The mapped text is assigned back to the wrapper, so
                                            // dssave keeps its short code.
                                            if (dtModelWrite.PhuongAn != null)
                                            {

                                                // Short plan codes are replaced with their display
                                                // text. Unknown codes are written unchanged.
                                                if (dtModelWrite.PhuongAn.Equals("6th")) dtModelWrite.PhuongAn = "Tự nguyện đóng 06 tháng";
                                                else if (dtModelWrite.PhuongAn.Equals("1nh")) dtModelWrite.PhuongAn = "Tự nguyện đóng 01 năm";
                                                else if (dtModelWrite.PhuongAn.Equals("2nh")) dtModelWrite.PhuongAn = "Tự nguyện đóng 02 năm";
                                                else if (dtModelWrite.PhuongAn.Equals("3nh")) dtModelWrite.PhuongAn = "Tự nguyện đóng 03 năm";
                                                else if (dtModelWrite.PhuongAn.Equals("4nh")) dtModelWrite.PhuongAn = "Tự nguyện đóng 04 năm";
                                                else if (dtModelWrite.PhuongAn.Equals("NSNTT")) dtModelWrite.PhuongAn = "Tự nguyện - Thẻ vàng (100%) Tỉnh làm tròn năm";
                                                else if (dtModelWrite.PhuongAn.Equals("NSNLT")) dtModelWrite.PhuongAn = "Tự nguyện - Thẻ vàng (100%) Tỉnh làm tròn lơi";
                                                else if (dtModelWrite.PhuongAn.Equals("NSNMN")) dtModelWrite.PhuongAn = "Tự nguyện - Người nghèo (100%) Tỉnh làm tròn lơi";

                                                // An unrecognised PhuongAn, for example "5nh", is
                                                // written exactly as stored.
                                                cell.SetCellValue(dtModelWrite.PhuongAn);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AN)//Tỉnh KCB
                                        {
                                            if (dtModelWrite.TenTinhKCB != null)
                                            {
                                                cell.SetCellValue(dtModelWrite.TenTinhKCB);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AO)//Bệnh viện KCB
                                        {
                                            if (dtModelWrite.TenBenhVienKCB != null)
                                            {
                                                cell.SetCellValue(dtModelWrite.TenBenhVienKCB);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AP)//Ghi chú
                                        {
                                            if (dtModelWrite.GhiChu != null)
                                            {
                                                cell.SetCellValue(dtModelWrite.GhiChu);
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AQ)//mã vùng
                                        {
                                            // For the "FHN" region the code itself is written.
                                            // Otherwise a non-null MaVung produces an empty string
                                            // cell.
                                            if (Frm.DangNhap.ThongTinCongTy.ThanhPhoId.Equals("FHN"))
                                            {
                                                // The same company-wide ThanhPhoId decides this
                                                // column for all rows; under "FHN" every row shows
                                                // that code regardless of MaVung.
                                                cell.SetCellValue("FHN");
                                            }
                                            else
                                            {
                                                if (dtModelWrite.MaVung != null)
                                                {
                                                    cell.SetCellValue("");
                                                }
                                            }
                                        }
                                        else if (its.cell == CellExportExcel.AR)//mã vùng BHYT
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AS)//mã loại BHYT
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AT)//hộ nghèo
                                        {
                                            continue;
                                        }
                                        else if (its.cell == CellExportExcel.AU)//đối tượng BHXH
                                        {
                                            continue;
                                        }
                                    }
                                    // stt and rowIndex advance together, so the row at index n
                                    // holds item n with number n.
                                    stt++;
                                    rowIndex++;
                                }
                            }

                            // The template sheet at index 0 is removed so that only the filled
                            // copy and "DanhSach" remain. This must happen after all copies from
                            // it are done.
                            xssfWorkbook.RemoveSheetAt(0);

                            // Write serializes the whole workbook into the FileMode.Create stream
                            // opened above, replacing the copied template bytes on disk with the
                            // filled workbook.
                            xssfWorkbook.Write(output);
                        }

                    }
                    // fileName is returned only after both using blocks have closed the streams,
                    // so the caller gets a completed file path.
                    return fileName;
                }
                // Reached only when SaveFileEmbedded left no file at fileName.
                return null;
            }
            catch (Exception e)
            {
                // The exception is shown through FormatProcess.ShowException, and the caller only
                // sees the null return.
                FormatProcess.ShowException(e);
                return null;
            }

        }

    }
}
