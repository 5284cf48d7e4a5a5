// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinGrid.ExcelExport and
// Infragistics.Documents.Excel), written for this project: only the members the program calls. The exporter copies
// the grid's shown columns and rows into a worksheet, raises CellExported for each cell, and writes the file
// through NPOI (.xls for Excel97To2003, .xlsx otherwise).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Infragistics.Documents.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Infragistics.Documents.Excel
{
    public enum WorkbookFormat { Excel97To2003, Excel2007 }

    public class Workbook
    {
        /// <summary>
        /// The constructor and Save are internal here, so only the exporter can make and save a
        /// workbook; the Infragistics Workbook has public constructors and a public Save.
        /// </summary>
        internal Workbook(WorkbookFormat format) { Format = format; }
        internal WorkbookFormat Format { get; }
        internal Worksheet Sheet { get; } = new Worksheet();

        internal void Save(string fileName)
        {
            IWorkbook book = Format == WorkbookFormat.Excel97To2003 ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            var dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd/mm/yyyy");
            var bold = book.CreateFont();
            bold.IsBold = true;
            var headStyle = book.CreateCellStyle();
            headStyle.SetFont(bold);
            for (int r = 0; r < Sheet.Rows.Count; r++)
            {
                var row = sheet.CreateRow(r);
                var cells = Sheet.Rows[r].Cells;
                for (int c = 0; c < cells.Count; c++)
                {
                    var v = cells[c].Value;
                    if (v == null || v is DBNull) continue;
                    var cell = row.CreateCell(c);
                    switch (v)
                    {
                        case DateTime d: cell.SetCellValue(d); cell.CellStyle = dateStyle; break;
                        case bool b: cell.SetCellValue(b); break;
                        case string s: cell.SetCellValue(s); break;
                        default:
                            if (v is IConvertible && v.GetType().IsPrimitive || v is decimal) cell.SetCellValue(Convert.ToDouble(v));
                            else cell.SetCellValue(v.ToString());
                            break;
                    }
                    if (r == 0) cell.CellStyle = headStyle;
                }
            }
            if (Sheet.Rows.Count > 0)
                for (int c = 0; c < Sheet.Rows[0].Cells.Count; c++) sheet.SetColumnWidth(c, Math.Min(255, Sheet.Widths[c] / 7 + 2) * 256);
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(fs);
        }
    }

    public class Worksheet
    {
        internal readonly List<int> Widths = new List<int>();
        public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
    }

    public class WorksheetRowCollection : IEnumerable<WorksheetRow>
    {
        readonly List<WorksheetRow> rows = new List<WorksheetRow>();
        internal int Count => rows.Count;

        public WorksheetRow this[int index]
        {
            get
            {
                while (rows.Count <= index) rows.Add(new WorksheetRow());
                return rows[index];
            }
        }

        public IEnumerator<WorksheetRow> GetEnumerator() => rows.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => rows.GetEnumerator();
    }

    public class WorksheetRow
    {
        public WorksheetCellCollection Cells { get; } = new WorksheetCellCollection();
    }

    public class WorksheetCellCollection : IEnumerable<WorksheetCell>
    {
        readonly List<WorksheetCell> cells = new List<WorksheetCell>();
        internal int Count => cells.Count;

        public WorksheetCell this[int index]
        {
            get
            {
                while (cells.Count <= index) cells.Add(new WorksheetCell());
                return cells[index];
            }
        }

        public IEnumerator<WorksheetCell> GetEnumerator() => cells.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => cells.GetEnumerator();
    }

    public class WorksheetCell
    {
        public object Value { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class CellExportedEventArgs : EventArgs
    {
        internal CellExportedEventArgs(Worksheet sheet, int row, int column)
        {
            CurrentWorksheet = sheet; CurrentRowIndex = row; CurrentColumnIndex = column;
        }

        public Worksheet CurrentWorksheet { get; }
        public int CurrentRowIndex { get; }
        public int CurrentColumnIndex { get; }
    }

    public delegate void CellExportedEventHandler(object sender, CellExportedEventArgs e);

    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { container?.Add(this); }

        public event CellExportedEventHandler CellExported;

        /// <summary>
        /// Only the first band's data rows are written here, with no child rows; the Infragistics
        /// exporter also writes the rows of child bands beneath their parents.
        /// </summary>
        public Workbook Export(UltraGrid grid, string fileName) =>
            Export(grid, fileName, string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase)
                ? WorkbookFormat.Excel2007 : WorkbookFormat.Excel97To2003);

        public Workbook Export(UltraGrid grid, string fileName, WorkbookFormat format)
        {
            var book = new Workbook(format);
            var sheet = book.Sheet;
            var band = grid.DisplayLayout.Bands[0];
            var columns = band.DisplayOrder().Where(c => !c.Hidden).ToList();
            for (int c = 0; c < columns.Count; c++)
            {
                sheet.Rows[0].Cells[c].Value = columns[c].Header.Caption;
                sheet.Widths.Add(columns[c].Width);
            }
            int r = 1;
            foreach (var row in grid.Rows.GetRowEnumerator(GridRowType.DataRow))
            {
                if (row.Hidden || row.IsFilteredOut) continue;
                for (int c = 0; c < columns.Count; c++)
                {
                    var cell = row.Cells[columns[c]];
                    object v = cell.Value;
                    if (cell.ValueListResolved != null || (!string.IsNullOrEmpty(columns[c].Format) && !(v is DateTime))) v = cell.Text;
                    sheet.Rows[r].Cells[c].Value = v;
                    // Only CellExported is raised, and not for the header row; the Infragistics
                    // exporter also raises events such as BeginExport, RowExporting and
                    // HeaderCellExported.
                    CellExported?.Invoke(this, new CellExportedEventArgs(sheet, r, c));
                }
                r++;
            }
            book.Save(fileName);
            return book;
        }
    }
}
