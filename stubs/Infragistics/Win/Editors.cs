// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinEditors and UltraWinMaskedEdit),
// written for this project over System.Windows.Forms: only the types and members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public class EditorButtonBase : KeyedSubObjectBase
    {
        bool visible = true;
        string text;
        internal Button Button;

        public bool Visible { get => visible; set { visible = value; if (Button != null) Button.Visible = value; } }
        public string Text { get => text; set { text = value; if (Button != null) Button.Text = value ?? ""; } }
    }

    public class EditorButton : EditorButtonBase
    {
        public EditorButton() { }
        public EditorButton(string key) { Key = key; }
    }

    // A button that drops its Control down below the editor.
    public class DropDownEditorButton : EditorButtonBase
    {
        internal ToolStripDropDown DropDown;
        public Control Control { get; set; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button) { Button = button; }
        public EditorButtonBase Button { get; }
    }

    public class EditorButtonsCollection : IEnumerable
    {
        readonly List<EditorButtonBase> buttons = new List<EditorButtonBase>();
        readonly UltraTextEditor owner;

        internal EditorButtonsCollection(UltraTextEditor owner) { this.owner = owner; }

        public int Count => buttons.Count;
        public EditorButtonBase this[int index] => buttons[index];
        public EditorButtonBase this[string key] => buttons.FirstOrDefault(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));

        public int Add(EditorButtonBase button)
        {
            buttons.Add(button);
            owner.AttachButton(button);
            return buttons.Count - 1;
        }

        public void RemoveAt(int index)
        {
            owner.DetachButton(buttons[index]);
            buttons.RemoveAt(index);
        }

        public IEnumerator GetEnumerator() => buttons.GetEnumerator();
    }

    // Number formats shared by the numeric and masked editors.
    internal static class Masks
    {
        internal static string Strip(string mask) => (mask ?? "").Replace("{LOC}", "").Replace("{loc}", "");

        internal static bool IsNumeric(string mask)
        {
            var m = Strip(mask);
            return m.Length > 0 && m.All(c => "n#09,.-+".IndexOf(c) >= 0) && m.Any(c => c == 'n' || c == '#' || c == '0' || c == '9');
        }

        internal static bool IsDate(string mask)
        {
            var m = Strip(mask);
            return m == "{date}" || m == "{datetime}" || m.Contains("dd") || m.Contains("yyyy") || m.Contains("mm/");
        }

        // The .NET date format for a date mask: months are "mm" before a year, minutes after hours.
        internal static string DateFormat(string mask)
        {
            var m = Strip(mask);
            if (m == "{date}") return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            if (m == "{datetime}") return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm";
            var parts = m.Split(' ');
            parts[0] = parts[0].Replace("mm", "MM");
            for (int i = 1; i < parts.Length; i++) parts[i] = parts[i].Replace("hh", "HH");
            return string.Join(" ", parts);
        }

        internal static int Decimals(string mask)
        {
            var m = Strip(mask);
            int dot = m.IndexOf('.');
            return dot < 0 ? 0 : m.Length - dot - 1;
        }

        internal static string NumberFormat(string mask)
        {
            int d = Decimals(mask);
            return (Strip(mask).Contains(",") ? "#,##0" : "0") + (d > 0 ? "." + new string('0', d) : "");
        }

        internal static bool TryParse(string text, IFormatProvider provider, out decimal value) =>
            decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowLeadingSign, provider ?? CultureInfo.CurrentCulture, out value);
    }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        Appearance appearance, nullTextAppearance;
        readonly EditorButtonsCollection buttonsRight;

        public UltraTextEditor()
        {
            buttonsRight = new EditorButtonsCollection(this);
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set
            {
                if (appearance != null) appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null) appearance.Changed += OnAppearanceChanged;
                OnAppearanceChanged(this, EventArgs.Empty);
            }
        }

        void OnAppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null) return;
            appearance.ApplyTo(this);
            TextAlign = appearance.HorizontalAlignment(TextAlign);
        }

        public Appearance NullTextAppearance { get => nullTextAppearance ?? (nullTextAppearance = new Appearance()); set => nullTextAppearance = value; }
        /// <summary>
        /// NullText is only stored here and never drawn. Infragistics shows it in the empty editor
        /// when the value is null and the editor is not in edit mode.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>
        /// AlwaysInEditMode is stored but has no effect in this stub. In Infragistics it keeps the
        /// editor in edit mode even when it does not have focus.
        /// </summary>
        public bool AlwaysInEditMode { get; set; }
        public ScrollBars Scrollbars { get => ScrollBars; set => ScrollBars = value; }
        public EditorButtonsCollection ButtonsRight => buttonsRight;

        public object Value
        {
            get => Text;
            set => Text = value == null || value is DBNull ? "" : value.ToString();
        }

        public event EventHandler ValueChanged;
        public event EventHandler AfterExitEditMode;
        public event EditorButtonEventHandler EditorButtonClick;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (appearance != null && appearance.FontData.IsSet) appearance.ApplyTo(this);
        }

        internal void AttachButton(EditorButtonBase button)
        {
            var b = new Button
            {
                Text = button.Text ?? (button is DropDownEditorButton ? "▼" : "..."),
                Dock = DockStyle.Right,
                Width = button is DropDownEditorButton ? 18 : Math.Max(22, TextRenderer.MeasureText(button.Text ?? "...", Font).Width + 8),
                Visible = button.Visible,
                Cursor = Cursors.Default,
                TabStop = false,
                FlatStyle = FlatStyle.System,
            };
            button.Button = b;
            b.Click += (s, e) =>
            {
                if (button is DropDownEditorButton dd) ShowDropDown(dd);
                EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button));
            };
            Controls.Add(b);
        }

        internal void DetachButton(EditorButtonBase button)
        {
            if (button.Button == null) return;
            Controls.Remove(button.Button);
            button.Button.Dispose();
            button.Button = null;
        }

        void ShowDropDown(DropDownEditorButton button)
        {
            if (button.Control == null) return;
            if (button.DropDown == null)
            {
                button.DropDown = new ToolStripDropDown { Padding = Padding.Empty };
                ExitDisposer.Add(button.DropDown);
                var size = new Size(Math.Max(Width, button.Control.Width), button.Control.Height);
                button.Control.Visible = true;
                button.DropDown.Items.Add(new ToolStripControlHost(button.Control) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = size });
            }
            button.DropDown.Show(this, new Point(0, Height));
        }

        public void CloseEditorButtonDropDowns()
        {
            foreach (EditorButtonBase b in buttonsRight)
                if (b is DropDownEditorButton dd) dd.DropDown?.Close();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A combo whose items are value list items; Value is the data value of the selected item.
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        readonly ValueListItemsCollection items = new ValueListItemsCollection();
        object dataSource;
        string displayMember, valueMember;
        DropDownStyle dropDownStyle;
        Infragistics.Win.AutoCompleteMode autoCompleteMode;
        Appearance buttonAppearance;
        bool filling;
        object lastValue;

        public UltraComboEditor()
        {
            items.Changed += (s, e) => FillList();
            base.DropDownStyle = ComboBoxStyle.DropDown;
        }

        public ValueListItemsCollection Items => items;

        public new object DataSource { get => dataSource; set { dataSource = value; FillFromDataSource(); } }
        public new string DisplayMember { get => displayMember; set { displayMember = value; FillFromDataSource(); } }
        public new string ValueMember { get => valueMember; set { valueMember = value; FillFromDataSource(); } }

        public new DropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set { dropDownStyle = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get => autoCompleteMode;
            set
            {
                autoCompleteMode = value;
                base.AutoCompleteMode = value == Infragistics.Win.AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                    : value == Infragistics.Win.AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                    : value == Infragistics.Win.AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend
                    : System.Windows.Forms.AutoCompleteMode.None;
                if (value != Infragistics.Win.AutoCompleteMode.Default) AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        /// <summary>
        /// These five settings are only stored in this stub. No suggest filtering, drop-down button
        /// display, border style, button appearance or null text is applied, unlike the
        /// Infragistics combo, which uses them when drawing and suggesting.
        /// </summary>
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public string NullText { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance ButtonAppearance { get => buttonAppearance ?? (buttonAppearance = new Appearance()); set => buttonAppearance = value; }

        public new ValueListItem SelectedItem
        {
            get => SelectedIndex >= 0 && SelectedIndex < items.Count ? items[SelectedIndex] : null;
            set => SelectedIndex = value == null ? -1 : items.IndexOf(value);
        }

        public object Value
        {
            get
            {
                // The item picked with the mouse, or the one whose text was typed.
                var item = SelectedItem ?? (string.IsNullOrEmpty(Text) ? null
                    : items.FirstOrDefault(i => string.Equals(i.DisplayText, Text, StringComparison.CurrentCultureIgnoreCase)));
                if (item != null) return item.DataValue;
                return string.IsNullOrEmpty(Text) ? null : Text;
            }
            set
            {
                int i = items.IndexOfValue(value);
                if (i >= 0) SelectedIndex = i;
                else
                {
                    SelectedIndex = -1;
                    if (base.DropDownStyle != ComboBoxStyle.DropDownList) Text = value == null || value is DBNull ? "" : value.ToString();
                }
                RaiseValueChanged();
            }
        }

        public event EventHandler SelectionChanged;
        public event EventHandler ValueChanged;
        public event CancelEventHandler BeforeDropDown;

        // Empties the editor: no item chosen and no text.
        public void Clear() => Value = null;

        protected override void OnDropDown(EventArgs e)
        {
            var cancel = new CancelEventArgs();
            BeforeDropDown?.Invoke(this, cancel);
            if (cancel.Cancel) { DroppedDown = false; return; }
            base.OnDropDown(e);
        }

        void RaiseValueChanged()
        {
            var v = Value;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling) return;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            RaiseValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!filling && SelectedIndex < 0) RaiseValueChanged();
        }

        void FillList()
        {
            filling = true;
            try
            {
                var selected = SelectedIndex;
                BeginUpdate();
                base.Items.Clear();
                foreach (var item in items) base.Items.Add(item);
                EndUpdate();
                if (selected >= 0 && selected < items.Count) SelectedIndex = selected;
            }
            finally { filling = false; }
        }

        // Items from the data source: each row or element gives ValueMember as data value and DisplayMember as text.
        void FillFromDataSource()
        {
            if (dataSource == null) return;
            IEnumerable rows = dataSource is DataTable t ? t.DefaultView
                : dataSource is DataSet ds && ds.Tables.Count > 0 ? ds.Tables[0].DefaultView
                : dataSource is IListSource ls ? ls.GetList()
                : dataSource as IEnumerable;
            if (rows == null) return;
            var list = new List<ValueListItem>();
            foreach (var row in rows)
            {
                object v = Member(row, valueMember), d = Member(row, displayMember);
                list.Add(new ValueListItem(v, d == null || d is DBNull ? null : d.ToString()));
            }
            items.Clear();
            items.AddRange(list.ToArray());
        }

        static object Member(object row, string name)
        {
            if (string.IsNullOrEmpty(name)) return row;
            var p = TypeDescriptor.GetProperties(row)[name];
            return p == null ? null : p.GetValue(row);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A date editor over DateTimePicker; a null Value shows an empty box.
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        bool isNull;
        bool setting;
        string formatString, maskInput;
        Appearance appearance;
        ButtonDisplayStyle spinButtonDisplayStyle;

        DateTime committed = DateTime.Today;

        public UltraDateTimeEditor()
        {
            base.Value = committed;
            Format = DateTimePickerFormat.Custom;
            ApplyFormat();
            // Mono's drop-down calendar: a date picked in an empty box fills it, also the date the picker still holds (no change raised).
            if (typeof(DateTimePicker).GetField("month_calendar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this) is MonthCalendar calendar)
                calendar.DateSelected += (s, e) => { if (isNull) OnValueChanged(EventArgs.Empty); };
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; value?.ApplyTo(this); }
        }

        public string FormatString { get => formatString; set { formatString = value; ApplyFormat(); } }
        public string MaskInput { get => maskInput; set { maskInput = value; ApplyFormat(); } }
        public IFormatProvider FormatProvider { get; set; }
        /// <summary>
        /// ButtonStyle and AutoSize are only stored here, with no effect on the look or size of the
        /// picker. Infragistics uses them for the drop-down button style and for sizing the editor
        /// to its font.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoSize { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle
        {
            get => spinButtonDisplayStyle;
            set { spinButtonDisplayStyle = value; ShowUpDown = value == ButtonDisplayStyle.Always; }
        }

        string DisplayFormat => !string.IsNullOrEmpty(formatString) ? formatString
            : !string.IsNullOrEmpty(maskInput) && Masks.IsDate(maskInput) ? Masks.DateFormat(maskInput) : "dd/MM/yyyy";

        // Mono repaints no new CustomFormat by itself (an empty box filled with the date it holds, or emptied).
        void ApplyFormat() { CustomFormat = isNull ? " " : DisplayFormat; Invalidate(); }

        public DateTime DateTime { get => base.Value; set => Value = value; }

        public new object Value
        {
            get => isNull ? null : (object)base.Value;
            set
            {
                setting = true;
                try
                {
                    bool wasNull = isNull;
                    var old = base.Value;
                    if (value == null || value is DBNull || (value is string s && string.IsNullOrWhiteSpace(s))) isNull = true;
                    else
                    {
                        var d = value is DateTime dt ? dt : Convert.ToDateTime(value, FormatProvider ?? CultureInfo.CurrentCulture);
                        if (d < MinDate) d = MinDate;
                        if (d > MaxDate) d = MaxDate;
                        base.Value = committed = d;
                        isNull = false;
                    }
                    ApplyFormat();
                    if (wasNull != isNull || old != base.Value) ValueChanged?.Invoke(this, EventArgs.Empty);
                }
                finally { setting = false; }
            }
        }

        public new event EventHandler ValueChanged;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (setting) return;
            if (ReadOnly)
            {
                setting = true;
                try { base.Value = committed; } finally { setting = false; }
                return;
            }
            committed = base.Value;
            isNull = false;
            ApplyFormat();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ReadOnly) { e.Handled = true; e.SuppressKeyPress = true; return; }
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) { Value = null; e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A number editor over TextBox: Value is null (when Nullable) or a number of NumericType.
    public class UltraNumericEditorBase : TextBox, ISupportInitialize
    {
        decimal? number;
        bool updating;
        string formatString, maskInput;
        NumericType numericType;

        public UltraNumericEditorBase()
        {
            TextAlign = HorizontalAlignment.Right;
            UpdateText();
        }

        public NumericType NumericType { get => numericType; set { numericType = value; UpdateText(); } }
        public string FormatString { get => formatString; set { formatString = value; UpdateText(); } }
        public string MaskInput { get => maskInput; set { maskInput = value; UpdateText(); } }
        /// <summary>
        /// MaskClipMode and PromptChar are stored but unused. This stub edits plain text with no
        /// mask or prompt characters shown, whereas the Infragistics numeric editor edits through
        /// its mask.
        /// </summary>
        public MaskMode MaskClipMode { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public char PromptChar { get; set; } = '_';
        /// <summary>
        /// No spin buttons are drawn for this setting, unlike Infragistics, which shows them
        /// according to it. The Up and Down keys still step the value here whatever the setting.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public bool SpinWrap { get; set; }
        public bool Nullable { get; set; }
        public IFormatProvider FormatProvider { get; set; }

        public event EventHandler ValueChanged;

        public object Value
        {
            get
            {
                if (number == null) return Nullable ? null : Typed(0m);
                return Typed(number.Value);
            }
            set
            {
                decimal? n = value == null || value is DBNull || (value is string s && s.Trim() == "") ? (decimal?)null
                    : value is string str ? (Masks.TryParse(str, Provider, out var p) ? p : (decimal?)null)
                    : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                SetNumber(n, true);
            }
        }

        IFormatProvider Provider => FormatProvider ?? CultureInfo.CurrentCulture;

        object Typed(decimal d) =>
            numericType == NumericType.Double ? (object)(double)d
            : numericType == NumericType.Decimal ? (object)d
            : (object)(int)Math.Round(d);

        decimal? Limit(decimal? n)
        {
            if (n == null) return null;
            var d = n.Value;
            if (numericType == NumericType.Integer) d = Math.Round(d);
            if (MinValue != null && !(MinValue is DBNull) && d < Convert.ToDecimal(MinValue)) d = Convert.ToDecimal(MinValue);
            if (MaxValue != null && !(MaxValue is DBNull) && d > Convert.ToDecimal(MaxValue)) d = Convert.ToDecimal(MaxValue);
            return d;
        }

        void SetNumber(decimal? n, bool updateText)
        {
            n = Limit(n);
            bool changed = n != number;
            number = n;
            if (updateText) UpdateText();
            if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        string Format()
        {
            if (!string.IsNullOrEmpty(formatString)) return formatString;
            if (!string.IsNullOrEmpty(maskInput) && Masks.IsNumeric(maskInput)) return Masks.NumberFormat(maskInput);
            return numericType == NumericType.Integer ? "0" : "0.##########";
        }

        void UpdateText()
        {
            updating = true;
            try
            {
                Text = number == null ? (Nullable ? "" : 0m.ToString(Focused ? "0" : Format(), Provider))
                    : Focused ? number.Value.ToString(Provider) : number.Value.ToString(Format(), Provider);
            }
            finally { updating = false; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (updating) return;
            if (Text.Trim() == "") { number = null; ValueChanged?.Invoke(this, EventArgs.Empty); return; }
            if (Masks.TryParse(Text, Provider, out var d) && d != number)
            {
                number = d;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var nf = NumberFormatInfo.GetInstance(Provider);
            string c = e.KeyChar.ToString();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && c != nf.NegativeSign
                && !(numericType != NumericType.Integer && c == nf.NumberDecimalSeparator) && c != nf.NumberGroupSeparator)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Spin(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        void Spin(int step)
        {
            decimal d = (number ?? 0) + step;
            if (SpinWrap && MinValue != null && MaxValue != null)
            {
                decimal min = Convert.ToDecimal(MinValue), max = Convert.ToDecimal(MaxValue);
                if (d > max) d = min; else if (d < min) d = max;
            }
            SetNumber(d, true);
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); UpdateText(); }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            SetNumber(number, false);
            UpdateText();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraNumericEditor : UltraNumericEditorBase
    {
    }

    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        Appearance appearance;
        Color backColorInternal;

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; value?.ApplyTo(this); }
        }

        public Color BackColorInternal { get => backColorInternal; set { backColorInternal = value; if (!value.IsEmpty) BackColor = value; } }

        // True or false as checked, null when indeterminate.
        public object CheckedValue
        {
            get => CheckState == CheckState.Indeterminate ? null : (object)Checked;
            set
            {
                if (value == null || value is DBNull) CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                else Checked = value is bool b ? b : value is string s ? bool.TryParse(s, out var p) ? p : s == "1" : Convert.ToBoolean(value);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A set of radio buttons, one for each item; CheckedIndex is the checked one.
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        readonly ValueListItemsCollection items = new ValueListItemsCollection();
        readonly List<RadioButton> radios = new List<RadioButton>();
        int checkedIndex = -1;
        Point itemOrigin;
        int spacingH = 4, spacingV = 2;
        Appearance appearance;
        Color backColorInternal;
        UIElementBorderStyle borderStyle;

        public UltraOptionSet()
        {
            items.Changed += (s, e) => Rebuild();
        }

        public ValueListItemsCollection Items => items;
        public Point ItemOrigin { get => itemOrigin; set { itemOrigin = value; LayoutItems(); } }
        public int ItemSpacingHorizontal { get => spacingH; set { spacingH = value; LayoutItems(); } }
        public int ItemSpacingVertical { get => spacingV; set { spacingV = value; LayoutItems(); } }
        public Color BackColorInternal { get => backColorInternal; set { backColorInternal = value; if (!value.IsEmpty) BackColor = value; } }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; value?.ApplyTo(this); }
        }

        public int CheckedIndex
        {
            get => checkedIndex < items.Count ? checkedIndex : -1;
            set
            {
                if (value < -1) value = -1;
                if (value == checkedIndex) return;
                checkedIndex = value;
                for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem => CheckedIndex >= 0 ? items[CheckedIndex] : null;

        public event EventHandler ValueChanged;

        void Rebuild()
        {
            foreach (var r in radios) { Controls.Remove(r); r.Dispose(); }
            radios.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                var r = new RadioButton { Text = items[i].DisplayText, AutoSize = false, Checked = i == checkedIndex, BackColor = Color.Transparent };
                r.CheckedChanged += (s, e) => { if (r.Checked) CheckedIndex = index; };
                radios.Add(r);
                Controls.Add(r);
            }
            LayoutItems();
        }

        void LayoutItems()
        {
            int x = itemOrigin.X, y = itemOrigin.Y, rowHeight = 0;
            foreach (var r in radios)
            {
                var size = new Size(TextRenderer.MeasureText(r.Text, Font).Width + 24, Math.Max(20, Font.Height + 4));
                r.Size = size;
                if (x > itemOrigin.X && x + size.Width > ClientSize.Width) { x = itemOrigin.X; y += rowHeight + spacingV; rowHeight = 0; }
                r.Location = new Point(x, y);
                x += size.Width + spacingH;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayoutItems();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraPictureBox : PictureBox
    {
        object defaultImage;

        /// <summary>
        /// BorderShadowColor is only stored. No border shadow is drawn here.
        /// </summary>
        public Color BorderShadowColor { get; set; }
        // Shown while no Image is set.
        public object DefaultImage
        {
            get => defaultImage;
            set { defaultImage = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Image == null && defaultImage is Image img)
                pe.Graphics.DrawImage(img, UltraControlBase.Place(ClientRectangle, img.Size, ContentAlignment.MiddleCenter));
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    using Infragistics.Win.UltraWinEditors;

    public enum EditAsType { Default, String, Integer, PositiveInteger, Numeric, Percent }
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
    public enum MaskedEditAlwaysInPromptText { Default }

    public delegate void MaskChangedEventHandler(object sender, MaskChangedEventArgs e);

    public class MaskChangedEventArgs : EventArgs
    {
        public MaskChangedEventArgs(string oldMask, string newMask) { OldMask = oldMask; NewMask = newMask; }
        internal string OldMask { get; }
        internal string NewMask { get; }
    }

    // A masked editor over MaskedTextBox. Number masks (n, #, 0 with separators) take digits freely and show the
    // number formatted; date masks edit a date; other masks become a MaskedTextBox mask.
    public class UltraMaskedEdit : MaskedTextBox, ISupportInitialize
    {
        string inputMask;
        EditAsType editAs;
        bool updating;
        Appearance appearance, literalsAppearance, promptAppearance;

        public UltraMaskedEdit()
        {
            TextMaskFormat = MaskFormat.IncludeLiterals;
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; value?.ApplyTo(this); if (value != null) TextAlign = value.HorizontalAlignment(TextAlign); }
        }

        /// <summary>
        /// Both appearances are created on demand but never applied. The mask literals and prompt
        /// characters are drawn like the rest of the text.
        /// </summary>
        public Appearance MaskLiteralsAppearance { get => literalsAppearance ?? (literalsAppearance = new Appearance()); set => literalsAppearance = value; }
        public Appearance PromptCharacterAppearance { get => promptAppearance ?? (promptAppearance = new Appearance()); set => promptAppearance = value; }
        /// <summary>
        /// ClipMode, DisplayMode, MinValue, MaxValue, NullText and PadChar are only stored in this
        /// stub. No clipboard or display formatting, range limit, null text or padding is applied,
        /// unlike Infragistics UltraMaskedEdit. Of the mask modes, only DataMode is read, in the
        /// Value getter.
        /// </summary>
        public MaskMode ClipMode { get; set; }
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public string FormatString { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public string NullText { get; set; }
        public char PadChar { get; set; } = ' ';

        public new char PromptChar { get => base.PromptChar; set => base.PromptChar = value; }

        public EditAsType EditAs { get => editAs; set { editAs = value; ApplyMask(); } }

        public string InputMask
        {
            get => inputMask;
            set
            {
                var old = inputMask;
                inputMask = value;
                ApplyMask();
                if (old != value) MaskChanged?.Invoke(this, new MaskChangedEventArgs(old, value));
            }
        }

        public event MaskChangedEventHandler MaskChanged;
        public event EventHandler ValueChanged;

        bool IsNumber => editAs == EditAsType.Integer || editAs == EditAsType.PositiveInteger || editAs == EditAsType.Numeric
            || editAs == EditAsType.Percent || (editAs == EditAsType.Default && Masks.IsNumeric(inputMask));
        bool IsDate => editAs == EditAsType.Default && !Masks.IsNumeric(inputMask) && Masks.IsDate(inputMask);

        void ApplyMask()
        {
            var value = Value;
            updating = true;
            try
            {
                if (IsNumber || string.IsNullOrEmpty(inputMask)) Mask = "";
                else if (IsDate) Mask = Masks.DateFormat(inputMask).Replace('d', '0').Replace('M', '0').Replace('y', '0').Replace('H', '0').Replace('m', '0');
                else Mask = ToMaskedTextBox(Masks.Strip(inputMask));
            }
            finally { updating = false; }
            Value = value;
        }

        // Placeholders n, #, 9 take an optional digit, 0 a required one; other placeholders keep their meaning.
        static string ToMaskedTextBox(string mask)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char c in mask)
                sb.Append(c == 'n' || c == '#' || c == '9' ? '9' : c == '.' || c == ',' ? '\\' + c.ToString() : c.ToString());
            return sb.ToString();
        }

        int Decimals => editAs == EditAsType.Integer || editAs == EditAsType.PositiveInteger ? 0 : Masks.Decimals(inputMask);

        string NumberFormat => !string.IsNullOrEmpty(FormatString) ? FormatString
            : !string.IsNullOrEmpty(inputMask) && Masks.IsNumeric(inputMask) ? Masks.NumberFormat(inputMask)
            : Decimals > 0 ? "0." + new string('0', Decimals) : "0";

        public object Value
        {
            get
            {
                if (IsNumber)
                {
                    if (!Masks.TryParse(Text, CultureInfo.CurrentCulture, out var d)) return null;
                    return editAs == EditAsType.Integer || editAs == EditAsType.PositiveInteger ? (object)(int)Math.Round(d)
                        : (object)d;
                }
                if (IsDate)
                {
                    return DateTime.TryParseExact(Text, Masks.DateFormat(inputMask), CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt)
                        ? (object)dt : null;
                }
                if (Mask.Length == 0) return Text;
                var keep = TextMaskFormat;
                TextMaskFormat = DataMode == MaskMode.Raw ? MaskFormat.ExcludePromptAndLiterals
                    : DataMode == MaskMode.IncludePromptChars ? MaskFormat.IncludePrompt
                    : DataMode == MaskMode.IncludeBoth ? MaskFormat.IncludePromptAndLiterals : MaskFormat.IncludeLiterals;
                var text = base.Text;
                TextMaskFormat = keep;
                return text;
            }
            set
            {
                updating = true;
                try
                {
                    if (value == null || value is DBNull) Text = "";
                    else if (IsNumber)
                    {
                        decimal d = value is string s ? (Masks.TryParse(s, CultureInfo.CurrentCulture, out var p) ? p : 0m) : Convert.ToDecimal(value);
                        if (editAs == EditAsType.PositiveInteger && d < 0) d = -d;
                        Text = d.ToString(NumberFormat, CultureInfo.CurrentCulture);
                    }
                    else if (IsDate && value is DateTime dt) Text = dt.ToString(Masks.DateFormat(inputMask), CultureInfo.InvariantCulture);
                    else Text = value.ToString();
                }
                finally { updating = false; }
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!updating) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsNumber && !char.IsControl(e.KeyChar))
            {
                var nf = CultureInfo.CurrentCulture.NumberFormat;
                string c = e.KeyChar.ToString();
                bool ok = char.IsDigit(e.KeyChar) || c == nf.NumberGroupSeparator
                    || (Decimals > 0 && c == nf.NumberDecimalSeparator)
                    || (c == nf.NegativeSign && editAs != EditAsType.PositiveInteger);
                if (!ok) e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsNumber && Text.Trim() != "") Value = Value;
        }

        public void ResetAutoSize() => AutoSize = true;

        public void BeginInit() { }
        public void EndInit() { }
    }
}
