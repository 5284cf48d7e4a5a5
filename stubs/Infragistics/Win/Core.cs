// Stand-in for the Infragistics WinForms control library (Infragistics.Shared and the Infragistics.Win core),
// written for this project over System.Windows.Forms: only the types and members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    public abstract class SubObjectBase
    {
    }

    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        public virtual string Key { get; set; }
    }

    public abstract class KeyedSubObjectsCollectionBase
    {
        public abstract int Count { get; }
    }

    public abstract class SparseCollectionBase : IEnumerable
    {
        public abstract int Count { get; }
        protected abstract IEnumerator GetItemEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetItemEnumerator();
    }
}

// Namespaces the program imports and uses nothing from; a namespace exists only with a type in it.
namespace Infragistics.Shared.Serialization { internal static class NamespaceMarker { } }
namespace Infragistics.Excel { internal static class NamespaceMarker { } }
namespace Infragistics.Versioning { internal static class NamespaceMarker { } }
namespace Infragistics.Win.Printing { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinToolbars { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinDataSource { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinCalcManager.Utility { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinExplorerBar.Settings { internal static class NamespaceMarker { } }

namespace Infragistics.Win
{
    using Infragistics.Shared;

    /// <summary>
    /// ApplyTo and FillsBackground give only Transparent any special handling, so UseAlphaLevel
    /// paints like Opaque in this stub, unlike Infragistics, which blends the colour by the
    /// appearance's alpha level.
    /// </summary>
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum AutoCompleteMode { Default, Append, Suggest, SuggestAppend }
    public enum AutoSuggestFilterMode { Default, Contains }
    public enum ButtonDisplayStyle { Always, OnMouseEnterOrFocus }
    public enum DefaultableBoolean { Default, True, False }
    [Flags] public enum DrawPhase { None = 0, BeforeDrawFocus = 1 }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum EmbeddableElementDisplayStyle { Default }
    public enum GradientAlignment { Default, Element }
    public enum GradientStyle { Default, None, Vertical, Horizontal, ForwardDiagonal, BackwardDiagonal, Elliptical }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum HeaderStyle { Default, WindowsXPCommand, XPThemed }
    public enum ImageBackgroundStyle { Default, Centered, Stretched }
    [Flags] public enum SpecialKeys { Alt = 1, Ctrl = 2, Shift = 4, AltCtrl = Alt | Ctrl, CtrlShift = Ctrl | Shift, ShiftCtrl = Shift | Ctrl }
    public enum TextRenderingMode { Default, GDI, GDIPlus }
    public enum TextTrimming { Default, None, EllipsisCharacter }
    public enum UIElementBorderStyle { Default, None, Solid, Dashed, Dotted, Inset, Raised }
    public enum UIElementButtonStyle { Default, Borderless, Button3D }
    public enum ValueListDisplayStyle { Default, DisplayText }

    public class FontData : SubObjectBase
    {
        DefaultableBoolean bold;
        string name;
        float sizeInPoints;
        internal event EventHandler Changed;

        public DefaultableBoolean Bold { get => bold; set { bold = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string BoldAsString
        {
            get => bold.ToString();
            set => Bold = Enum.TryParse(value, out DefaultableBoolean b) ? b : DefaultableBoolean.Default;
        }
        public string Name { get => name; set { name = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public float SizeInPoints { get => sizeInPoints; set { sizeInPoints = value; Changed?.Invoke(this, EventArgs.Empty); } }

        internal bool IsSet => bold != DefaultableBoolean.Default || !string.IsNullOrEmpty(name) || sizeInPoints > 0;

        internal Font ToFont(Font baseFont)
        {
            if (!IsSet || baseFont == null) return baseFont;
            FontStyle style = baseFont.Style;
            if (bold == DefaultableBoolean.True) style |= FontStyle.Bold;
            if (bold == DefaultableBoolean.False) style &= ~FontStyle.Bold;
            return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name,
                sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
        }

        internal void CopyFrom(FontData other)
        {
            bold = other.bold; name = other.name; sizeInPoints = other.sizeInPoints;
        }
    }

    public class Appearance : KeyedSubObjectBase, ICloneable
    {
        Color backColor, backColor2, backColorDisabled, borderColor, borderColor2, foreColor;
        Alpha backColorAlpha, borderAlpha, foregroundAlpha, imageAlpha, themedElementAlpha;
        GradientAlignment backGradientAlignment;
        GradientStyle backGradientStyle;
        Cursor cursor;
        FontData fontData;
        object image;
        Image imageBackground;
        ImageBackgroundStyle imageBackgroundStyle;
        HAlign imageHAlign, textHAlign;
        VAlign imageVAlign, textVAlign;
        TextTrimming textTrimming;

        internal event EventHandler Changed;

        public Appearance() { }

        void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(this, EventArgs.Empty); }

        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Color BackColor2 { get => backColor2; set => Set(ref backColor2, value); }
        public Alpha BackColorAlpha { get => backColorAlpha; set => Set(ref backColorAlpha, value); }
        public Color BackColorDisabled { get => backColorDisabled; set => Set(ref backColorDisabled, value); }
        public GradientAlignment BackGradientAlignment { get => backGradientAlignment; set => Set(ref backGradientAlignment, value); }
        public GradientStyle BackGradientStyle { get => backGradientStyle; set => Set(ref backGradientStyle, value); }
        public Alpha BorderAlpha { get => borderAlpha; set => Set(ref borderAlpha, value); }
        public Color BorderColor { get => borderColor; set => Set(ref borderColor, value); }
        public Color BorderColor2 { get => borderColor2; set => Set(ref borderColor2, value); }
        public Cursor Cursor { get => cursor; set => Set(ref cursor, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public Alpha ForegroundAlpha { get => foregroundAlpha; set => Set(ref foregroundAlpha, value); }
        public object Image { get => image; set => Set(ref image, value); }
        public Alpha ImageAlpha { get => imageAlpha; set => Set(ref imageAlpha, value); }
        public Image ImageBackground { get => imageBackground; set => Set(ref imageBackground, value); }
        public ImageBackgroundStyle ImageBackgroundStyle { get => imageBackgroundStyle; set => Set(ref imageBackgroundStyle, value); }
        public HAlign ImageHAlign { get => imageHAlign; set => Set(ref imageHAlign, value); }
        public VAlign ImageVAlign { get => imageVAlign; set => Set(ref imageVAlign, value); }
        public HAlign TextHAlign { get => textHAlign; set => Set(ref textHAlign, value); }
        public VAlign TextVAlign { get => textVAlign; set => Set(ref textVAlign, value); }
        public string TextHAlignAsString
        {
            get => textHAlign.ToString();
            set => TextHAlign = Enum.TryParse(value, out HAlign h) ? h : HAlign.Default;
        }
        public string TextVAlignAsString
        {
            get => textVAlign.ToString();
            set => TextVAlign = Enum.TryParse(value, out VAlign v) ? v : VAlign.Default;
        }
        public TextTrimming TextTrimming { get => textTrimming; set => Set(ref textTrimming, value); }
        public Alpha ThemedElementAlpha { get => themedElementAlpha; set => Set(ref themedElementAlpha, value); }

        public FontData FontData
        {
            get
            {
                if (fontData == null)
                {
                    fontData = new FontData();
                    fontData.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
                }
                return fontData;
            }
            set => fontData = value;
        }

        public void Reset()
        {
            var blank = new Appearance();
            CopyFrom(blank);
            fontData?.CopyFrom(new FontData());
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void ResetBackColor() => BackColor = Color.Empty;
        public void ResetForeColor() => ForeColor = Color.Empty;

        public object Clone()
        {
            var copy = new Appearance();
            copy.CopyFrom(this);
            copy.Key = Key;
            return copy;
        }

        void CopyFrom(Appearance a)
        {
            backColor = a.backColor; backColor2 = a.backColor2; backColorDisabled = a.backColorDisabled;
            borderColor = a.borderColor; borderColor2 = a.borderColor2; foreColor = a.foreColor;
            backColorAlpha = a.backColorAlpha; borderAlpha = a.borderAlpha; foregroundAlpha = a.foregroundAlpha;
            imageAlpha = a.imageAlpha; themedElementAlpha = a.themedElementAlpha;
            backGradientAlignment = a.backGradientAlignment; backGradientStyle = a.backGradientStyle;
            cursor = a.cursor; image = a.image; imageBackground = a.imageBackground; imageBackgroundStyle = a.imageBackgroundStyle;
            imageHAlign = a.imageHAlign; textHAlign = a.textHAlign; imageVAlign = a.imageVAlign; textVAlign = a.textVAlign;
            textTrimming = a.textTrimming;
            if (a.fontData != null) FontData.CopyFrom(a.fontData);
        }

        // The image as an Image: Appearance.Image holds an Image or an index/key into an image list.
        internal Image ImageValue => image as Image;

        internal ContentAlignment TextAlign(ContentAlignment fallback) => Align(textHAlign, textVAlign, fallback);
        internal ContentAlignment ImageAlign(ContentAlignment fallback) => Align(imageHAlign, imageVAlign, fallback);

        static ContentAlignment Align(HAlign h, VAlign v, ContentAlignment fallback)
        {
            int col = h == HAlign.Left ? 0 : h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : -1;
            int row = v == VAlign.Top ? 0 : v == VAlign.Middle ? 1 : v == VAlign.Bottom ? 2 : -1;
            int f = (int)fallback, fcol = 0, frow = 0;
            for (int i = 0; i < 12; i++) if ((f >> i & 1) == 1) { frow = i / 4; fcol = i % 4; }
            if (col < 0) col = fcol;
            if (row < 0) row = frow;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        internal HorizontalAlignment HorizontalAlignment(HorizontalAlignment fallback) =>
            textHAlign == HAlign.Left ? System.Windows.Forms.HorizontalAlignment.Left
            : textHAlign == HAlign.Center ? System.Windows.Forms.HorizontalAlignment.Center
            : textHAlign == HAlign.Right ? System.Windows.Forms.HorizontalAlignment.Right : fallback;

        // Puts the colours, font and cursor this appearance sets on a control that has them.
        internal void ApplyTo(Control c)
        {
            if (c == null) return;
            if (backColorAlpha == Alpha.Transparent)
            {
                if (c.BackColor != Color.Transparent && SupportsTransparency(c)) c.BackColor = Color.Transparent;
            }
            else if (!backColor.IsEmpty && (backColor.A == 255 || SupportsTransparency(c))) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (fontData != null && fontData.IsSet) c.Font = fontData.ToFont(c.Parent?.Font ?? Control.DefaultFont);
            if (cursor != null) c.Cursor = cursor;
        }

        static bool SupportsTransparency(Control c)
        {
            var m = typeof(Control).GetMethod("GetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return (bool)m.Invoke(c, new object[] { ControlStyles.SupportsTransparentBackColor });
        }

        // Whether this appearance paints a back colour of its own over the whole background.
        internal bool FillsBackground => !backColor.IsEmpty && backColorAlpha != Alpha.Transparent && backColor.A == 255;

        // Paints this appearance's back colour or gradient, then its background image, in a rectangle.
        internal void PaintBackground(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (!FillsBackground) { }
            else if (!backColor2.IsEmpty && backGradientStyle != GradientStyle.None && backGradientStyle != GradientStyle.Default)
            {
                // Elliptical has no case of its own here and falls through to a vertical linear
                // gradient, unlike Infragistics, which paints Elliptical as an elliptical
                // gradient.
                var mode = backGradientStyle == GradientStyle.Horizontal ? System.Drawing.Drawing2D.LinearGradientMode.Horizontal
                    : backGradientStyle == GradientStyle.ForwardDiagonal ? System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal
                    : backGradientStyle == GradientStyle.BackwardDiagonal ? System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal
                    : System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(r, backColor, backColor2, mode)) g.FillRectangle(b, r);
            }
            else using (var b = new SolidBrush(backColor)) g.FillRectangle(b, r);
            if (imageBackground != null)
            {
                if (imageBackgroundStyle == ImageBackgroundStyle.Centered)
                    g.DrawImage(imageBackground, r.X + (r.Width - imageBackground.Width) / 2, r.Y + (r.Height - imageBackground.Height) / 2);
                else g.DrawImage(imageBackground, r);
            }
        }
    }

    // Lays appearance colours and font over a control and takes them off again, back to what the program set.
    internal sealed class AppearanceTarget
    {
        readonly Control control;
        bool applying;
        Color userBack, userFore;
        Font userFont;

        internal AppearanceTarget(Control control)
        {
            this.control = control;
            control.BackColorChanged += (s, e) => { if (!applying && Explicit("BackColor")) userBack = control.BackColor; };
            control.ForeColorChanged += (s, e) => { if (!applying && Explicit("ForeColor")) userFore = control.ForeColor; };
            control.FontChanged += (s, e) => { if (!applying && Explicit("Font")) userFont = control.Font; };
        }

        bool Explicit(string property) => TypeDescriptor.GetProperties(control)[property].ShouldSerializeValue(control);

        internal void Apply(Color back, Color fore, FontData font)
        {
            applying = true;
            try
            {
                var b = back.IsEmpty ? userBack : back;
                if (b.IsEmpty) control.ResetBackColor();
                else if (b.A == 255 || b == Color.Transparent) control.BackColor = b;
                var f = fore.IsEmpty ? userFore : fore;
                if (f.IsEmpty) control.ResetForeColor(); else control.ForeColor = f;
                if (font != null && font.IsSet) control.Font = font.ToFont(userFont ?? control.Parent?.Font ?? Control.DefaultFont);
                else if (userFont != null) control.Font = userFont;
            }
            finally { applying = false; }
        }
    }

    // Drop-downs hold controls outside any form; they are disposed while the display is still open,
    // since Mono's finalizers fail on controls left undisposed at exit.
    internal static class ExitDisposer
    {
        static readonly List<IDisposable> items = new List<IDisposable>();

        internal static void Add(IDisposable item)
        {
            if (items.Count == 0) Application.ApplicationExit += (s, e) => { foreach (var i in items.ToArray()) i.Dispose(); items.Clear(); };
            items.Add(item);
        }

        internal static void Remove(IDisposable item) => items.Remove(item);
    }

    public interface IValueList
    {
        int SelectedItemIndex { get; set; }
        object GetValue(int index);
    }

    public class ValueListItem : KeyedSubObjectBase
    {
        string displayText;
        Appearance displayTextAppearance;

        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; this.displayText = displayText; }

        public object DataValue { get; set; }
        public string DisplayText
        {
            get => displayText ?? (DataValue == null || DataValue is DBNull ? "" : DataValue.ToString());
            set => displayText = value;
        }
        public CheckState CheckState { get; set; }
        public Appearance DisplayTextAppearance { get => displayTextAppearance ?? (displayTextAppearance = new Appearance()); set => displayTextAppearance = value; }

        public override string ToString() => DisplayText;
    }

    public class ValueListItemsCollection : KeyedSubObjectsCollectionBase, IEnumerable<ValueListItem>
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;

        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public override int Count => items.Count;
        public ValueListItem this[int index] => items[index];

        public ValueListItem Add(ValueListItem item) { items.Add(item); OnChanged(); return item; }
        public ValueListItem Add(object dataValue) => Add(new ValueListItem(dataValue));
        public ValueListItem Add(object dataValue, string displayText) => Add(new ValueListItem(dataValue, displayText));
        public void AddRange(ValueListItem[] range) { items.AddRange(range); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }

        internal int IndexOf(ValueListItem item) => items.IndexOf(item);

        // The index of the first item whose DataValue equals value (numbers compared by value), or -1.
        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < items.Count; i++)
                if (ValueList.SameValue(items[i].DataValue, value)) return i;
            return -1;
        }

        internal int IndexOfText(string text)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }

        public IEnumerator<ValueListItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ValueList : KeyedSubObjectBase, IValueList
    {
        readonly ValueListItemsCollection items = new ValueListItemsCollection();
        int selectedItemIndex = -1;

        public ValueList() { }

        public ValueListItemsCollection ValueListItems => items;

        public int SelectedItemIndex
        {
            get => selectedItemIndex < items.Count ? selectedItemIndex : -1;
            set => selectedItemIndex = value >= 0 && value < items.Count ? value : -1;
        }

        public ValueListItem SelectedItem
        {
            get => SelectedItemIndex >= 0 ? items[SelectedItemIndex] : null;
            set => SelectedItemIndex = value == null ? -1 : items.IndexOf(value);
        }

        public object GetValue(int index) => index >= 0 && index < items.Count ? items[index].DataValue : null;

        // The display text for a data value, or null when no item holds it.
        internal string GetText(object dataValue)
        {
            int i = items.IndexOfValue(dataValue);
            return i < 0 ? null : items[i].DisplayText;
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
            }
            return a.ToString() == b.ToString();
        }

        public override string ToString() => Key ?? base.ToString();
    }

    public class ValueListsCollection : KeyedSubObjectsCollectionBase, IEnumerable<ValueList>
    {
        readonly List<ValueList> lists = new List<ValueList>();
        public override int Count => lists.Count;

        public ValueList Add(string key)
        {
            var list = new ValueList { Key = key };
            lists.Add(list);
            return list;
        }

        public IEnumerator<ValueList> GetEnumerator() => lists.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => lists.GetEnumerator();
    }

    public abstract class KeyActionMappingBase
    {
        protected KeyActionMappingBase(Keys keyCode, SpecialKeys specialKeysRequired)
        {
            KeyCode = keyCode;
            SpecialKeysRequired = specialKeysRequired;
        }

        public Keys KeyCode { get; set; }
        public SpecialKeys SpecialKeysRequired { get; set; }
    }

    public class Margins
    {
        public bool ForceSerialization { get; set; }
    }

    // Element tree of the drawn parts of a control. This stand-in draws through WinForms and builds no
    // element tree, so filters that work on elements are held and never called.
    public abstract class UIElement
    {
        readonly UIElementsCollection childElements = new UIElementsCollection();

        public UIElementsCollection ChildElements => childElements;
        public Rectangle Rect { get; set; }
        public virtual Rectangle RectInsideBorders => Rect;

        /// <summary>
        /// No code adds elements to ChildElements, so this search always returns null in this stub,
        /// unlike Infragistics, where it searches the element tree the control builds for drawing.
        /// </summary>
        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement child in childElements)
            {
                if (type.IsInstanceOfType(child)) return child;
                var found = child.GetDescendant(type);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class UIElementsCollection : IEnumerable
    {
        readonly List<UIElement> elements = new List<UIElement>();
        public void Remove(UIElement element) => elements.Remove(element);
        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }

    public class ButtonUIElementBase : UIElement { }
    public class EditorWithComboDropDownButtonUIElement : ButtonUIElementBase { }
    public class EditorWithComboUIElement : UIElement { }
    public class EditorWithTextUIElement : UIElement { }

    public struct UIElementDrawParams
    {
        public UIElement Element { get; set; }
    }

    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    // Base of the stand-in's own drawn controls.
    public class UltraControlBase : Control, ISupportInitialize
    {
        Color backColorInternal;

        public UltraControlBase()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Only stored in this stub and never read, so turning it off changes nothing, unlike
        /// Infragistics, where it decides whether the control takes its look from the application
        /// style library.
        /// </summary>
        public bool UseAppStyling { get; set; } = true;
        /// <summary>
        /// Only stored in this stub and never read, unlike Infragistics, where True draws the
        /// control in its flat style.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }

        public Color BackColorInternal
        {
            get => backColorInternal;
            set { backColorInternal = value; if (!value.IsEmpty) BackColor = value; }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        internal static Point Place(Rectangle r, Size s, ContentAlignment a)
        {
            int i = 0; while (((int)a >> i & 1) == 0 && i < 12) i++;
            int col = i % 4, row = i / 4;
            return new Point(r.X + (col == 0 ? 0 : col == 1 ? (r.Width - s.Width) / 2 : r.Width - s.Width),
                r.Y + (row == 0 ? 0 : row == 1 ? (r.Height - s.Height) / 2 : r.Height - s.Height));
        }
    }
}
