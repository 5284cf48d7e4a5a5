/*
 * Fills a copy of the D03 .xls template with household records and their members, grouped by
 * MaLoai code into headed sections. D03_ExportExcel copies the template to the target path and
 * builds two column maps: household fields go to columns A–BF and member fields to BG–BU. It then
 * loads the copy into an NPOI HSSFWorkbook and rewrites the same file. For each data-bearing
 * section it filters listdt by MaLoai, gathers that section's members through FindthanhvienByHGD,
 * and passes both to Write_D03_Part, which returns the row to continue from. The row counter is
 * the state shared by every step, so sections must be written top to bottom, each heading cloned
 * from template row 7; the sheet is then password-protected and saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using System.IO;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using sdenum;
using vBHXH.Utils;
using System.Runtime.CompilerServices;


namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        #region

        /// <summary>
        /// Returns true once the filled workbook has been written to path, and false when the
        /// copied template is not found there; exceptions from copying, reading or writing go to
        /// the caller. Only records whose MaLoai is C0001, C0002, C0004 or C0005 get data rows;
        /// records with any other MaLoai are not written anywhere. Sections for C0020, C0021 and
        /// C0023 are heading-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool D03_ExportExcel(string path, List<hs_D03TS_595_dt> listdt, List<ThanhVien_595> listthanhvien)
        {
            // Stays false unless the whole write finishes, so a false result never means a partly
            // written success.
            bool flag = false;
            try
            {
                string fileName = EnumHelper.GetDescription(TemplateExcel.Export_D03);
                // The source is the application's startup folder plus Constan.TemplateFolder and
                // the enum-described file name. Overwrite is true, so any existing file at path is
                // replaced and every export starts from the unmodified template.
                System.IO.File.Copy(Application.StartupPath + Constan.TemplateFolder + fileName, path, true);
                // When the copy is not found, the method skips all writing and returns false.
                if (System.IO.File.Exists(path))
                {
                    // dt and dt_tv are used only through NameProperty with property selectors,
                    // whose results key the column maps below.
                    PropertyDefault<hs_D03TS_595_dt> dt = new PropertyDefault<hs_D03TS_595_dt>();
                    PropertyDefault<ThanhVien_595> dt_tv = new PropertyDefault<ThanhVien_595>();
                    List<DictonaryWriteExcel> dic_ho_gd_write, dic_tv_write = new List<DictonaryWriteExcel>();
                    // Household map with one entry per hs_D03TS_595_dt property, in consecutive
                    // columns A through BF (58 columns). Each entry passes 9 as its third argument
                    // and repeats the property's NameProperty result as the fourth. Moving an
                    // entry here moves where that field is written for every household row.
                    dic_ho_gd_write = new List<DictonaryWriteExcel>
                                    {
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.ID), CellExcel.A, 9, dt.NameProperty(x => x.ID)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.HoTen), CellExcel.B, 9, dt.NameProperty(x => x.HoTen)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaSoBHXH), CellExcel.C, 9, dt.NameProperty(x => x.MaSoBHXH)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.NgaySinh), CellExcel.D, 9, dt.NameProperty(x => x.NgaySinh)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.CCNS), CellExcel.E, 9, dt.NameProperty(x => x.CCNS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.GioiTinh), CellExcel.F, 9, dt.NameProperty(x => x.GioiTinh)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaTinh_BV), CellExcel.G, 9, dt.NameProperty(x => x.MaTinh_BV)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.Ma_BV), CellExcel.H, 9, dt.NameProperty(x => x.Ma_BV)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaTinh_DangSS), CellExcel.I, 9, dt.NameProperty(x => x.MaTinh_DangSS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaHuyen_DangSS), CellExcel.J, 9, dt.NameProperty(x => x.MaHuyen_DangSS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaXa_DangSS), CellExcel.K, 9, dt.NameProperty(x => x.MaXa_DangSS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DiaChi_DangSS), CellExcel.L, 9, dt.NameProperty(x => x.DiaChi_DangSS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.NgayBienLai), CellExcel.M, 9, dt.NameProperty(x => x.NgayBienLai)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.SoBienLai), CellExcel.N, 9, dt.NameProperty(x => x.SoBienLai)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.TyLeNSDP), CellExcel.O, 9, dt.NameProperty(x => x.TyLeNSDP)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.TyLeHoTroKhac), CellExcel.P, 9, dt.NameProperty(x => x.TyLeHoTroKhac)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.HoTroKhac), CellExcel.Q, 9, dt.NameProperty(x => x.HoTroKhac)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.TyLeMienGiam), CellExcel.R, 9, dt.NameProperty(x => x.TyLeMienGiam)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.SoThang), CellExcel.S, 9, dt.NameProperty(x => x.SoThang)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.TienDong), CellExcel.T, 9, dt.NameProperty(x => x.TienDong)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.TuNgay), CellExcel.U, 9, dt.NameProperty(x => x.TuNgay)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.GhiChu), CellExcel.V, 9, dt.NameProperty(x => x.GhiChu)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.PA), CellExcel.W, 9, dt.NameProperty(x => x.PA)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MucHuongBHYT), CellExcel.X, 9, dt.NameProperty(x => x.MucHuongBHYT)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaPhongBan), CellExcel.Y, 9, dt.NameProperty(x => x.MaPhongBan)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaVungSS), CellExcel.Z, 9, dt.NameProperty(x => x.MaVungSS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.NgayChet), CellExcel.AA, 9, dt.NameProperty(x => x.NgayChet)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.CoGiamChet), CellExcel.AB, 9, dt.NameProperty(x => x.CoGiamChet)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.XuatTK01), CellExcel.AC, 9, dt.NameProperty(x => x.XuatTK01)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MucDong), CellExcel.AD, 9, dt.NameProperty(x => x.MucDong)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.QuocTich), CellExcel.AE, 9, dt.NameProperty(x => x.QuocTich)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DanToc), CellExcel.AF, 9, dt.NameProperty(x => x.DanToc)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.CMND), CellExcel.AG, 9, dt.NameProperty(x => x.CMND)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaTinh_KS), CellExcel.AH, 9, dt.NameProperty(x => x.MaTinh_KS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaHuyen_KS), CellExcel.AI, 9, dt.NameProperty(x => x.MaHuyen_KS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaXa_KS), CellExcel.AJ, 9, dt.NameProperty(x => x.MaXa_KS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DiaChi_KS), CellExcel.AK, 9, dt.NameProperty(x => x.DiaChi_KS)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaTinh_NN), CellExcel.AL, 9, dt.NameProperty(x => x.MaTinh_NN)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaHuyen_NN), CellExcel.AM, 9, dt.NameProperty(x => x.MaHuyen_NN)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaXa_NN), CellExcel.AN, 9, dt.NameProperty(x => x.MaXa_NN)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DiaChi_NN), CellExcel.AO, 9, dt.NameProperty(x => x.DiaChi_NN)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.Ten_ChaMe_GiamHo), CellExcel.AP, 9, dt.NameProperty(x => x.Ten_ChaMe_GiamHo)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DienThoaiLH), CellExcel.AQ, 9, dt.NameProperty(x => x.DienThoaiLH)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.Email_LH), CellExcel.AR, 9, dt.NameProperty(x => x.Email_LH)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaHo_GiaDinh), CellExcel.AS, 9, dt.NameProperty(x => x.MaHo_GiaDinh)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.PhuongThuc), CellExcel.AT, 9, dt.NameProperty(x => x.PhuongThuc)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.NoiDung_ThayDoi), CellExcel.AU, 9, dt.NameProperty(x => x.NoiDung_ThayDoi)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.HoSoKemTheo), CellExcel.AV, 9, dt.NameProperty(x => x.HoSoKemTheo)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.HoTen_ChuHo), CellExcel.AW, 9, dt.NameProperty(x => x.HoTen_ChuHo)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaSo_HoGiaDinh), CellExcel.AX, 9, dt.NameProperty(x => x.MaSo_HoGiaDinh)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DienThoai), CellExcel.AY, 9, dt.NameProperty(x => x.DienThoai)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.SoGiayTo), CellExcel.AZ, 9, dt.NameProperty(x => x.SoGiayTo)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.LoaiGiayTo), CellExcel.BA, 9, dt.NameProperty(x => x.LoaiGiayTo)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaTinh), CellExcel.BB, 9, dt.NameProperty(x => x.MaTinh)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaHuyen), CellExcel.BC, 9, dt.NameProperty(x => x.MaHuyen)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaXa), CellExcel.BD, 9, dt.NameProperty(x => x.MaXa)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.MaThon), CellExcel.BE, 9, dt.NameProperty(x => x.MaThon)),
                                        new DictonaryWriteExcel(dt.NameProperty(x => x.DiaChi_HK), CellExcel.BF, 9, dt.NameProperty(x => x.DiaChi_HK))
                                    };

                    // Member map, continuing right after the household block in columns BG through
                    // BU (15 entries). Unlike the household map, its fourth argument is a Constan
                    // value rather than the property name. A household column added past BF would
                    // land on BG and collide with the member block.
                    dic_tv_write.AddRange(new List<DictonaryWriteExcel>()
                    {   
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.HoTen), CellExcel.BG, 9,Constan.C0002),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.MaSoBHXH), CellExcel.BH, 9,Constan.C0003),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.NgaySinh), CellExcel.BI, 9,Constan.C0004),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.GioiTinh), CellExcel.BJ, 9,Constan.C0005),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.QuocTich), CellExcel.BK, 9,Constan.C0006),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.DanToc), CellExcel.BL, 9,Constan.C0007),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.MaTinh_KS), CellExcel.BM, 9,Constan.C0008),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.MaHuyen_KS), CellExcel.BN, 9,Constan.C0009),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.MaXa_KS), CellExcel.BO, 9,Constan.C0010),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.DiaChiDK_KS), CellExcel.BP, 9,Constan.C0011),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.MoiQuanHe), CellExcel.BQ, 9,Constan.C0012),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.CMND), CellExcel.BR, 9,Constan.C0013),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.GhiChu), CellExcel.BS, 9,Constan.C0019),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.CCNS), CellExcel.BT, 9,Constan.C0046),
                        new DictonaryWriteExcel(dt_tv.NameProperty(x => x.NguoiThamGia), CellExcel.BU, 9,Constan.C0066)
                    });

                    // The template copy is opened read-only and parsed before the same path is
                    // reopened for writing below.
                    using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        // HSSFWorkbook reads the binary .xls format, so the template named by
                        // Export_D03 has to be an .xls file.
                        var wk = new HSSFWorkbook(file);
                        // FileMode.Create truncates the file at path, so the content must already
                        // be loaded into wk. Everything below edits the in-memory sheet, and only
                        // wk.Write at the end puts it back on disk.
                        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                        {
                            // Assigned a fresh list in each data section, so members gathered for
                            // one section never carry over into the next.
                            List<ThanhVien_595> braverix_tv;
                            // Only the first sheet of the template is filled.
                            ISheet sheet = wk.GetSheetAt(0);
                            // Row indexes are zero-based, so 7 is the eighth sheet row. It is both
                            // the first section heading and the source that every later heading is
                            // cloned from with CopyRow(7, ...). Later headings therefore inherit
                            // everything in row 7 except the cells they overwrite.
                            int row = 7;
                            // The first heading sets only cells 0 and 1; unlike later headings it
                            // leaves cell 73 as the template has it.
                            sheet.GetRow(row).GetCell(0).SetCellValue(Constan.C0001);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0019);
                            // Data for the first section starts at row 8, directly under its
                            // heading.
                            ++row;
                            //ho gia dinh
                            var listhgd = listdt.Where(x => x.MaLoai == Constan.C0001).ToList();
                            // An empty group writes nothing and leaves row unchanged, so the next
                            // heading simply follows after one blank row.
                            if (listhgd.Count > 0)
                            {
                                // Members are appended household by household, so they arrive in
                                // the same order as listhgd.
                                braverix_tv = new List<ThanhVien_595>();
                                // Write_D03_Part gets the section's households and members
                                // together and returns the row index from which writing continues.
                                listhgd.ForEach(x => FindthanhvienByHGD(x, listthanhvien, braverix_tv));
                                //ghi ho gia dinh
                                row = Write_D03_Part(listhgd, braverix_tv, dic_ho_gd_write, dic_tv_write, sheet, row);
                            }
                            //ho giam ho
                            if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                            // The current row was created if missing and is now skipped as a blank
                            // separator. For example, if Write_D03_Part returned 10, row 10 stays
                            // blank, the heading goes to 11 and data starts at 12.
                            ++row;
                            // Cells 0, 1 and 73 of the cloned heading are then overwritten with
                            // this section's labels. Column 73 is BV, just past the member block.
                            sheet.CopyRow(7, row);
                            sheet.GetRow(row).GetCell(0).SetCellValue(Constan.C0002);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0019);
                            sheet.GetRow(row).GetCell(73).SetCellValue(Constan.C0047);
                            ++row;
                            // Same filter, member lookup and write step, now for the C0002 group.
                            listhgd = listdt.Where(x => x.MaLoai == Constan.C0002).ToList();
                            if (listhgd.Count > 0)
                            {
                                braverix_tv = new List<ThanhVien_595>();
                                listhgd.ForEach(x => FindthanhvienByHGD(x, listthanhvien, braverix_tv));
                                //ghi ho 
                                row = Write_D03_Part(listhgd, braverix_tv, dic_ho_gd_write, dic_tv_write, sheet, row);
                            }
                            //ho khac
                            if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                            // One blank row, then three headings in consecutive rows (cell 1
                            // labels C0020, C0021, C0022). Only the last of these gets data under
                            // it.
                            ++row;
                            sheet.CopyRow(7, row);
                            // Cell 0 is cleared because the clone of row 7 would otherwise carry
                            // over the C0001 written there at the start.
                            sheet.GetRow(row).GetCell(0).SetCellValue(string.Empty);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0020);
                            sheet.GetRow(row).GetCell(73).SetCellValue(Constan.C0048);
                            ++row;
                            //ho tro
                            sheet.CopyRow(7, row);
                            // This heading has no data of its own, and the next heading goes
                            // directly below it.
                            sheet.GetRow(row).GetCell(0).SetCellValue(Constan.C0003);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0021);
                            sheet.GetRow(row).GetCell(73).SetCellValue(Constan.C0049);
                            ++row;
                            //ho dong tien khac
                            sheet.CopyRow(7, row);
                            // The C0004 heading is followed immediately by its data, with no blank
                            // row.
                            sheet.GetRow(row).GetCell(0).SetCellValue(Constan.C0004);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0022);
                            sheet.GetRow(row).GetCell(73).SetCellValue(Constan.C0050);
                            ++row;
                            // Records of the C0004 group are written right under their heading.
                            listhgd = listdt.Where(x => x.MaLoai == Constan.C0004).ToList();
                            if (listhgd.Count > 0)
                            {
                                braverix_tv = new List<ThanhVien_595>();
                                listhgd.ForEach(x => FindthanhvienByHGD(x, listthanhvien, braverix_tv));
                                //ghi ho
                                row = Write_D03_Part(listhgd, braverix_tv, dic_ho_gd_write, dic_tv_write, sheet, row);
                            }
                            // Same guard and blank-row gap as after the first two groups.
                            if (sheet.GetRow(row) == null) sheet.CreateRow(row);
                            ++row;
                            sheet.CopyRow(7, row);
                            sheet.GetRow(row).GetCell(0).SetCellValue(Constan.C0005);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0019);
                            sheet.GetRow(row).GetCell(73).SetCellValue(Constan.C0051);
                            ++row;
                            // C0005 is the last group whose records are written.
                            listhgd = listdt.Where(x => x.MaLoai == Constan.C0005).ToList();
                            if (listhgd.Count > 0)
                            {
                                braverix_tv = new List<ThanhVien_595>();
                                listhgd.ForEach(x => FindthanhvienByHGD(x, listthanhvien, braverix_tv));
                                //ghi ho
                                row = Write_D03_Part(listhgd, braverix_tv, dic_ho_gd_write, dic_tv_write, sheet, row);
                            }
                            // Leaves one blank row before the closing heading, matching the
                            // earlier gaps.
                            ++row;

                            //ho hahe
                            sheet.CopyRow(7, row);
                            // Cell 0 is emptied for the same reason as the earlier heading with no
                            // code. Cell 1 and cell 73 take C0023 and C0052 and close the sheet.
                            sheet.GetRow(row).GetCell(0).SetCellValue(string.Empty);
                            sheet.GetRow(row).GetCell(1).SetCellValue(Constan.C0023);
                            sheet.GetRow(row).GetCell(73).SetCellValue(Constan.C0052);
                            ++row;
                            // Protection is applied after all cells are set, to the in-memory
                            // sheet that wk.Write then serializes.
                            sheet.ProtectSheet(Constan.Password);
                            // Serializes the whole workbook into the truncated file; flag is set
                            // only after this returns without throwing.
                            wk.Write(fs);
                            flag = true;//ghi thanh cong
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is passed to the caller, so failures surface as exceptions
                // rather than as a false return.
                throw ex;
            }
            // A false result here means only that the copied template was not found at path.
            return flag;
        }

        /// <summary>Adds the members of household hgd (those linked to it by hs_D03TS_ID) to found.</summary>
        private static void FindthanhvienByHGD(hs_D03TS_595_dt hgd, List<ThanhVien_595> all, List<ThanhVien_595> found)
        {
            // Matches each member's hs_D03TS_ID against the household's hs_D03TS_id. Members keep
            // their order from all, and found is never cleared here. A household that appears
            // twice in the caller's list has its members added twice.
            found.AddRange(all.Where(tv => tv.hs_D03TS_ID == hgd.hs_D03TS_id));
        }
        #endregion
    }
}
