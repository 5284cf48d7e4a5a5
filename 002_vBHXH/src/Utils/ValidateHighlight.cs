/*
 * Validates values held in DataRows, Infragistics grid rows and WinForms controls, and marks the
 * ones that fail. Each validating method turns its values into a list of InputParam, each paired
 * with an InputType, and passes the list to a new ValidateData. It then walks ValidateData's
 * OutPut by position, so the i-th result is applied back to the i-th column, cell or control.
 * DataRow failures are stored through RowError and SetColumnError, which a bound UltraGrid shows
 * once its layout is switched to data-error display; grid cells get a red background and a
 * tooltip; controls get an ErrorProvider icon and message. The instance keeps ErrorProviders
 * between calls: a shared one for single-control marks, per-call lists rebuilt on each batch
 * validation, and two providers replaced on each password or radio check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DateTimePickerWithBackColor;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using qualaza;

namespace vBHXH.Utils
{
    public class ValidateHighlight
    {
        /// <summary>
        /// One provider per entry of the dictionary last passed to UltracomboBox, TextBox or
        /// Control; index i matches the i-th entry of that call. The list is rebuilt on each of
        /// those calls, and ClearHighlightLstControl clears it, including from the finalizer.
        /// </summary>
        private IList<ErrorProvider> _errorProviderControl;
        /// <summary>
        /// Serves the same role as _errorProviderControl but is used only by TextBox2, so TextBox2
        /// marks are not removed when the other batch methods rebuild their list.
        /// </summary>
        private IList<ErrorProvider> _errorProviderControl2;
        /// <summary>
        /// Shared provider for HighlightSet, HighlightDelete, HasErrorControl and
        /// KiemTraTuNgayDenNgay; it is created in the constructor and again lazily where a method
        /// finds it null.
        /// </summary>
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Used only by CompareTwoRadio; disposed at the start of each call and created again only
        /// when neither radio button is checked.
        /// </summary>
        private ErrorProvider err;
        /// <summary>
        /// Used only by CompareTwoControl; disposed and replaced on every call, so only the latest
        /// password check leaves marks.
        /// </summary>
        private ErrorProvider err2;

        #region private mothod

        /// <summary>
        /// </summary>
        /// <param name="cell"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HighlightGridCellClear(UltraGridCell cell)
        {
            // Resetting, instead of assigning a color, removes the cell-level setting, so the cell
            // falls back to the appearance it inherits from its row, column or layout.
            cell.Appearance.ResetBackColor();
            cell.Appearance.ResetForeColor();
            // The empty tooltip removes the message left by HighlightGridCellSet.
            cell.ToolTipText = string.Empty;
        }

        /// <summary>
        ///     Clear highlight grid.
        /// </summary>
        /// <param name="row"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HighlightGridCellClear(UltraGridRow row)
        {
            // Every cell of the row is cleared, not only the validated ones, so marks from an
            // earlier run cannot remain.
            foreach (UltraGridCell cell in row.Cells)
                HighlightGridCellClear(cell);
        }

        /// <summary>
        ///     Highlight Grid cell.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="tooltip"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightGridCellSet(UltraGridCell cell, string tooltip)
        {
            // A null or empty message leaves the cell unmarked, so a failed output without a
            // message produces no highlight.
            if (!string.IsNullOrEmpty(tooltip))
            {
                cell.Appearance.BackColor = Color.Red;
                cell.Appearance.ForeColor = Color.White;
                cell.ToolTipText = tooltip;
            }
        }

        #endregion

        #region public method

        /// <summary>
        ///     Validate and Highlight data in datatable row
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="inputTypes">
        ///     IList of InputType.
        ///     Hint: Columns of row are ordered by index of Column and
        ///     InputType of cell must be ordered the same.
        /// </param>
        /// <returns>true is if any errors or false</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DataRowError(DataRow row, IList<InputType> inputTypes)
        {
            // Becomes true only when ValidateData reports at least one error for this row.
            var result = false;

            //Clear any error;
            HighlightColumnInRowClear(row);

            //Validate data and highlight error field.
            var listInput = new List<InputParam>();
            // Builds exactly one InputParam per column, in column order, so listInput index equals
            // column index; the highlight loop below relies on this to read OutPut[i] for
            // Columns[i]. Columns past the end of inputTypes are sent as Skip, and extra
            // inputTypes entries are ignored. For example, 5 columns with 3 types validates
            // columns 0 to 2 and skips 3 and 4.
            for (var i = 0; i < row.Table.Columns.Count; i++)
                if (i < inputTypes.Count)
                {
                    if (inputTypes[i] == InputType.Date || inputTypes[i] == InputType.DateRequire)
                    {
                        // Date values are turned into text by ConvertProcess.ConvertDateToString
                        // before validation; a DBNull or empty value stays "", so whether an empty
                        // date is accepted is decided by ValidateData according to Date or
                        // DateRequire.
                        var strDate = string.IsNullOrEmpty(row[i].ToString())
                            ? ""
                            : ConvertProcess.ConvertDateToString((row[i]));
                        listInput.Add(new InputParam {Input = strDate, InputType = inputTypes[i]});
                    }
                    else
                    {
                        listInput.Add(new InputParam {Input = row[i].ToString(), InputType = inputTypes[i]});
                    }
                }
                else
                {
                    //Skip column cannot define inputType
                    listInput.Add(new InputParam {Input = row[i].ToString(), InputType = InputType.Skip});
                }

            // A new validator is used for this row, so its Errors and OutPut refer only to the
            // list just built.
            var result1 = new ValidateData();
            result1.ValData(listInput);

            //Highlight error field
            if (result1.Errors.Count > 0)
            {
                // Walks the columns again by position and marks only those whose output reports
                // failure, using that output's message as the column error text.
                for (var i = 0; i < row.Table.Columns.Count; i++)
                    if (!result1.OutPut[i].Result)
                        HighlightColumnInRowGet(row, row.Table.Columns[i], result1.OutPut[i].MsgError);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// </summary>
        /// <param name="row"></param>
        /// <param name="inputTypes"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DataRowError(DataRow row, IDictionary<string, InputType> inputTypes)
        {
            // Same flow as the list overload, but the column for each type is chosen by name, so
            // the dictionary may cover any subset of columns in any order.
            var result = false;

            //Clear any error;
            HighlightColumnInRowClear(row);

            //Validate data and highlight error field.
            var listInput = new List<InputParam>();
            // Entries are visited in the dictionary's enumeration order, and each key is used as a
            // column name, so every key must name a column of the row's table. listInput therefore
            // follows dictionary order, not column order.
            foreach (var item in inputTypes)
                if (!inputTypes.ContainsKey(row.Table.Columns[item.Key].ColumnName))
                {
                    listInput.Add(new InputParam {Input = row[item.Key].ToString(), InputType = InputType.Skip});
                }
                else
                {
                    if (inputTypes[row.Table.Columns[item.Key].ColumnName] == InputType.Date ||
                        inputTypes[row.Table.Columns[item.Key].ColumnName] == InputType.DateRequire)
                    {
                        // Empty values stay "", and other dates are converted to text as in the
                        // list overload.
                        var strDate = string.IsNullOrEmpty(row[item.Key].ToString())
                            ? ""
                            : ConvertProcess.ConvertDateToString((row[item.Key]));
                        listInput.Add(
                            new InputParam
                                {Input = strDate, InputType = inputTypes[row.Table.Columns[item.Key].ColumnName]});
                    }
                    else
                    {
                        listInput.Add(
                            new InputParam
                            {
                                Input = row[item.Key].ToString(),
                                InputType = inputTypes[row.Table.Columns[item.Key].ColumnName]
                            });
                    }
                }

            var result1 = new ValidateData();
            result1.ValData(listInput);

            //Highlight error field
            if (result1.Errors.Count > 0)
            {
                // i counts dictionary entries in the same enumeration order used to build
                // listInput, so OutPut[i] is mapped back to the column named by that entry's key.
                // The dictionary must not change between the two loops.
                var i = 0;
                foreach (var item in inputTypes)
                {
                    if (!result1.OutPut[i].Result)
                        HighlightColumnInRowGet(row, row.Table.Columns[item.Key], result1.OutPut[i].MsgError);
                    i++;
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// </summary>
        /// <param name="row"></param>
        /// <param name="fixIndex"></param>
        /// <param name="inputTypes"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DataRowError(DataRow row, int fixIndex, IDictionary<string, InputType> inputTypes)
        {
            // Validates only the leading columns, up to fixIndex, that also appear by name in
            // inputTypes; every other column is sent as Skip.
            var result = false;

            //Clear any error;
            HighlightColumnInRowClear(row);

            //Validate data and highlight error field.
            var listInput = new List<InputParam>();
            var columns = row.Table.Columns;
            // One InputParam is added per column, so positions stay aligned with OutPut. With
            // fixIndex 2 and 6 columns, columns 0 to 2 are checked when named in inputTypes, and
            // columns 3 to 5 are always skipped. A negative fixIndex skips every column.
            for (var i = 0; i < columns.Count; i++)
                if (i <= fixIndex)
                {
                    //Skip column cannot define inputType
                    if (!inputTypes.ContainsKey(columns[i].ColumnName))
                    {
                        // A column within range but absent from inputTypes is still added, as
                        // Skip, to keep the positional mapping intact.
                        listInput.Add(new InputParam {Input = row[i].ToString(), InputType = InputType.Skip});
                    }
                    else
                    {
                        if (inputTypes[row.Table.Columns[i].ColumnName] == InputType.Date ||
                            inputTypes[row.Table.Columns[i].ColumnName] == InputType.DateRequire)
                        {
                            // Date types get the same empty-or-converted text treatment as in the
                            // other DataRowError overloads.
                            var strDate = string.IsNullOrEmpty(row[i].ToString())
                                ? ""
                                : ConvertProcess.ConvertDateToString((row[i]));
                            listInput.Add(new InputParam {Input = strDate, InputType = inputTypes[row.Table.Columns[i].ColumnName]});
                        }
                        else
                        {
                            listInput.Add(
                                new InputParam
                                {
                                    Input = row[i].ToString(),
                                    InputType = inputTypes[row.Table.Columns[i].ColumnName]
                                });
                        }
                    }
                    }
                else
                {
                    listInput.Add(new InputParam {Input = row[i].ToString(), InputType = InputType.Skip});
                }

            var result1 = new ValidateData();
            result1.ValData(listInput);

            //Highlight error field
            if (result1.Errors.Count > 0)
            {
                // Positions match column indexes here, so Columns[i] is the column that produced
                // OutPut[i].
                for (var i = 0; i < columns.Count; i++)
                    if (!result1.OutPut[i].Result)
                        HighlightColumnInRowGet(row,row.Table.Columns[i], result1.OutPut[i].MsgError);
                result = true;
            }

            return result;
        }

        /// <summary>
        ///     Clear highlight cell and row when validate error.
        /// </summary>
        /// <param name="dr"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HighlightColumnInRowClear(DataRow dr)
        {
            // Only the row-level text is cleared; errors set on individual columns through
            // SetColumnError are cleared per column by HighlightColumnInColumnClear.
            dr.RowError = "";
        }

        /// <summary>
        ///     Clear highlight cell and row when validate error.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="dc"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HighlightColumnInColumnClear(DataRow dr, DataColumn dc)
        {
            // Clears the given column's error and the row text together, so the row no longer
            // shows as failed at row level.
            dr.SetColumnError(dc, "");
            dr.RowError = "";
        }

        /// <summary>
        ///     Set highlight cell with tooltip and row when validate error.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="dc"></param>
        /// <param name="tooltip"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HighlightColumnInRowGet(DataRow dr, DataColumn dc, string tooltip)
        {
            // Any non-empty RowError flags the row as having errors, which the
            // DataErrorRowSelectorAppearance set in UltraGridError draws in red. The column error
            // text becomes the message the grid shows for that cell.
            dr.RowError = "1";
            dr.SetColumnError(dc, tooltip);
        }

        /// <summary>
        ///     Validate and Highlight data in grid
        /// </summary>
        /// <param name="row">UltraGridRow</param>
        /// <param name="inputTypes">
        ///     IList of InputType.
        ///     Hint: Columns of row are ordered by index of Cell and
        ///     InputType of Column must be ordered the same.
        /// </param>
        /// <returns>true is if any errors or false</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UltraGridError(UltraGridRow row, IList<InputType> inputTypes)
        {
            // Works like the DataRow list overload, but writes colors and tooltips straight onto
            // grid cells instead of storing errors in the data source.
            var result = false;

            //Clear any error;
            HighlightGridCellClear(row);

            //Validate data and highlight error field.
            var listInput = new List<InputParam>();
            // One InputParam per cell, in cell order. Cells beyond inputTypes.Count are skipped,
            // so OutPut[i] belongs to Cells[i].
            for (var i = 0; i < row.Cells.Count; i++)
                if (i < inputTypes.Count)
                {
                    if (inputTypes[i] == InputType.Date || inputTypes[i] == InputType.DateRequire)
                    {
                        // Empty dates stay ""; others are converted by
                        // ConvertProcess.ConvertDateToString before validation.
                        var strDate = (string.IsNullOrEmpty(row.Cells[i].Value.ToString()) 
                            ? "" 
                            : ConvertProcess.ConvertDateToString((row.Cells[i].Value)));
                        listInput.Add(new InputParam {Input = strDate, InputType = inputTypes[i]});
                    }
                    else
                    {
                        listInput.Add(new InputParam {Input = row.Cells[i].Value.ToString(), InputType = inputTypes[i]});
                    }
                }
                else
                {
                    //Skip column cannot define inputType
                    listInput.Add(new InputParam {Input = row.Cells[i].Value.ToString(), InputType = InputType.Skip});
                }

            var result1 = new ValidateData();
            result1.ValData(listInput);

            //Highlight error field
            if (result1.Errors.Count > 0)
            {
                // Only failing cells are colored; HighlightGridCellClear has already reset all
                // cells of the row at the start.
                for (var i = 0; i < row.Cells.Count; i++)
                    if (!result1.OutPut[i].Result)
                        HighlightGridCellSet(row.Cells[i], result1.OutPut[i].MsgError);
                result = true;
            }

            return result;
        }

        /// <summary>
        ///     Validate and Highlight data in grid
        /// </summary>
        /// <param name="row">UltraGridRow</param>
        /// <param name="inputTypes">
        ///     IList of InputType.
        ///     Hint: Columns of row are ordered by index of Cell and
        ///     InputType of Column must be ordered the same.
        /// </param>
        /// <returns>true is if any errors or false</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UltraGridError(UltraGridRow row, IDictionary<string, InputType> inputTypes)
        {
            // Validates only the cells named as keys in inputTypes; cells not listed are neither
            // validated nor highlighted.
            var result = false;

            //Clear any error;
            HighlightGridCellClear(row);

            //for mapping index
            var indexFix = new Dictionary<int, string>();

            //Validate data and highlight error field.
            var listInput = new List<InputParam>();
            // j is the position of each entry in listInput. indexFix maps that position back to
            // the cell key, because OutPut is positional while cells here are addressed by key.
            var j = 0;
            foreach (var item in inputTypes)
            {
                string e;
                // Unlike the other overloads, dates are parsed here with DateTime.Parse using the
                // current culture and re-formatted as day/month/year; cell text that is not a date
                // makes Parse throw a FormatException.
                if (item.Value == InputType.Date || item.Value == InputType.DateRequire)
                    e = string.IsNullOrEmpty(row.Cells[item.Key].Value.ToString())
                        ? ""
                        : DateTime.Parse(row.Cells[item.Key].Value.ToString()).ToString("dd/MM/yyyy");
                else
                    e = row.Cells[item.Key].Value.ToString();

                listInput.Add(new InputParam {Input = e, InputType = item.Value});

                indexFix.Add(j++, item.Key);
            }

            var result1 = new ValidateData();
            result1.ValData(listInput);

            //Highlight error field
            if (result1.Errors.Count > 0)
            {
                // Iterates over OutPut.Count, and each failing position i is resolved to its cell
                // through indexFix[i].
                for (var i = 0; i < result1.OutPut.Count; i++)
                    if (!result1.OutPut[i].Result)
                        HighlightGridCellSet(row.Cells[indexFix[i]], result1.OutPut[i].MsgError);
                result = true;
            }

            return result;
        }

        /// <summary>
        ///     Validate and Highlight data in grid
        /// </summary>
        /// <param name="grid">UltraGrid</param>
        /// <param name="inputTypes">
        ///     IList of InputType.
        ///     Hint: Columns of row are ordered by index of Column and
        ///     InputType of cell must be ordered the same.
        /// </param>
        /// <returns>true is if any errors or false</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UltraGridError(UltraGrid grid, IList<InputType> inputTypes)
        {
            // Validates every row of a grid bound to a DataTable, storing the errors in the table
            // itself so the grid can display them.
            var result = false;

            //Set Highlight for UltraGrid
            grid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            // Together with the setting above, failed cells show red text, the row selector of a
            // failed row turns red, and the row background is left transparent.
            grid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            grid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            grid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            // This empty table is only a placeholder; it is replaced by the grid's source below or
            // never used.
            var table = new DataTable();

            grid.Update();
            // UpdateData pushes pending cell edits into the bound source, so the rows read next
            // include what the user has just typed.
            grid.UpdateData();
            var t = grid.DataSource as DataTable;

            // Only a DataTable source is handled; any other source returns true, as if errors
            // existed, without checking any row.
            if (t == null) return true;
            else table = t;


            // Every row is validated even after the first failure, so all failing rows get marked;
            // the branch only keeps result true once it has been set. For rows that pass, fail and
            // pass, the result is true and only the second row is marked.
            foreach (DataRow row in table.Rows)
                //Gan gia tri cua ham DataRowError cho result
                //nhung de cho an toan ta khong su dung ham, vi neu result == true ham se khong duoc su dung
                if (!result)
                    result = DataRowError(row, inputTypes);
                else
                    DataRowError(row, inputTypes);
            return result;
        }

        /// <summary>
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="inputTypes"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UltraGridError(UltraGrid grid, IDictionary<string, InputType> inputTypes)
        {
            // Same grid setup and row walk as the list overload, but each row is validated through
            // the name-keyed DataRowError.
            var result = false;

            //Set Highlight for UltraGrid
            grid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            grid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            grid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            grid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            var table = new DataTable();

            // Pending edits are committed before the DataTable is read, as in the list overload.
            grid.Update();
            grid.UpdateData();
            var t = grid.DataSource as DataTable;

            if (t == null) return true;
            else table = t;

            // Once result is true, later rows are still validated so their marks are written, but
            // their outcome no longer changes the return value.
            foreach (DataRow row in table.Rows)
                if (!result)
                {
                    result = DataRowError(row, inputTypes);
                }
                else
                    DataRowError(row, inputTypes);
            return result;
        }

        /// <summary>
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="fixIndex"></param>
        /// <param name="inputTypes"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UltraGridError(UltraGrid grid, int fixIndex, IDictionary<string, InputType> inputTypes)
        {
            // Validates every row through the fixIndex overload of DataRowError, so only columns
            // up to fixIndex that are named in inputTypes are checked.
            var result = false;

            //Set Highlight for UltraGrid
            grid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            grid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            grid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            grid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            grid.Update();
            grid.UpdateData();
            var t = grid.DataSource as DataTable;
            if (t == null) return true;
            // Calling DataRowError in the condition validates each row regardless of earlier
            // results; result only ever moves from false to true.
            foreach (DataRow row in t.Rows)
                if (DataRowError(row, fixIndex, inputTypes))
                    result = true;
            return result;
        }

        /// <summary>
        ///     Highlight Control
        /// </summary>
        /// <param name="control"></param>
        /// <param name="captionTooltip"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HighlightSet(Control control, string captionTooltip)
        {
            // The shared provider is created again if it is null; marks set here can be read back
            // by HasErrorControl.
            if (_errorProvider == null)
                _errorProvider = new ErrorProvider();

            // The error icon is loaded from an embedded resource on each call. If the resource is
            // not found, the provider keeps its default icon.
            var thisExe = Assembly.GetExecutingAssembly();
            var file =
                thisExe.GetManifestResourceStream(
                        "vBHXH.Resources.error.ico") ??
                null;
            if (file != null)
            {
                var iconErrorChild = new Icon(file);
                _errorProvider.Icon = iconErrorChild;
            }
            // A non-empty caption shows the icon beside the control with the caption as its
            // tooltip. The method returns true on every call.
            _errorProvider.SetError(control, captionTooltip);
            return true;
        }

        /// <summary>
        ///     Has Error Control
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HasErrorControl(List<Control> control)
        {
            // Only marks made through the shared provider are seen; marks placed by the per-call
            // provider lists or by HighlightControlSet are not checked. An empty list returns
            // false.
            if (_errorProvider != null)
            {
                foreach (var c in control)
                {
                    // Returns on the first control with a non-empty error, so the remaining
                    // controls are not inspected.
                    var strError = _errorProvider.GetError(c);
                    if (!ConvertProcess.StrIsNullOrEmpty(strError))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        ///     Remove Highlight Control
        /// </summary>
        /// <param name="control"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HighlightDelete(Control control)
        {
            // Uses the same shared provider as HighlightSet, so it removes marks placed by that
            // method.
            if (_errorProvider == null)
                _errorProvider = new ErrorProvider();

            var thisExe = Assembly.GetExecutingAssembly();
            var file =
                thisExe.GetManifestResourceStream(
                        "vBHXH.Resources.error.ico") ??
                null;
            if (file != null)
            {
                var iconErrorChild = new Icon(file);
                _errorProvider.Icon = iconErrorChild;
            }
            // Setting an empty message removes the icon for this control; the icon loaded above
            // does not affect the removal.
            _errorProvider.SetError(control, "");
            return true;
        }

        /// <summary>
        ///     Highlight Control Set
        /// </summary>
        /// <param name="control"></param>
        /// <param name="errorProvider"></param>
        /// <param name="captionTooltip"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HighlightControlSet(Control control, ErrorProvider errorProvider, string captionTooltip)
        {
            // When null is passed, a local provider is created that the caller cannot reach
            // afterwards, so a mark placed through it cannot be removed through this class.
            if (errorProvider == null)
                errorProvider = new ErrorProvider();

            var thisExe = Assembly.GetExecutingAssembly();
            var file =
                thisExe.GetManifestResourceStream("vBHXH.Resources.error.ico");

            if (file != null)
            {
                var iconErrorChild = new Icon(file);
                errorProvider.Icon = iconErrorChild;
            }
            // Returns true on every call, whether or not the caption is empty.
            errorProvider.SetError(control, captionTooltip);
            return true;
        }

        /// <summary>
        /// Restores the picker's default colors before a new check in DateTimePicker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightDateTimePickerClear(BCDateTimePicker dateTimePicker)
        {
            dateTimePicker.ResetBackColor();
            dateTimePicker.ResetForeColor();
        }


        /// <summary>
        /// Only the background turns red; the tooltip text is attached to the picker through the
        /// given ToolTip instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightDateTimePickerSet(BCDateTimePicker dateTimePicker, ToolTip tooltip, string captionTooltip)
        {
            dateTimePicker.BackColor = Color.Red;
            tooltip.SetToolTip(dateTimePicker, captionTooltip);
        }

        /// <summary>
        ///     method Khởi tạo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValidateHighlight()
        {
            // _errorProviderControl2 starts null; ClearHighlightLstControl2 checks for that before
            // use.
            _errorProviderControl = new List<ErrorProvider>();
            _errorProvider = new ErrorProvider();
        }

        /// <summary>
        ///     CLear
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearHighlightLstControl()
        {
            // Clearing a provider removes the icons it placed on controls (Mono's Dispose leaves
            // them). The list itself is not emptied here; callers replace it afterwards.
            if (_errorProviderControl != null && _errorProviderControl.Count > 0)
                foreach (var errorProvider in _errorProviderControl)
                {
                    errorProvider.Clear();
                    errorProvider.Dispose();
                }
        }

        /// <summary>
        ///     Clear
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearHighlightErorr()
        {
            // Clear removes the marks (Mono's Dispose leaves them).
            if (_errorProvider != null)
            {
                _errorProvider.Clear();
                _errorProvider.Dispose();
            }
        }

        /// <summary>
        ///     Highlight UltracomboBox
        /// </summary>
        /// <param name="input"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UltracomboBox(IDictionary<UltraCombo, InputType> input)
        {
            // Returns true when any combo fails. Each failing combo gets its own provider from the
            // list rebuilt below.
            var result = false;

            // Providers from the previous batch are cleared before the list is replaced, so their
            // icons do not remain beside the controls.
            ClearHighlightLstControl();

            //Khoi tao lai
            _errorProviderControl = new List<ErrorProvider>();

            // One provider per dictionary entry; index i is used to pick the provider for the i-th
            // entry in the highlight loop.
            for (var i = 0; i < input.Count; i++)
                _errorProviderControl.Add(new ErrorProvider());

            // The trimmed display text of each combo is validated, so leading or trailing spaces
            // never cause a failure by themselves.
            var listInput = input.Select(
                inputValue => new InputParam {Input = inputValue.Key.Text.Trim(), InputType = inputValue.Value})
                .ToList();

            var validator = new ValidateData();
            validator.ValData(listInput);

            if (validator.Errors.Count > 0)
            {
                var i = 0;
                // i follows the dictionary's enumeration order, which is the same order Select
                // used to build listInput, so OutPut[i] belongs to this entry.
                foreach (var inputValue in input)
                {
                    if (!validator.OutPut[i].Result)
                        HighlightControlSet(inputValue.Key, _errorProviderControl[i],
                            validator.OutPut[i].MsgError);
                    i++;
                }
                //highlight
                result = true;
            }
            return result;
        }

        /// <summary>
        ///     Highlight textbox
        /// </summary>
        /// <param name="input"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TextBox(IDictionary<Control, InputType> input)
        {
            // Same flow as UltracomboBox, for any control whose trimmed Text is the value to
            // validate.
            var result = false;

            ClearHighlightLstControl();

            //Khoi tao lai
            _errorProviderControl = new List<ErrorProvider>();

            for (var i = 0; i < input.Count; i++)
                _errorProviderControl.Add(new ErrorProvider());

            // Each entry becomes one InputParam in enumeration order, so output positions match
            // dictionary positions.
            var listInput = input.Select(
                inputValue => new InputParam {Input = inputValue.Key.Text.Trim(), InputType = inputValue.Value})
                .ToList();

            var validator = new ValidateData();
            validator.ValData(listInput);

            if (validator.Errors.Count > 0)
            {
                var i = 0;
                // Failing controls are marked through their own provider, so clearing the list
                // later removes each mark.
                foreach (var inputValue in input)
                {
                    if (!validator.OutPut[i].Result)
                        HighlightControlSet(inputValue.Key, _errorProviderControl[i],
                            validator.OutPut[i].MsgError);
                    i++;
                }
                //highlight
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Validates a string supplied with each control rather than the control's Text, and marks
        /// the control itself (Key.Key) on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Control(IDictionary<KeyValuePair<Control, string>, InputType> input)
        {
            var result = false;

            ClearHighlightLstControl();

            //Khoi tao lai
            _errorProviderControl = new List<ErrorProvider>();

            for (var i = 0; i < input.Count; i++)
                _errorProviderControl.Add(new ErrorProvider());

            // inputValue.Key.Value is the caller-supplied string, used untrimmed.
            var listInput = input.Select(
                    inputValue =>
                        new InputParam {Input = inputValue.Key.Value, InputType = inputValue.Value})
                .ToList();

            var validator = new ValidateData();
            validator.ValData(listInput);

            if (validator.Errors.Count > 0)
            {
                var i = 0;
                foreach (var inputValue in input)
                {
                    // The mark goes on the control in the pair, with the message from the output
                    // at the same position.
                    if (!validator.OutPut[i].Result)
                        HighlightControlSet(inputValue.Key.Key, _errorProviderControl[i],
                            validator.OutPut[i].MsgError);
                    i++;
                }
                //highlight
                result = true;
            }
            return result;
        }

        /// <summary>
        ///     check ngay ky
        /// </summary>
        /// <param name="ngayKy"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string KiemTraNgayKy(DateTime ngayKy, int thang, int nam)
        {
            // An empty result means the date passed. Otherwise the result is the message of the
            // first rule that failed, checked in order: after the month's last day, before its
            // first day, after today.
            var caption = string.Empty;
            // new DateTime throws ArgumentOutOfRangeException when thang is outside 1 to 12.
            var firstDate = new DateTime(nam, thang, 1);
            // DaysInMonth accounts for leap years: month 2 of a leap year gives 29, so the last
            // day is the 29th.
            var lastDate = new DateTime(nam, thang, DateTime.DaysInMonth(nam, thang));
            // Only the date parts are compared, so a time of day on ngayKy never causes a failure.
            if (ngayKy.Date > lastDate.Date)
                caption = "Ngày ký phải nhỏ hơn hoặc bằng ngày cuối tháng";
            else if (ngayKy.Date < firstDate.Date)
                caption = "Ngày ký phải lớn hơn hoặc bằng ngày đầu tháng";
            else if (ngayKy.Date > DateTime.Now.Date)
                caption = "Ngày ký phải nhỏ hơn hoặc bằng ngày hiện tại";
            return caption;
        }

        /// <summary>
        ///     Check ngay den ngay
        /// </summary>
        /// <param name="tuNgay"></param>
        /// <param name="denNgay"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool KiemTraTuNgayDenNgay(Control tuNgay, Control denNgay)
        {
            // If either control is not an UltraDateTimeEditor, nothing is checked and false is
            // returned.
            var t = tuNgay as UltraDateTimeEditor;
            var d = denNgay as UltraDateTimeEditor;
            var result = false;
            if (t != null && d != null)
            {
                // Each empty editor sets an error message on the shared provider and makes the
                // result true.
                if (t.Value == null)
                {
                    _errorProvider.SetError(tuNgay, "Vui lòng nhập từ ngày!");
                    result = true;
                }
                if (d.Value == null)
                {
                    _errorProvider.SetError(tuNgay, "Vui lòng nhập từ ngày!");
                    result = true;
                }
                if (d.Value != null && t.Value != null)
                {
                    var tungay = (DateTime) t.Value;
                    var denngay = (DateTime) d.Value;
                    // Dropping the time part compares whole days only.
                    tungay = new DateTime(tungay.Year, tungay.Month, tungay.Day);
                    denngay = new DateTime(denngay.Year, denngay.Month, denngay.Day);
                    // Equal dates also fail: a range starting and ending on the same day is
                    // reported, and the message is placed on the tuNgay control.
                    if (tungay >= denngay)
                    {
                        _errorProvider.SetError(tuNgay, "Đến ngày phải lớn hơn Từ ngày!");
                        result = true;
                    }
                }
            }
            return result;
        }


        /// <summary>
        ///     dtpDateReceive mustn't be less than first day of month of input.
        /// </summary>
        /// <param name="dateTimePicker"></param>
        /// <param name="input"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DateTimePicker(BCDateTimePicker dateTimePicker, DateTime input)
        {
            // Clears the picker's colors first, so a passing check leaves it with default colors.
            HighlightDateTimePickerClear(dateTimePicker);

            // Both dates are reduced to the first day of their month, so only year and month
            // matter. A picker on the 1st and an input on the 31st of the same month compare
            // equal, and the check passes.
            var first1 = new DateTime(dateTimePicker.Value.Year, dateTimePicker.Value.Month, 1);
            var first2 = new DateTime(input.Year, input.Month, 1);

            var r = DateTime.Compare(first1, first2);

            // A new balloon ToolTip is built on each call but attached to the picker only on
            // failure.
            var toolTip = new ToolTip
            {
                IsBalloon = true,
                InitialDelay = 0,
                ShowAlways = true,
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = @"Ngày nhận hồ sơ hợp lệ"
            };


            // A negative result means the picker's month is earlier than the input's month. Unlike
            // most methods here, this one returns false on failure and true when valid.
            if (r < 0)
            {
                HighlightDateTimePickerSet(dateTimePicker, toolTip, "Ngày nhận hồ sơ phải lớn tháng phát sinh!");
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Kiem tra mat khau khi nhap lai
        /// </summary>
        /// <param name="control1"></param>
        /// <param name="control2"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CompareTwoControl(Control control1, Control control2)
        {
            // The previous provider is disposed and replaced, so marks from the last password
            // check are dropped.
            if (err2 != null)
                err2.Dispose();
            err2 = new ErrorProvider();

            var thisExe = Assembly.GetExecutingAssembly();
            var file =
                thisExe.GetManifestResourceStream(
                    "vBHXH.Resources.error.ico");

            if (file != null)
            {
                var iconErrorChild = new Icon(file);
                err2.Icon = iconErrorChild;
            }


            // If either box is empty, the code goes straight to the mismatch message on control2
            // and returns true.
            if (control1.Text != "" && control2.Text != "")
            {
                var result1 = 0;

                // Lengths are measured after trimming; both boxes can be flagged at once, and
                // either short value returns true before the texts are compared.
                if (control1.Text.Trim().Length < 8)
                {
                    err2.SetError(control1, "Mật khẩu ít nhất 8 ký tự");
                    result1 = 1;
                }
                if (control2.Text.Trim().Length < 8)
                {
                    err2.SetError(control2, "Mật khẩu ít nhất 8 ký tự");
                    result1 = 1;
                }
                if (result1 == 1)
                    return true;

                // The comparison is on trimmed text, so values that differ only in surrounding
                // spaces match. A match returns false, meaning no error.
                if (control1.Text.Trim() == control2.Text.Trim())
                    return false;
            }

            //Gia tri o control2 khong phu hop voi control1
            err2.SetError(control2, "Mật khẩu nhập lại không đúng!");
            return true;
        }

        /// <summary>
        ///     ktra 2 radio
        /// </summary>
        /// <param name="control1"></param>
        /// <param name="control2"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CompareTwoRadio(RadioButton control1, RadioButton control2)
        {
            // The previous radio mark is disposed on every call, so a passing check also removes
            // an earlier mark.
            if (err != null)
                err.Dispose();
            // True, with the mark on control2, only when neither radio button is checked.
            if (!control1.Checked && !control2.Checked)
            {
                err = new ErrorProvider();

                var thisExe = Assembly.GetExecutingAssembly();
                var file =
                    thisExe.GetManifestResourceStream(
                        "vBHXH.Resources.error.ico");

                if (file != null)
                {
                    var iconErrorChild = new Icon(file);
                    err.Icon = iconErrorChild;
                }
                err.SetError(control2, "Vui lòng nhập giá trị cho HSLĐ!");
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearHighlightLstControl2()
        {
            // Disposes the providers created by the last TextBox2 call before TextBox2 replaces
            // the list.
            if (_errorProviderControl2 != null && _errorProviderControl2.Count > 0)
                foreach (var errorProvider in _errorProviderControl2)
                    errorProvider.Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TextBox2(IDictionary<Control, InputType> input)
        {
            // Same flow as TextBox, but uses _errorProviderControl2, so its marks are independent
            // of the other batch methods.
            var result = false;

            ClearHighlightLstControl2();

            //Khoi tao lai
            _errorProviderControl2 = new List<ErrorProvider>();

            for (var i = 0; i < input.Count; i++)
                _errorProviderControl2.Add(new ErrorProvider());

            var listInput = input.Select(
                inputValue => new InputParam {Input = inputValue.Key.Text.Trim(), InputType = inputValue.Value})
                .ToList();

            var validator = new ValidateData();
            validator.ValData(listInput);

            if (validator.Errors.Count > 0)
            {
                var i = 0;
                // The i-th entry is paired with the i-th provider and the i-th output, as in
                // TextBox.
                foreach (var inputValue in input)
                {
                    if (!validator.OutPut[i].Result)
                        HighlightControlSet(inputValue.Key, _errorProviderControl2[i],
                            validator.OutPut[i].MsgError);
                    i++;
                }
                result = true;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~ValidateHighlight()
        {
            // On collection, only the providers in _errorProviderControl are cleared and disposed;
            // _errorProviderControl2 and the single providers are not touched here.
            ClearHighlightLstControl();
        }

        #endregion
    }
}
