/*
 * Copies an .xls template from the application's Template folder to the requested path, then fills
 * its first sheet with D05 participant records grouped into sections by their Phuongthuc code. Two
 * column maps are built first: one places 58 hs_D05TS_595_dt properties in columns A to BF, and
 * the other places 15 ThanhVien_595 properties in columns BG to BU. Each section gets a header row
 * cloned from row 7. The matching records and their looked-up household members are handed,
 * together with both maps, to Write_D05_Part, which returns the row where the next section
 * continues. The workbook is read fully into memory, the same file is overwritten with the filled
 * sheet, and the method returns true only when that write has run.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
namespace vBHXH.Utils
{
    public static partial class ExcelExporter 
    {
       /// <summary>
       /// Stops the JIT from inlining this method, so it always keeps its own stack frame.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public static bool D05_ExportExcel(string path, List<hs_D05TS_595_dt> listdt, List<ThanhVien_595> listthanhvien)
        {
            // Becomes true only after the workbook has been written. There is no try/catch, so a
            // failing copy, read or write throws to the caller rather than returning false.
            bool complete = false;
            // The string returned for TemplateExcel.Export_D05 is used on the next line as a file
            // name inside the Template folder.
            string template = sdenum.EnumHelper.GetDescription(TemplateExcel.Export_D05);

            // dt and tv are used only for their NameProperty calls in the two column maps below.
            PropertyDefault<hs_D05TS_595_dt> dt = new PropertyDefault<hs_D05TS_595_dt>();
            PropertyDefault<ThanhVien_595> tv = new PropertyDefault<ThanhVien_595>();
            // Passing overwrite as true replaces any file already at path. The template is looked
            // up relative to the executable's folder, not the working directory.
            File.Copy(Application.StartupPath + @"\Template\" + template, path, true);
            // If the copied file is not found here, nothing is written and the method returns
            // false.
            if (File.Exists(path))
            {
                List<DictonaryWriteExcel> listmaster = new List<DictonaryWriteExcel>();
                // Each entry pairs a hs_D05TS_595_dt property with one column, from A through BF,
                // and passes the same 9 and the property name again. The list order follows the
                // column order.
                listmaster = new List<DictonaryWriteExcel> {
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.ID), CellExcel.A, 9, dt.NameProperty(x=>x.ID)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.HoTen), CellExcel.B, 9, dt.NameProperty(x=>x.HoTen)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MasoBHXH), CellExcel.C, 9, dt.NameProperty(x=>x.MasoBHXH)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MucTien), CellExcel.D, 9, dt.NameProperty(x=>x.MucTien)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Tuthang), CellExcel.E, 9, dt.NameProperty(x=>x.Tuthang)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Sothang), CellExcel.F, 9, dt.NameProperty(x=>x.Sothang)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TienTudong), CellExcel.G, 9, dt.NameProperty(x=>x.TienTudong)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TienHotro), CellExcel.H, 9, dt.NameProperty(x=>x.TienHotro)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Tongtien), CellExcel.I, 9, dt.NameProperty(x=>x.Tongtien)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Ghichu),CellExcel.J, 9, dt.NameProperty(x=>x.Ghichu)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.PA),CellExcel.K, 9, dt.NameProperty(x=>x.PA)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Tyle),CellExcel.L, 9, dt.NameProperty(x=>x.Tyle)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TyleNSNN),CellExcel.M, 9, dt.NameProperty(x=>x.TyleNSNN)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TyLeNSDP),CellExcel.N, 9, dt.NameProperty(x=>x.TyLeNSDP)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TienNSDP),CellExcel.O, 9, dt.NameProperty(x=>x.TienNSDP)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TyLeHoTroKhac),CellExcel.P, 9, dt.NameProperty(x=>x.TyLeHoTroKhac)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.TienHoTroKhac),CellExcel.Q, 9, dt.NameProperty(x=>x.TienHoTroKhac)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Heso),CellExcel.R, 9, dt.NameProperty(x=>x.Heso)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Phuongthuc),CellExcel.S, 9, dt.NameProperty(x=>x.Phuongthuc)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaTinh_DangSS),CellExcel.T, 9, dt.NameProperty(x=>x.MaTinh_DangSS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaHuyen_DangSS),CellExcel.U, 9, dt.NameProperty(x=>x.MaHuyen_DangSS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaXa_DangSS),CellExcel.V, 9, dt.NameProperty(x=>x.MaXa_DangSS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DiaChi_DangSS),CellExcel.W, 9, dt.NameProperty(x=>x.DiaChi_DangSS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DaCoSo),CellExcel.X, 9, dt.NameProperty(x=>x.DaCoSo)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.CCNS),CellExcel.Y, 9, dt.NameProperty(x=>x.CCNS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.XuatTK01),CellExcel.Z, 9, dt.NameProperty(x=>x.XuatTK01)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MucDong),CellExcel.AA, 9, dt.NameProperty(x=>x.MucDong)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.NgaySinh),CellExcel.AB, 9, dt.NameProperty(x=>x.NgaySinh)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.GioiTinh),CellExcel.AC, 9, dt.NameProperty(x=>x.GioiTinh)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.QuocTich),CellExcel.AD, 9, dt.NameProperty(x=>x.QuocTich)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DanToc),CellExcel.AE, 9, dt.NameProperty(x=>x.DanToc)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.CMND),CellExcel.AF, 9, dt.NameProperty(x=>x.CMND)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaTinh_KS),CellExcel.AG, 9, dt.NameProperty(x=>x.MaTinh_KS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaHuyen_KS),CellExcel.AH, 9, dt.NameProperty(x=>x.MaHuyen_KS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaXa_KS),CellExcel.AI, 9, dt.NameProperty(x=>x.MaXa_KS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DiaChi_KS),CellExcel.AJ, 9, dt.NameProperty(x=>x.DiaChi_KS)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaTinh_NN),CellExcel.AK, 9, dt.NameProperty(x=>x.MaTinh_NN)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaHuyen_NN),CellExcel.AL, 9, dt.NameProperty(x=>x.MaHuyen_NN)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaXa_NN),CellExcel.AM, 9, dt.NameProperty(x=>x.MaXa_NN)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DiaChi_NN),CellExcel.AN, 9, dt.NameProperty(x=>x.DiaChi_NN)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaTinh_BV),CellExcel.AO, 9, dt.NameProperty(x=>x.MaTinh_BV)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Ma_BV),CellExcel.AP, 9, dt.NameProperty(x=>x.Ma_BV)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Ten_ChaMe_GiamHo),CellExcel.AQ, 9, dt.NameProperty(x=>x.Ten_ChaMe_GiamHo)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DienThoaiLH),CellExcel.AR, 9, dt.NameProperty(x=>x.DienThoaiLH)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.Email_LH),CellExcel.AS, 9, dt.NameProperty(x=>x.Email_LH)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaHo_GiaDinh),CellExcel.AT, 9, dt.NameProperty(x=>x.MaHo_GiaDinh)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.NoiDung_ThayDoi),CellExcel.AU, 9, dt.NameProperty(x=>x.NoiDung_ThayDoi)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.HoSoKemTheo),CellExcel.AV, 9, dt.NameProperty(x=>x.HoSoKemTheo)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.HoTen_ChuHo),CellExcel.AW, 9, dt.NameProperty(x=>x.HoTen_ChuHo)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaSo_HoGiaDinh),CellExcel.AX, 9, dt.NameProperty(x=>x.MaSo_HoGiaDinh)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DienThoai),CellExcel.AY, 9, dt.NameProperty(x=>x.DienThoai)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.SoGiayTo),CellExcel.AZ, 9, dt.NameProperty(x=>x.SoGiayTo)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.LoaiGiayTo),CellExcel.BA, 9, dt.NameProperty(x=>x.LoaiGiayTo)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaTinh),CellExcel.BB, 9, dt.NameProperty(x=>x.MaTinh)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaHuyen),CellExcel.BC, 9, dt.NameProperty(x=>x.MaHuyen)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaXa),CellExcel.BD, 9, dt.NameProperty(x=>x.MaXa)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.MaThon),CellExcel.BE, 9, dt.NameProperty(x=>x.MaThon)),
                    new DictonaryWriteExcel(dt.NameProperty(x=>x.DiaChi_HK),CellExcel.BF, 9, dt.NameProperty(x=>x.DiaChi_HK)),
                };

                // Member columns start at BG, the column right after the last participant column
                // BF. Here the last argument is a descriptive caption rather than the property
                // name.
                List<DictonaryWriteExcel> listthanhvien_master = new List<DictonaryWriteExcel>
                {
                        new DictonaryWriteExcel(tv.NameProperty(x => x.HoTen), CellExcel.BG, 9, "Dòng tiêu đề cột nội dung"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.MaSoBHXH), CellExcel.BH, 9, "Dòng tiêu đề cột mã số BHXH"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.NgaySinh), CellExcel.BI, 9, "Dòng tiêu đề cột ngày sinh"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.GioiTinh), CellExcel.BJ, 9, "Dòng tiêu đề cột giới tính"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.QuocTich), CellExcel.BK, 9, "Dòng tiêu đề cột quốc tịch"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.DanToc), CellExcel.BL, 9, "Dòng tiêu đề cột dân tộc"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.MaTinh_KS), CellExcel.BM, 9, "Dòng tiêu đề cột mã tỉnh KS"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.MaHuyen_KS), CellExcel.BN, 9, "Dòng tiêu đề cột mã huyện KS"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.MaXa_KS), CellExcel.BO, 9, "Dòng tiêu đề cột mã xã KS"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.DiaChiDK_KS), CellExcel.BP, 9, "Dòng tiêu đề cột địa chỉ KS"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.MoiQuanHe), CellExcel.BQ, 9, "Dòng tiêu đề cột mối quan hệ"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.CMND), CellExcel.BR, 9, "Dòng tiêu đề cột số giấy tờ"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.GhiChu), CellExcel.BS, 9, "Dòng tiêu đề cột ghi chu"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.CCNS), CellExcel.BT, 9, "Cột chung chi năm sinh"),
                        new DictonaryWriteExcel(tv.NameProperty(x => x.NguoiThamGia), CellExcel.BU, 9, "Dòng tiêu đề cột người tham gia"),
                };

                // The template copy is opened for reading so it can be parsed before the same path
                // is reopened for writing.
                using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // HSSFWorkbook parses the binary .xls format. The sheet is then edited in
                    // memory, and the file on disk does not change until Write.
                    var excelcongtrinh = new HSSFWorkbook(fileStream);
                    // FileMode.Create truncates the file, so this must come after the workbook has
                    // been parsed on the line above. Otherwise an empty stream would be loaded.
                    using (var fileStream2 = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        // Only the first sheet of the template is filled.
                        ISheet excelSheet = excelcongtrinh.GetSheetAt(0);
                        // dong is a zero-based row index, so 7 is the eighth row in Excel. Row 7
                        // is the template row that every later section header is copied from.
                        int dong = 7;
                        // Row 7 itself becomes the first section's header, with cell 0 cleared and
                        // the title set in cell 1.
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("1) NLĐTgiaBH thuộc cơ quan quản lý Nhà nước (hành chính, Đảng, đoàn thể…) (1)");
                        dong = dong + 1;
                        List<hs_D05TS_595_dt> listdem;
                        // The match is an exact, case-sensitive string comparison, so a record
                        // whose Phuongthuc is null or any other code lands in no section of this
                        // block.
                        listdem = listdt.Where(p => p.Phuongthuc == "CQ").ToList();
                        // An empty section still keeps its header row; only the data rows are
                        // skipped.
                        if (listdem.Count > 0)
                        {
                            List<ThanhVien_595> braverix_tv = new List<ThanhVien_595>();
                            // braverix_tv stays index-aligned with listdem, one entry per participant.
                            // SingleOrDefault adds null when no member has that ID and throws if
                            // more than one does.
                            listdem.ForEach(x => braverix_tv.Add(listthanhvien.SingleOrDefault(p => p.ID.ToString() == x.MaHo_GiaDinh)));
                            // Write_D05_Part starts at row dong, and its return value becomes the
                            // position the next section builds from.
                            dong = Write_D05_Part(listdem, braverix_tv, listmaster, listthanhvien_master, excelSheet, dong);
                        }
                        // Makes sure row dong exists before the cursor moves past it. With an
                        // empty first section, row 8 is created blank, the next header goes to row
                        // 9 and its data starts at row 10.
                        if (excelSheet.GetRow(dong) == null)
                            excelSheet.CreateRow(dong);
                        dong = dong + 1;
                        // Cloning row 7 gives each later header the first header's cell layout,
                        // and then only cells 0, 1 and 73 are overwritten.
                        excelSheet.CopyRow(7, dong);
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("2) Người lao động trực tiếp tham gia BH theo hộ gia đình (2)");
                        // Column index 73, counted from zero, is Excel column BV (52 is BA, so 73
                        // is BA plus 21). That is the column right after the last member column
                        // BU.
                        excelSheet.GetRow(dong).GetCell(73).SetCellValue("04. Chính sách Hộ gia đình");
                        dong++;
                        listdem = listdt.Where(p => p.Phuongthuc == "LD").ToList();
                        if (listdem.Count > 0)
                        {
                            List<ThanhVien_595> braverix_tv = new List<ThanhVien_595>();
                            // The ID-to-MaHo_GiaDinh match compares text, so an ID whose ToString
                            // gives "12" matches only a MaHo_GiaDinh of exactly "12", not "012".
                            // Each participant scans the whole member list.
                            listdem.ForEach(x => braverix_tv.Add(listthanhvien.SingleOrDefault(p => p.ID.ToString() == x.MaHo_GiaDinh)));
                            // The lookup list built on the line above is passed with listdem in
                            // the same order, so the nth member entry belongs to the nth
                            // participant.
                            dong = Write_D05_Part(listdem, braverix_tv, listmaster, listthanhvien_master, excelSheet, dong);
                        }
                         // Same blank-row step as after the first section, so the next header sits
                         // one row further down.
                         if (excelSheet.GetRow(dong) == null)
                            excelSheet.CreateRow(dong);

                        // Three header rows are written back to back with no data between them.
                        // For example, if the blank row is 10, the headers take rows 11, 12 and
                        // 13, and the TN records start at row 14.
                        dong = dong + 1;
                        excelSheet.CopyRow(7, dong);
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("Thành viên hộ");
                        excelSheet.GetRow(dong).GetCell(73).SetCellValue("TP9 - Hộ gia đình");
                        dong++;
                        excelSheet.CopyRow(7, dong);
                        // Unlike the first two headers, these carry a number in cell 0 as well as
                        // the text in cell 1.
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("3");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("Cấp đồng thời sổ BHXH, Thẻ BHYT, phát sinh biến động");
                        excelSheet.GetRow(dong).GetCell(73).SetCellValue("TP10 - Hộ gia đình");
                        dong++;
                        excelSheet.CopyRow(7, dong);
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("4");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("BH xã hội tự nguyện");
                        excelSheet.GetRow(dong).GetCell(73).SetCellValue("TP12 - Hộ gia đình");
                        dong++;
                        // Only records with Phuongthuc equal to "TN" go under the last of the
                        // three headers just written.
                        listdem = listdt.Where(p => p.Phuongthuc == "TN").ToList();
                        if (listdem.Count > 0)
                        {
                            List<ThanhVien_595> braverix_tv = new List<ThanhVien_595>();
                            listdem.ForEach(x => braverix_tv.Add(listthanhvien.SingleOrDefault(p => p.ID.ToString() == x.MaHo_GiaDinh)));
                            // As in the earlier sections, the returned row becomes the starting
                            // point for the blank row and the next header.
                            dong = Write_D05_Part(listdem, braverix_tv, listmaster, listthanhvien_master, excelSheet, dong);
                        }
                        if (excelSheet.GetRow(dong) == null)
                            excelSheet.CreateRow(dong);

                        // This header takes its cell 0, cell 1 and column 73 texts from the fixed
                        // strings below.
                        dong = dong + 1;
                        excelSheet.CopyRow(7, dong);
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("SECTION_NO");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("2) Người lao động trực tiếp tham gia BH theo hộ gia đình (2)");
                        excelSheet.GetRow(dong).GetCell(73).SetCellValue("SECTION_POLICY");
                        dong++;
                        // The records selected here are those whose Phuongthuc equals the string
                        // literal on this line, compared exactly.
                        listdem = listdt.Where(p => p.Phuongthuc == "METHOD_CODE").ToList();
                        if (listdem.Count > 0)
                        {
                            List<ThanhVien_595> braverix_tv = new List<ThanhVien_595>();
                            listdem.ForEach(x => braverix_tv.Add(listthanhvien.SingleOrDefault(p => p.ID.ToString() == x.MaHo_GiaDinh)));
                            // Participant and member lists go in index-aligned, exactly as in the
                            // three sections above.
                            dong = Write_D05_Part(listdem, braverix_tv, listmaster, listthanhvien_master, excelSheet, dong);
                        }

                        // The last header row is written with no records under it, so the sheet
                        // ends on this header.
                        dong = dong + 1;
                        excelSheet.CopyRow(7, dong);
                        excelSheet.GetRow(dong).GetCell(0).SetCellValue("");
                        excelSheet.GetRow(dong).GetCell(1).SetCellValue("BH y tế hộ gia đình");
                        excelSheet.GetRow(dong).GetCell(73).SetCellValue("TP16 - Hộ gia đình");

                        dong++;

                        // Protection is applied to the in-memory sheet, so it must come before
                        // Write to be saved in the file.
                        excelSheet.ProtectSheet("");
                        // Serialises the whole workbook into the truncated file. Both streams are
                        // closed when the using blocks end.
                        excelcongtrinh.Write(fileStream2);
                        // Reached only after Write returns, so true means the filled workbook was
                        // written to path.
                        complete = true;

                    }
                }
            }
            // Returns false only when the copied file is not found after the copy. Every other
            // failure surfaces as an exception.
            return complete;
        }
       
    }
}
