// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinTabControl and UltraWinTabs),
// written for this project over System.Windows.Forms: only the types and members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// Imitates the Infragistics tab control over a WinForms TabControl: each UltraTab owns an
    /// UltraTabPageControl, and SyncPages puts the pages of visible tabs on the strip in the order
    /// of Tabs, taking off hidden ones and reinserting only the pages that move. Setting a tab's
    /// page or visibility, AddRange and EndInit all call SyncPages, which moves to the control's
    /// thread when needed and skips reentry through a flag. After a sync, or after a selection
    /// change outside one, SelectedTabChanged and ActiveTabChanged fire together when the selected
    /// tab differs from the last one seen. Ctrl+Tab and Ctrl+Shift+Tab cycle the tabs through a
    /// mapping list the program may shrink.
    /// </summary>
    public enum TabOrientation { Default, TopLeft, BottomLeft, LeftTop, RightTop, VerticalLeft }
    public enum TextOrientation { Default, Horizontal }

    public class TabGroupUIElement : UIElement { }
    public class TabItemUIElement : UIElement { }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Office2007Ribbon }
    public enum ViewStyle { Default, Office2007 }

    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public enum UltraTabControlAction { NextTab, PreviousTab }

    public class TabKeyActionMapping : KeyActionMappingBase
    {
        public TabKeyActionMapping(Keys keyCode, UltraTabControlAction action, SpecialKeys specialKeysRequired)
            : base(keyCode, specialKeysRequired)
        {
            Action = action;
        }

        internal UltraTabControlAction Action { get; }
    }

    // Keys that move between tabs: Ctrl+Tab and Ctrl+Shift+Tab until the program removes them.
    public class TabControlKeyActionMappings : IEnumerable<TabKeyActionMapping>
    {
        readonly List<TabKeyActionMapping> mappings = new List<TabKeyActionMapping>
        {
            new TabKeyActionMapping(Keys.Tab, UltraTabControlAction.NextTab, SpecialKeys.Ctrl),
            new TabKeyActionMapping(Keys.Tab, UltraTabControlAction.PreviousTab, SpecialKeys.CtrlShift),
        };

        public void Remove(KeyActionMappingBase mapping) => mappings.Remove(mapping as TabKeyActionMapping);

        internal TabKeyActionMapping Find(Keys keyData)
        {
            Keys code = keyData & Keys.KeyCode;
            SpecialKeys special = 0;
            if ((keyData & Keys.Control) != 0) special |= SpecialKeys.Ctrl;
            if ((keyData & Keys.Shift) != 0) special |= SpecialKeys.Shift;
            if ((keyData & Keys.Alt) != 0) special |= SpecialKeys.Alt;
            return mappings.FirstOrDefault(m => m.KeyCode == code && m.SpecialKeysRequired == special);
        }

        public IEnumerator<TabKeyActionMapping> GetEnumerator() => mappings.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => mappings.GetEnumerator();
    }

    // One tab: its page is shown while it is visible; Text is the page's caption.
    public class UltraTab : KeyedSubObjectBase
    {
        string text, toolTipText;
        bool visible = true;
        UltraTabPageControl tabPage;
        Appearance appearance, activeAppearance, clientAreaAppearance, hotTrackAppearance;

        public UltraTab() { }

        internal UltraTabControlBase Owner { get; set; }

        public UltraTabControlBase ParentTabControl => Owner;
        public UltraTabControlBase TabControl => Owner;
        public int Index => Owner == null ? -1 : Owner.Tabs.IndexOf(this);

        public string Text
        {
            get => text;
            set { text = value; if (tabPage != null) tabPage.Text = value ?? ""; }
        }

        public string ToolTipText
        {
            get => toolTipText;
            set { toolTipText = value; if (tabPage != null) tabPage.ToolTipText = value ?? ""; }
        }

        public UltraTabPageControl TabPage
        {
            get => tabPage;
            set
            {
                if (tabPage != null && tabPage.Tab == this) tabPage.Tab = null;
                tabPage = value;
                if (tabPage != null)
                {
                    tabPage.Tab = this;
                    tabPage.Text = text ?? "";
                    tabPage.ToolTipText = toolTipText ?? "";
                }
                Owner?.SyncPages();
            }
        }

        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; Owner?.SyncPages(); }
        }

        public bool Selected
        {
            get => Owner != null && Owner.SelectedTab == this;
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }

        public bool Active
        {
            get => Owner != null && Owner.ActiveTab == this;
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }

        public DefaultableBoolean AllowClosing { get; set; }
        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set
            {
                if (appearance != null) appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null) appearance.Changed += OnAppearanceChanged;
                ApplyAppearance();
            }
        }

        void OnAppearanceChanged(object sender, EventArgs e) => ApplyAppearance();
        /// <summary>
        /// ActiveAppearance and HotTrackAppearance are only stored here and never drawn, unlike
        /// Infragistics, which applies them to the active tab and to the tab under the mouse.
        /// </summary>
        public Appearance ActiveAppearance { get => activeAppearance ?? (activeAppearance = new Appearance()); set => activeAppearance = value; }
        public Appearance HotTrackAppearance { get => hotTrackAppearance ?? (hotTrackAppearance = new Appearance()); set => hotTrackAppearance = value; }
        public Appearance ClientAreaAppearance
        {
            get => clientAreaAppearance ?? (ClientAreaAppearance = new Appearance());
            set { clientAreaAppearance = value; ApplyAppearance(); }
        }

        internal void ApplyAppearance()
        {
            if (tabPage == null) return;
            var back = clientAreaAppearance?.BackColor ?? Color.Empty;
            if (!back.IsEmpty && back.A == 255) tabPage.BackColor = back;
            var image = appearance?.ImageValue;
            if (Owner == null || tabPage.Parent != Owner || (image == null && string.IsNullOrEmpty(tabPage.ImageKey))) return;
            string key = "";
            if (image != null)
            {
                if (Owner.ImageList == null) Owner.ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
                key = "img" + image.GetHashCode();
                if (!Owner.ImageList.Images.ContainsKey(key)) Owner.ImageList.Images.Add(key, image);
            }
            if (image == null) tabPage.ImageIndex = -1;
            else tabPage.ImageKey = key;
        }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        readonly UltraTabControlBase owner;
        readonly List<UltraTab> tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControlBase owner) { this.owner = owner; }

        public int Count => tabs.Count;
        public UltraTab this[int index] => tabs[index];
        public UltraTab this[string key] => tabs.FirstOrDefault(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("No tab with key " + key, nameof(key));

        public void AddRange(UltraTab[] range)
        {
            foreach (var tab in range)
            {
                tab.Owner = owner;
                tabs.Add(tab);
            }
            owner.SyncPages();
            foreach (var tab in range) tab.ApplyAppearance();
        }

        internal int IndexOf(UltraTab tab) => tabs.IndexOf(tab);

        public IEnumerator<UltraTab> GetEnumerator() => tabs.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => tabs.GetEnumerator();
    }

    // The page of one tab: a TabPage whose tab is shown while its UltraTab is visible.
    public class UltraTabPageControl : TabPage
    {
        public UltraTabPageControl()
        {
            UseVisualStyleBackColor = true;
        }

        public UltraTab Tab { get; internal set; }
    }

    // Holds controls shared by all pages; this stand-in keeps it off the tab strip.
    public class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }

    // A TabControl whose tabs are UltraTab objects: hiding a tab takes its page off the strip.
    public class UltraTabControlBase : TabControl, ISupportInitialize
    {
        readonly UltraTabsCollection tabs;
        readonly TabControlKeyActionMappings keyActionMappings = new TabControlKeyActionMappings();
        TabOrientation tabOrientation;
        Size tabSize;
        bool syncing;
        UltraTab lastSelected;
        Appearance appearance, activeTabAppearance, hotTrackAppearance, scrollButtonAppearance, selectedTabAppearance;

        public UltraTabControlBase()
        {
            tabs = new UltraTabsCollection(this);
        }

        public UltraTabsCollection Tabs => tabs;
        public TabControlKeyActionMappings KeyActionMappings => keyActionMappings;

        public new UltraTab SelectedTab
        {
            // Mono's TabControl keeps a stale index once its last page is removed, and its SelectedTab then throws.
            get => SelectedIndex >= 0 && SelectedIndex < TabPages.Count ? (base.SelectedTab as UltraTabPageControl)?.Tab : null;
            set
            {
                if (value?.TabPage == null || !value.Visible) return;
                if (!TabPages.Contains(value.TabPage)) SyncPages();
                if (TabPages.Contains(value.TabPage)) base.SelectedTab = value.TabPage;
            }
        }

        /// <summary>
        /// ActiveTab is just SelectedTab in this stub, and setting Active selects the tab, whereas
        /// Infragistics keeps the active tab, the one with focus, apart from the selected tab whose
        /// page is shown.
        /// </summary>
        public UltraTab ActiveTab { get => SelectedTab; set => SelectedTab = value; }

        public TabOrientation TabOrientation
        {
            get => tabOrientation;
            set
            {
                tabOrientation = value;
                Alignment = value == TabOrientation.BottomLeft ? TabAlignment.Bottom
                    : value == TabOrientation.LeftTop || value == TabOrientation.VerticalLeft ? TabAlignment.Left
                    : value == TabOrientation.RightTop ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        /// <summary>
        /// TextOrientation, TabsPerRow, Style, ViewStyle, ScrollButtonStyle and UseAppStyling are
        /// only stored in this stub and nothing reads them, while Infragistics uses them for the
        /// layout and look of the tabs.
        /// </summary>
        public TextOrientation TextOrientation { get; set; }
        public Size TabPadding { get => new Size(Padding.X, Padding.Y); set => Padding = new Point(value.Width, value.Height); }
        public Size TabSize
        {
            get => tabSize;
            set
            {
                tabSize = value;
                if (value.Width > 0 && value.Height > 0) { SizeMode = TabSizeMode.Fixed; ItemSize = value; }
            }
        }
        public int TabsPerRow { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public UIElementButtonStyle ScrollButtonStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;

        public Appearance Appearance { get => appearance ?? (Appearance = new Appearance()); set { appearance = value; value?.ApplyTo(this); } }
        /// <summary>
        /// The ActiveTab, HotTrack, ScrollButton and SelectedTab appearances are kept but never
        /// applied in this stub, unlike Infragistics, which draws the tabs and scroll buttons with
        /// them.
        /// </summary>
        public Appearance ActiveTabAppearance { get => activeTabAppearance ?? (activeTabAppearance = new Appearance()); set => activeTabAppearance = value; }
        public Appearance HotTrackAppearance { get => hotTrackAppearance ?? (hotTrackAppearance = new Appearance()); set => hotTrackAppearance = value; }
        public Appearance ScrollButtonAppearance { get => scrollButtonAppearance ?? (scrollButtonAppearance = new Appearance()); set => scrollButtonAppearance = value; }
        public Appearance SelectedTabAppearance { get => selectedTabAppearance ?? (selectedTabAppearance = new Appearance()); set => selectedTabAppearance = value; }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event ActiveTabChangedEventHandler ActiveTabChanged;

        protected override Control.ControlCollection CreateControlsInstance() => new PageCollection(this);

        // Pages join the strip only through SyncPages; the shared controls page never does.
        class PageCollection : TabControl.ControlCollection
        {
            readonly UltraTabControlBase owner;

            public PageCollection(UltraTabControlBase owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                if (value is UltraTabSharedControlsPage) return;
                if (value is UltraTabPageControl page && page.Tab != null && (!page.Tab.Visible || page.Tab.Owner != owner))
                {
                    owner.SyncPages();
                    return;
                }
                base.Add(value);
            }
        }

        // Puts the pages of the visible tabs on the strip, in the order of Tabs.
        internal void SyncPages()
        {
            // A loader thread that shows or hides a tab hands the strip to the control's own thread.
            if (InvokeRequired && IsHandleCreated) { Invoke(new Action(SyncPages)); return; }
            if (syncing) return;
            var wanted = tabs.Where(t => t.Visible && t.TabPage != null).Select(t => (TabPage)t.TabPage).ToList();
            var current = TabPages.Cast<TabPage>().Where(p => !(p is UltraTabPageControl u) || u.Tab == null || u.Tab.Owner == this).ToList();
            var linked = current.Where(p => p is UltraTabPageControl u && u.Tab != null).ToList();
            if (linked.SequenceEqual(wanted)) return;
            syncing = true;
            var selected = SelectedTab;
            try
            {
                SuspendLayout();
                // Only the pages that come or go move, so the others keep their controls as they are.
                foreach (var p in linked) if (!wanted.Contains(p)) TabPages.Remove(p);
                for (int k = 0; k < wanted.Count; k++)
                {
                    int at = TabPages.IndexOf(wanted[k]);
                    if (at == k) continue;
                    if (at >= 0) TabPages.Remove(wanted[k]);
                    TabPages.Insert(k, wanted[k]);
                }
                if (selected != null && selected.Visible && selected.TabPage != null) base.SelectedTab = selected.TabPage;
                foreach (var t in tabs) if (t.Visible) t.ApplyAppearance();
                ResumeLayout();
            }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        void RaiseIfChanged()
        {
            var tab = SelectedTab;
            if (tab == lastSelected) return;
            lastSelected = tab;
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(tab));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseIfChanged();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Tab && (keyData & Keys.Control) != 0)
            {
                var mapping = keyActionMappings.Find(keyData);
                if (mapping == null) return false;
                int count = TabCount;
                if (count > 0)
                    SelectedIndex = mapping.Action == UltraTabControlAction.NextTab ? (SelectedIndex + 1) % count : (SelectedIndex - 1 + count) % count;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs ke)
        {
            if (ke.KeyCode == Keys.Tab && ke.Control && keyActionMappings.Find(ke.KeyData) == null) return;
            base.OnKeyDown(ke);
        }

        public void BeginInit() { }
        public void EndInit() { SyncPages(); }
    }

    public class UltraTabControl : UltraTabControlBase
    {
        Margins tabPageMargins;

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public Margins TabPageMargins => tabPageMargins ?? (tabPageMargins = new Margins());
    }
}
