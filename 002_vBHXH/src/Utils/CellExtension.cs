using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace vBHXH.Utils
{
    /// <summary>A template column; adding a zero-based row index gives the cell to write.</summary>
    public struct CellColumn
    {
        public readonly int Column;

        public CellColumn(int column)
        {
            Column = column;
        }

        public static CellReference operator +(CellColumn column, int row)
        {
            return new CellReference(row, column.Column);
        }
    }

    /// <summary>Writing single values into a sheet by cell address, creating the row and cell as needed.</summary>
    public static class CellExtension
    {
        /// <summary>
        /// The type a value written at the address takes: null where the template's cell is
        /// numeric (a number goes there), text everywhere else.
        /// </summary>
        public static CellType? GetType(ISheet sheet, CellReference address)
        {
            var cell = sheet.GetRow(address.Row)?.GetCell(address.Col);
            return cell != null && cell.CellType == CellType.Numeric ? (CellType?)null : CellType.String;
        }

        public static void WriteText(this ISheet sheet, CellReference address, string value)
        {
            GetCell(sheet, address).SetCellValue(value);
        }

        public static void WriteNumber(this ISheet sheet, CellReference address, double value)
        {
            GetCell(sheet, address).SetCellValue(value);
        }

        /// <summary>A value into the cell at row and column: numbers as numbers, dates as dd/MM/yyyy, anything else as text.</summary>
        public static void SetCellNPOI(this ISheet sheet, int row, int column, object value)
        {
            var cell = GetCell(sheet, new CellReference(row, column));
            if (value is int || value is long || value is decimal || value is double || value is float) cell.SetCellValue(System.Convert.ToDouble(value));
            else if (value is System.DateTime) cell.SetCellValue(((System.DateTime)value).ToString("dd/MM/yyyy"));
            else cell.SetCellValue(value == null ? "" : value.ToString());
        }

        private static ICell GetCell(ISheet sheet, CellReference address)
        {
            var row = sheet.GetRow(address.Row) ?? sheet.CreateRow(address.Row);
            return row.GetCell(address.Col) ?? row.CreateCell(address.Col);
        }
    }
}
