/*
 * Fills an Excel template with a list of D01 records and saves it at the given path.
 * D01_ExportExcel copies the template over the target, reads that copy into an in-memory HSSF
 * (.xls) workbook and appends one row per record. Each template entry maps a record property, read
 * by reflection, to a column. The sheet is then protected and written back over the same file.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using NPOI.XSSF.UserModel;
using System.Data;
using System.Runtime.CompilerServices;
using sdenum;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq.Expressions;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        /// <summary>
        /// Xuất danh sách D01 ra file excel theo mẫu
        /// </summary>
        /// <param name="path">Đường dẫn</param>
        /// <param name="listdt">Danh sách dữ liệu sẽ xuất ra excel</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool D01_ExportExcel(string path, List<hs_D01TS_595_dt> listdt)
        {
            bool result = false;
            string templatePath = EnumHelper.GetDescription(TemplateExcel.Export_D01);
            PropertyDefault<hs_D01TS_595_dt> objmodel = new PropertyDefault<hs_D01TS_595_dt>();
            // Overwrites any existing file at path, so every call starts from the untouched
            // template. If the copy fails, the exception propagates and nothing is returned.
            File.Copy(Application.StartupPath + @"\Template\" + templatePath, path, true);
            if (File.Exists(path))
            {
                //索引 + tên thuộc tính, số ô (x), số hàng (y)
                List<DictonaryWriteExcel> template = new List<DictonaryWriteExcel>()
                    {
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.Id) , CellExcel.A, 3, objmodel.NameProperty(x => x.Id)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.HoTen) , CellExcel.B, 3, objmodel.NameProperty(x => x.HoTen)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.MasoBHXH) , CellExcel.C, 3, objmodel.NameProperty(x => x.MasoBHXH)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.TenLoaiVanBan) , CellExcel.D, 3, objmodel.NameProperty(x => x.TenLoaiVanBan)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.SoVanBan) , CellExcel.E, 3, objmodel.NameProperty(x => x.SoVanBan)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.NgayBanHanh) , CellExcel.F, 3, objmodel.NameProperty(x => x.NgayBanHanh)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.NgayHieuLuc) , CellExcel.G, 3, objmodel.NameProperty(x => x.NgayHieuLuc)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.CoQuanBanHanh) , CellExcel.H, 3, objmodel.NameProperty(x => x.CoQuanBanHanh)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.TrichYeu) , CellExcel.I, 3, objmodel.NameProperty(x => x.TrichYeu)),
                new DictonaryWriteExcel(objmodel.NameProperty(x => x.NoiDungThamDinh) , CellExcel.J, 3,objmodel.NameProperty(x => x.NoiDungThamDinh)),
                    };
                // The workbook must be fully loaded from this read stream before the write stream
                // below truncates the same file.
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook hssfworkbook = new HSSFWorkbook(stream);
                    // FileMode.Create truncates the file to zero length, which is safe only
                    // because the workbook already sits in memory.
                    using (FileStream stream2 = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        var sheet1 = hssfworkbook.GetSheetAt(0);
                        // Zero-based row index. The first record goes to index 2 and is copied
                        // from index 1, the template's formatted row.
                        var startrow = 2;
                        ICell cellValue = null;
                        int stt = 1;

                        listdt.ForEach((p) =>
                        {
                            #region Xuất file excel

                            // Each new row is copied from the row just above it, so formatting
                            // carries down row by row. For example, record 1 copies row 1 into row
                            // 2, and record 2 copies row 2 into row 3.
                            IRow row = sheet1.CopyRow(startrow - 1, startrow);
                            DictonaryWriteExcel objExcel = null;
                            for (int i = 0; i < template.Count; i++)
                            {
                                objExcel = template[i];
                                // The property is looked up by name at run time, so a name with no
                                // matching property gives null instead of failing.
                                PropertyInfo info = p.GetType().GetProperty(objExcel.NamePropertiesModel);

                                // A column whose copied cell does not exist is skipped and stays
                                // empty in that row.
                                cellValue = row.GetCell((int)(objExcel.X));
                                if (cellValue != null)
                                {
                                    // Every value is written as text through ToString, so dates
                                    // and numbers lose their Excel types. Null values become empty
                                    // strings.
                                    object value = info != null ? info.GetValue(p, null) : null;
                                    cellValue.SetCellValue(value != null ? value.ToString() : string.Empty);
                                }
                            }

                            startrow++;
                            #endregion   // đến đây là end ghi dữ liệu kiểu chỉ tiệu theo từng row
                            stt++;
                        });
                        // Protection is applied after all rows are filled, so cells on the saved
                        // sheet are locked when opened.
                        sheet1.ProtectSheet("123123");
                        hssfworkbook.Write(stream2);
                        result = true;
                    }
                }
            }
            // False is returned only when the copied file is missing. With an empty list, the
            // template is still saved with protection and true is returned.
            return result;
        }
    }

}
