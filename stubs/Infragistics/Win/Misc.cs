// Stand-in for the Infragistics WinForms control library (Infragistics.Win.Misc: buttons, label, panel, group box, popup
// container; also AppStyling, UltraWinCalcManager, FormattedLinkLabel, UltraActivityIndicator, UltraWinProgressBar,
// UltraWinStatusBar, UltraWinToolTip, UltraWinExplorerBar), written for this project over System.Windows.Forms:
// only the types and members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// WinForms controls take the place of the library's controls, and each one keeps only the
    /// members the program sets or reads. Buttons, labels and panels subscribe to their
    /// Appearance's Changed event and copy colors, font, cursor, images and alignment onto the
    /// WinForms control whenever the appearance, the control's parent or its mouse state changes.
    /// Status panels wrap ToolStripStatusLabel items that the panels collection adds to the status
    /// strip. A drop-down button shows its popup container's control in a ToolStripDropDown that is
    /// built on the first click and reused after that.
    /// </summary>
    public enum GroupBoxViewStyle { Default, Office2003, Office2007 }
    public enum SplitButtonDisplayStyle { Default, DropDownButtonOnly }

    // Base of the stand-in's buttons: a WinForms Button whose look follows its appearances.
    public class ControlBase : Button, ISupportInitialize
    {
        Appearance appearance, hotTrackAppearance, pressedAppearance;
        Color backColorInternal;
        DefaultableBoolean useFlatMode;
        bool hot, pressed;
        Image sourceImage;
        Size imageSize;

        readonly AppearanceTarget target;

        public ControlBase()
        {
            UseVisualStyleBackColor = false;
            target = new AppearanceTarget(this);
        }

        public Appearance Appearance
        {
            get { if (appearance == null) Watch(ref appearance, new Appearance()); return appearance; }
            set => Watch(ref appearance, value);
        }

        internal Appearance HotTrack
        {
            get { if (hotTrackAppearance == null) Watch(ref hotTrackAppearance, new Appearance()); return hotTrackAppearance; }
            set => Watch(ref hotTrackAppearance, value);
        }

        internal Appearance Pressed
        {
            get { if (pressedAppearance == null) Watch(ref pressedAppearance, new Appearance()); return pressedAppearance; }
            set => Watch(ref pressedAppearance, value);
        }

        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseFlatMode { get => useFlatMode; set { useFlatMode = value; ApplyAppearance(); } }
        public Color BackColorInternal
        {
            get => backColorInternal;
            set { backColorInternal = value; ApplyAppearance(); }
        }

        public Size ImageSize { get => imageSize; set { imageSize = value; sourceImage = null; ApplyAppearance(); } }

        public void BeginInit() { }
        public void EndInit() { }

        void Watch(ref Appearance field, Appearance value)
        {
            if (field != null) field.Changed -= OnAppearanceChanged;
            field = value;
            if (field != null) field.Changed += OnAppearanceChanged;
            ApplyAppearance();
        }

        void OnAppearanceChanged(object sender, EventArgs e) => ApplyAppearance();

        // Puts the appearance for the current state (normal, hot-tracked, pressed) on the button.
        void ApplyAppearance()
        {
            var state = pressed ? pressedAppearance : hot ? hotTrackAppearance : null;
            Color back = state != null && !state.BackColor.IsEmpty ? state.BackColor
                : appearance != null && !appearance.BackColor.IsEmpty ? appearance.BackColor : backColorInternal;
            Color fore = state != null && !state.ForeColor.IsEmpty ? state.ForeColor
                : appearance != null && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : Color.Empty;
            if (appearance != null && appearance.BackColorAlpha == Alpha.Transparent) back = Color.Transparent;
            target.Apply(back, fore, appearance?.FontData);
            if (appearance?.Cursor != null) Cursor = appearance.Cursor;
            var bgFrom = state?.ImageBackground != null ? state : appearance;
            if (BackgroundImage != bgFrom?.ImageBackground) BackgroundImage = bgFrom?.ImageBackground;
            if (BackgroundImage != null)
                BackgroundImageLayout = bgFrom.ImageBackgroundStyle == ImageBackgroundStyle.Centered ? ImageLayout.Center : ImageLayout.Stretch;

            FlatStyle = useFlatMode == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard;
            if (FlatStyle == FlatStyle.Flat)
            {
                bool noBorder = appearance != null && appearance.BorderAlpha == Alpha.Transparent;
                FlatAppearance.BorderSize = noBorder ? 0 : 1;
                if (appearance != null && !appearance.BorderColor.IsEmpty) FlatAppearance.BorderColor = appearance.BorderColor;
                if (hotTrackAppearance != null && !hotTrackAppearance.BackColor.IsEmpty) FlatAppearance.MouseOverBackColor = hotTrackAppearance.BackColor;
                if (pressedAppearance != null && !pressedAppearance.BackColor.IsEmpty) FlatAppearance.MouseDownBackColor = pressedAppearance.BackColor;
            }

            var img = appearance?.ImageValue;
            if (img != null && img != sourceImage)
            {
                sourceImage = img;
                Image = imageSize.IsEmpty || imageSize == img.Size ? img : new Bitmap(img, imageSize);
            }
            else if (img == null && sourceImage != null) { sourceImage = null; Image = null; }
            if (appearance != null)
            {
                TextAlign = appearance.TextAlign(ContentAlignment.MiddleCenter);
                ImageAlign = appearance.ImageAlign(string.IsNullOrEmpty(Text) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                if (Image != null && !string.IsNullOrEmpty(Text))
                    TextImageRelation = ImageAlign == ContentAlignment.MiddleRight ? TextImageRelation.TextBeforeImage
                        : ImageAlign == ContentAlignment.TopCenter ? TextImageRelation.ImageAboveText
                        : ImageAlign == ContentAlignment.BottomCenter ? TextImageRelation.TextAboveImage
                        : TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (appearance != null && appearance.FontData.IsSet) ApplyAppearance();
        }

        protected override void OnMouseEnter(EventArgs e) { hot = true; ApplyAppearance(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; pressed = false; ApplyAppearance(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; ApplyAppearance(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; ApplyAppearance(); base.OnMouseUp(e); }
    }

    public class UltraButtonBase : ControlBase
    {
        public Appearance HotTrackAppearance { get => HotTrack; set => HotTrack = value; }
        public Appearance PressedAppearance { get => Pressed; set => Pressed = value; }
        /// <summary>
        /// ButtonStyle and TextRenderingMode are only stored here, whereas in the library they
        /// change how the button's border and its text are drawn.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowFocusRect { get; set; } = true;
        public TextRenderingMode TextRenderingMode { get; set; }

        protected override bool ShowFocusCues => ShowFocusRect && base.ShowFocusCues;
    }

    public class UltraButton : UltraButtonBase
    {
    }

    // A button that opens the control of its popup container below itself.
    public class UltraDropDownButton : UltraButtonBase
    {
        public object PopupItem { get; set; }
        public string PopupItemKey { get; set; }
        public object PopupItemProvider { get; set; }
        public DefaultableBoolean RightAlignPopup { get; set; }
        public SplitButtonDisplayStyle Style { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var container = (PopupItem ?? PopupItemProvider) as UltraPopupControlContainer;
            container?.Show(this, RightAlignPopup == DefaultableBoolean.True);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - 12, y = Height / 2 - 1;
            using (var b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                pevent.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }

    public class UltraLabel : Label, ISupportInitialize
    {
        Appearance appearance, hotTrackAppearance;
        Color backColorInternal;
        UIElementBorderStyle borderStyleInner;
        bool hot;

        readonly AppearanceTarget target;

        public UltraLabel()
        {
            AutoSize = false;
            target = new AppearanceTarget(this);
        }

        public Appearance Appearance
        {
            get { if (appearance == null) Watch(ref appearance, new Appearance()); return appearance; }
            set => Watch(ref appearance, value);
        }

        public Appearance HotTrackAppearance
        {
            get { if (hotTrackAppearance == null) Watch(ref hotTrackAppearance, new Appearance()); return hotTrackAppearance; }
            set => Watch(ref hotTrackAppearance, value);
        }

        // The space around the text, the same on both sides of each axis.
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);
        }

        public DefaultableBoolean UseHotTracking { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseFlatMode { get; set; }
        public Color BackColorInternal
        {
            get => backColorInternal;
            set { backColorInternal = value; ApplyAppearance(); }
        }

        public UIElementBorderStyle BorderStyleInner
        {
            get => borderStyleInner;
            set
            {
                borderStyleInner = value;
                BorderStyle = value == UIElementBorderStyle.Inset || value == UIElementBorderStyle.Raised ? BorderStyle.Fixed3D
                    : value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? BorderStyle.None : BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        void Watch(ref Appearance field, Appearance value)
        {
            if (field != null) field.Changed -= OnAppearanceChanged;
            field = value;
            if (field != null) field.Changed += OnAppearanceChanged;
            ApplyAppearance();
        }

        void OnAppearanceChanged(object sender, EventArgs e) => ApplyAppearance();

        void ApplyAppearance()
        {
            var state = hot && UseHotTracking != DefaultableBoolean.False ? hotTrackAppearance : null;
            Color back = state != null && !state.BackColor.IsEmpty ? state.BackColor
                : appearance != null && appearance.BackColorAlpha == Alpha.Transparent ? Color.Transparent
                : appearance != null && !appearance.BackColor.IsEmpty ? appearance.BackColor : backColorInternal;
            Color fore = state != null && !state.ForeColor.IsEmpty ? state.ForeColor
                : appearance != null && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : Color.Empty;
            target.Apply(back, fore, appearance?.FontData);
            if (appearance == null) return;
            if (appearance.Cursor != null) Cursor = appearance.Cursor;
            if (BackgroundImage != appearance.ImageBackground) BackgroundImage = appearance.ImageBackground;
            if (BackgroundImage != null)
                BackgroundImageLayout = appearance.ImageBackgroundStyle == ImageBackgroundStyle.Centered ? ImageLayout.Center : ImageLayout.Stretch;
            TextAlign = appearance.TextAlign(ContentAlignment.TopLeft);
            Image = appearance.ImageValue;
            if (Image != null) ImageAlign = appearance.ImageAlign(ContentAlignment.MiddleLeft);
            AutoEllipsis = appearance.TextTrimming == TextTrimming.EllipsisCharacter;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (appearance != null && appearance.FontData.IsSet) ApplyAppearance();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hot = true;
            if (hotTrackAppearance != null) ApplyAppearance();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            if (hotTrackAppearance != null) ApplyAppearance();
            base.OnMouseLeave(e);
        }
    }

    public class UltraPanelClientArea : ScrollableControl
    {
        readonly UltraPanel owner;

        internal UltraPanelClientArea(UltraPanel owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            var a = owner.AppearanceOrNull;
            if (a == null || !a.FillsBackground) base.OnPaintBackground(e);
            a?.PaintBackground(e.Graphics, owner.ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            owner.RaisePaintClient(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            owner.RaiseMouseEnterClient(e);
        }
    }

    // A panel whose child controls go into its ClientArea, which fills it.
    public class UltraPanel : Panel, ISupportInitialize
    {
        Appearance appearance;
        readonly UltraPanelClientArea clientArea;
        UIElementBorderStyle borderStyle;

        public UltraPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            clientArea = new UltraPanelClientArea(this);
            Controls.Add(clientArea);
        }

        public UltraPanelClientArea ClientArea => clientArea;

        public Appearance Appearance
        {
            get
            {
                if (appearance == null) Appearance = new Appearance();
                return appearance;
            }
            set
            {
                if (appearance != null) appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null) appearance.Changed += OnAppearanceChanged;
                OnAppearanceChanged(this, EventArgs.Empty);
            }
        }

        internal Appearance AppearanceOrNull => appearance;

        void OnAppearanceChanged(object sender, EventArgs e)
        {
            appearance?.ApplyTo(this);
            Invalidate(true);
        }

        public override bool AutoScroll { get => clientArea.AutoScroll; set => clientArea.AutoScroll = value; }
        public new Size AutoScrollMargin { get => clientArea.AutoScrollMargin; set => clientArea.AutoScrollMargin = value; }
        public new Size AutoScrollMinSize { get => clientArea.AutoScrollMinSize; set => clientArea.AutoScrollMinSize = value; }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.Inset || value == UIElementBorderStyle.Raised ? System.Windows.Forms.BorderStyle.Fixed3D
                    : value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseFlatMode { get; set; }

        public event EventHandler MouseEnterClient;
        public event PaintEventHandler PaintClient;

        internal void RaiseMouseEnterClient(EventArgs e) => MouseEnterClient?.Invoke(this, e);
        internal void RaisePaintClient(PaintEventArgs e) => PaintClient?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (appearance != null && appearance.FontData.IsSet) appearance.ApplyTo(this);
        }

        // The client area takes the panel's size at once, also while a designer has the layout
        // suspended: the children it anchors measure their distances against it.
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (clientArea != null) clientArea.Bounds = DisplayRectangle;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (appearance == null || !appearance.FillsBackground) base.OnPaintBackground(e);
            appearance?.PaintBackground(e.Graphics, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (appearance != null && !appearance.BorderColor.IsEmpty && appearance.BorderAlpha != Alpha.Transparent
                && borderStyle != UIElementBorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, appearance.BorderColor, ButtonBorderStyle.Solid);
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// ViewStyle is only stored, so the box keeps the plain WinForms look, whereas the library
        /// draws the group box in the chosen view style.
        /// </summary>
        public GroupBoxViewStyle ViewStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // Holds a control that a drop-down button shows as a popup below itself.
    public class UltraPopupControlContainer : Component
    {
        ToolStripDropDown dropDown;

        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) { container?.Add(this); }

        public Control PopupControl { get; set; }

        public event CancelEventHandler Opening;

        internal void Show(Control owner, bool rightAlign)
        {
            if (PopupControl == null) return;
            var args = new CancelEventArgs();
            Opening?.Invoke(this, args);
            if (args.Cancel) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
                ExitDisposer.Add(dropDown);
                var size = PopupControl.Size;
                PopupControl.Visible = true;
                dropDown.Items.Add(new ToolStripControlHost(PopupControl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = size });
                // Mono's host leaves the control where the designer put it on the form, outside the drop-down.
                PopupControl.Location = Point.Empty;
            }
            int x = rightAlign ? owner.Width - PopupControl.Width : 0;
            dropDown.Show(owner, new Point(x, owner.Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null) { ExitDisposer.Remove(dropDown); dropDown.Dispose(); }
            base.Dispose(disposing);
        }
    }

    // Lays out nothing itself: the designer places the controls it would arrange.
    public class UltraGridBagLayoutManager : Component, ISupportInitialize
    {
        public UltraGridBagLayoutManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.AppStyling
{
    using System.IO;

    // Application styling is not rebuilt: Load reads the style library and keeps nothing of it.
    public static class StyleManager
    {
        public static void Load(Stream stream)
        {
            var buffer = new byte[8192];
            while (stream.Read(buffer, 0, buffer.Length) > 0) { }
        }
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    public class AppStylistRuntime : Component
    {
    }
}

namespace Infragistics.Win.UltraWinCalcManager
{
    // Formula calculation is not rebuilt; the grid holds this component as its calc manager.
    public class UltraCalcManager : Component
    {
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text.RegularExpressions;

    // A value of formatted text with links: plain text for display, and the links' targets.
    public class ParsedFormattedTextValue
    {
        static readonly Regex Href = new Regex("<a\\s[^>]*href\\s*=\\s*['\"]([^'\"]*)['\"]", RegexOptions.IgnoreCase);
        static readonly Regex Tag = new Regex("<[^>]*>");

        public ParsedFormattedTextValue(string formattedText)
        {
            FormattedText = formattedText ?? "";
            foreach (Match m in Href.Matches(FormattedText)) Links.Add(m.Groups[1].Value);
            PlainText = System.Net.WebUtility.HtmlDecode(Tag.Replace(Regex.Replace(FormattedText, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase), ""));
        }

        internal string FormattedText { get; }
        internal string PlainText { get; }
        internal List<string> Links { get; } = new List<string>();

        public override string ToString() => PlainText;
    }

    // Editor for cells holding formatted text with links: shows the text and opens the first link when clicked.
    public class UltraFormattedLinkLabel : UltraControlBase
    {
        public UltraFormattedLinkLabel()
        {
            Cursor = Cursors.Hand;
        }

        internal object Value { get; set; }

        // Opens the first link of a formatted value (or of text holding a link); false when it has none.
        internal static bool OpenLink(object value)
        {
            var parsed = value as ParsedFormattedTextValue ?? (value is string s ? new ParsedFormattedTextValue(s) : null);
            if (parsed == null || parsed.Links.Count == 0) return false;
            // Mono on Linux does not hand an address on to xdg-open itself.
            try { Process.Start(parsed.Links[0]); }
            catch (System.ComponentModel.Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix) { Process.Start("xdg-open", "\"" + parsed.Links[0] + "\""); }
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var f = new Font(Font, FontStyle.Underline))
                TextRenderer.DrawText(e.Graphics, Value?.ToString() ?? Text, f, ClientRectangle, Color.Blue, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            OpenLink(Value);
        }
    }
}

namespace Infragistics.Win.UltraActivityIndicator
{
    // A marquee that moves while AnimationEnabled is set.
    public class UltraActivityIndicator : UltraControlBase
    {
        readonly Timer timer = new Timer();
        Appearance appearance, marqueeFillAppearance;
        int position;

        public UltraActivityIndicator()
        {
            timer.Interval = 50;
            timer.Tick += (s, e) => { position = (position + Math.Max(1, AnimationSpeed / 10)) % Math.Max(1, Width + Width / 4); Invalidate(); };
        }

        public bool AnimationEnabled
        {
            get => timer.Enabled;
            set => timer.Enabled = value;
        }

        public int AnimationSpeed { get; set; } = 50;
        public Appearance Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public Appearance MarqueeFillAppearance { get => marqueeFillAppearance ?? (marqueeFillAppearance = new Appearance()); set => marqueeFillAppearance = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            appearance?.PaintBackground(e.Graphics, ClientRectangle);
            var fill = marqueeFillAppearance != null && !marqueeFillAppearance.BackColor.IsEmpty ? marqueeFillAppearance.BackColor : SystemColors.Highlight;
            int w = Math.Max(1, Width / 4);
            using (var b = new SolidBrush(fill)) e.Graphics.FillRectangle(b, position - w, 1, w, Height - 2);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        Appearance appearance, fillAppearance;

        public Appearance Appearance { get => appearance ?? (Appearance = new Appearance()); set { appearance = value; value?.ApplyTo(this); } }
        public Appearance FillAppearance
        {
            get => fillAppearance ?? (FillAppearance = new Appearance());
            set { fillAppearance = value; if (value != null && !value.BackColor.IsEmpty) ForeColor = value.BackColor; }
        }
        /// <summary>
        /// TextVisible is only stored, and the WinForms bar draws no text, whereas the library's
        /// progress bar shows its label text when this is set.
        /// </summary>
        public bool TextVisible { get; set; }
        public bool UseAppStyling { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    using System.Collections;
    using System.Collections.Generic;
    using Infragistics.Shared;

    public enum PanelSizingMode { Default, Automatic, Spring }
    public enum PanelStyle { Default, Date }

    public delegate void PanelClickEventHandler(object sender, PanelClickEventArgs e);

    public class PanelClickEventArgs : EventArgs
    {
        public PanelClickEventArgs(UltraStatusPanel panel) { Panel = panel; }
        public UltraStatusPanel Panel { get; }
    }

    // A panel of the status bar, shown as a status label.
    public class UltraStatusPanel : KeyedSubObjectBase
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
        Appearance appearance;
        PanelStyle style;
        string dateTimeFormat;

        public UltraStatusPanel()
        {
            Label.Tag = this;
            Label.AutoSize = false;
            Label.TextAlign = ContentAlignment.MiddleLeft;
            Label.ImageAlign = ContentAlignment.MiddleLeft;
            Label.TextImageRelation = TextImageRelation.ImageBeforeText;
            Label.Width = 100;
        }

        public string Text
        {
            get => Label.Text;
            set => Label.Text = value;
        }

        public int Width
        {
            get => Label.Width;
            set => Label.Width = value;
        }

        public string ToolTipText { get => Label.ToolTipText; set => Label.ToolTipText = value; }

        public Size Padding
        {
            get => new Size(Label.Padding.Left, Label.Padding.Top);
            set => Label.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);
        }

        public PanelSizingMode SizingMode
        {
            get => Label.Spring ? PanelSizingMode.Spring : Label.AutoSize ? PanelSizingMode.Automatic : PanelSizingMode.Default;
            set { Label.Spring = value == PanelSizingMode.Spring; Label.AutoSize = value == PanelSizingMode.Automatic; }
        }

        public PanelStyle Style { get => style; set { style = value; ShowDate(); } }
        public string DateTimeFormat { get => dateTimeFormat; set { dateTimeFormat = value; ShowDate(); } }

        internal void ShowDate()
        {
            if (style == PanelStyle.Date) Label.Text = DateTime.Now.ToString(string.IsNullOrEmpty(dateTimeFormat) ? "d" : dateTimeFormat);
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
            Label.Image = appearance.ImageValue;
            if (!appearance.ForeColor.IsEmpty) Label.ForeColor = appearance.ForeColor;
            if (!appearance.BackColor.IsEmpty && appearance.BackColor.A == 255) Label.BackColor = appearance.BackColor;
            if (appearance.FontData.IsSet) Label.Font = appearance.FontData.ToFont(Label.Font);
            Label.TextAlign = appearance.TextAlign(ContentAlignment.MiddleLeft);
        }
    }

    public class StatusPanelsCollection : IEnumerable<UltraStatusPanel>
    {
        readonly UltraStatusBar owner;
        readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();

        internal StatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }

        public UltraStatusPanel this[int index] => panels[index];

        public void AddRange(UltraStatusPanel[] range)
        {
            foreach (var p in range)
            {
                panels.Add(p);
                owner.Items.Add(p.Label);
            }
        }

        public IEnumerator<UltraStatusPanel> GetEnumerator() => panels.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => panels.GetEnumerator();
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        Appearance appearance;

        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
            Dock = DockStyle.Bottom;
            AutoSize = false;
            SizingGrip = false;
        }

        public StatusPanelsCollection Panels { get; }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; value?.ApplyTo(this); }
        }

        public event PanelClickEventHandler PanelClick;

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            if (e.ClickedItem.Tag is UltraStatusPanel panel) PanelClick?.Invoke(this, new PanelClickEventArgs(panel));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (appearance == null || !appearance.FillsBackground) base.OnPaintBackground(e);
            appearance?.PaintBackground(e.Graphics, ClientRectangle);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    using System.Collections.Generic;

    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        public string ToolTipText { get; set; }
    }

    // Shows the tool tip text set for each control, through a WinForms ToolTip.
    public class UltraToolTipManager : Component
    {
        readonly ToolTip toolTip = new ToolTip();
        readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();

        public UltraToolTipManager(IContainer container) { container?.Add(this); }

        public ContainerControl ContainingControl { get; set; }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            infos[control] = info;
            toolTip.SetToolTip(control, info?.ToolTipText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    using Infragistics.Shared;

    // The explorer bar control itself is not used by the program; its handlers take these arguments.
    public class UltraExplorerBarItem : KeyedSubObjectBase { }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public class GroupEventArgs : EventArgs { }

    public class UltraExplorerBarUIElement : UIElement { }
    public class GroupAreaUIElement : UIElement { }
    public class GroupUIElement : UIElement { }
    public class ItemUIElementBase : UIElement { }
    public class BetweenTextAndImageUIElement : UIElement { }
    public class NavigationAreaUIElement : UIElement { }
    public class NavigationGroupHeaderAreaUIElement : UIElement { }
    public class NavigationOverflowButtonAreaUIElement : UIElement { }
    public class NavigationOverflowButtonUIElement : UIElement { }
    public class NavigationOverflowButtonImageUIElement : UIElement { }
    public class NavigationPaneExpansionButtonUIElement : UIElement { }
}
