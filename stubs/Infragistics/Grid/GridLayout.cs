// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinGrid: layout, override, bands,
// columns, headers, filters and sorting), written for this project over System.Windows.Forms: only the members the
// program calls. The settings are kept; the grid (UltraGrid.cs) reads them when it draws through its DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    // Holds the appearances of one settings object and tells its layout when one of them changes.
    public abstract class GridSettingsBase
    {
        internal abstract UltraGridLayout OwnerLayout { get; }

        internal void Changed() => OwnerLayout?.Grid?.LayoutChanged();

        internal Appearance Get(ref Appearance field) => field ?? Put(ref field, new Appearance());

        internal Appearance Put(ref Appearance field, Appearance value)
        {
            field = value;
            if (value != null) value.Changed += (s, e) => { if (ReferenceEquals(s, value)) OwnerLayout?.Grid?.Invalidate(); };
            Changed();
            return value;
        }

        internal void Set<T>(ref T field, T value) { field = value; Changed(); }
    }

    public class UltraGridLayout : GridSettingsBase
    {
        Appearance appearance;
        AutoFitStyle autoFitStyle;
        bool useFixedHeaders;
        ViewStyleBand viewStyleBand;

        internal UltraGridLayout(UltraGridBase grid)
        {
            Grid = grid;
            Bands = new BandsCollection();
            Override = new UltraGridOverride(this);
            GroupByBox = new GroupByBox();
            // The layout always holds exactly this one band here; in Infragistics the grid builds
            // one band for each level of a hierarchical data source.
            Bands.Add(new UltraGridBand(this));
        }

        internal UltraGridBase Grid { get; }
        internal override UltraGridLayout OwnerLayout => this;

        public Appearance Appearance { get => Get(ref appearance); set => Put(ref appearance, value); }
        public AutoFitStyle AutoFitStyle { get => autoFitStyle; set => Set(ref autoFitStyle, value); }
        public BandsCollection Bands { get; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; }
        public LoadStyle LoadStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; }
        public RowsCollection Rows => Grid?.Rows;
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public bool UseFixedHeaders { get => useFixedHeaders; set => Set(ref useFixedHeaders, value); }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get => viewStyleBand; set { viewStyleBand = value; Grid?.RowsChanged(); } }

        internal bool HasAppearance => appearance != null;

        /// <summary>
        /// Both arguments are ignored here, and every column is resized through the grid; in
        /// Infragistics the arguments choose whether hidden columns are sized and which rows are
        /// measured.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type) => Grid?.AutoResizeAll();

        /// <summary>
        /// The categories argument is ignored here and every setting CopyFrom knows is copied; in
        /// Infragistics only the settings in the chosen categories are cloned.
        /// </summary>
        public UltraGridLayout Clone(PropertyCategories categories)
        {
            var copy = new UltraGridLayout(null);
            copy.CopyFrom(this);
            return copy;
        }

        // Takes over the source's layout settings, its override and, column by column (matched by key), its band settings.
        public void CopyFrom(UltraGridLayout source)
        {
            if (source.appearance != null) Appearance = (Appearance)source.appearance.Clone();
            autoFitStyle = source.autoFitStyle; BorderStyle = source.BorderStyle; CaptionVisible = source.CaptionVisible;
            LoadStyle = source.LoadStyle; MaxColScrollRegions = source.MaxColScrollRegions; MaxRowScrollRegions = source.MaxRowScrollRegions;
            ScrollBounds = source.ScrollBounds; ScrollStyle = source.ScrollStyle; Scrollbars = source.Scrollbars;
            useFixedHeaders = source.useFixedHeaders; ViewStyle = source.ViewStyle; viewStyleBand = source.viewStyleBand;
            GroupByBox.Hidden = source.GroupByBox.Hidden;
            Override.CopyFrom(source.Override);
            for (int b = 0; b < source.Bands.Count && b < Bands.Count; b++) Bands[b].CopyFrom(source.Bands[b]);
            Changed();
        }
    }

    public class BandsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridBand>
    {
        readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        public override int Count => bands.Count;
        public UltraGridBand this[int index] => bands[index];
        internal void Add(UltraGridBand band) => bands.Add(band);
        public IEnumerator<UltraGridBand> GetEnumerator() => bands.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => bands.GetEnumerator();
    }

    public class GroupByBox
    {
        Appearance appearance, bandLabelAppearance, promptAppearance;
        public Appearance Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public Appearance BandLabelAppearance { get => bandLabelAppearance ?? (bandLabelAppearance = new Appearance()); set => bandLabelAppearance = value; }
        public Appearance PromptAppearance { get => promptAppearance ?? (promptAppearance = new Appearance()); set => promptAppearance = value; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridOverride : GridSettingsBase
    {
        readonly UltraGridLayout layout;
        Appearance activeCardCaption, activeCell, activeRow, cardArea, cardCaption, cell, dataErrorCell, dataErrorRow,
            dataErrorRowSelector, filterRowPrompt, groupByRow, header, highlightCell, highlightRow, hotTrackCell,
            rowAlternate, row, rowSelector, selectedCardCaption, selectedRow, templateAddRow;
        CellClickAction cellClickAction;
        DefaultableBoolean cellMultiLine, rowSelectors, wrapHeaderText;
        HeaderClickAction headerClickAction;
        RowSelectorNumberStyle rowSelectorNumberStyle;
        int defaultRowHeight;
        UIElementBorderStyle borderStyleCell;

        internal UltraGridOverride(UltraGridLayout layout) { this.layout = layout; }
        internal override UltraGridLayout OwnerLayout => layout;

        public Appearance ActiveCardCaptionAppearance { get => Get(ref activeCardCaption); set => Put(ref activeCardCaption, value); }
        public Appearance ActiveCellAppearance { get => Get(ref activeCell); set => Put(ref activeCell, value); }
        public Appearance ActiveRowAppearance { get => Get(ref activeRow); set => Put(ref activeRow, value); }
        public Appearance CardAreaAppearance { get => Get(ref cardArea); set => Put(ref cardArea, value); }
        public Appearance CardCaptionAppearance { get => Get(ref cardCaption); set => Put(ref cardCaption, value); }
        public Appearance CellAppearance { get => Get(ref cell); set => Put(ref cell, value); }
        public Appearance DataErrorCellAppearance { get => Get(ref dataErrorCell); set => Put(ref dataErrorCell, value); }
        public Appearance DataErrorRowAppearance { get => Get(ref dataErrorRow); set => Put(ref dataErrorRow, value); }
        public Appearance DataErrorRowSelectorAppearance { get => Get(ref dataErrorRowSelector); set => Put(ref dataErrorRowSelector, value); }
        public Appearance FilterRowPromptAppearance { get => Get(ref filterRowPrompt); set => Put(ref filterRowPrompt, value); }
        public Appearance GroupByRowAppearance { get => Get(ref groupByRow); set => Put(ref groupByRow, value); }
        public Appearance HeaderAppearance { get => Get(ref header); set => Put(ref header, value); }
        public Appearance HighlightCellAppearance { get => Get(ref highlightCell); set => Put(ref highlightCell, value); }
        public Appearance HighlightRowAppearance { get => Get(ref highlightRow); set => Put(ref highlightRow, value); }
        public Appearance HotTrackCellAppearance { get => Get(ref hotTrackCell); set => Put(ref hotTrackCell, value); }
        public Appearance RowAlternateAppearance { get => Get(ref rowAlternate); set => Put(ref rowAlternate, value); }
        public Appearance RowAppearance { get => Get(ref row); set => Put(ref row, value); }
        public Appearance RowSelectorAppearance { get => Get(ref rowSelector); set => Put(ref rowSelector, value); }
        public Appearance SelectedCardCaptionAppearance { get => Get(ref selectedCardCaption); set => Put(ref selectedCardCaption, value); }
        public Appearance SelectedRowAppearance { get => Get(ref selectedRow); set => Put(ref selectedRow, value); }
        public Appearance TemplateAddRowAppearance { get => Get(ref templateAddRow); set => Put(ref templateAddRow, value); }

        AllowAddNew allowAddNew;
        public AllowAddNew AllowAddNew { get => allowAddNew; set { allowAddNew = value; layout?.Grid?.RowsChanged(); } }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public UIElementBorderStyle BorderStyleCell { get => borderStyleCell; set => Set(ref borderStyleCell, value); }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get => cellClickAction; set => Set(ref cellClickAction, value); }
        public DefaultableBoolean CellMultiLine { get => cellMultiLine; set => Set(ref cellMultiLine, value); }
        public int CellPadding { get; set; }
        public int CellSpacing { get; set; }
        public int DefaultRowHeight { get => defaultRowHeight; set => Set(ref defaultRowHeight, value); }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public FilterComparisonType FilterComparisonType { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; }
        public UltraGridUIElementType FilterRowStatusIndicatorUIType { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public HeaderClickAction HeaderClickAction { get => headerClickAction; set => Set(ref headerClickAction, value); }
        public HeaderPlacement HeaderPlacement { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get => rowSelectorNumberStyle; set => Set(ref rowSelectorNumberStyle, value); }
        public DefaultableBoolean RowSelectors { get => rowSelectors; set => Set(ref rowSelectors, value); }
        public RowSizing RowSizing { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public string TemplateAddRowPrompt { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleHeader { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        public DefaultableBoolean WrapHeaderText { get => wrapHeaderText; set => Set(ref wrapHeaderText, value); }

        public void ResetBorderStyleCell() => BorderStyleCell = UIElementBorderStyle.Default;

        // The appearances the grid draws with; null where none was set.
        internal Appearance CellApp => cell;
        internal Appearance RowApp => row;
        internal Appearance RowAlternateApp => rowAlternate;
        internal Appearance HeaderApp => header;
        internal Appearance ActiveRowApp => activeRow;
        internal Appearance ActiveCellApp => activeCell;
        internal Appearance SelectedRowApp => selectedRow;
        internal Appearance RowSelectorApp => rowSelector;
        internal Appearance GroupByRowApp => groupByRow;
        internal Appearance TemplateAddRowApp => templateAddRow;

        internal void CopyFrom(UltraGridOverride o)
        {
            foreach (var p in typeof(UltraGridOverride).GetProperties())
            {
                if (!p.CanWrite) continue;
                if (p.PropertyType != typeof(Appearance)) p.SetValue(this, p.GetValue(o));
                else if (o.IsSet(p.Name)) p.SetValue(this, ((Appearance)p.GetValue(o)).Clone());
            }
        }

        bool IsSet(string appearanceProperty) =>
            GetType().GetField(char.ToLowerInvariant(appearanceProperty[0]) + appearanceProperty.Substring(1).Replace("Appearance", ""),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(this) != null;
    }

    public class UltraGridCardSettings
    {
        public bool AllowLabelSizing { get; set; }
        public bool AllowSizing { get; set; }
        public bool AutoFit { get; set; }
        public bool ShowCaption { get; set; }
        public CardStyle Style { get; set; }
    }

    public class UltraGridBand : GridSettingsBase
    {
        readonly UltraGridLayout layout;
        bool colHeadersVisible = true;
        internal readonly List<UltraGridColumn> Order = new List<UltraGridColumn>();

        internal UltraGridBand(UltraGridLayout layout)
        {
            this.layout = layout;
            Columns = new ColumnsCollection(this);
            Override = new UltraGridOverride(layout);
            SortedColumns = new SortedColumnsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
            CardSettings = new UltraGridCardSettings();
            ValueLists = new ValueListsCollection();
        }

        internal override UltraGridLayout OwnerLayout => layout;
        internal UltraGridLayout Layout => layout;

        public UltraGridCardSettings CardSettings { get; private set; }
        public bool CardView { get; set; }
        public bool ColHeadersVisible { get => colHeadersVisible; set => Set(ref colHeadersVisible, value); }
        public ColumnFiltersCollection ColumnFilters { get; }
        public ColumnsCollection Columns { get; }
        public int MaxRows { get; set; }
        public UltraGridOverride Override { get; }
        public RowLayoutLabelStyle RowLayoutLabelStyle { get; set; }
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public SortedColumnsCollection SortedColumns { get; }
        public ValueListsCollection ValueLists { get; }

        public UltraGridRow AddNew() => layout.Grid?.AddNewRow();

        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType type) =>
            layout.Grid == null ? Enumerable.Empty<UltraGridRow>() : layout.Grid.Rows.GetRowEnumerator(type);

        public void ResetCardSettings() => CardSettings = new UltraGridCardSettings();
        public void ResetCardView() => CardView = false;
        /// <summary>
        /// These four Reset methods do nothing here; in Infragistics each one restores its property
        /// to the default value.
        /// </summary>
        public void ResetColHeaderLines() { }
        public void ResetExpandable() { }
        public void ResetIndentation() { }
        public void ResetUseRowLayout() => RowLayoutStyle = RowLayoutStyle.None;
        public void ResetVisiblePosition() { }

        // A band setting: the band's override where it sets one, else the layout's.
        internal T Resolve<T>(Func<UltraGridOverride, T> get) where T : struct
        {
            var v = get(Override);
            return Convert.ToInt32(v) != 0 ? v : get(layout.Override);
        }

        internal Appearance ResolveApp(Func<UltraGridOverride, Appearance> get) => get(Override) ?? get(layout.Override);

        // The columns in the order they are shown: fixed columns first when the layout fixes headers.
        internal List<UltraGridColumn> DisplayOrder()
        {
            var list = Order.ToList();
            if (layout.UseFixedHeaders) list = list.Where(c => c.Header.Fixed).Concat(list.Where(c => !c.Header.Fixed)).ToList();
            return list;
        }

        internal void CopyFrom(UltraGridBand b)
        {
            colHeadersVisible = b.colHeadersVisible; CardView = b.CardView;
            Override.CopyFrom(b.Override);
            foreach (var src in b.Columns)
                if (Columns.Exists(src.Key)) Columns[src.Key].CopyFrom(src);
        }
    }

    public class ColumnsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band;
        readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public override int Count => columns.Count;
        public UltraGridColumn this[int index] => columns[index];
        public UltraGridColumn this[string key] =>
            Find(key) ?? throw new ArgumentException("Key not found: " + key, nameof(key));

        public bool Exists(string key) => Find(key) != null;

        public void AddRange(UltraGridColumn[] range)
        {
            foreach (var c in range) Add(c);
            foreach (var c in range.Where(c => c.Header.Position.HasValue).OrderBy(c => c.Header.Position.Value))
            {
                band.Order.Remove(c);
                band.Order.Insert(Math.Min(c.Header.Position.Value, band.Order.Count), c);
                c.Header.Position = null;
            }
            band.Changed();
        }

        // A key of the same case comes first: a data source may hold names that differ only in case.
        internal UltraGridColumn Find(string key)
        {
            foreach (var c in columns) if (c.Key == key) return c;
            foreach (var c in columns) if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        internal void Add(UltraGridColumn column)
        {
            column.Band = band;
            columns.Add(column);
            band.Order.Add(column);
        }

        internal void Remove(UltraGridColumn column)
        {
            columns.Remove(column);
            band.Order.Remove(column);
        }

        internal int IndexOf(UltraGridColumn column) => columns.IndexOf(column);

        public IEnumerator<UltraGridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }

    public abstract class HeaderBase
    {
        Appearance appearance;
        string caption, toolTipText;
        bool isFixed;

        internal abstract UltraGridColumn OwnerColumn { get; }
        void Changed() => OwnerColumn.Changed();

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; Changed(); }
        }
        public string Caption
        {
            get => caption ?? OwnerColumn.SourceCaption ?? OwnerColumn.Prop?.DisplayName ?? OwnerColumn.Key;
            set { caption = value; Changed(); }
        }
        public bool Fixed { get => isFixed; set { isFixed = value; Changed(); } }
        public string ToolTipText { get => toolTipText; set { toolTipText = value; Changed(); } }

        public int VisiblePosition
        {
            get => OwnerColumn.Band?.Order.IndexOf(OwnerColumn) ?? 0;
            set
            {
                var order = OwnerColumn.Band?.Order;
                if (order == null) { Position = value; return; }
                order.Remove(OwnerColumn);
                order.Insert(Math.Max(0, Math.Min(value, order.Count)), OwnerColumn);
                Changed();
            }
        }

        internal Appearance AppearanceIfSet => appearance;

        // A VisiblePosition set before the column joins a band (designer code), applied when it joins.
        internal int? Position { get; set; }

        internal void CopyFrom(HeaderBase h)
        {
            caption = h.caption; toolTipText = h.toolTipText; isFixed = h.isFixed;
            if (h.appearance != null) appearance = (Appearance)h.appearance.Clone();
        }
    }

    public class ColumnHeader : HeaderBase
    {
        readonly UltraGridColumn column;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        internal override UltraGridColumn OwnerColumn => column;

        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
    }

    public class RowLayoutColumnInfo
    {
        internal RowLayoutColumnInfo(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
    }

    public class UltraGridColumn : KeyedSubObjectBase
    {
        Appearance cellAppearance, cellButtonAppearance;
        Activation cellActivation;
        DefaultableBoolean cellMultiLine;
        Type dataType;
        string format;
        bool hidden;
        int maxLength, maxWidth, minWidth, width = 100;
        ColumnStyle style;
        IValueList valueList;
        bool widthSet;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader(this);
            RowLayoutColumnInfo = new RowLayoutColumnInfo(this);
        }

        internal UltraGridBand Band { get; set; }
        internal PropertyDescriptor Prop { get; set; }
        internal bool FromSource { get; set; }
        internal string SourceCaption { get; set; }
        internal void Changed() => Band?.Changed();

        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Case Case { get; set; }
        public Activation CellActivation { get => cellActivation; set { cellActivation = value; Changed(); } }
        public Appearance CellAppearance
        {
            get => cellAppearance ?? (CellAppearance = new Appearance());
            set { cellAppearance = value; if (value != null) value.Changed += (s, e) => Changed(); Changed(); }
        }
        public Appearance CellButtonAppearance { get => cellButtonAppearance ?? (cellButtonAppearance = new Appearance()); set => cellButtonAppearance = value; }
        public DefaultableBoolean CellMultiLine { get => cellMultiLine; set { cellMultiLine = value; Changed(); } }
        public CharacterCasing CharacterCasing { get; set; }
        public Type DataType { get => dataType ?? Prop?.PropertyType ?? typeof(string); set { dataType = value; Changed(); } }
        public object DefaultCellValue { get; set; }
        public Component EditorComponent { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public string Format { get => format; set { format = value; Changed(); } }
        public ColumnHeader Header { get; }
        public bool Hidden { get => hidden; set { hidden = value; Changed(); } }
        public int Index => Band?.Columns.IndexOf(this) ?? -1;
        public MaskMode MaskClipMode { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public string MaskInput { get; set; }
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public object MaxValue { get; set; }
        public int MaxWidth { get => maxWidth; set { maxWidth = value; Changed(); } }
        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public object MinValue { get; set; }
        public int MinWidth { get => minWidth; set { minWidth = value; Changed(); } }
        public Nullable Nullable { get; set; }
        public char PadChar { get; set; }
        public char PromptChar { get; set; } = '_';
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; private set; }
        public DefaultableBoolean ShowCalculatingText { get; set; }
        public SortIndicator SortIndicator
        {
            get => Band?.SortedColumns.IndicatorOf(this) ?? SortIndicator.None;
            set
            {
                if (Band == null) return;
                Band.SortedColumns.Clear();
                if (value != SortIndicator.None) Band.SortedColumns.Add(this, value == SortIndicator.Descending);
            }
        }
        public ColumnStyle Style { get => style; set { style = value; Changed(); } }
        public IValueList ValueList { get => valueList; set { valueList = value; Changed(); } }
        public bool VertScrollBar { get; set; }
        public int Width
        {
            get => width;
            set { width = value; widthSet = true; Changed(); }
        }

        internal bool WidthSet => widthSet;
        internal Appearance CellAppearanceIfSet => cellAppearance;
        internal bool IsBound => Prop != null;

        public void PerformAutoResize() => Band?.Layout.Grid?.AutoResize(this);
        public void ResetRowLayoutColumnInfo() => RowLayoutColumnInfo = new RowLayoutColumnInfo(this);

        // Width as the grid shows it, kept within MinWidth and MaxWidth.
        internal int ShownWidth()
        {
            int w = width;
            if (minWidth > 0 && w < minWidth) w = minWidth;
            if (maxWidth > 0 && w > maxWidth) w = maxWidth;
            return Math.Max(w, 5);
        }

        internal void SetAutoWidth(int w) => width = w;

        internal void CopyFrom(UltraGridColumn c)
        {
            Header.CopyFrom(c.Header);
            if (c.cellAppearance != null) cellAppearance = (Appearance)c.cellAppearance.Clone();
            cellActivation = c.cellActivation; cellMultiLine = c.cellMultiLine; dataType = c.dataType; format = c.format;
            hidden = c.hidden; maxLength = c.maxLength; maxWidth = c.maxWidth; minWidth = c.minWidth; width = c.width;
            widthSet = c.widthSet; style = c.style; valueList = c.valueList; MaskInput = c.MaskInput; Nullable = c.Nullable;
        }
    }

    public class SortedColumnsCollection : KeyedSubObjectsCollectionBase
    {
        readonly UltraGridBand band;
        internal readonly List<(UltraGridColumn Column, bool Descending, bool GroupBy)> Items = new List<(UltraGridColumn, bool, bool)>();

        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

        public override int Count => Items.Count;

        public int Add(UltraGridColumn column, bool descending) => Add(column, descending, false);
        public int Add(string key, bool descending) => Add(band.Columns[key], descending, false);
        public int Add(string key, bool descending, bool groupBy) => Add(band.Columns[key], descending, groupBy);

        int Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            Items.RemoveAll(i => i.Column == column);
            Items.Add((column, descending, groupBy));
            band.Layout.Grid?.Resort();
            return Items.Count - 1;
        }

        public void Clear()
        {
            Items.Clear();
            band.Layout.Grid?.RowsChanged();
        }

        public void RefreshSort(bool regroup) => band.Layout.Grid?.Resort();

        internal SortIndicator IndicatorOf(UltraGridColumn column)
        {
            foreach (var i in Items) if (i.Column == column) return i.Descending ? SortIndicator.Descending : SortIndicator.Ascending;
            return SortIndicator.None;
        }
    }

    public class ColumnFiltersCollection
    {
        readonly UltraGridBand band;
        readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);

        internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }

        public ColumnFilter this[string key]
        {
            get
            {
                if (!filters.TryGetValue(key, out var f)) filters[key] = f = new ColumnFilter(band, band.Columns[key]);
                return f;
            }
        }

        public void ClearAllFilters()
        {
            foreach (var f in filters.Values) f.FilterConditions.Clear();
            band.Layout.Grid?.ClearFilterRow();
            band.Layout.Grid?.RowsChanged();
        }

        // The condition the filter row's cell of a column holds: its text, compared with the band's default operator.
        internal void SetFromFilterRow(UltraGridColumn column, string text)
        {
            var conditions = this[column.Key].FilterConditions;
            conditions.Clear();
            if (!string.IsNullOrEmpty(text))
                conditions.Add(new FilterCondition(band.Resolve(o => o.FilterOperatorDefaultValue) == FilterOperatorDefaultValue.Contains
                    ? FilterComparisionOperator.Contains : FilterComparisionOperator.Equals, text)
                { CaseSensitive = band.Resolve(o => o.FilterComparisonType) == FilterComparisonType.CaseSensitive });
            band.Layout.Grid?.RowsChanged();
        }

        // Whether a row passes every column's conditions (the conditions of one column are alternatives).
        internal bool Passes(UltraGridRow row)
        {
            foreach (var f in filters.Values)
                if (f.FilterConditions.Count > 0 && !f.FilterConditions.Any(c => c.Matches(row.Cells[f.Column].Value)))
                    return false;
            return true;
        }
    }

    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridBand band, UltraGridColumn column)
        {
            Column = column;
            FilterConditions = new FilterConditionsCollection(band);
        }

        internal UltraGridColumn Column { get; }
        public FilterConditionsCollection FilterConditions { get; }
    }

    public class FilterConditionsCollection : IEnumerable<FilterCondition>
    {
        readonly UltraGridBand band;
        readonly List<FilterCondition> conditions = new List<FilterCondition>();

        internal FilterConditionsCollection(UltraGridBand band) { this.band = band; }

        internal int Count => conditions.Count;
        internal void Clear() => conditions.Clear();

        public int Add(FilterComparisionOperator op, object compareValue)
        {
            conditions.Add(new FilterCondition(op, compareValue));
            band.Layout.Grid?.RowsChanged();
            return conditions.Count - 1;
        }

        internal void Add(FilterCondition condition) => conditions.Add(condition);

        public IEnumerator<FilterCondition> GetEnumerator() => conditions.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => conditions.GetEnumerator();
    }

    public class FilterCondition
    {
        readonly FilterComparisionOperator op;
        readonly object compareValue;

        internal FilterCondition(FilterComparisionOperator op, object compareValue) { this.op = op; this.compareValue = compareValue; }

        internal bool CaseSensitive { get; set; }

        internal bool Matches(object value)
        {
            string a = value == null || value is DBNull ? "" : value.ToString();
            string b = compareValue == null || compareValue is DBNull ? "" : compareValue.ToString();
            var comparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            // Every operator other than Contains compares as equal text here, and values are
            // always compared as strings; Infragistics evaluates the other operators as well, such
            // as StartsWith, GreaterThan and Like, and compares values by their data type.
            return op == FilterComparisionOperator.Contains
                ? a.IndexOf(b, comparison) >= 0
                : string.Equals(a, b, comparison);
        }
    }

    public class GridKeyActionMapping : KeyActionMappingBase
    {
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, SpecialKeys specialKeysRequired)
            : base(keyCode, specialKeysRequired) { ActionCode = actionCode; }

        public UltraGridAction ActionCode { get; set; }
        public UltraGridAction ActionMapping => ActionCode;
    }

    public class GridKeyActionMappings : IEnumerable<GridKeyActionMapping>
    {
        /// <summary>
        /// Only the Delete key is mapped by default here; the Infragistics collection starts with
        /// many mappings, for the arrow keys, Tab, Enter, F2 and others.
        /// </summary>
        readonly List<GridKeyActionMapping> mappings = new List<GridKeyActionMapping>
        {
            new GridKeyActionMapping(Keys.Delete, UltraGridAction.DeleteRows, 0),
        };

        public void Remove(GridKeyActionMapping mapping) => mappings.Remove(mapping);

        /// <summary>
        /// A mapping matches here on its key and on exactly the modifier keys held; Infragistics
        /// mappings also name grid states that are required or disallowed and modifier keys that
        /// are disallowed, so one key can carry several actions.
        /// </summary>
        internal GridKeyActionMapping Find(Keys keyCode, Keys modifiers)
        {
            SpecialKeys held = (modifiers.HasFlag(Keys.Alt) ? SpecialKeys.Alt : 0) | (modifiers.HasFlag(Keys.Control) ? SpecialKeys.Ctrl : 0)
                | (modifiers.HasFlag(Keys.Shift) ? SpecialKeys.Shift : 0);
            return mappings.FirstOrDefault(m => m.KeyCode == keyCode && m.SpecialKeysRequired == held);
        }

        public IEnumerator<GridKeyActionMapping> GetEnumerator() => mappings.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => mappings.GetEnumerator();
    }
}
