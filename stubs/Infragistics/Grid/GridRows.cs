// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinGrid: rows, cells and
// selections), written for this project over System.Windows.Forms: only the members the program calls. A row
// stands for one object of the grid's data source list; its cells read and write that object's properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridRow>
    {
        readonly UltraGridBase grid;
        internal readonly List<UltraGridRow> Items = new List<UltraGridRow>();

        internal RowsCollection(UltraGridBase grid, UltraGridBand band) { this.grid = grid; Band = band; }

        public UltraGridBand Band { get; }
        public override int Count => Items.Count;
        public UltraGridRow this[int index] => Items[index];
        public object[] All => Items.Cast<object>().ToArray();

        /// <summary>
        /// The recursive argument is ignored in this stub. Both methods always expand or collapse
        /// every group-by row beneath this collection, at any depth. The library goes below this
        /// collection's own rows only when recursive is true.
        /// </summary>
        public void CollapseAll(bool recursive) => SetExpanded(false);
        public void ExpandAll(bool recursive) => SetExpanded(true);

        void SetExpanded(bool expanded)
        {
            foreach (var g in GetRowEnumerator(GridRowType.GroupByRow).Cast<UltraGridGroupByRow>()) grid.SetExpanded(g, expanded);
            grid.RowsChanged();
        }

        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType type) => GetRowEnumerator(type, null, null);

        /// <summary>
        /// Both band arguments are ignored in this stub, so the whole tree under this collection is
        /// walked and every row of the requested type is returned. The library limits the walk to
        /// the given band range.
        /// </summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType type, UltraGridBand bandsWith, UltraGridBand bandsTo)
        {
            var found = new List<UltraGridRow>();
            Collect(this, type, found);
            return found;
        }

        static void Collect(RowsCollection rows, GridRowType type, List<UltraGridRow> found)
        {
            foreach (var r in rows.Items)
            {
                if (r is UltraGridGroupByRow g)
                {
                    if (type == GridRowType.GroupByRow) found.Add(g);
                    Collect(g.Rows, type, found);
                }
                else if (type == GridRowType.DataRow) found.Add(r);
            }
        }

        public void Move(UltraGridRow row, int index)
        {
            if (!Items.Remove(row)) return;
            Items.Insert(Math.Max(0, Math.Min(index, Items.Count)), row);
            grid.RowMoved(this);
        }

        public IEnumerator<UltraGridRow> GetEnumerator() => Items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridRow
    {
        Appearance appearance, cellAppearance;
        Activation activation;
        bool hidden;
        CellsCollection cells;
        internal readonly Dictionary<UltraGridColumn, object> Unbound = new Dictionary<UltraGridColumn, object>();

        internal UltraGridRow(UltraGridBase grid, UltraGridBand band, object listObject)
        {
            Grid = grid; Band = band; ListObject = listObject;
        }

        internal UltraGridBase Grid { get; }
        internal UltraGridBand Band { get; }

        public Activation Activation { get => activation; set { activation = value; Grid.Invalidate(); } }
        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; if (value != null) value.Changed += (s, e) => Grid.InvalidateRow(this); Grid.InvalidateRow(this); }
        }
        public Appearance CellAppearance
        {
            get => cellAppearance ?? (CellAppearance = new Appearance());
            set { cellAppearance = value; if (value != null) value.Changed += (s, e) => Grid.InvalidateRow(this); Grid.InvalidateRow(this); }
        }
        public CellsCollection Cells => cells ?? (cells = new CellsCollection(this));
        string description;
        public string Description { get => description ?? DefaultDescription; set { description = value; Grid.InvalidateRow(this); } }
        internal virtual string DefaultDescription => string.Empty;
        public bool Hidden { get => hidden; set { hidden = value; Grid.RowsChanged(); } }
        public int Index => ParentCollection?.Items.IndexOf(this) ?? -1;
        /// <summary>
        /// This stub always gives false, even for the template add-row. In the library, the
        /// property is true for an add-row.
        /// </summary>
        public bool IsAddRow => false;
        public bool IsCardCompressed { get; set; }
        public bool IsFilterRow { get; internal set; }
        public bool IsFilteredOut { get; internal set; }
        public bool IsGroupByRow => this is UltraGridGroupByRow;
        public object ListObject { get; }
        public RowsCollection ParentCollection { get; internal set; }
        public bool Selected { get => Grid.IsRowSelected(this); set => Grid.SelectRow(this, value); }
        public string ToolTipText { get; set; }

        internal Appearance AppearanceIfSet => appearance;
        internal Appearance CellAppearanceIfSet => cellAppearance;
        internal bool IsDataRow => !(this is UltraGridGroupByRow) && !IsTemplate && !IsFilterRow;

        // The add-row the grid shows while the band allows adding; typing into it adds a row to the data source.
        internal bool IsTemplate { get; set; }

        public bool Activate() => Grid.ActivateRow(this);
        public bool Delete() => Delete(true);
        public bool Delete(bool displayPrompt) => Grid.DeleteRows(new[] { this }, displayPrompt);
        public bool Update() => Grid.CommitRow(this);
        public object GetCellValue(string columnKey) => Cells[columnKey].Value;

        internal object GetValue(UltraGridColumn column)
        {
            if (column.Prop != null && ListObject != null)
            {
                try { return column.Prop.GetValue(ListObject); }
                catch (Exception) { return null; }
            }
            return Unbound.TryGetValue(column, out var v) ? v : column.DefaultCellValue;
        }

        internal void SetValue(UltraGridColumn column, object value)
        {
            if (column.Prop != null && ListObject != null)
            {
                var converted = ConvertTo(value, column.Prop.PropertyType, ListObject is DataRowView);
                if (column.Prop.IsReadOnly) throw new InvalidOperationException("The column " + column.Key + " is read-only.");
                column.Prop.SetValue(ListObject, converted);
            }
            else Unbound[column] = value;
        }

        // Converts a value the user or the code gives to the type of the data property.
        internal static object ConvertTo(object value, Type type, bool dbNull)
        {
            var t = System.Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s0 && s0.Length == 0 && t != typeof(string)))
                return dbNull ? DBNull.Value : null;
            if (t == typeof(object) || t.IsInstanceOfType(value)) return value;
            if (t == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (value is string s)
            {
                s = s.Trim();
                if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.CurrentCulture);
                if (t == typeof(bool)) return s == "1" || bool.Parse(s);
                if (t.IsEnum) return Enum.Parse(t, s, true);
                if (t == typeof(Guid)) return Guid.Parse(s);
                return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture), t, CultureInfo.CurrentCulture);
            }
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }
    }

    public class UltraGridGroupByRow : UltraGridRow
    {
        readonly UltraGridColumn column;

        internal UltraGridGroupByRow(UltraGridBase grid, UltraGridBand band, UltraGridColumn column, object value)
            : base(grid, band, null)
        {
            this.column = column;
            Value = value;
            Rows = new RowsCollection(grid, band);
        }

        public RowsCollection Rows { get; }
        public object Value { get; }
        internal bool Expanded { get; set; }

        internal override string DefaultDescription
        {
            get
            {
                string text = column.ValueList != null ? UltraGridBase.ValueListText(column.ValueList, Value) : null;
                text = text ?? (Value == null || Value is DBNull ? "" : Value.ToString());
                return column.Header.Caption + ": " + text + " (" + Rows.Count + " item" + (Rows.Count == 1 ? "" : "s") + ")";
            }
        }
    }

    public class CellsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridCell>
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public override int Count => row.Band.Columns.Count;
        public UltraGridCell this[int index] => this[row.Band.Columns[index]];
        public UltraGridCell this[string key] => this[row.Band.Columns[key]];
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                if (!cells.TryGetValue(column, out var c)) cells[column] = c = new UltraGridCell(row, column);
                return c;
            }
        }

        public bool Exists(string key) => row.Band.Columns.Exists(key);

        internal UltraGridCell IfCreated(UltraGridColumn column) => cells.TryGetValue(column, out var c) ? c : null;

        public IEnumerator<UltraGridCell> GetEnumerator() => row.Band.Columns.Select(c => this[c]).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridCell
    {
        Appearance appearance, buttonAppearance;
        Activation activation;
        bool hidden;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }

        public Activation Activation { get => activation; set { activation = value; Row.Grid.InvalidateRow(Row); } }
        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; if (value != null) value.Changed += (s, e) => Row.Grid.InvalidateRow(Row); Row.Grid.InvalidateRow(Row); }
        }
        public Appearance ButtonAppearance { get => buttonAppearance ?? (buttonAppearance = new Appearance()); set => buttonAppearance = value; }
        public bool DroppedDown { get => Row.Grid.IsDroppedDown(this); set => Row.Grid.DropDownList(this, value); }
        public bool Hidden { get => hidden; set { hidden = value; Row.Grid.InvalidateRow(Row); } }
        public bool IsInEditMode => Row.Grid.IsEditing(this);
        public bool Selected { get => Row.Grid.IsCellSelected(this); set => Row.Grid.SelectCell(this, value); }
        public string Text => Row.Grid.CellText(this);
        public string ToolTipText { get; set; }
        public object Value { get => Row.GetValue(Column); set => Row.Grid.SetCellValue(this, value); }
        public IValueList ValueList { get; set; }
        public IValueList ValueListResolved => ValueList ?? Column.ValueList;

        internal Appearance AppearanceIfSet => appearance;

        // The strictest of the column's, the row's and the cell's own activation.
        internal Activation Resolved => (Activation)Math.Max(Math.Max((int)Column.CellActivation, (int)Row.Activation), (int)activation);

        public bool Activate() => Row.Grid.ActivateCell(this);
        public void CancelUpdate() => Row.Grid.CancelCellEdit(this);
    }

    public class Selected
    {
        internal Selected(UltraGridBase grid)
        {
            Rows = new SelectedRowsCollection(grid);
            Cells = new SelectedCellsCollection(grid);
            Columns = new SelectedColsCollection();
        }

        public SelectedRowsCollection Rows { get; }
        public SelectedCellsCollection Cells { get; }
        public SelectedColsCollection Columns { get; }
    }

    public class SelectedRowsCollection : SparseCollectionBase, IEnumerable<UltraGridRow>
    {
        readonly UltraGridBase grid;
        internal SelectedRowsCollection(UltraGridBase grid) { this.grid = grid; }

        public override int Count => grid.SelectedDataRows().Count;
        public void AddRange(UltraGridRow[] rows) { foreach (var r in rows) grid.SelectRow(r, true); }
        public void Clear() => grid.ClearRowSelection();

        protected override IEnumerator GetItemEnumerator() => GetEnumerator();
        public IEnumerator<UltraGridRow> GetEnumerator() => grid.SelectedDataRows().GetEnumerator();
    }

    public class SelectedCellsCollection : SparseCollectionBase, IEnumerable<UltraGridCell>
    {
        readonly UltraGridBase grid;
        internal SelectedCellsCollection(UltraGridBase grid) { this.grid = grid; }

        public override int Count => grid.SelectedGridCells().Count;
        public UltraGridCell this[int index] => grid.SelectedGridCells()[index];

        protected override IEnumerator GetItemEnumerator() => GetEnumerator();
        public IEnumerator<UltraGridCell> GetEnumerator() => grid.SelectedGridCells().GetEnumerator();
    }

    public class SelectedColsCollection
    {
        // The stand-in selects no columns, so there is nothing to clear.
        public void Clear() { }
    }

    public class RowScrollRegion
    {
        readonly UltraGridBase grid;
        internal RowScrollRegion(UltraGridBase grid) { this.grid = grid; }
        public void ScrollRowIntoView(UltraGridRow row) => grid.ScrollIntoView(row);
    }
}
