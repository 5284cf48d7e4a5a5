/*
 * Fills an Excel D02 form from a fresh copy of a bundled template, writing employee records and
 * their family members in groups. Each group is introduced by heading rows cloned from row 7 of
 * the first sheet. The method builds two maps from property to position: employee fields take
 * positions 0 to 70 and member fields take 71 to 84. It then walks four record groups in a fixed
 * order and hands each non-empty group to Write_D02_Part, whose returned row starts the next
 * block. The row cursor Rowstart is threaded through every step, so each heading and group lands
 * where the previous one ended. The isD02Tk01 flag picks the template and the employee map, and
 * moves the note cell between column 85 and column 38.
 */
using System;
using vBHXH.Utils;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Windows.Forms;
using sdenum;
using vBHXH.Models;
using vBHXH;
using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        /// <summary>
        /// Returns true once the filled workbook has been written over path, and false only when
        /// the copied template cannot be found there. Any failure while copying, reading or writing
        /// reaches the caller as an exception, not as false. If listdt is null, the first Where
        /// call throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool D02_ExportExcel(string path, List<hs_D02TS_595_dt> listdt, List<ThanhVien_595> listthanhvien, bool isD02Tk01)
        {
            // Stays false unless the whole fill-and-write sequence below completes.
            bool rel = false;
            try
            {
                string filenamexuat = Path.GetFileName(path);
                // The template path joins the application's startup folder, a string-table entry
                // and the enum description of the chosen template. The flag decides which of the
                // two templates is copied.
                var pathTemplateExcel = Application.StartupPath + StringTable.Get(1026360) + EnumHelper.GetDescription(isD02Tk01 ? TemplateExcel.D02TS_Tk01 : TemplateExcel.D02TS_Tk05);
                // These instances are used only for NameProperty calls, which read the property
                // picked by each lambda instead of spelling property names as literals.
                var dt_default = new PropertyDefault<hs_D02TS_595_dt>();
                var tv_default = new PropertyDefault<ThanhVien_595>();
                // Overwrite is true, so an existing file at path is replaced and every export
                // starts from an unmodified template copy.
                File.Copy(pathTemplateExcel, path, true);
                // Filling happens only when the copy is present. Otherwise the method returns
                // false without opening anything.
                if (File.Exists(path))
                {
                    // One counter feeds both maps. Each entry takes the current value and then
                    // increments it, so an entry's position equals its place in the list: ID gets
                    // 0, HoTen 1, and DiaChi_HK, the 71st entry, gets 70.
                    int row = 0;
                    // The full employee map has 71 fields, all written as string values.
                    // Inserting, removing or reordering an entry shifts the position of every
                    // later entry. It also breaks the member map, whose start below is fixed at
                    // 71.
                    var Tk01 = new List<DictonaryWriteExcel>
                    {
                        new DictonaryWriteExcel(dt_default.NameProperty(p => p.ID), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.ID))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.HoTen), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.HoTen))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaSoBHXH), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaSoBHXH))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.CCNS), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.CCNS))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NgaySinh), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NgaySinh))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.GioiTinh), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.GioiTinh))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.CMND), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.CMND))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.ChucVu), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.ChucVu))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.CV_PB), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.CV_PB))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TienLuong), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TienLuong))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PhuCapCV), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.PhuCapCV))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PhuCapTNVK), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.PhuCapTNVK))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PhuCapTNNghe), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.PhuCapTNNghe))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PhuCapLuong), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.PhuCapLuong))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PhuCapBoSung), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.PhuCapBoSung))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TuThang), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TuThang))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DenThang), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DenThang))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.GhiChu), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.GhiChu))

                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PA), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.PA))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DaCoSo), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DaCoSo))
                        
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MucHuong), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MucHuong))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NoiLamViec), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NoiLamViec))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaPhongBan), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaPhongBan))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaVungSS), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaVungSS))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TyleDong), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TyleDong))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaVungLTT), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaVungLTT))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NhomChucVu), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NhomChucVu))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TuNgayChucVu), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TuNgayChucVu))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DenNgayChucVu), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DenNgayChucVu))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.LoaiHDLD), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.LoaiHDLD))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TuNgayHDLD), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TuNgayHDLD))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DenNgayHDLD), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DenNgayHDLD))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NganhNgheDocHai), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NganhNgheDocHai))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TuNgayDocHai), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TuNgayDocHai))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DenNgayDocHai), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DenNgayDocHai))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.CoGiamChet), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.CoGiamChet))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NgayChet), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NgayChet))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.TinhLai), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.TinhLai))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.XuatTK01), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.XuatTK01))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.QuocTich), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.QuocTich))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DanToc), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DanToc))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NgayCap_CMND), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NgayCap_CMND))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NoiCap_CMND), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.NoiCap_CMND))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaTinh_KS), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaTinh_KS))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaHuyen_KS), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaHuyen_KS))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaXa_KS), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaXa_KS))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DiaChi_KS), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DiaChi_KS))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaTinh_NN), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaTinh_NN))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaHuyen_NN), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaHuyen_NN))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaXa_NN), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaXa_NN))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DiaChi_NN), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DiaChi_NN))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaTinh_BV), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.MaTinh_BV))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.Ma_BV), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.Ma_BV))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.Ten_ChaMe_GiamHo), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.Ten_ChaMe_GiamHo))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DienThoai_LH), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.DienThoai_LH))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.Email_LH), (CellExcel)(row++), (int)CellExcelValueType.	String, dt_default.NameProperty(p => p.Email_LH))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaHo_GiaDinh), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MaHo_GiaDinh))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MucDong), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MucDong))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.PhuongThuc), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.PhuongThuc))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.NoiDung_ThayDoi), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.NoiDung_ThayDoi))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.HoSoKemTheo), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.HoSoKemTheo))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.HoTen_ChuHo), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.HoTen_ChuHo))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaSo_HoGiaDinh), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MaSo_HoGiaDinh))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DienThoai), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.DienThoai))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.SoGiayTo), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.SoGiayTo))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.LoaiGiayTo), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.LoaiGiayTo))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaTinh), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MaTinh))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaHuyen), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MaHuyen))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaXa), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MaXa))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.MaThon), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.MaThon))
                        , new DictonaryWriteExcel(dt_default.NameProperty(p => p.DiaChi_HK), (CellExcel)(row++), (int)CellExcelValueType.String, dt_default.NameProperty(p => p.DiaChi_HK))
                    };
                    // Keeps the entries whose ShtName is not exactly "Tk05" (an ordinal,
                    // case-sensitive comparison). This shorter map is used instead of the full one
                    // whenever isD02Tk01 is false.
                    List<DictonaryWriteExcel> tk01 = Tk01.Where(p => p.ShtName != "Tk05").ToList();
                    // 0x47 is 71, the value the counter reached after the 71 employee entries, so
                    // member fields continue at 71 to 84 with no overlap. Changing the employee
                    // list's length requires changing this constant with it.
                    row = 0x47;
                    var listTv = new List<DictonaryWriteExcel>();
                    // Each member entry gets an explicit name with a TV_ prefix. This keeps it
                    // apart from the employee entries built on the same property names, such as
                    // HoTen, CMND and GhiChu.
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.HoTen), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_HoTen"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.MaSoBHXH), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_MaSoBHXH"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.NgaySinh), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_NgaySinh"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.GioiTinh), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_GioiTinh"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.QuocTich), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_QuocTich"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.DanToc), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_DanToc"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.MaTinh_KS), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_MaTinh_KS"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.MaHuyen_KS), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_MaHuyen_KS"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.MaXa_KS), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_MaXa_KS"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.MoiQuanHe), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_MoiQuanHe"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.CMND), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_CMND"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.GhiChu), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_GhiChu"));
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.CCNS), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_CCNS"));
                    // The last member entry takes position 84. Column 85, used below for the note
                    // cell in Tk01 mode, is the next position after it.
                    listTv.Add(new DictonaryWriteExcel(tv_default.NameProperty(p => p.NguoiThamGia), (CellExcel)(row++), (int)CellExcelValueType.String, name: "TV_NguoiThamGia"));
                    // The template is loaded fully into an HSSFWorkbook (the .xls format) before
                    // the write stream below opens the same path with FileMode.Create and
                    // truncates it. Loading after the truncation would read an empty file.
                    using (var file = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        var workbook = new HSSFWorkbook(file);
                        using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                        {
                            // Only the first sheet of the template is filled.
                            var sheet = workbook.GetSheetAt(0);
                            // Rebuilt for each group, so members matched for one group never carry
                            // over to the next.
                            List<ThanhVien_595> braverix_tv;
                            // Row 7 (zero-based, so the eighth row in Excel) serves as the heading
                            // prototype. It gets the section label here, and every later
                            // CopyRow(7, ...) clones it, so its styling reaches all headings. The
                            // template must already define row 7 with cells 0 and 1, because
                            // NPOI's GetRow and GetCell return null for undefined rows and cells.
                            int Rowstart = 7;
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue("I");
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("LAO ĐỘNG");
                            // The first group's data starts directly under the section label, at
                            // row 8.
                            Rowstart++;
                            // First group: records whose IsBienTheTinhTrangTangGiam is false, in
                            // their original order. The four group filters are independent, so one
                            // record can also match a later group and be written twice.
                            var tinhtrangbt = listdt.Where(p => p.IsBienTheTinhTrangTangGiam == false).ToList();
                            // An empty group skips the write entirely. Rowstart then stays where
                            // it is, and the spacer and heading rows follow immediately.
                            if (tinhtrangbt.Count > 0)
                            {
                                // The list can end up shorter than the group, because employees
                                // without a matching member add nothing to it.
                                braverix_tv = new List<ThanhVien_595>();
                                tinhtrangbt.ForEach((dt) =>
                                {
                                    // Each employee is matched to the first member whose ID equals
                                    // the employee's ID. An employee with no matching member adds
                                    // nothing to braverix_tv. Later members with the same ID are never
                                    // picked up.
                                    var tv = listthanhvien.FirstOrDefault<ThanhVien_595>(p => p.ID == dt.ID);
                                    if (tv != null)
                                    {
                                        braverix_tv.Add(tv);
                                    }
                                });
                                // Receives the group, its matched members, the employee map chosen
                                // by the flag, the member map, the sheet and the start row. Its
                                // return value becomes the next row. For example, a group started
                                // at 8 that returns 11 puts the spacer at 11 and the next heading
                                // at 12.
                                Rowstart = Write_D02_Part(tinhtrangbt, braverix_tv, isD02Tk01 ? Tk01 : tk01, listTv, sheet, Rowstart);
                            }
                            // Makes sure a row object exists at Rowstart, creating an empty one if
                            // the sheet has none, and then steps past it. This leaves one spacer
                            // row between a group and the heading that follows it.
                            if (sheet.GetRow(Rowstart) == null)
                                sheet.CreateRow(Rowstart);
                            Rowstart++;
                            // CopyRow clones row 7 together with the "I" and "LAO ĐỘNG" values
                            // written into it above. That is why cells 0 and 1 are overwritten
                            // right after each copy.
                            sheet.CopyRow(7, Rowstart);
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue("-Tăng");
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("Mới tham gia");
                            //Bien the
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue("Bổ sung");
                            // The heading takes one row, and the following group starts directly
                            // beneath it.
                            Rowstart++;

                            // Second group: records whose IsBienTheTinhTrangTangDuKhong is exactly
                            // "TMTK". The comparison is ordinal and case-sensitive, and a null
                            // value never matches.
                            tinhtrangbt = listdt.Where(p => p.IsBienTheTinhTrangTangDuKhong == "TMTK").ToList();
                            if (tinhtrangbt.Count > 0)
                            {
                                braverix_tv = new List<ThanhVien_595>();
                                tinhtrangbt.ForEach((dt) =>
                                {
                                    // Same first-match lookup as in the first group.
                                    var tv = listthanhvien.FirstOrDefault<ThanhVien_595>(p => p.ID == dt.ID);
                                    if (tv != null)
                                    {
                                        braverix_tv.Add(tv);
                                    }
                                });
                                // The returned row again marks where the spacer and next heading
                                // go.
                                Rowstart = Write_D02_Part(tinhtrangbt, braverix_tv, isD02Tk01 ? Tk01 : tk01, listTv, sheet, Rowstart);
                            }
                            // Same spacer step as after the first group, applied whether or not
                            // the group was empty.
                            if (sheet.GetRow(Rowstart) == null)
                                sheet.CreateRow(Rowstart);
                            Rowstart++;
                            sheet.CopyRow(7, Rowstart);
                            // Clears the "I" that the copy carried over from row 7.
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue("");
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("Chuyển từ trong mẫu D02-TS ra ngoài");
                            // The note cell takes a string-table text instead of a literal.
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue(StringTable.Get(243724));


                            //         Tăng do biến động
                            Rowstart++;
                            // No spacer precedes this copy, so this heading sits directly under
                            // the previous one.
                            sheet.CopyRow(7, Rowstart);
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue("-Tăng");
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("Thu nhập");
                            //Bien the
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue("Điều chỉnh mức thu nhập");
                            // Moves on to a second heading row that introduces the "BD" group.
                            Rowstart++;
                            sheet.CopyRow(7, Rowstart);
                            // Cell 0 here comes from the same string-table entry that also labels
                            // the row closing this group further down.
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue(StringTable.Get(1026522));
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("LAO ĐỘNG");
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue(StringTable.Get(243908));
                            // The "BD" group, if any, starts right under this second heading.
                            Rowstart++;

                            // Third group: records whose IsBienTheTinhTrangTangDuKhong is exactly
                            // "BD".
                            tinhtrangbt = listdt.Where(p => p.IsBienTheTinhTrangTangDuKhong == "BD").ToList();
                            if (tinhtrangbt.Count > 0)
                            {
                                braverix_tv = new List<ThanhVien_595>();
                                tinhtrangbt.ForEach((dt) =>
                                {
                                    // Same first-match lookup as in the earlier groups.
                                    var tv = listthanhvien.FirstOrDefault<ThanhVien_595>(p => p.ID == dt.ID);
                                    if (tv != null)
                                    {
                                        braverix_tv.Add(tv);
                                    }
                                });
                                // The rows after this call are placed relative to the returned
                                // row.
                                Rowstart = Write_D02_Part(tinhtrangbt, braverix_tv, isD02Tk01 ? Tk01 : tk01, listTv, sheet, Rowstart);
                            }
                            // Spacer between the "BD" group and its closing row.
                            if (sheet.GetRow(Rowstart) == null)
                                sheet.CreateRow(Rowstart);
                            Rowstart++;
                            // Closing row for the "BD" group. Its cells 0 and 1 match the heading
                            // above it; only the note cell text differs.
                            sheet.CopyRow(7, Rowstart);
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue(StringTable.Get(1026522));
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("LAO ĐỘNG");
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue(StringTable.Get(244314));
                            // Rowstart now points just below the closing row.
                            Rowstart++;

                            // A second spacer step here separates the closing row from the next
                            // heading by one blank row.
                            if (sheet.GetRow(Rowstart) == null)
                                sheet.CreateRow(Rowstart);
                            Rowstart++;
                            // Heading for the last group, again cloned from row 7.
                            sheet.CopyRow(7, Rowstart);
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue("-Tăng");
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("Chức vụ");
                            //Bien the
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue("Bổ nhiệm mới");
                            // The last group starts directly under its heading.
                            Rowstart++;

                            // Fourth group: records whose IsBienTheTinhTrangTangDuKhong is exactly
                            // "BD_CV_PC_TNVK". A record with IsBienTheTinhTrangTangGiam set to
                            // true and none of the three codes matches no filter and is never
                            // written.
                            tinhtrangbt = listdt.Where(p => p.IsBienTheTinhTrangTangDuKhong == "BD_CV_PC_TNVK").ToList();
                            if (tinhtrangbt.Count > 0)
                            {
                                braverix_tv = new List<ThanhVien_595>();
                                tinhtrangbt.ForEach((dt) =>
                                {
                                    // Same first-match lookup as in the earlier groups.
                                    var tv = listthanhvien.FirstOrDefault<ThanhVien_595>(p => p.ID == dt.ID);
                                    if (tv != null)
                                    {
                                        braverix_tv.Add(tv);
                                    }
                                });
                                // The final rows are placed after the row this call returns.
                                Rowstart = Write_D02_Part(tinhtrangbt, braverix_tv, isD02Tk01 ? Tk01 : tk01, listTv, sheet, Rowstart);
                            }
                            // Spacer between the last group and the final row.
                            if (sheet.GetRow(Rowstart) == null)
                                sheet.CreateRow(Rowstart);
                            Rowstart++;
                            sheet.CopyRow(7, Rowstart);
                            // Clears the "I" copied from row 7, as in the other rows with an empty
                            // cell 0.
                            sheet.GetRow(Rowstart).GetCell(0).SetCellValue("");
                            sheet.GetRow(Rowstart).GetCell(1).SetCellValue("Các khoản khác");
                            // The final row's note cell covers both the appointment and allowance
                            // changes that make up this group.
                            sheet.GetRow(Rowstart).GetCell(isD02Tk01 ? 85 : 38).SetCellValue("Bổ nhiệm mới, phụ cấp chức vụ, thâm niên vượt khung");

                            Rowstart++;
                            // Protection is applied before writing, so the saved file opens with
                            // the first sheet locked behind a fixed password.
                            sheet.ProtectSheet("123456");
                            // Serializes the whole in-memory workbook, headings and groups
                            // included, into the truncated file. The using block then disposes the
                            // stream.
                            workbook.Write(stream);
                        }
                    }
                    // Set only after the write call has finished without throwing.
                    rel = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrows any failure, so callers see an exception rather than false. In that
                // case the file at path may hold the plain template copy or a truncated file,
                // depending on the step that failed.
                throw ex;
            }
            // Reached with false only when the copied template was not found at path.
            return rel;
        }
    }
}
