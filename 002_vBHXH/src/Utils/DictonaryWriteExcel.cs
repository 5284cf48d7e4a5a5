using System;
using NPOI.SS.UserModel;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace vBHXH.Utils
{
    /// <summary>
    /// Holds one value to write into a sheet: a key name, a target column for either NPOI or
    /// EPPlus, a row and the displayed text.
    /// </summary>
    public class DictonaryWriteExcel
    {

        public string name { get; set; }
        public CellExcel cell { get; set; }
        public CellExcelEpplus cellEpplus { get; set; }
        public int row { get; set; }
        public string displayValue { get; set; }
        public DictonaryWriteExcel()
        { }
        /// <summary>
        /// This overload sets only the NPOI column, so cellEpplus stays null.
        /// </summary>
        public DictonaryWriteExcel(string vl1, CellExcel column, int vl3, string name)
        {
            this.name = vl1;
            this.cell = column;
            this.row = vl3;
            this.displayValue = name;
        }
        /// <summary>
        /// This overload sets only the EPPlus column, so cell stays null.
        /// </summary>
        public DictonaryWriteExcel(string vl1 = null, CellExcelEpplus cellEpplus = CellExcelEpplus.A, int vl3 = 0, string header = null)
        {
            this.name = vl1;
            this.cellEpplus = cellEpplus;
            this.row = vl3;
            this.displayValue = header;
        }

        /// <summary>Sheet the entry belongs to, where a layout spans several.</summary>
        public string ShtName { get; set; }
        /// <summary>How the value is written: every template entry is written as text.</summary>
        public string TypeCol { get; set; } = "Text";
        public ExcelHorizontalAlignment alignCellEpplus { get; set; }
        /// <summary>Type name of the value, where an entry says how to write it.</summary>
        public string type { get; set; }

        // The same key and column under the names the exporters read them by: the key is the
        // record's property name.
        public string ColName => name;
        public string NamePropertiesModel => name;
        public string nameEntity => name;
        public string DONVI_GUI_BTC => name;
        public string Entity => displayValue;
        public int ExcelSheetCol => (int)cell;
        public string ColumnName => name;
        public int ColumnNumber => (int)cellEpplus;
        public CellExcel col => cell;
        public CellExcel X => cell;
        /// <summary>The column; adding a zero-based row index gives the cell to write.</summary>
        public CellColumn CellIndex => new CellColumn((int)cell);

        /// <summary>
        /// The record's value for this entry as text (dates as dd/MM/yyyy), or null where the
        /// record has no such property.
        /// </summary>
        public Func<object, string> func => o =>
        {
            var value = o == null || name == null ? null : o.GetType().GetProperty(name)?.GetValue(o, null);
            return value is DateTime ? ((DateTime)value).ToString("dd/MM/yyyy") : value?.ToString();
        };
    }
}
