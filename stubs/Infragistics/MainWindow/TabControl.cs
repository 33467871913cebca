// Stand-in for the Infragistics tab control (UltraWinTabControl: UltraTabControl, UltraTab,
// UltraTabPageControl, UltraTabSharedControlsPage). Own code written from the callers: a WinForms
// TabControl inside a plain control, so that the shared-controls page can be added to Controls; tabs
// are found by key and their pages host the content; mouse and key events of the tabs surface on the
// outer control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabControl : Control, ISupportInitialize
    {
        internal readonly TabControl tabs = new TabControl();
        private TabOrientation tabOrientation;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            tabs.Dock = DockStyle.Fill;
            tabs.MouseDown += (s, e) => OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + tabs.Left, e.Y + tabs.Top, e.Delta));
            tabs.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(tabs);
        }

        public UltraTabsCollection Tabs { get; }
        public SharedControlsCollection SharedControls { get; } = new SharedControlsCollection();

        /// <summary>Holds controls shared by every page; kept out of sight here.</summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public UltraTab SelectedTab
        {
            get
            {
                foreach (UltraTab tab in Tabs)
                    if (tab.page == tabs.SelectedTab && tab.page != null)
                        return tab;
                return null;
            }
            set
            {
                if (value != null && !value.closed)
                {
                    tabs.SelectedTab = value.page;
                    // Mono shows a page only when the selected index changes, so a tab already
                    // marked selected (after a page before it came or went) may not be on screen
                    foreach (TabPage page in tabs.TabPages)
                        ((Control)page).Visible = page == value.page;
                }
            }
        }

        /// <summary>The tab whose header holds the point (client coordinates), or null.</summary>
        public UltraTab TabFromPoint(Point point)
        {
            Point inner = new Point(point.X - tabs.Left, point.Y - tabs.Top);
            for (int i = 0; i < tabs.TabPages.Count; i++)
                if (tabs.GetTabRect(i).Contains(inner))
                    foreach (UltraTab tab in Tabs)
                        if (tab.page == tabs.TabPages[i])
                            return tab;
            return null;
        }

        public TabOrientation TabOrientation
        {
            get { return tabOrientation; }
            set
            {
                tabOrientation = value;
                tabs.Alignment = value == TabOrientation.BottomLeft ? TabAlignment.Bottom : value == TabOrientation.RightTop ? TabAlignment.Right : TabAlignment.Top;
                tabs.Multiline = tabs.Multiline || tabs.Alignment == TabAlignment.Right;
            }
        }

        public TabLayoutStyle TabLayoutStyle
        {
            get { return tabs.Multiline ? TabLayoutStyle.MultiRow : TabLayoutStyle.SingleRowAutoSize; }
            set { tabs.Multiline = value == TabLayoutStyle.MultiRow; }
        }

        public void BeginUpdate() { tabs.SuspendLayout(); }
        public void EndUpdate() { tabs.ResumeLayout(); }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            tabs.Focus();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabSharedControlsPage)
                e.Control.Visible = false;
        }

        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance SelectedTabAppearance { get; set; } = new Appearance();
        public Appearance TabHeaderAreaAppearance { get; set; } = new Appearance();
        public Color BackColorInternal { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public TabMargins TabPageMargins { get; } = new TabMargins();
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public ViewStyle ViewStyle { get; set; }
    }

    public class UltraTab
    {
        private readonly UltraTabControl owner;
        internal readonly TabPage page;
        internal bool closed;

        internal UltraTab(UltraTabControl owner, string key, string text)
        {
            this.owner = owner;
            Key = key;
            page = new TabPage(text);
            TabPage = new UltraTabPageControl();
            TabPage.Dock = DockStyle.Fill;
            page.Controls.Add(TabPage);
        }

        public string Key { get; }
        public object Tag { get; set; }
        /// <summary>Hosts the tab's content.</summary>
        public UltraTabPageControl TabPage { get; }

        public bool Selected
        {
            get { return owner.SelectedTab == this; }
            set
            {
                if (value)
                    owner.SelectedTab = this;
            }
        }

        /// <summary>Takes the tab off the control; Tabs.Remove drops it from the collection.</summary>
        public void Close()
        {
            closed = true;
            owner.tabs.TabPages.Remove(page);
        }
    }

    public class UltraTabsCollection : IEnumerable
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> tabs = new List<UltraTab>();
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public int Count { get { return tabs.Count; } }
        /// <summary>The tab with this key, or null.</summary>
        public UltraTab this[string key] { get { return tabs.Find(t => t.Key == key); } }
        public bool Exists(string key) { return this[key] != null; }

        public UltraTab Add(string key, string text) { return Insert(tabs.Count, key, text); }

        public UltraTab Insert(int index, string key, string text)
        {
            UltraTab tab = new UltraTab(owner, key, text);
            int pageIndex = 0;
            for (int i = 0; i < index; i++)
                if (!tabs[i].closed)
                    pageIndex++;
            tabs.Insert(index, tab);
            TabPage selected = owner.tabs.SelectedTab;
            owner.tabs.TabPages.Insert(pageIndex, tab.page);
            if (selected != null)
                owner.tabs.SelectedTab = selected;   // Mono keeps the selected index, not the page
            return tab;
        }

        /// <summary>Drops the tab; its page and what it still hosts are disposed.</summary>
        public void Remove(UltraTab tab)
        {
            tabs.Remove(tab);
            owner.tabs.TabPages.Remove(tab.page);
            tab.page.Dispose();
        }

        public IEnumerator GetEnumerator() { return tabs.GetEnumerator(); }
    }

    public class UltraTabPageControl : Control
    {
    }

    public class UltraTabSharedControlsPage : Control
    {
    }

    public class SharedControlsCollection
    {
        /// <summary>The shared controls already sit on the shared page; nothing else to do.</summary>
        public void AddRange(Control[] controls) { }
    }

    public class TabMargins
    {
        public int Left { get; set; }
        public int Right { get; set; }
    }
}
