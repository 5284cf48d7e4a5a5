/*
 * Fills a copy of an embedded Excel template with one unit's list of workers whose payment from
 * the BHXH fund is requested, and saves it in a folder named for today's date next to the
 * executable. Write_Excel_C70AHD_636 copies the template and trims the text fields of each record
 * through CleanData. It then writes the unit and batch header and the signature footer itself, and
 * passes each keyed block of the sheet to Write_C70AHD_636_ToKhai_Part with a list of property
 * names and one of two column layouts. Keys above 74 use the second layout starting at column 2,
 * and the rest use the first layout starting at column 1.
 */
using log4net;
using nhibernateCor.Domain;
using NHibernate.Engine;
using OfficeOpenXml;
using sdenum;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        /// <summary>
        /// Returns the full path of the saved workbook. It returns an empty string when the
        /// template copy does not appear at the output path, and null after any exception, once
        /// that exception has been shown. The en-US culture it sets stays on the calling thread
        /// after it returns. NoInlining keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_Excel_C70AHD_636(string FileOutput, TemplateExcel enumTemplate, List<C70A_636_dt> dt, C70A_636_ms ms, CommonDVi _commonDvi)
        {
            try
            {
                // Loi dinh dang ngay kho chiu
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // The enum's description is the template name that SaveFileEmbedded copies to the
                // output path.
                string templatename = sdenum.EnumHelper.GetDescription(enumTemplate);
                string dateFolder = DateTime.Now.ToString("ddMMyyyy");
                // The caller passes a bare name. For example, "C70" becomes StartupPath\<two-digit
                // day, two-digit month, four-digit year>\C70.xlsx, so files from different days
                // land in separate folders.
                string path = System.Windows.Forms.Application.StartupPath + "\\" + dateFolder + "\\";
                FileOutput = path + FileOutput + ".xlsx";
                string DirectoryPath = Path.GetDirectoryName(FileOutput);
                // The switch has only a default branch, so every template value takes the same
                // path.
                switch (enumTemplate)
                {
                    default:
                        // The folder has to exist before the embedded template can be written into
                        // it.
                        if (!Directory.Exists(DirectoryPath))
                            Directory.CreateDirectory(DirectoryPath);

                        FormatProcess.SaveFileEmbedded(templatename, FileOutput, "", Base.CaseClass.patchName);

                        // If the copy produced no file, nothing is written and the method returns
                        // an empty string instead of throwing.
                        if (File.Exists(FileOutput))
                        {
                            // Each key is a row position handed to the part writer, together with
                            // the property names for that block. Keys must stay distinct, because
                            // Add throws on a duplicate, which ends in the catch and a null
                            // return. The offsets run from Pref = 17 up to 17 + 106 = 123, which
                            // lies between the header rows 1–9 and the footer rows 127 and 134.
                            Dictionary<int, string[]> dic_FuncExcuteColumn = new();
                            int Pref = 17;
                            dic_FuncExcuteColumn.Add(Pref, new string[] { "DotDaGiaiQuyet" });
                            dic_FuncExcuteColumn.Add(Pref + 3, new string[] { "HoTen" });
                            dic_FuncExcuteColumn.Add(Pref + 6, new string[] { "SoBHXH" });  //số BHXH
                            dic_FuncExcuteColumn.Add(Pref + 10, new string[] { "DienGiaiNoiDung" }); //nội dung
                            dic_FuncExcuteColumn.Add(Pref + 13, new string[] { "LyDo" }); //lý do
                            dic_FuncExcuteColumn.Add(Pref + 17, new string[] { "TuNgayBacSy", "DenNgayBacSy", "SoNgayDonViDeNghi" }); //từ ngày- đến ngày -số ngày đề nghị
                            dic_FuncExcuteColumn.Add(Pref + 19, new string[] { "HinhThucNhan" });  //hình thức nhận
                            dic_FuncExcuteColumn.Add(Pref + 23, new string[] { "GhiChu" });
                            //Đợt xin tiếp theo
                            dic_FuncExcuteColumn.Add(Pref + 26, new string[] { "HoTen" });
                            dic_FuncExcuteColumn.Add(Pref + 29, new string[] { "SoBHXH" });  //số BHXH
                            dic_FuncExcuteColumn.Add(Pref + 32, new string[] { "DienGiaiNoiDung" });
                            dic_FuncExcuteColumn.Add(Pref + 35, new string[] { "LyDo" });
                            dic_FuncExcuteColumn.Add(Pref + 38, new string[] { "TuNgayBacSy" });
                            dic_FuncExcuteColumn.Add(Pref + 42, new string[] { "HoTen", "SoBHXH", "DienGiaiNoiDung", "LyDo", "TuNgayBacSy" });
                            dic_FuncExcuteColumn.Add(Pref + 45, new string[] { "DenNgayBacSy", "SoNgayDonViDeNghi", "DotDaGiaiQuyet", "DienGiaiNoiDung", "" });
                            dic_FuncExcuteColumn.Add(Pref + 48, new string[] { "LyDo", "HinhThucNhan", "TuNgayBacSy", "DenNgayBacSy" });
                            dic_FuncExcuteColumn.Add(Pref + 58, new string[] { "DotDaGiaiQuyet" });
                            dic_FuncExcuteColumn.Add(Pref + 61, new string[] { "HoTen" });
                            dic_FuncExcuteColumn.Add(Pref + 64, new string[] { "SoBHXH" });
                            dic_FuncExcuteColumn.Add(Pref + 68, new string[] { "DienGiaiNoiDung" });
                            dic_FuncExcuteColumn.Add(Pref + 71, new string[] { "LyDo" });
                            dic_FuncExcuteColumn.Add(Pref + 75, new string[] { "TuNgayBacSy", "DenNgayBacSy", "SoNgayDonViDeNghi" });
                            dic_FuncExcuteColumn.Add(Pref + 77, new string[] { "HinhThucNhan" });
                            dic_FuncExcuteColumn.Add(Pref + 81, new string[] { "GhiChu" });
                            dic_FuncExcuteColumn.Add(Pref + 84, new string[] { "HoTen" });
                            dic_FuncExcuteColumn.Add(Pref + 87, new string[] { "SoBHXH" });
                            dic_FuncExcuteColumn.Add(Pref + 90, new string[] { "DienGiaiNoiDung" });
                            dic_FuncExcuteColumn.Add(Pref + 93, new string[] { "LyDo" });
                            dic_FuncExcuteColumn.Add(Pref + 96, new string[] { "TuNgayBacSy" });
                            dic_FuncExcuteColumn.Add(Pref + 100, new string[] { "SoBHXH", "DienGiaiNoiDung", "LyDo", "TuNgayBacSy" });
                            dic_FuncExcuteColumn.Add(Pref + 103, new string[] { "DenNgayBacSy", "SoNgayDonViDeNghi", "DotDaGiaiQuyet", "DienGiaiNoiDung", "" });
                            dic_FuncExcuteColumn.Add(Pref + 106, new string[] { "LyDo", "HinhThucNhan", "TuNgayBacSy", "DenNgayBacSy" });

                            // This is the threshold that picks the layout. The highest key at or
                            // below it is 17 + 48 = 65, which uses Part1. The first key above it
                            // is 17 + 58 = 75, which uses Part2.
                            var dongCongThongKe = 74;

                            // đây là config ghi các cột trong excel
                            PropertyDefault<C70A_636_dt> propertyDefault = new PropertyDefault<C70A_636_dt>();
                            // The first layout maps ten properties to columns A through J in
                            // order.
                            List<DictonaryWriteExcel> Obs_C70AHD_636_ToKhaiPart1 = new(){
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.ID), CellExcelEpplus.A, 10, propertyDefault.NameProperty(x => x.ID)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.HoTen), CellExcelEpplus.B, 10, propertyDefault.NameProperty(x => x.HoTen)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.SoBHXH), CellExcelEpplus.C, 10, propertyDefault.NameProperty(x => x.SoBHXH)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.DienGiaiNoiDung), CellExcelEpplus.D, 10, propertyDefault.NameProperty(x => x.DienGiaiNoiDung)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.LyDo), CellExcelEpplus.E, 10, propertyDefault.NameProperty(x => x.LyDo)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.TuNgayBacSy), CellExcelEpplus.F, 10, propertyDefault.NameProperty(x => x.TuNgayBacSy)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.DenNgayBacSy), CellExcelEpplus.G, 10, propertyDefault.NameProperty(x => x.DenNgayBacSy)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.SoNgayDonViDeNghi), CellExcelEpplus.H, 10, propertyDefault.NameProperty(x => x.SoNgayDonViDeNghi)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.HinhThucNhan), CellExcelEpplus.I, 10, propertyDefault.NameProperty(x => x.HinhThucNhan)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.GhiChu ), CellExcelEpplus.J, 10, propertyDefault.NameProperty(x => x.GhiChu)),
                    };
                            // The second layout maps eight properties. It places DotDaGiaiQuyet in
                            // D and LyDo in G, and leaves columns F and H unmapped.
                            List<DictonaryWriteExcel> Obs_C70AHD_636_ToKhaiPart2 = new(){
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.ID), CellExcelEpplus.A, 10, propertyDefault.NameProperty(x => x.ID)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.HoTen), CellExcelEpplus.B, 10, propertyDefault.NameProperty(x => x.HoTen)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.SoBHXH), CellExcelEpplus.C, 10, propertyDefault.NameProperty(x => x.SoBHXH)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.DotDaGiaiQuyet), CellExcelEpplus.D, 10, propertyDefault.NameProperty(x => x.DotDaGiaiQuyet)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.DienGiaiNoiDung), CellExcelEpplus.E, 10, propertyDefault.NameProperty(x => x.DienGiaiNoiDung)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.LyDo), CellExcelEpplus.G, 10, propertyDefault.NameProperty(x => x.LyDo)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.HinhThucNhan), CellExcelEpplus.I, 10, propertyDefault.NameProperty(x => x.HinhThucNhan)),
                        new DictonaryWriteExcel(propertyDefault.NameProperty(x => x.GhiChu ), CellExcelEpplus.J, 10, propertyDefault.NameProperty(x => x.GhiChu)),
                    };

                            // Trims text before anything is written, so cell values carry no
                            // leading or trailing spaces.
                            dt.ForEach(dt_i =>
                            {
                                dt_i = CleanData(dt_i);
                            });
                            //*************viết vào file excel********************

                            var newFile = new FileInfo(FileOutput);
                            // The package opens the template copy at FileOutput, and Save later
                            // writes the changes back into that same file.
                            using (var xlPackage = new ExcelPackage(newFile))
                            {
                                // get the first worksheet in the workbook
                                ExcelWorksheet ws;
                                try
                                {
                                    ws = xlPackage.Workbook.Worksheets[1];
                                }
                                catch (Exception)
                                {
                                    ws = xlPackage.Workbook.Worksheets[1];
                                }

                                // Cells take row then column, so this fills E1. The unit lines
                                // below fill rows 2–4 of column A.
                                ws.Cells[1, 5].Value = string.Format("ĐƠN VỊ: {0}", _commonDvi.TenDonVi);
                                ws.Cells[2, 1].Value = string.Format("Đơn vị sử dụng lao động: {0}", _commonDvi.TenDonVi);// Tên đơn vị tham gia BHXH
                                ws.Cells[3, 1].Value = string.Format("Mã số đơn vị: {0}", _commonDvi.MaDonVi);
                                ws.Cells[4, 1].Value = string.Format("Điện thoại: {0}", _commonDvi.DienThoai); // Số điện thoại lien lac

                                // The title's batch number, month and year come from ms. Row 9
                                // shows the receiving account and the bank from the same object.
                                ws.Cells[8, 1].Value = string.Format("Danh sách người lao động tham gia BHXH bắt buộc đề nghị chi từ quỹ BHXH đợt {0} tháng {1}/{2}", ms.Dot, ms.Thang, ms.Nam);//Đợt chi BHXH
                                ws.Cells[9, 1].Value = string.Format("Số tài khoản nhận tiền: {0} tại {1}-{2}", ms.SoTaiKhoan, ms.MoTai, ms.ChiNhanh);//Số TK mở tại Ngân hàng

                                // Day and month are written as plain integers without zero
                                // padding, after the "…., " placeholder.
                                string diaDanhNgay = string.Format($"…., ngày {DateTime.Now.Day} tháng {DateTime.Now.Month} năm {DateTime.Now.Year}");
                                ws.Cells[127, 8].Value = diaDanhNgay;

                                // The two signer names come from the logged-in company
                                // information, not from ms or _commonDvi.
                                ws.Cells[134, 2].Value = Frm.DangNhap.ThongTinCongTy.NguoiKeKhai;
                                ws.Cells[134, 8].Value = Frm.DangNhap.ThongTinCongTy.NguoiKyToKhai;
                                //*-------------bat dau ghi cac cot sau
                                foreach (var _dic_FuncExcuteColumn in dic_FuncExcuteColumn.OrderByDescending(x => x.Key))
                                {
                                    // The loop visits keys from highest to lowest, so the block at
                                    // 123 is written first and the block at 17 last.
                                    int excelstartingcolumn = 0;
                                    List<DictonaryWriteExcel> Obs_C70AHD_636_ToKhai = new();
                                    // Keys 75 through 123 take the Part2 layout from column 2.
                                    // Keys 17 through 65 take the Part1 layout from column 1.
                                    if (_dic_FuncExcuteColumn.Key > dongCongThongKe)
                                    {
                                        excelstartingcolumn = 2;
                                        Obs_C70AHD_636_ToKhai = Obs_C70AHD_636_ToKhaiPart2;
                                    }
                                    else
                                    {
                                        excelstartingcolumn = 1;
                                        Obs_C70AHD_636_ToKhai = Obs_C70AHD_636_ToKhaiPart1;
                                    }

                                    // The whole record list goes to every block, along with that
                                    // block's key and property names.
                                    Write_C70AHD_636_ToKhai_Part(dt, _dic_FuncExcuteColumn, Obs_C70AHD_636_ToKhai, ws, excelstartingcolumn);
                                }

                                // Saving overwrites the copied template in place. The returned
                                // path is that file's full path.
                                xlPackage.Save();
                                return newFile.FullName;
                            }
                        }
                        else
                            return ("");
                }
            }
            catch (Exception ex)
            {
                // Any failure in path building, copying, writing or saving ends here, and the
                // caller gets null rather than an exception.
                FormatProcess.ShowException(ex, false);
                return null;
            }
        }

        /// <summary>The record with its texts trimmed, so no stray spaces reach the cells.</summary>
        private static C70A_636_dt CleanData(C70A_636_dt dt)
        {
            // Only public string properties that have a setter are changed. A null value stays
            // null because of the null-conditional Trim, and other property types are left as they
            // are.
            foreach (var p in typeof(C70A_636_dt).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
                p.SetValue(dt, ((string)p.GetValue(dt, null))?.Trim(), null);
            // The same instance that was passed in is returned after its fields have been
            // modified.
            return dt;
        }
    }
}
