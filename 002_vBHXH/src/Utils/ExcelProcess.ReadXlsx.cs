/*
 * Reads the data sheets of an .xlsx workbook into DataTables whose columns are copies of
 * caller-supplied DataColumns, matching each worksheet column to a DataColumn by comparing the
 * header cell text with the column's Caption. The two outer overloads only reshape their arguments
 * into arrays and forward to the third, which walks every sheet row by row, converts cell values
 * by the target column's DataType and raises ReadExcelProcess progress events along the way. Any
 * missing sheet, unparsable date or too-short set of matched columns makes the whole read return
 * null. CloseAppEvent fires only after every sheet was read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor;
using System.Data;
using OfficeOpenXml;
using System.Windows.Forms;
using vBHXH.Base;
using sdenum;
using nhibernateHlp;
using vBHXH.Utils;
using System.Globalization;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;

namespace vBHXH.Utils
{
    public partial class ExcelProcess
    {
        #region 2007 and 2010
        /// <summary>
        /// Single-sheet entry point: the sheet name "NAME" makes the reader open the workbook's
        /// first sheet by index instead of by name.
        /// </summary>
        DataTable Read_2007or2010(DataColumnCollection listColumn, int posHeader, params string[] skipColumn)
        {
            //Chuyển DataColLection sang kiểu DataColumn[]
            // vì trong bàn giao chuyển đổi: do khác thuộc tính --> copy thuộc tính sang datacolumn được = 6
            DataColumn[] dtCol = new DataColumn[listColumn.Count];
            listColumn.CopyTo(dtCol, 0); 
            // Each argument is wrapped in a one-element list, so index 0 of every list refers to
            // the same sheet.
            DataSet _datasetIn = Read_2007or2010(new List<string>() { "NAME" }, new List<int>() { posHeader }, new List<DataColumn[]>() { dtCol }, new List<string[]>() { skipColumn });
           
            // A null DataSet means the sheet was missing or empty, a date failed to parse, or the
            // required columns were not all matched.
            if (_datasetIn != null)
                return _datasetIn.Tables[0];
            else
                return null;
        }

        /// <summary>
        /// Accepts column collections, for example from existing DataTables, and copies each into
        /// an array so the core overload can index them per sheet.
        /// </summary>
        DataSet Read_2007or2010(List<string> listSheet, List<int> listPositionHeader, IEnumerable<DataColumnCollection> listInputColumn, List<string[]> skipColumn)
        {
            //Copy datacolumn collection sang datacolumn
            List<DataColumn[]> listDataColumn = new List<DataColumn[]>();
            foreach (DataColumnCollection dtCollection in listInputColumn)
            {
                DataColumn[] dtCol = new DataColumn[dtCollection.Count];
                dtCollection.CopyTo(dtCol, 0);
                listDataColumn.Add(dtCol);
            }
            return Read_2007or2010(listSheet, listPositionHeader, listDataColumn, skipColumn);
        }

        /// <summary>
        /// All four lists are indexed by the same sheet position i, so they must be the same length
        /// and in the same order. skipColumn itself may be null.
        /// </summary>
        DataSet Read_2007or2010(IList<string> listSheet, IList<int> listPositionHeader, IList<DataColumn[]> listInputColumn, IList<string[]> skipColumn)
        {

            //Sự kiện thay đổi cho ReadExcelProcess
            //Sự kiện này dự tính là được gọi đến 10000 lần
            double progress = listSheet.Count > 10000 ? listSheet.Count : 10000;
            // Subscribers get 0 before any sheet is opened and 100 only when every sheet succeeds.
            // An early null return skips both the final 100 and CloseAppEvent.
            if (ReadExcelProcess != null)
                ReadExcelProcess(this, new ReadExcelEventArgs() { Percent = 0 });
            double sheetPercent = progress / listSheet.Count;
            DataSet resultSet = new DataSet();
            for (int i = 0; i < listSheet.Count; i++)
            {
                //==============
                //Sheet
                int startRows, startCols;
                string SheetName = listSheet[i];
                // "NAME" is a marker for the first sheet by position, so a real sheet literally
                // called NAME cannot be selected by name here.
                var sheetData = SheetName == "NAME" ? ExcelImpSupport.GetSheet_2007or2010(1, FileName) : ExcelImpSupport.GetSheet_2007or2010(SheetName, FileName);
                // A missing or blank sheet aborts the whole read, discarding tables already built
                // for earlier sheets.
                if (sheetData == null || sheetData.Dimension == null)
                    return null;
                startRows = sheetData.Dimension.Start.Row;
                startCols = sheetData.Dimension.Start.Column;
                int endRows = sheetData.Dimension.End.Row;
                int endCols = sheetData.Dimension.End.Column;

                //Tạo table để lưu dữ liệu
                DataTable resultTable = new DataTable(listSheet[i]);
                //Xử lý tên các cột - ánh xạ bằng DataColumn
                foreach (var dtColumn in listInputColumn[i])
                {
                    //DataColumn hết tham chiếu do chưa added trước khi coppy
                    resultTable.Columns.Add(DataTableProcess.CopyTo(dtColumn));
                }
                // Spreads one sheet's share of progress evenly over its used rows.
                double percent = (endRows - startRows + 1) == 0 ? sheetPercent : sheetPercent / (endRows - startRows + 1);
                //Tạo 1 lists chứa tên các cột trong file excel
                //Do cột mapping có thể không trùng tên, nên cần 1 biến lưu tên
                List<string> listHeader = new List<string>();
                // One flag per required column (input columns minus skipped ones). A flag becomes
                // true as each successive non-skipped column is matched in a data row.
                List<Boolean> listCheckHeader = new List<bool>();

                //Biến lưu trữ các cột cần skip
                int numOfSkip = skipColumn != null && skipColumn[i] != null ? skipColumn[i].Length : 0;

                for (int limitColumn = 0; limitColumn < listInputColumn[i].Length - numOfSkip; limitColumn++)
                {
                    listCheckHeader.Add(false);
                }

                //Bắt đầu duyệt file excel
                for (int j = startRows; j <= endRows; j++)
                {
                    // Counts non-skipped columns matched in this row and serves as the next flag
                    // index in listCheckHeader.
                    int fieldCount = 0;
                    DataRow row = resultTable.NewRow();
                    // Stays true for rows before and on the header row, so only rows that visit at
                    // least one data cell are added to the table.
                    Boolean isHeaderRow = true;
                    for (int k = startCols; k <= endCols; k++)
                    {
                        //Các dòng trước dòng header
                        if (j < startRows + listPositionHeader[i] - 1)
                        {
                            //Ignore row
                        }
                        //Đọc dòng header
                        else if (j == startRows + listPositionHeader[i] - 1)
                        {
                            // Header texts are stored by their offset from startCols, so
                            // listHeader[k - startCols] later gives the header above cell k.
                            // Example: startRows=3 and posHeader=2 put the header on row 4, with
                            // data from row 5.
                            listHeader.Add(sheetData.Cells[j, k].GetValue<string>());
                        }
                        //Đọc dòng dữ liệu
                        else
                        {
                            isHeaderRow = false;
                            //Tìm cột theo vị trí của tên cột trong dòng header
                            DataColumn col = listInputColumn[i].FirstOrDefault(c => c.Caption == listHeader[k - startCols]);
                            // Cells under headers with no matching Caption are ignored and do not
                            // count toward fieldCount.
                            if (col != null && !string.IsNullOrEmpty(col.ColumnName))
                            {
                                //Nếu cột hiện tại đang thuộc danh sách cần skip x=x thì skip
                                //Nếu (cột hiện NOT trong danh sách bỏ qua) thì thực hiện cho vào datatable
                                if (skipColumn == null || skipColumn[i] == null || !skipColumn[i].Contains(col.ColumnName))
                                {
                                    if (fieldCount < listCheckHeader.Count)
                                        listCheckHeader[fieldCount] = true;
                                    try
                                    {
                                        ExcelRange cellStyle = sheetData.Cells[j, k];

                                        // Empty cells become DBNull whatever the column type, so
                                        // typed conversion below never sees blanks.
                                        if (cellStyle.Value == null || string.IsNullOrEmpty(cellStyle.Value.ToString()))
                                            row[col.ColumnName] = DBNull.Value;
                                        else if (resultTable.Columns[col.ColumnName].DataType == typeof(DateTime))  //Nếu cột hiện tại kiểu ngày thì parse string -> datetime
                                        {
                                            // Cells Excel already stores as dates are taken
                                            // directly. Anything else is treated as text in
                                            // day/month/year form, such as 05/09/2021.
                                            if (cellStyle.Value.GetType().FullName == "System.DateTime" || cellStyle.Value.GetType().FullName == "System.OleDateTime")
                                                row[col.ColumnName] = cellStyle.GetValue<DateTime>();
                                            else
                                            {
                                                try
                                                {
                                                    CultureInfo invF = CultureInfo.CreateSpecificCulture("vi-VN");
                                                    // If parsing fails, the error is reported and the
                                                    // read is rejected.
                                                    DateTime tg = DateTime.ParseExact(cellStyle.Value.ToString(), "dd/MM/yyyy", invF, DateTimeStyles.None);
                                                    row[col.ColumnName] = tg;
                                                }
                                                catch (Exception)
                                                {
                                                    // A single bad date shows an error naming the
                                                    // column's Caption and rejects the entire read.
                                                    ZMessageNotify.OkError( $"Lỗi chuyển dữ liệu {col.Caption} không đúng! Vui lòng kiểm tra lại dữ liệu sắp nhập.", AlertResource.Error_Title);
                                                    return null;
                                                }
                                            }

                                        }
                                        //Còn nếu cột hiện tại kiểu boolean thì có giá trị là "X" xem như true
                                        else if (resultTable.Columns[col.ColumnName].DataType == typeof(bool))
                                        {
                                            // Only the exact uppercase text "X" means true. Any
                                            // other non-empty text, including "x", gives false.
                                            if (cellStyle.GetValue<string>().Equals("X"))
                                                row[col.ColumnName] = true;
                                            else
                                                row[col.ColumnName] = false;
                                        }

                                        // Cac cot khac
                                        else
                                        {
                                            // TCVN3-encoded text has runs of spaces collapsed to
                                            // one before conversion to Unicode.
                                            if (IsTCVN3)
                                            {
                                                row[col.ColumnName] = ConverterTCVN3.TCVN3ToUnicode(
                                                                ConverterTCVN3.MultiSpaceToOneSpace(cellStyle.Value.ToString().Trim()));
                                            }
                                            else
                                            {

                                                row[col.ColumnName] = cellStyle.Value.ToString().Trim();
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Other conversion errors are only shown. The cell is left
                                        // unset and reading continues.
                                        FormatProcess.ShowException(ex, false, "");
                                    }
                                    // Incremented even when conversion failed, because the column
                                    // was still matched.
                                    fieldCount++;
                                }
                            }
                        }
                    }
                    if (isHeaderRow == false)
                    {
                        resultTable.Rows.Add(row);
                        // Checked after every data row, so the first data row must already match
                        // enough columns. Example: 5 input columns with 1 skipped need 4 matched
                        // cells; if only 3 match, one flag stays false and null is returned. A
                        // sheet narrower than the required count also fails.
                        if ((endCols - startCols + 1 < listInputColumn[i].Length - numOfSkip) || listCheckHeader.Contains(false))
                        {
                            return null;
                        }
                    }
                    if (ReadExcelProcess != null)
                        ReadExcelProcess(this, new ReadExcelEventArgs() { Percent = (j - startRows + 1) * percent + (i * sheetPercent) / progress });
                }
                // The table is added only after all its rows pass the checks, so resultSet never
                // holds a partial sheet.
                resultSet.Tables.Add(resultTable);
            }
            if (ReadExcelProcess != null)
                ReadExcelProcess(this, new ReadExcelEventArgs() { Percent = 100 });
            // Raised only on full success, after the final 100 percent progress event.
            if (CloseAppEvent != null)
            {
                CloseAppEvent(this, new EventArgs());
            }
            return resultSet;
        }
        #endregion
    }
}
