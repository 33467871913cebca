// Stand-in for the Infragistics toolbars manager (UltraWinToolbars.UltraToolbarsManager and
// UltraToolbarsDockArea). Own code written from the callers: the toolbars are built as a MenuStrip
// (the main menu bar) and ToolStrips in the top dock area when initialisation ends; menus are
// rebuilt from the root tools each time they open, so tools added at run time show up.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private const string LayoutHeader = "SeldeTia.ToolbarsLayout.2";
        internal readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private readonly Dictionary<string, ContextMenuStrip> popups = new Dictionary<string, ContextMenuStrip>();

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this);
            Toolbars = new ToolbarsCollection(this);
            OptionSets = new OptionSetsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        public ToolsCollection Tools { get; }
        public ToolbarsCollection Toolbars { get; }
        public OptionSetsCollection OptionSets { get; }
        public ToolbarsEventManager EventManager { get; } = new ToolbarsEventManager();
        /// <summary>ControlContainerTool names are looked up under this control.</summary>
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public ImageList ImageListSmall { get; set; }
        public bool ShowShortcutsInToolTips { get; set; }
        /// <summary>
        /// Nothing here reads the settings from here down to Style. In the library the menu and
        /// style settings among them change how menus open and how toolbars look.
        /// </summary>
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public DefaultableBoolean ShowMenuShadows { get; set; }
        public int DesignerFlags { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (ToolBase tool in Tools)
            {
                if (tool is ControlContainerTool container)
                    container.control = FindControl(container.ControlName);
                else if (tool is PopupControlContainerTool popup)
                    popup.control = FindControl(popup.ControlName);
            }
            // Strips are built only here and after LoadFromBinary, so tools added to a toolbar
            // later do not appear on it. The library shows them at once.
            BuildToolbars();
        }

        private Control FindControl(string name)
        {
            if (DockWithinContainer == null || string.IsNullOrEmpty(name))
                return null;
            Control[] found = DockWithinContainer.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>Opens a root PopupMenuTool as a context menu at the mouse position.</summary>
        public void ShowPopup(string key, Control owner)
        {
            PopupMenuTool menu = Tools[key] as PopupMenuTool;
            if (menu == null)
                return;
            OnBeforeToolDropdown(menu);
            ContextMenuStrip strip;
            if (!popups.TryGetValue(key, out strip))
                popups.Add(key, strip = new ContextMenuStrip());
            DisposeItems(strip.Items);
            FillMenu(strip.Items, menu, 0);
            strip.Show(Control.MousePosition);
        }

        /// <summary>Writes the toolbar layout (rows and columns) and the list tools' items in a format of its own.</summary>
        public void SaveAsBinary(Stream stream, bool saveUserCustomizations)
        {
            // saveUserCustomizations is ignored and the same fields are always written. In the
            // library it chooses whether user customizations go into the saved layout.
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(LayoutHeader);
            writer.Write(Toolbars.Count);
            foreach (UltraToolbar toolbar in Toolbars)
            {
                writer.Write(toolbar.Key);
                writer.Write(toolbar.DockedRow);
                writer.Write(toolbar.DockedColumn);
            }
            List<ListTool> lists = Tools.OfType<ListTool>().ToList();
            writer.Write(lists.Count);
            foreach (ListTool list in lists)
            {
                writer.Write(list.Key);
                writer.Write(list.ListToolItems.Count);
                foreach (ListToolItem item in list.ListToolItems)
                {
                    writer.Write(item.Key);
                    writer.Write(item.Text);
                }
            }
            writer.Flush();
        }

        /// <summary>Restores a layout written by SaveAsBinary; toolbars and list tools it does not know are skipped.</summary>
        public void LoadFromBinary(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // A layout saved by the library does not start with this header, so loading one fails
            // here instead of being restored.
            if (reader.ReadString() != LayoutHeader)
                throw new InvalidDataException("Not a toolbars layout.");
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                UltraToolbar toolbar = Toolbars[reader.ReadString()];
                int row = reader.ReadInt32(), column = reader.ReadInt32();
                if (toolbar != null)
                {
                    toolbar.DockedRow = row;
                    toolbar.DockedColumn = column;
                }
            }
            count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                ListTool list = Tools[reader.ReadString()] as ListTool;
                List<ListToolItem> items = new List<ListToolItem>();
                for (int n = reader.ReadInt32(); n > 0; n--)
                    items.Add(new ListToolItem(reader.ReadString(), reader.ReadString()));
                if (list != null)
                {
                    list.ListToolItems.items.Clear();
                    list.ListToolItems.items.AddRange(items);
                }
            }
            if (strips.Count > 0)
                BuildToolbars();
        }

        #region Building the strips

        private void BuildToolbars()
        {
            // Only a top dock area is used: every toolbar goes into it, and with none registered
            // nothing is built. The library docks each toolbar in the area of its own side.
            UltraToolbarsDockArea area = dockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
            if (area == null)
                return;
            foreach (ToolStrip old in strips)
            {
                DisposeItems(old.Items);
                old.Dispose();
            }
            strips.Clear();
            int height = 0;
            // Docked controls added last are placed first, so the last row goes in first.
            foreach (UltraToolbar toolbar in Toolbars.Cast<UltraToolbar>().OrderByDescending(t => t.DockedRow).ThenByDescending(t => t.DockedColumn))
            {
                // Each toolbar gets a full-width row of its own, so toolbars sharing a DockedRow
                // stack one above the other instead of sitting side by side as in the library.
                // DockedColumn only sets their order.
                ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Dock = DockStyle.Top;
                strip.Tag = toolbar;
                foreach (ToolBase tool in toolbar.Tools)
                    AddItem(strip.Items, tool, toolbar.IsMainMenuBar, 0);
                strips.Add(strip);
                area.Controls.Add(strip);
                height += strip.PreferredSize.Height;
            }
            area.Height = height;
        }

        private void FillMenu(ToolStripItemCollection items, ToolBase menu, int depth)
        {
            // Entries come from the root menu tool; the depth guards against a menu that holds itself.
            if (depth > 8)
                return;
            foreach (ToolBase tool in ((PopupMenuTool)menu.Root).Tools)
                AddItem(items, tool, true, depth + 1);
        }

        private void AddItem(ToolStripItemCollection items, ToolBase tool, bool inMenu, int depth)
        {
            ToolBase root = tool.Root;
            if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                items.Add(new ToolStripSeparator());
            if (root is ListTool list)
            {
                AddListItems(items, tool, list);
                return;
            }
            ToolStripItem item = CreateItem(tool, root, inMenu, depth);
            if (item == null)
                return;
            item.Tag = tool;
            ApplyState(item, tool);
            items.Add(item);
        }

        private ToolStripItem CreateItem(ToolBase tool, ToolBase root, bool inMenu, int depth)
        {
            if (root is PopupMenuTool)
            {
                ToolStripDropDownItem menuItem = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                FillMenu(menuItem.DropDownItems, tool, depth);
                menuItem.DropDownOpening += (s, e) =>
                {
                    OnBeforeToolDropdown(tool);
                    DisposeItems(menuItem.DropDownItems);
                    FillMenu(menuItem.DropDownItems, tool, depth);
                };
                return menuItem;
            }
            if (root is ControlContainerTool container)
            {
                if (container.control == null)
                    return null;
                ToolStripControlHost host = new ToolStripControlHost(container.control);
                host.AutoSize = false;
                host.Width = tool.InstanceProps.Width > 0 ? tool.InstanceProps.Width : root.SharedProps.Width > 0 ? root.SharedProps.Width : container.control.Width;
                return host;
            }
            if (root is PopupControlContainerTool popup)
            {
                // The button face raises ToolClick; the drop-down shows the named control.
                ToolStripDropDownItem face;
                if (inMenu)
                {
                    face = new ToolStripMenuItem();
                    face.Click += (s, e) => OnToolItemClick(tool);
                }
                else
                {
                    ToolStripSplitButton split = new ToolStripSplitButton();
                    split.ButtonClick += (s, e) => OnToolItemClick(tool);
                    face = split;
                }
                if (popup.control != null)
                {
                    // The control moves into the drop-down only when it first opens.
                    face.DropDownItems.Add(new ToolStripMenuItem());
                    face.DropDownOpening += (s, e) =>
                    {
                        DisposeItems(face.DropDownItems);
                        popup.control.Visible = true;
                        face.DropDownItems.Add(new ToolStripControlHost(popup.control));
                    };
                }
                return face;
            }
            ToolStripItem button;
            if (inMenu)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                try
                {
                    menuItem.ShortcutKeys = (Keys)root.SharedProps.Shortcut;
                }
                catch (InvalidEnumArgumentException)
                {
                    // a key WinForms does not take as a menu shortcut
                }
                button = menuItem;
            }
            else
                button = new ToolStripButton();
            button.Click += (s, e) => OnToolItemClick(tool);
            return button;
        }

        private void AddListItems(ToolStripItemCollection items, ToolBase tool, ListTool list)
        {
            for (int i = 0; i < list.ListToolItems.Count; i++)
            {
                int index = i;
                ListToolItem entry = list.ListToolItems[i];
                ToolStripMenuItem item = new ToolStripMenuItem(entry.Text);
                item.Tag = entry;
                item.Checked = list.DisplayCheckmark && list.SelectedItemIndex == i;
                item.Click += (s, e) =>
                {
                    list.SelectedItemIndex = index;
                    OnToolClick(tool);
                };
                items.Add(item);
            }
        }

        private void ApplyState(ToolStripItem item, ToolBase tool)
        {
            ToolBase root = tool.Root;
            SharedProps props = root.SharedProps;
            item.Enabled = props.Enabled;
            item.Available = props.Visible;
            if (item is ToolStripControlHost)
                return;
            item.Text = tool.InstanceProps.Caption ?? props.Caption ?? "";
            string tip = props.ToolTipText;
            if (ShowShortcutsInToolTips && props.Shortcut != Shortcut.None)
                tip = (tip ?? item.Text.Replace("&", "")) + " (" + TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)props.Shortcut) + ")";
            item.ToolTipText = tip;
            Image image = GetImage(props);
            item.Image = image;
            bool isChecked = root is StateButtonTool state && state.Checked;
            if (item is ToolStripMenuItem menuItem)
                menuItem.Checked = isChecked;
            else
            {
                if (item is ToolStripButton button)
                    button.Checked = isChecked;
                item.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                    : props.DisplayStyle == ToolDisplayStyle.ImageAndText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }
        }

        /// <summary>Appearance.Image is an index or key into ImageListSmall, or an Image.</summary>
        private Image GetImage(SharedProps props)
        {
            object image = props.AppearancesSmall.Appearance == null ? null : props.AppearancesSmall.Appearance.Image;
            if (image is Image picture)
                return picture;
            if (ImageListSmall == null)
                return null;
            if (image is int index && index >= 0 && index < ImageListSmall.Images.Count)
                return ImageListSmall.Images[index];
            if (image is string key && ImageListSmall.Images.ContainsKey(key))
                return ImageListSmall.Images[key];
            return null;
        }

        #endregion

        #region State shared by key

        /// <summary>Shows the shared state of a key on every built item of that key.</summary>
        internal void RefreshKey(string key)
        {
            foreach (ToolStripItem item in AllItems())
                if (item.Tag is ToolBase tool && tool.Key == key)
                    ApplyState(item, tool);
        }

        internal void UncheckOthers(StateButtonTool root)
        {
            if (string.IsNullOrEmpty(root.OptionSetKey))
                return;
            foreach (ToolBase tool in Tools)
                if (tool != root && tool is StateButtonTool other && other.OptionSetKey == root.OptionSetKey)
                    other.Checked = false;
        }

        internal void ClosePopup(string key)
        {
            ContextMenuStrip popup;
            if (popups.TryGetValue(key, out popup))
                popup.Close();
            foreach (ToolStripItem item in AllItems())
                if (item is ToolStripDropDownItem menu && item.Tag is ToolBase tool && tool.Key == key && menu.DropDown.Visible)
                    menu.HideDropDown();
        }

        private IEnumerable<ToolStripItem> AllItems()
        {
            List<ToolStripItem> all = new List<ToolStripItem>();
            foreach (ToolStrip strip in strips.Concat(popups.Values))
                Collect(strip.Items, all);
            return all;
        }

        /// <summary>Disposes menu items and their drop-downs, but not the controls hosted in them.</summary>
        private static void DisposeItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items.Cast<ToolStripItem>().ToArray())
            {
                items.Remove(item);
                if (item is ToolStripControlHost host)
                {
                    host.Control.Parent = null;
                    continue;
                }
                if (item is ToolStripDropDownItem menu && menu.HasDropDownItems)
                    DisposeItems(menu.DropDownItems);
                item.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (ContextMenuStrip popup in popups.Values)
                {
                    DisposeItems(popup.Items);
                    popup.Dispose();
                }
            base.Dispose(disposing);
        }

        private static void Collect(ToolStripItemCollection items, List<ToolStripItem> all)
        {
            foreach (ToolStripItem item in items)
            {
                all.Add(item);
                if (item is ToolStripDropDownItem menu && menu.HasDropDownItems)
                    Collect(menu.DropDownItems, all);
            }
        }

        #endregion

        #region Events

        /// <summary>A user click: state buttons toggle first (option sets keep one checked).</summary>
        private void OnToolItemClick(ToolBase tool)
        {
            ToolBase root = tool.Root;
            if (!root.SharedProps.Enabled)
                return;
            if (root is StateButtonTool state)
            {
                OptionSet set = OptionSets[state.OptionSetKey];
                if (!(state.Checked && set != null && !set.AllowAllUp))
                    state.Checked = !state.Checked;
            }
            OnToolClick(tool);
        }

        private void OnToolClick(ToolBase tool)
        {
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        private void OnBeforeToolDropdown(ToolBase tool)
        {
            BeforeToolDropdown?.Invoke(this, new BeforeToolDropdownEventArgs(tool));
        }

        #endregion
    }

    /// <summary>The strip of the form's edge where the manager places its toolbars.</summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public UltraToolbarsDockArea()
        {
            DockedPosition = DockedPosition.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                toolbarsManager = value;
                if (value != null)
                    value.dockAreas.Add(this);
            }
        }
    }
}
