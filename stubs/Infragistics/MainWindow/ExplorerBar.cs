// Stand-in for the Infragistics explorer bar (UltraWinExplorerBar: UltraExplorerBar, groups, group
// settings and events). Own code written from the callers: groups stack vertically, each a header
// button over a container that hosts a control; a header click makes the group active and toggles it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupExpandedEventHandler(object sender, GroupEventArgs e);
    public delegate void GroupCollapsedEventHandler(object sender, GroupEventArgs e);
    public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
        public UltraExplorerBarGroup Group { get; }
    }

    public class UltraExplorerBar : ScrollableControl, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private UltraExplorerBarGroup activeGroup;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            AutoScroll = true;
        }

        public event GroupExpandedEventHandler GroupExpanded;
        public event GroupCollapsedEventHandler GroupCollapsed;
        public event ActiveGroupChangedEventHandler ActiveGroupChanged;

        public UltraExplorerBarGroupsCollection Groups { get; }
        /// <summary>
        /// This GroupSettings has no group, so setting its ContainerHeight neither lays out nor
        /// reaches any group. Only its active header back color is read, in ShowHeader. In the
        /// library, settings on the bar act as defaults for every group.
        /// </summary>
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings(null);
        public DefaultableBoolean AcceptsFocus { get; set; }
        public AutoScrollStyle AutoScrollStyle { get; set; }
        /// <summary>
        /// Style, ViewStyle, AcceptsFocus, AutoScrollStyle and UseLargeGroupHeaderImages are only
        /// stored. The layout here always stacks the groups as headers over containers, with small
        /// header images. In the library these settings change how the bar looks and behaves.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public UltraExplorerBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value)
                    return;
                activeGroup = value;
                PerformLayout();
                if (value != null)
                    ActiveGroupChanged?.Invoke(this, new GroupEventArgs(value));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void OnExpandedChanged(UltraExplorerBarGroup group)
        {
            PerformLayout();
            if (group.Expanded)
                GroupExpanded?.Invoke(this, new GroupEventArgs(group));
            else
                GroupCollapsed?.Invoke(this, new GroupEventArgs(group));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = AutoScrollPosition.Y, width = ClientSize.Width;
            foreach (UltraExplorerBarGroup group in Groups)
            {
                group.ShowHeader();
                group.header.SetBounds(0, y, width, HeaderHeight);
                y += HeaderHeight;
                group.Container.Visible = group.Expanded;
                if (group.Expanded)
                {
                    group.Container.SetBounds(0, y, width, group.Settings.ContainerHeight);
                    y += group.Settings.ContainerHeight;
                }
            }
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
        }
    }

    public class UltraExplorerBarGroup
    {
        private readonly UltraExplorerBar bar;
        internal readonly Button header = new Button();
        private bool expanded = true;

        internal UltraExplorerBarGroup(UltraExplorerBar bar, string key, string text)
        {
            this.bar = bar;
            Key = key;
            Settings = new UltraExplorerBarGroupSettings(this);
            header.Text = text;
            header.FlatStyle = FlatStyle.Flat;
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.ImageAlign = ContentAlignment.MiddleLeft;
            header.TextImageRelation = TextImageRelation.ImageBeforeText;
            header.Click += (s, e) =>
            {
                Active = true;
                Expanded = !Expanded;
            };
            Container = new UltraExplorerBarContainerControl();
            bar.Controls.Add(header);
            bar.Controls.Add(Container);
        }

        public string Key { get; }
        public UltraExplorerBarGroupSettings Settings { get; }
        /// <summary>Hosts the group's control.</summary>
        public UltraExplorerBarContainerControl Container { get; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                bar.OnExpandedChanged(this);
            }
        }

        public bool Active
        {
            get { return bar.ActiveGroup == this; }
            set { bar.ActiveGroup = value ? this : bar.ActiveGroup == this ? null : bar.ActiveGroup; }
        }

        public void EnsureGroupInView()
        {
            bar.ScrollControlIntoView(header);
        }

        internal void ShowHeader()
        {
            Appearance active = bar.GroupSettings.AppearancesSmall.ActiveHeaderAppearance;
            header.BackColor = Active && !active.BackColor.IsEmpty ? active.BackColor : SystemColors.Control;
            header.Image = Settings.AppearancesSmall.HeaderAppearance.Image as Image;
        }

        internal void Relayout() { bar.PerformLayout(); }
    }

    /// <summary>The area of a group; the control put in it fills it.</summary>
    public class UltraExplorerBarContainerControl : Panel
    {
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }
    }

    public class UltraExplorerBarGroupSettings
    {
        private readonly UltraExplorerBarGroup group;
        private int containerHeight = 100;
        internal UltraExplorerBarGroupSettings(UltraExplorerBarGroup group) { this.group = group; }

        public GroupAppearancesHolder AppearancesSmall { get; } = new GroupAppearancesHolder();
        /// <summary>
        /// Stored only. Each group here shows its container whatever the style, while in the
        /// library the group style decides how the group's content is presented.
        /// </summary>
        public GroupStyle Style { get; set; }

        /// <summary>Height of the expanded container.</summary>
        public int ContainerHeight
        {
            get { return containerHeight; }
            set
            {
                containerHeight = Math.Max(0, value);
                if (group != null)
                    group.Relayout();
            }
        }
    }

    public class GroupAppearancesHolder
    {
        public Appearance ActiveHeaderAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
    }

    public class UltraExplorerBarGroupsCollection : IEnumerable
    {
        private readonly UltraExplorerBar bar;
        private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

        public int Count { get { return groups.Count; } }
        /// <summary>The group with this key, or null.</summary>
        public UltraExplorerBarGroup this[string key] { get { return groups.Find(g => g.Key == key); } }
        public bool Exists(string key) { return this[key] != null; }

        public UltraExplorerBarGroup Add(string key, string text)
        {
            UltraExplorerBarGroup group = new UltraExplorerBarGroup(bar, key, text);
            groups.Add(group);
            bar.PerformLayout();
            return group;
        }

        public IEnumerator GetEnumerator() { return groups.GetEnumerator(); }
    }
}
