// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinGrid: enums, event
// arguments and delegates), written for this project over System.Windows.Forms: only what the program calls.
using System;
using System.ComponentModel;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid.Mail
{
    // The program only imports this namespace; a type keeps it in the assembly.
    internal static class NamespaceMarker { }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop }
    public enum AllowColMoving { Default, WithinBand }
    public enum AllowColSizing { Default, Free }
    public enum AllowColSwapping { Default, NotAllowed }
    [Flags] public enum AllowMultiCellOperation { None = 0, Copy = 1, Paste = 2, All = 0xFF }
    public enum AutoFitStyle { Default, None, ResizeAllColumns, ExtendLastColumn }
    public enum ButtonDisplayStyle { Default, Always }
    public enum CardStyle { Default, Compressed }
    public enum Case { Unchanged, Upper, Lower }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    /// <summary>
    /// Only a subset of the library's column styles is declared here, so a style the library offers
    /// but this list lacks will not compile against the stub.
    /// </summary>
    public enum ColumnStyle
    {
        Default, Button, CheckBox, Date, DateTime, Double, DropDown, DropDownList, DropDownValidate, EditButton, FormattedText,
        IntegerNonNegativeWithSpin, IntegerWithSpin, MaskedCurrency, MaskedInput, URL
    }
    public enum ErrorType { Generic, Data, MultiCellOperation, Validation }
    public enum FilterClearButtonLocation { Default, Row, RowAndCell }
    public enum FilterComparisionOperator { Equals, Contains }
    public enum FilterComparisonType { Default, CaseSensitive }
    public enum FilterEvaluationTrigger { Default, OnCellValueChange }
    public enum FilterOperandStyle { Default, Combo, Edit }
    public enum FilterOperatorDefaultValue { Default, Contains }
    [Flags] public enum FilterOperatorDropDownItems { None = 0, Contains = 1, DoesNotContain = 2, All = Contains | DoesNotContain }
    public enum FilterUIType { Default, FilterRow }
    public enum FixedHeaderIndicator { Default, Button, None }
    public enum FixedRowIndicator { Default, Button }
    public enum GridKeyAction { PageDownCell, PageUpCell }
    public enum GridRowType { DataRow, GroupByRow }
    public enum HeaderCheckBoxAlignment { Default, Center, Right }
    public enum HeaderCheckBoxSynchronization { Default, Band, RowsCollection }
    public enum HeaderCheckBoxVisibility { Default, Always, WhenUsingCheckEditor }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum HeaderPlacement { Default, FixedOnTop }
    public enum LoadStyle { PreloadRows, LoadOnDemand }
    public enum Nullable { Automatic, EmptyString }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    [Flags] public enum PropertyCategories { None = 0, All = 0xFFFF }
    public enum RowFilterAction { Default, HideFilteredOutRows }
    public enum RowFilterMode { Default, AllRowsInBand }
    public enum RowLayoutLabelStyle { Default, WithCellData }
    public enum RowLayoutStyle { None, ColumnLayout }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, ListIndex, VisibleIndex, Position, SequenceNumber, SequentialNumber }
    public enum RowSizing { Default, AutoFree }
    public enum RowSizingArea { Default, EntireRow }
    public enum ScrollBounds { Default, Scroll, ScrollToFill, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum Scrollbars { Default, Both, Vertical }
    public enum SortIndicator { None, Ascending, Descending }
    [Flags] public enum SpecialRowSeparator { None = 0, Default = 1 }
    public enum SupportDataErrorInfo { None, RowsOnly, CellsOnly, RowsAndCells, CellsAndRows, ResetAllErrorsOnRowAdded }
    public enum TipStyle { Default, Hide }
    public enum UltraComboStyle { DropDown, DropDownList }
    /// <summary>
    /// Only some of the library's grid actions are declared here.
    /// </summary>
    public enum UltraGridAction
    {
        AboveCell, AboveCellEnterEditMode, AboveRow, AddNewRow, BelowCell, BelowRow, CommitRow, DeleteRows, EnterEditMode,
        EnterEditModeAndDropdown, ExitEditMode, LastRowFirstCell, LastRowFirstColumn, NextCell, NextCellByTab, PageDownCell,
        PageUpCell, PrevCell, PrevCellByTab, SelectRow, TopCellInBand
    }
    public enum UltraGridUIElementType { Default, RowStatusIcon }
    public enum UpdateMode { OnRowChangeOrLostFocus, OnCellChangeOrLostFocus, OnUpdate }
    public enum ViewStyle { MultiBand, SingleBand }
    public enum ViewStyleBand { Vertical, OutlookGroupBy }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    /// <summary>
    /// This stub's argument carries no members. The library's InitializeRowEventArgs gives the row
    /// being initialized and whether it is a re-initialization.
    /// </summary>
    public class InitializeRowEventArgs : EventArgs
    {
    }

    public class InitializeGroupByRowEventArgs : EventArgs
    {
        internal InitializeGroupByRowEventArgs(UltraGridGroupByRow row) { Row = row; }
        public UltraGridGroupByRow Row { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    /// <summary>
    /// This stub carries no members. The library's DoubleClickRowEventArgs gives the row that was
    /// double-clicked.
    /// </summary>
    public class DoubleClickRowEventArgs : EventArgs
    {
    }

    /// <summary>
    /// This stub carries no members. The library's RowSelectedEventArgs gives the selected row.
    /// </summary>
    public class RowSelectedEventArgs : EventArgs
    {
    }

    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    /// <summary>
    /// Only the prompt flag is carried here. The library's BeforeRowsDeletedEventArgs also gives
    /// the rows about to be deleted.
    /// </summary>
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(bool displayPromptMsg) { DisplayPromptMsg = displayPromptMsg; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public bool CancellingEditOperation { get; set; }
        public bool ForceExit { get; set; }
    }

    public class BeforeRowFilterDropDownEventArgs : EventArgs
    {
        public UltraGridColumn Column { get; set; }
        public ValueList ValueList { get; set; }
    }

    public class CellDataErrorEventArgs : EventArgs
    {
        public bool RaiseErrorEvent { get; set; } = true;
        public bool StayInEditMode { get; set; } = true;
    }

    public class DataErrorInfo
    {
        internal DataErrorInfo(UltraGridCell cell, string errorText) { Cell = cell; ErrorText = errorText; }
        public UltraGridCell Cell { get; }
        public string ErrorText { get; }
    }

    public class MultiCellOperationErrorInfo
    {
        internal MultiCellOperationErrorInfo(UltraGridCell cell) { ErrorCell = cell; }
        public UltraGridCell ErrorCell { get; }
    }

    public class ErrorEventArgs : CancelEventArgs
    {
        internal ErrorEventArgs(ErrorType type, string text, DataErrorInfo info)
        {
            ErrorType = type; ErrorText = text; DataErrorInfo = info;
            if (type == ErrorType.MultiCellOperation && info != null) MultiCellOperationErrorInfo = new MultiCellOperationErrorInfo(info.Cell);
        }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; }
        public DataErrorInfo DataErrorInfo { get; }
        public MultiCellOperationErrorInfo MultiCellOperationErrorInfo { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeGroupByRowEventHandler(object sender, InitializeGroupByRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
}
