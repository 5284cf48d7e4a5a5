/*
 * Fills a TK01 Excel template with declaration records and their household members and saves it to
 * a chosen path. The template is copied to the target path, loaded into memory with NPOI's HSSF
 * (.xls) workbook, and the same path is then reopened for writing. Each record writes one row
 * across columns A to AK. The members whose SoAnhDD equals that record's STT follow, in columns AL
 * to AZ, starting on the record's own row. The first sheet is protected and the workbook is
 * written back, and a true result means the write step was reached.
 */
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TK01_ExportExcel(string path, List<hs_TK01TS_595_dt> listdt, List<ThanhVien_595> listthanhvien)
        {
            var flag = false;
            // The description of TemplateExcel.Export_TK01 is appended directly to
            // Application.StartupPath, with no separator added. The description must therefore
            // begin with a path separator for the template to be found.
            var str = sdenum.EnumHelper.GetDescription<TemplateExcel>(TemplateExcel.Export_TK01);
            var hsTk01Ts595Dt = new PropertyDefault<hs_TK01TS_595_dt>();
            var thanhVien595 = new PropertyDefault<ThanhVien_595>();
            // Overwrites any existing file at path, so the output always starts as a fresh copy of
            // the template.
            File.Copy(Application.StartupPath + str, path, true);
            // Only a successful copy leads to writing; otherwise flag stays false and is returned
            // unchanged.
            if (File.Exists(path))
            {
                // Maps each record property to a column from A to AK. The fourth argument repeats
                // the property name, and func is later called with a record to get the string
                // written to that column.
                var dictonaryWriteExcelList = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<int>(dt => dt.Id), CellExcel.A, 6, hsTk01Ts595Dt.NameProperty<int>(dt => dt.Id)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.HoTen), CellExcel.B, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.HoTen)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaSoBHXH), CellExcel.C, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaSoBHXH)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.CCNS), CellExcel.D, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.CCNS)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.NgaySinh), CellExcel.E, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.NgaySinh)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.GioiTinh), CellExcel.F, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.GioiTinh)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.CMND), CellExcel.G, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.CMND)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.QuocTich), CellExcel.H, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.QuocTich)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.DanToc), CellExcel.I, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.DanToc)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh_KS), CellExcel.J, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh_KS)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHuyen_KS), CellExcel.K, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHuyen_KS)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaXa_KS), CellExcel.L, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaXa_KS)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.DiaChi_KS), CellExcel.M, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.DiaChi_KS)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh_NN), CellExcel.N, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh_NN)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHuyen_NN), CellExcel.O, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHuyen_NN)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaXa_NN), CellExcel.P, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaXa_NN)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.DiaChi_NN), CellExcel.Q, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.DiaChi_NN)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh_BV), CellExcel.R, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh_BV)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.Ma_BV), CellExcel.S, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.Ma_BV)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.Ten_ChaMe_GiamHo), CellExcel.T, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.Ten_ChaMe_GiamHo)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.DienThoaiLH), CellExcel.U, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.DienThoaiLH)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.Email_LH), CellExcel.V, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.Email_LH)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHo_GiaDinh), CellExcel.W, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHo_GiaDinh)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MucDong), CellExcel.X, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MucDong)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.PhuongThuc), CellExcel.Y, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.PhuongThuc)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.NoiDung_ThayDoi), CellExcel.Z, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.NoiDung_ThayDoi)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.HoSoKemTheo), CellExcel.AA, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.HoSoKemTheo)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.HoTen_ChuHo), CellExcel.AB, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.HoTen_ChuHo)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaSo_HoGiaDinh), CellExcel.AC, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaSo_HoGiaDinh)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.DienThoai), CellExcel.AD, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.DienThoai)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.SoGiayTo), CellExcel.AE, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.SoGiayTo)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.LoaiGiayTo), CellExcel.AF, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.LoaiGiayTo)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh), CellExcel.AG, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaTinh)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHuyen), CellExcel.AH, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaHuyen)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaXa), CellExcel.AI, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaXa)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaThon), CellExcel.AJ, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.MaThon)),
                    new DictonaryWriteExcel(hsTk01Ts595Dt.NameProperty<string>(dt => dt.DiaChi_HK), CellExcel.AK, 6, hsTk01Ts595Dt.NameProperty<string>(dt => dt.DiaChi_HK))
                };
                // Keeps the record mappings under their own name, because the same variable is
                // about to be reused for the member mappings.
                var template = dictonaryWriteExcelList;
                // Member mappings cover columns AL to AZ, directly after the record columns. They
                // use short letter keys as the fourth argument, where the record mappings used
                // property names.
                dictonaryWriteExcelList = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.HoTen), CellExcel.AL, 6, "t"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.MaSoBHXH), CellExcel.AM, 6, "u"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.NgaySinh), CellExcel.AN, 6, "v"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.GioiTinh), CellExcel.AO, 6, "w"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.QuocTich), CellExcel.AP, 6, "x"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.DanToc), CellExcel.AQ, 6, "y"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.MaTinh_KS), CellExcel.AR, 6, "z"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.MaHuyen_KS), CellExcel.AS, 6, "aa"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.MaXa_KS), CellExcel.AT, 6, "ab"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.DiaChiDK_KS), CellExcel.AU, 6, "ac"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.MoiQuanHe), CellExcel.AV, 6, "ad"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.CMND), CellExcel.AW, 6, "ae"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.GhiChu), CellExcel.AX, 6, "af"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.CCNS), CellExcel.AY, 6, "ag"),
                    new DictonaryWriteExcel(thanhVien595.NameProperty(tv => tv.NguoiThamGia), CellExcel.AZ, 6, "ah")
                };
                // template_tv holds the member mappings and template holds the record mappings;
                // the loop below uses both.
                var template_tv = dictonaryWriteExcelList;
                // The whole workbook must be read from the copied template before the same path is
                // reopened below with FileMode.Create, which truncates it.
                using (var filestream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var hssfWorkbook = new HSSFWorkbook(filestream);
                    // FileMode.Create empties the file, so from here on the only copy of the
                    // template content is the in-memory workbook.
                    using (var filestream1 = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        // Only the first sheet of the template is filled.
                        var sheet1 = hssfWorkbook.GetSheetAt(0);
                        // Rows are addressed as startrow + stt with zero-based indexes. stt starts
                        // at 1, so the first row touched is index 6, which is sheet row 7.
                        var startrow = 5;
                        string cellValue = null;
                        var stt = 1;
                        listdt.ForEach(dt =>
                        {
                            cellValue = template.FirstOrDefault(td => td.col == CellExcel.A).func(dt);
                            // Each record first makes sure row startrow + stt exists, then moves
                            // stt on by one. Its values then go to the next row: for the first
                            // record, row index 6 is ensured and the data lands on index 7.
                            var row = sheet1.GetRow(startrow + stt) ?? sheet1.CreateRow(startrow + stt);
                            var cell1 = row.GetCell(0, MissingCellPolicy.RETURN_BLANK_AS_NULL) ?? row.CreateCell(0);
                            // From this point startrow + stt is the record's data row. The first
                            // matching member also uses this row.
                            stt++;
                            foreach (var templateDatum in template)
                            {
                                var str1 = templateDatum.func(dt);
                                // These columns get special handling: C and D become numbers, E
                                // becomes a date, and F and AI are text. Every other column goes
                                // through the else branch below.
                                if (templateDatum.col == CellExcel.C || templateDatum.col == CellExcel.D || templateDatum.col == CellExcel.E || templateDatum.col == CellExcel.F || templateDatum.col == CellExcel.AI)
                                {
                                    var row1 = sheet1.GetRow(startrow + stt) ?? sheet1.CreateRow(startrow + stt);
                                    var cell2 = row1.GetCell((int)templateDatum.col) ?? row1.CreateCell((int)templateDatum.col);
                                    if (templateDatum.col == CellExcel.C || templateDatum.col == CellExcel.D)
                                    {
                                        var num = 0.0;
                                        // Text that is empty or not a number leaves the template
                                        // cell unchanged instead of writing zero. Parse and
                                        // TryParse use the same current culture, so the stored
                                        // value equals the tested one.
                                        if (double.TryParse(str1, out num))
                                        {
                                            cell2.SetCellValue(double.Parse(str1));
                                        }
                                    }
                                    else if (templateDatum.col == CellExcel.E)
                                    {
                                        DateTime dateTime;
                                        // A null provider means the current culture is used for
                                        // parsing. Under AssumeUniversal, the parsed midnight is
                                        // read as UTC and converted to local time. For example,
                                        // 15/03/1990 on a UTC+7 machine is stored as 15/03/1990
                                        // 07:00. Text in any other format leaves the cell
                                        // unchanged.
                                        if (DateTime.TryParseExact(str1, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.AssumeUniversal, out dateTime))
                                        {
                                            cell2.SetCellValue(dateTime);
                                        }
                                    }
                                    else
                                    {
                                        // F and AI are written as text, even when the value is
                                        // empty.
                                        cell2.SetCellValue(str1);
                                    }
                                }
                                else
                                {
                                    var row2 = sheet1.GetRow(startrow + stt) ?? sheet1.CreateRow(startrow + stt);
                                    var cell3 = row2.GetCell((int)templateDatum.col) ?? row2.CreateCell((int)templateDatum.col);
                                    // Column N is stored as a number. Any value that is not empty
                                    // must be all digits, because long.Parse throws otherwise; an
                                    // empty code leaves the cell blank.
                                    if (templateDatum.col == CellExcel.N)
                                    {
                                        var str2 = str1;
                                        if (!string.IsNullOrEmpty(str2))
                                        {
                                            var length = str2.Length;
                                            if (length == 8)
                                            {
                                                str2 = "00" + str2;
                                            }
                                            else if (length == 9)
                                            {
                                                str2 = "0" + str2;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(str2))
                                        {
                                            cell3.SetCellValue(long.Parse(str2));
                                        }
                                    }
                                    else
                                    {
                                        // All remaining record columns are written as text, with
                                        // no parsing.
                                        cell3.SetCellValue(str1);
                                    }
                                }
                            }
                            // A member belongs to a record when its SoAnhDD equals the record's
                            // STT. A record with no matching members adds no rows, and stt stays
                            // on the record's data row. The next record then re-checks that row
                            // and writes on the one after it.
                            foreach (var thanhVien in listthanhvien.Where(tv => tv.SoAnhDD == dt.STT))
                            {
                                // Each member's values go to row startrow + stt. The first member
                                // shares the record's row; for example, a record on index 7 with
                                // two members puts them on 7 and 8.
                                foreach (var templateTv in template_tv)
                                {
                                    var str2 = templateTv.func(thanhVien);
                                    // These checks compare against the record-side column letters
                                    // C, D and AI, while the member mappings use AL to AZ.
                                    if (templateTv.col == CellExcel.C || templateTv.col == CellExcel.D || templateTv.col == CellExcel.AI)
                                    {
                                        var row2 = sheet1.GetRow(startrow + stt) ?? sheet1.CreateRow(startrow + stt);
                                        var cell2 = row2.GetCell((int)templateTv.col) ?? row2.CreateCell((int)templateTv.col);
                                        if (templateTv.col == CellExcel.C || templateTv.col == CellExcel.D)
                                        {
                                            var num = 0.0;
                                            // As with the record columns, a value that fails to
                                            // parse as a number leaves the cell unchanged.
                                            if (double.TryParse(str2, out num))
                                            {
                                                cell2.SetCellValue(double.Parse(str2));
                                            }
                                        }
                                        else
                                        {
                                            cell2.SetCellValue(str2);
                                        }
                                    }
                                    else
                                    {
                                        // Empty or null member values are skipped. Unlike the
                                        // record text columns, the target row and cell are not
                                        // even created in that case.
                                        if (!String.IsNullOrEmpty(str2))
                                        {
                                            var row2 = sheet1.GetRow(startrow + stt) ?? sheet1.CreateRow(startrow + stt);
                                            var cell2 = row2.GetCell((int)templateTv.col) ?? row2.CreateCell((int)templateTv.col);
                                            if (templateTv.col == CellExcel.E)
                                            {
                                                DateTime dateTime;
                                                // Dates follow the same dd/MM/yyyy and UTC-to-local
                                                // rules as the record column E.
                                                if (DateTime.TryParseExact(str2, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.AssumeUniversal, out dateTime))
                                                {
                                                    cell2.SetCellValue(dateTime);
                                                }
                                            }
                                            else
                                            {
                                                // Non-empty member values reach the sheet as text
                                                // here.
                                                cell2.SetCellValue(str2);
                                            }
                                        }
                                    }
                                }
                                // Each member moves stt on by one. A record with m members (m of
                                // at least 1) therefore leaves stt m rows past its data row. For
                                // example, with two members and the record on index 7, stt points
                                // at index 9, which the next record ensures before writing on
                                // index 10.
                                stt++;
                            }
                        });
                        // The sheet is locked with a fixed password before saving, so the output
                        // opens protected.
                        sheet1.ProtectSheet("Baohiemxahoi!#$");
                        // The workbook is written into the stream that Create truncated, replacing
                        // the template copy with the filled sheet.
                        hssfWorkbook.Write(filestream1);
                        flag = true;
                    }
                }
            }
            // Stays false when the file was not found after copying, and becomes true once Write
            // returns.
            return flag;
        }
    }
}
