// Stand-in for the Infragistics toolbar tools (UltraWinToolbars: ToolBase, ButtonTool, StateButtonTool,
// PopupMenuTool, ListTool, ControlContainerTool, PopupControlContainerTool, OptionSet, UltraToolbar and
// their collections). Own code written from the callers: every placement of a tool in a menu or toolbar
// is a separate object with the key of a root tool in the manager's Tools; shared state (SharedProps,
// Checked, list items, control) lives on that root tool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Imitates the UltraWinToolbars tool model in memory: tools, toolbars, option sets and their
    /// collections only hold state, and changes to a root tool's shared properties or to Checked
    /// are reported to the manager through RefreshKey and UncheckOthers.
    /// </summary>
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class BeforeToolDropdownEventArgs : CancelEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>Properties shared by every instance of one key (held by the root tool).</summary>
    public class SharedProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool enabled = true, visible = true;
        private string toolTipText;
        private Shortcut shortcut;
        internal SharedProps(ToolBase owner) { this.owner = owner; }

        public bool AllowMultipleInstances { get; set; } = true;
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public string Category { get; set; }
        public string CustomizerCaption { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public int Width { get; set; }
        public string Caption { get { return caption; } set { caption = value; owner.Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; owner.Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; owner.Changed(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; owner.Changed(); } }
        public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; owner.Changed(); } }
    }

    /// <summary>Properties of one placement of a tool.</summary>
    public class InstanceProps
    {
        public string Caption { get; set; }
        public bool IsFirstInGroup { get; set; }
        public int Width { get; set; }
    }

    public abstract class ToolBase
    {
        private readonly SharedProps sharedProps;
        internal ToolsCollection parent;

        protected ToolBase(string key)
        {
            Key = key;
            sharedProps = new SharedProps(this);
        }

        public string Key { get; }
        /// <summary>The props shared by all instances of this key.</summary>
        public SharedProps SharedProps { get { return Root.sharedProps; } }
        /// <summary>This object's own props (the designer fills them on root tools).</summary>
        public SharedProps SharedPropsInternal { get { return sharedProps; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();

        internal UltraToolbarsManager Manager { get { return parent == null ? null : parent.Manager; } }

        /// <summary>The tool of this key in the manager's Tools, or this tool when there is none.</summary>
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager manager = Manager;
                ToolBase root = manager == null ? null : manager.Tools[Key];
                return root ?? this;
            }
        }

        internal void Changed()
        {
            UltraToolbarsManager manager = Manager;
            if (manager != null)
                manager.RefreshKey(Key);
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ToolBase
    {
        private bool isChecked;
        private string optionSetKey;

        public StateButtonTool(string key) : this(key, "") { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { this.optionSetKey = optionSetKey; }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        public string OptionSetKey
        {
            get
            {
                StateButtonTool root = (StateButtonTool)Root;
                return string.IsNullOrEmpty(root.optionSetKey) ? optionSetKey : root.optionSetKey;
            }
            set { optionSetKey = value; }
        }

        /// <summary>Shared by all instances of the key; never raises ToolClick.</summary>
        public bool Checked
        {
            get { return ((StateButtonTool)Root).isChecked; }
            set
            {
                StateButtonTool root = (StateButtonTool)Root;
                if (root.isChecked == value)
                    return;
                root.isChecked = value;
                UltraToolbarsManager manager = Manager;
                if (manager != null && value)
                    manager.UncheckOthers(root);
                root.Changed();
            }
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }

        /// <summary>The menu's entries (on the root tool).</summary>
        public ToolsCollection Tools { get; }

        /// <summary>Closes this menu where it is open.</summary>
        public void ClosePopup()
        {
            UltraToolbarsManager manager = Manager;
            if (manager != null)
                manager.ClosePopup(Key);
        }
    }

    public class ControlContainerTool : ToolBase
    {
        internal Control control;
        public ControlContainerTool(string key) : base(key) { }
        public bool CanSetWidth { get; set; }
        public string ControlName { get; set; }

        /// <summary>The control named by the root tool's ControlName, found under DockWithinContainer.</summary>
        public Control Control
        {
            get { return ((ControlContainerTool)Root).control; }
            set { ((ControlContainerTool)Root).control = value; }
        }
    }

    public class PopupControlContainerTool : ToolBase
    {
        internal Control control;
        public PopupControlContainerTool(string key) : base(key) { }
        public bool AllowTearaway { get; set; }
        public string ControlName { get; set; }
        internal Control Control { get { return ((PopupControlContainerTool)Root).control; } }
    }

    public class ListToolItem
    {
        internal ListToolItem(string key, string text) { Key = key; Text = text; }
        public string Key { get; }
        public string Text { get; set; }
    }

    public class ListToolItemsCollection : IEnumerable
    {
        internal readonly List<ListToolItem> items = new List<ListToolItem>();
        public int Count { get { return items.Count; } }
        public ListToolItem this[int index] { get { return items[index]; } }
        public ListToolItem Insert(int index, string key, string text)
        {
            ListToolItem item = new ListToolItem(key, text);
            items.Insert(index, item);
            return item;
        }
        public bool Exists(string key) { return IndexOf(key) >= 0; }
        public int IndexOf(string key) { return items.FindIndex(i => i.Key == key); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A list of entries shown in its menu (the MRU list); the clicked entry becomes SelectedItem.</summary>
    public class ListTool : ToolBase
    {
        private readonly ListToolItemsCollection listToolItems = new ListToolItemsCollection();
        private int selectedItemIndex = -1;
        private bool displayCheckmark;

        public ListTool(string key) : base(key) { }

        private ListTool RootList { get { return (ListTool)Root; } }
        public ListToolItemsCollection ListToolItems { get { return RootList.listToolItems; } }
        public bool DisplayCheckmark { get { return RootList.displayCheckmark; } set { RootList.displayCheckmark = value; } }
        /// <summary>-1 means none.</summary>
        public int SelectedItemIndex
        {
            get { return RootList.selectedItemIndex; }
            set { RootList.selectedItemIndex = value < 0 || value >= ListToolItems.Count ? -1 : value; }
        }
        public ListToolItem SelectedItem
        {
            get { return SelectedItemIndex < 0 ? null : ListToolItems[SelectedItemIndex]; }
        }
    }

    public class OptionSet
    {
        internal UltraToolbarsManager manager;
        public OptionSet(string key) { Key = key; }
        public string Key { get; }
        /// <summary>
        /// AllowAllUp is stored but nothing here reads it, so the last checked member of a set can
        /// still be unchecked, while in Infragistics false keeps one member of the set checked.
        /// </summary>
        public bool AllowAllUp { get; set; } = true;

        /// <summary>The checked member; setting it checks that tool and unchecks the others.</summary>
        public StateButtonTool SelectedTool
        {
            get
            {
                if (manager != null)
                    foreach (ToolBase tool in manager.Tools)
                        if (tool is StateButtonTool state && state.OptionSetKey == Key && state.Checked)
                            return state;
                return null;
            }
            set
            {
                if (value != null)
                    value.Checked = true;
            }
        }
    }

    public class OptionSetsCollection
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<OptionSet> sets = new List<OptionSet>();
        internal OptionSetsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        public int Add(OptionSet optionSet)
        {
            optionSet.manager = manager;
            sets.Add(optionSet);
            return sets.Count - 1;
        }
        public OptionSet this[string key] { get { return sets.Find(s => s.Key == key); } }
    }

    /// <summary>Tools of a manager, toolbar or menu, by key.</summary>
    public class ToolsCollection : IEnumerable
    {
        private readonly object owner;
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly Dictionary<string, ToolBase> byKey = new Dictionary<string, ToolBase>();

        internal ToolsCollection(object owner) { this.owner = owner; }

        internal UltraToolbarsManager Manager
        {
            get
            {
                if (owner is UltraToolbarsManager manager)
                    return manager;
                if (owner is UltraToolbarBase toolbar)
                    return toolbar.manager;
                return ((ToolBase)owner).Manager;
            }
        }

        public int Count { get { return tools.Count; } }
        public ToolBase this[int index] { get { return tools[index]; } }
        /// <summary>The tool with this key, or null.</summary>
        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool;
                return key != null && byKey.TryGetValue(key, out tool) ? tool : null;
            }
        }

        public int Add(ToolBase tool)
        {
            tool.parent = this;
            tools.Add(tool);
            // A tool with a key that is already present still goes into the list, but lookup by
            // key keeps returning the first one, and AllowMultipleInstances is never checked;
            // Infragistics rejects a duplicate key in the manager's Tools collection.
            if (!byKey.ContainsKey(tool.Key))
                byKey.Add(tool.Key, tool);
            return tools.Count - 1;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
                Add(tool);
        }

        public bool Exists(string key) { return this[key] != null; }
        public IEnumerator GetEnumerator() { return tools.GetEnumerator(); }
    }

    public class UltraToolbarBase
    {
        internal UltraToolbarsManager manager;
        internal UltraToolbarBase(string key) { Key = key; Tools = new ToolsCollection(this); }
        public string Key { get; }
        public ToolsCollection Tools { get; }
    }

    public class UltraToolbar : UltraToolbarBase
    {
        public UltraToolbar(string key) : base(key) { }
        /// <summary>The same collection as Tools.</summary>
        public ToolsCollection NonInheritedTools { get { return Tools; } }
        public bool IsMainMenuBar { get; set; }
        /// <summary>Docked toolbars are stacked by row, then column.</summary>
        public int DockedRow { get; set; }
        public int DockedColumn { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public string Text { get; set; }
    }

    public class ToolbarsCollection : IEnumerable
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();
        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        public int Count { get { return toolbars.Count; } }
        public UltraToolbar this[string key] { get { return toolbars.Find(t => t.Key == key); } }
        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                toolbar.manager = manager;
                this.toolbars.Add(toolbar);
            }
        }
        public IEnumerator GetEnumerator() { return toolbars.GetEnumerator(); }
    }

    /// <summary>Runtime state changes never raise ToolClick here, so there is nothing to hold back.</summary>
    public class ToolbarsEventManager
    {
        /// <summary>
        /// The body is empty, so no event is ever switched off here, whereas Infragistics turns the
        /// given event on or off.
        /// </summary>
        public void SetEnabled(ToolbarEventIds eventId, bool enabled) { }
    }
}
