/*
 * Reads Excel workbooks into DataTables and DataSets shaped by caller-supplied column definitions.
 * Files ending in .xls go through NPOI-based 2003 readers: one hands each sheet to ReadSheetXLS,
 * the other matches header captions and converts cells itself. Other extensions go to
 * Read_2007or2010. Public entry points turn their single arguments into parallel per-sheet lists,
 * so index i of every list describes sheet i. Cells that fail to read are added as (row, column)
 * pairs to error lists owned by the caller, and every reader reads the shared FileName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.IO;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DateTime = System.DateTime;
using ICell = NPOI.SS.UserModel.ICell;
using IRow = NPOI.SS.UserModel.IRow;
using IWorkbook = NPOI.SS.UserModel.IWorkbook;
using Path = System.IO.Path;
using Column = DocumentFormat.OpenXml.Spreadsheet.Column;

namespace vBHXH.Utils
{
    public partial class ExcelProcess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet read_file_Excel_hsnv_xls(DataColumnCollection listColumn,DataColumnCollection listColumNV, int posHeader, List<KeyValuePair<int, int>> errorCells,List<KeyValuePair<int,int>> errorCells_tv, params String[] skipColumn)
        {
            // The 2003 reader takes one DataColumn array per sheet, so each collection is copied
            // into an array.
            DataColumn[] colsBD = new DataColumn[listColumn.Count];
            listColumn.CopyTo(colsBD, 0);
            DataColumn[] colsNV = new DataColumn[listColumNV.Count];
            listColumNV.CopyTo(colsNV, 0);

            // Sheet "BD" is read with listColumn and sheet "DS" with listColumNV, with the same
            // header row and skip list for both. Errors from "BD" go to errorCells and errors from
            // "DS" go to errorCells_tv.
            var ds = read_file_Excel_hsnv_2003(new List<string> { "BD", "DS" }, new List<int>() { posHeader, posHeader }, new List<DataColumn[]> { colsBD, colsNV}, new List<string[]> { skipColumn, skipColumn }, errorCells,errorCells_tv, TemplateKey);
            return ds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable read_file_hsnv_xls(DataColumnCollection listColumn, int posHeader, ParseValue parseValue, List<KeyValuePair<int, int>> errorCells, params String[] skipColumn)
        {
            // Only a ".xlsx" extension, in any letter case, takes the newer reader; any other
            // extension goes to the named-sheet
            // reader.
            if (string.Equals(Path.GetExtension(FileName), ".xlsx", StringComparison.OrdinalIgnoreCase))
            {
               
                // In this branch posHeader, parseValue and errorCells are not passed on.
                return Read_2007or2010(listColumn,posHeader, skipColumn);
                
            }
            DataColumn[] cols = new DataColumn[listColumn.Count];
            listColumn.CopyTo(cols, 0);
            // Only the sheet named "CCHL" is read, with its header on row posHeader.
            var ds = read_file_hsnv_2003(new List<string> { "CCHL" }, new List<int>() { posHeader }, new List<DataColumn[]> { cols }, new List<string[]> { skipColumn }, errorCells, TemplateKey);
            return ds?.Tables[0];
        }

        /// <summary>TemplateKey of a reader that checks no template's codes.</summary>
        public const string READ_ONLY = "READ_ONLY";

        /// <summary>
        /// The 2003 (.xls) reader: sheet i (by name, "" for the first) read with its header on
        /// row listPositionHeader[i], its columns and its skipped columns. Invalid cells go to
        /// errorCells; a sheet that is not there gives no table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DataSet read_file_hsnv_2003(IList<string> listSheet, IList<int> listPositionHeader, IList<DataColumn[]> listInputColumn, IList<string[]> skipColumn, List<KeyValuePair<int, int>> errorCells, string templateKey)
        {
            var ds = new DataSet();
            for (int i = 0; i < listSheet.Count; i++)
            {
                // A null skip array means every input column is read. Names are lower-cased before
                // they are handed to ExcelSheetObject.
                var readColumns = new List<string>();
                foreach (var col in listInputColumn[i])
                    if (skipColumn[i] == null || Array.IndexOf(skipColumn[i], col.ColumnName) < 0) readColumns.Add(col.ColumnName.ToLower());
                // The sheet object gets its own copy of the column list.
                var table = ReadSheetXLS(new ExcelSheetObject(listSheet[i], readColumns, templateKey, listPositionHeader[i], errorCells, new List<DataColumn>(listInputColumn[i])));
                // A sheet that yields no table is left out, so table positions need not match
                // listSheet positions.
                if (table != null) ds.Tables.Add(table);
            }
            return ds;
        }

        /// <summary>
        /// The same for a staff file and its members' sheet, as Read_2007or2010 reads an .xlsx: each sheet's header
        /// row (listPositionHeader, 1 for the sheet's first row) names the columns by their captions, and each
        /// row below with a value becomes a row. A cell that does not convert to its column's type goes to the
        /// sheet's error list. A missing sheet gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DataSet read_file_Excel_hsnv_2003(IList<string> listSheet, IList<int> listPositionHeader, IList<DataColumn[]> listInputColumn, IList<string[]> skipColumn, List<KeyValuePair<int, int>> errorCells, List<KeyValuePair<int, int>> errorCells_tv, string templateKey)
        {
            var ds = new DataSet();
            // Numbers and text dates are parsed with Vietnamese culture rules.
            var vi = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
            for (int i = 0; i < listSheet.Count; i++)
            {
                ISheet sheet = ExcelImpSupport.GetSheet_2003(listSheet[i], FileName);
                // The header position counts from 1 while GetRow counts from 0, so posHeader 3
                // reads row index 2. A missing sheet or header row returns null for the whole
                // DataSet, and tables already read are dropped.
                IRow header = sheet?.GetRow(listPositionHeader[i] - 1);
                if (header == null)
                    return null;
                var table = new DataTable(listSheet[i]);
                foreach (var column in listInputColumn[i])
                    table.Columns.Add(DataTableProcess.CopyTo(column));
                var read = listInputColumn[i].Where(c => skipColumn[i] == null || !skipColumn[i].Contains(c.ColumnName)).ToList();
                var map = new Dictionary<int, DataColumn>();
                // The k >= 0 test guards against FirstCellNum being -1 on a row with no cells.
                // LastCellNum is one past the last cell.
                for (int k = header.FirstCellNum; k >= 0 && k < header.LastCellNum; k++)
                {
                    // Each header cell is matched to a column by Caption, compared with the
                    // trimmed cell text. A column is mapped at most once, so with duplicate
                    // captions the leftmost header cell wins.
                    var column = read.FirstOrDefault(c => c.Caption == header.GetCell(k)?.ToString().Trim() && !map.ContainsValue(c));
                    if (column != null)
                        map[k] = column;
                }
                // The first sheet reports to errorCells and every later sheet reports to
                // errorCells_tv.
                var errors = i == 0 ? errorCells : errorCells_tv;
                // Data starts on the row after the header and runs to the last physical row.
                for (int r = header.RowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    DataRow dr = table.NewRow();
                    bool hasValue = false;
                    foreach (var m in map)
                    {
                        // A missing row gives null cells, and those are treated as blank.
                        ICell cell = row?.GetCell(m.Key);
                        string text = cell?.ToString().Trim();
                        // A blank cell leaves its field at the column default.
                        if (string.IsNullOrEmpty(text))
                            continue;
                        // A row is kept if any mapped cell has text, even text that later fails to
                        // convert.
                        hasValue = true;
                        Type type = m.Value.DataType;
                        try
                        {
                            // Numeric cells use Excel's date value. Text must match dd/MM/yyyy or
                            // d/M/yyyy, so "5/3/2020" gives 5 March 2020.
                            if (type == typeof(DateTime))
                                dr[m.Value.ColumnName] = cell.CellType == CellType.Numeric ? cell.DateCellValue
                                    : DateTime.ParseExact(text, new[] { "dd/MM/yyyy", "d/M/yyyy" }, vi, System.Globalization.DateTimeStyles.None);
                            else if (type == typeof(bool))
                                dr[m.Value.ColumnName] = text.Equals("X");
                            else
                                dr[m.Value.ColumnName] = Convert.ChangeType(text, type, vi);
                        }
                        catch (Exception)
                        {
                            // The field stays unset and the 0-based sheet row and cell index are
                            // recorded.
                            errors.Add(new KeyValuePair<int, int>(r, m.Key));
                        }
                    }
                    if (hasValue)
                        table.Rows.Add(dr);
                }
                ds.Tables.Add(table);
            }
            return ds;
        }

        /// <summary>The first sheet of the file: .xls through the 2003 reader, other files through the 2007/2010 one.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable Read(DataColumnCollection listColumn, int posHeader, List<KeyValuePair<int, int>> errorCells, string templateKey, params string[] skipColumn)
        {
            // Only a ".xls" extension, in any case, takes the 2003 path; everything else goes to
            // the 2007/2010 reader. Here an empty sheet name selects the first sheet.
            if (!".xls".Equals(Path.GetExtension(FileName), StringComparison.OrdinalIgnoreCase))
                return Read_2007or2010(listColumn, posHeader, skipColumn);
            var ds = read_file_hsnv_2003(new List<string> { "" }, new List<int> { posHeader }, new List<DataColumn[]> { listColumn.Cast<DataColumn>().ToArray() }, new List<string[]> { skipColumn }, errorCells, templateKey);
            // When no table was produced, null is returned instead of throwing.
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>Several sheets, each as its ExcelSheetObject describes, into one DataSet.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet Read(List<ExcelSheetObject> listSheet)
        {
            // For the 2007/2010 reader an empty sheet name becomes "NAME". Each sheet's skip list
            // is built from the input columns whose names are not in ReadColumns.
            if (!".xls".Equals(Path.GetExtension(FileName), StringComparison.OrdinalIgnoreCase))
                return Read_2007or2010(listSheet.Select(s => s.Name == "" ? "NAME" : s.Name).ToList(), listSheet.Select(s => s.StartRowIndex).ToList(),
                    listSheet.Select(s => s.InputColumns.ToArray()).ToList(), listSheet.Select(s => s.InputColumns.Select(c => c.ColumnName).Where(n => !s.ReadColumns.Contains(n)).ToArray()).ToList());
            var ds = new DataSet();
            foreach (var sheet in listSheet)
            {
                // Each sheet object carries its own name, header row, columns and error list.
                var table = ReadSheetXLS(sheet);
                if (table != null) ds.Tables.Add(table);
            }
            return ds;
        }
    }
}
