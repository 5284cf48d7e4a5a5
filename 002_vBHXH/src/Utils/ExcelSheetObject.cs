using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace vBHXH.Utils
{
    /// <summary>
    /// One sheet to read from an imported workbook: its name, the template key, the first data
    /// row, the columns to fill (InputColumns, with their types) and which of them are read
    /// (ReadColumns; all of them when none are given). ErrorCells collects the (row, column)
    /// of the cells that could not be read.
    /// </summary>
    public class ExcelSheetObject
    {
        public ExcelSheetObject(string name, List<string> readColumns, string key, int startRowIndex,
            List<KeyValuePair<int, int>> errorCells, List<DataColumn> inputColumns)
        {
            Name = name;
            Key = key;
            StartRowIndex = startRowIndex;
            InputColumns = inputColumns ?? new List<DataColumn>();
            ReadColumns = readColumns ?? InputColumns.Select(c => c.ColumnName).ToList();
            ErrorCells = errorCells ?? new List<KeyValuePair<int, int>>();
        }

        public string Name { get; set; }
        public string Key { get; set; }
        public int StartRowIndex { get; set; }
        public List<DataColumn> InputColumns { get; set; }
        public List<string> ReadColumns { get; set; }
        public List<KeyValuePair<int, int>> ErrorCells { get; set; }
    }
}
