using System;
using System.Collections.Generic;
using System.Data;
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
            // The column definitions are copied into arrays so each sheet reader gets its own
            // column list.
            DataColumn[] colsBD = new DataColumn[listColumn.Count];
            listColumn.CopyTo(colsBD, 0);
            DataColumn[] colsNV = new DataColumn[listColumNV.Count];
            listColumNV.CopyTo(colsNV, 0);

            // Sheets "BD" and "DS" are read at the same header row with the same skip list; the
            // lists are matched by position, so colsBD pairs with "BD" and colsNV with "DS".
            var ds = read_file_Excel_hsnv_2003(new List<string> { "BD", "DS" }, new List<int>() { posHeader, posHeader }, new List<DataColumn[]> { colsBD, colsNV}, new List<string[]> { skipColumn, skipColumn }, errorCells,errorCells_tv, TemplateKey);
            return ds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable read_file_hsnv_xls(DataColumnCollection listColumn, int posHeader, ParseValue parseValue, List<KeyValuePair<int, int>> errorCells, params String[] skipColumn)
        {
            // Only a lowercase ".xlsx" extension takes the newer reader; the comparison is
            // case-sensitive, so any other extension, including ".XLSX", goes to the named-sheet
            // reader.
            if (Path.GetExtension(FileName) == ".xlsx")
            {
               
                // This path does not use parseValue or errorCells, so no failed cells are recorded
                // for .xlsx files.
                return Read_2007or2010(listColumn,posHeader, skipColumn);
                
            }
            DataColumn[] cols = new DataColumn[listColumn.Count];
            listColumn.CopyTo(cols, 0);
            var ds = read_file_hsnv_2003(new List<string> { "CCHL" }, new List<int>() { posHeader }, new List<DataColumn[]> { cols }, new List<string[]> { skipColumn }, errorCells, TemplateKey);
            // Only the first table is returned; a null result from the reader is passed on as
            // null.
            return ds?.Tables[0];
        }
    }
}
