using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace vBHXH.Utils
{
    /// <summary>
    /// Exports of the declarations that have no Excel template of their own: a workbook (.xls,
    /// or .xlsx for any other extension) with one sheet per list, a header row of the record's
    /// field names and one row per record.
    /// </summary>
    public static partial class ExcelExporter
    {
        public static bool D07_ExportExcel<T>(string path, List<T> list)
        {
            return ExportLists(path, list);
        }

        public static bool D60_ExportExcel<T>(string path, List<T> list)
        {
            return ExportLists(path, list);
        }

        public static bool Mau01_ExportExcel<T>(string path, List<T> list)
        {
            return ExportLists(path, list);
        }

        public static bool D02_BSTT_ExportExcel<T>(string path, List<T> list)
        {
            return ExportLists(path, list);
        }

        /// <summary>The MS1 list and, on a second sheet, the members of its households.</summary>
        public static bool MS1_ExportExcel<T, TMember>(string path, List<T> list, List<TMember> members)
        {
            return ExportLists(path, list, members);
        }

        private static bool ExportLists(string path, params IList[] lists)
        {
            IWorkbook workbook = ".xls".Equals(Path.GetExtension(path), StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            foreach (IList list in lists)
            {
                var type = list.GetType().GetGenericArguments()[0];
                var fields = type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0
                    && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))).ToList();
                var sheet = workbook.CreateSheet(type.Name);
                for (int c = 0; c < fields.Count; c++)
                    sheet.SetCellNPOI(0, c, fields[c].Name);
                for (int r = 0; r < list.Count; r++)
                    for (int c = 0; c < fields.Count; c++)
                        sheet.SetCellNPOI(r + 1, c, fields[c].GetValue(list[r], null));
            }
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
            return true;
        }
    }
}
